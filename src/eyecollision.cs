/*
 * Each frame, casts a short ray from between the two headset cameras to find what the viewer is
 * looking at. Looking at an "eyedetection" object selects one of four specimen slots by the
 * object's name. That slot's microscope is lowered, its magnified object raised, its wall dropped
 * away, and its result label revealed. Looking at anything else, or at nothing, hides the selected
 * slot again. The field i carries the selected slot between frames, so the parallel arrays germs,
 * magnifyobjects, miscroscopeInScene, walls and resultTextBoxes must share the same slot order.
 */
using System;
using UnityEngine;

[Serializable]
public class eyecollision : MonoBehaviour
{
	public Camera cameraLeft;

	public Camera cameraRight;

	public GameObject[] germs;

	public GameObject[] magnifyobjects;

	public GameObject eyes;

	public Material materialEyes;

	public Material materialGerms;

	public Material materialTrans;

	public GameObject lookedatObject;

	public GameObject[] miscroscopeInScene;

	public GameObject[] walls;

	public TextMesh[] resultTextBoxes;

	/// <summary>
	/// By default, slot 0 reveals "Crystal" and slot 3 reveals "Spider".
	/// </summary>
	public string[] resultText = new string[] {"Crystal", "Snowflake", "Butterfly", "Spider"};

	/// <summary>
	/// Index of the selected slot, 0 to 3. It keeps its value after the view leaves, so the same
	/// slot is hidden each frame until another one is chosen.
	/// </summary>
	public int i;

	public virtual void Awake()
	{
		Component[] comp = null;
		GameObject OVRCamController = null;
		// Finds the left and right cameras by searching the camera controller's children for the
		// names "CameraLeft" and "CameraRight".
		OVRCamController = GameObject.Find("OVRCameraController");
		comp = OVRCamController.GetComponentsInChildren(typeof(Camera));
		foreach (Camera eachCam in comp)
		{
			if (eachCam.name == "CameraLeft")
			{
				cameraLeft = eachCam;
			}
			if (eachCam.name == "CameraRight")
			{
				cameraRight = eachCam;
			}
		}
		if (cameraLeft == null || cameraRight == null)
		{
			Debug.Log("WARNING: Unity Cameras in OVRCameraController not found!");
		}
	}

	public virtual void Update()
	{
		Transform cameraRightTransform = cameraRight.transform;
		Transform cameraLeftTransform = cameraLeft.transform;
		Vector3 directCenter = cameraRightTransform.forward;
		// The ray starts at the midpoint of the two cameras and points along the right camera's
		// forward direction.
		Vector3 posCenter = (cameraRightTransform.position + cameraLeftTransform.position) / 2f;
		Ray centerRay = new Ray(posCenter, directCenter);
		RaycastHit hit = default(RaycastHit);
		// A hit only counts within 0.1 units, so the viewer has to be right up against the
		// detector.
		if (Physics.Raycast(centerRay, out hit, 0.1f))
		{
			lookedatObject = hit.collider.gameObject;
			if (lookedatObject.gameObject.tag == "eyedetection")
			{
				// The specimen shown last goes back to rest first.
				germs[i].renderer.material = materialTrans;
				Vector3 rest = miscroscopeInScene[i].transform.position;
				rest.y = 0.8f;
				miscroscopeInScene[i].transform.position = rest;
				rest = magnifyobjects[i].transform.position;
				rest.y = -1.1f;
				magnifyobjects[i].transform.position = rest;
				rest = walls[i].transform.position;
				rest.y = 1.5f;
				walls[i].transform.position = rest;
				// Any tagged object not named eyedetect1 to eyedetect3 falls through to slot 3.
				if (lookedatObject.gameObject.name == "eyedetect1")
				{
					i = 0;
				}
				else
				{
					if (lookedatObject.gameObject.name == "eyedetect2")
					{
						i = 1;
					}
					else
					{
						if (lookedatObject.gameObject.name == "eyedetect3")
						{
							i = 2;
						}
						else
						{
							i = 3;
						}
					}
				}
				// If the same detector stays in view, the reset above and this lift happen in the
				// same frame, so the slot stays shown.
				germs[i].renderer.material = materialGerms;
				eyes.renderer.material = materialEyes;
				// In the shown state the microscope sits at y 0, the magnified object at y 1.1 and
				// the wall at y -10. Only y changes; x and z are kept.
				float liftmin = 0;
				Vector3 localposlift = miscroscopeInScene[i].transform.position;
				localposlift.y = liftmin;
				miscroscopeInScene[i].transform.position = localposlift;
				float liftmax = 1.1f;
				Vector3 localpos = magnifyobjects[i].transform.position;
				localpos.y = liftmax;
				magnifyobjects[i].transform.position = localpos;
				float liftwall = -10;
				Vector3 localposwall = walls[i].transform.position;
				localposwall.y = liftwall;
				walls[i].transform.position = localposwall;
				// A label is filled only while it still reads "?", so each result is revealed once
				// and then left alone.
				if (resultTextBoxes[i].text == "?")
				{
					resultTextBoxes[i].text = resultText[i];
				}
			}
			else
			{
				// Looking at an untagged object hides the selected slot and the eyes: microscope y
				// 0.8, magnified object y -1.1, wall y 1.5.
				lookedatObject = null;
				eyes.renderer.material = materialTrans;
				germs[i].renderer.material = materialTrans;
				float liftminNew = 0.8f;
				Vector3 localposliftNew = miscroscopeInScene[i].transform.position;
				localposliftNew.y = liftminNew;
				miscroscopeInScene[i].transform.position = localposliftNew;
				float liftmaxNew = -1.1f;
				Vector3 localposNew = magnifyobjects[i].transform.position;
				localposNew.y = liftmaxNew;
				magnifyobjects[i].transform.position = localposNew;
				float liftwallNew = 1.5f;
				Vector3 localposwallNew = walls[i].transform.position;
				localposwallNew.y = liftwallNew;
				walls[i].transform.position = localposwallNew;
			}
		}
		else
		{
			// A miss hides the slot in the same way as looking at an untagged object.
			lookedatObject = null;
			eyes.renderer.material = materialTrans;
			germs[i].renderer.material = materialTrans;
			float liftminNew = 0.8f;
			Vector3 localposliftNew = miscroscopeInScene[i].transform.position;
			localposliftNew.y = liftminNew;
			miscroscopeInScene[i].transform.position = localposliftNew;
			float liftmaxNew = -1.1f;
			Vector3 localposNew = magnifyobjects[i].transform.position;
			localposNew.y = liftmaxNew;
			magnifyobjects[i].transform.position = localposNew;
			float liftwallNew = 1.5f;
			Vector3 localposwallNew = walls[i].transform.position;
			localposwallNew.y = liftwallNew;
			walls[i].transform.position = localposwallNew;
		}
	}

	public virtual void Main()
	{
	}
}
