/*
 * Builds the lab scene on the stub engine and runs it by hand, one frame at a time. Lab wires an
 * orbit camera, two eye cameras, four tagged eyepiece spheres with their specimen objects, a lamp
 * and a player, and gives gaze and cube the same three materials. Look moves the eye cameras and
 * runs one gaze.Update, and Specimen and GermCube read the results back as text. Main calls
 * gaze.Awake once before the first Look.
 */
using System;
using UnityEngine;

// The lab scene, built as the editor would.
public class Lab
{
	public CameraRotLabor orbit;
	public Camera cameraLeft;
	public Camera cameraRight;
	public eyecollision gaze;
	public cubecollision cube;
	public Collider[] eyepieces = new Collider[4];
	public Collider lamp;
	public Collider playerCollider;

	public Lab()
	{
		// The scene list is static, so a new Lab first empties it; otherwise objects from an
		// earlier Lab would still be seen by Find, child searches and Raycast.
		GameObject.scene.Clear();
		orbit = Place("orbitCamera", 0, 2, -5).AddComponent<CameraRotLabor>();
		orbit.selectTargetObject = new GameObject("labTable").transform;
		// Both eye cameras are parented to this rig, so a search down from it reaches them.
		Transform rig = new GameObject("OVRCameraController").transform;
		cameraLeft = new GameObject("CameraLeft").AddComponent<Camera>();
		cameraRight = new GameObject("CameraRight").AddComponent<Camera>();
		cameraLeft.transform.parent = rig;
		cameraRight.transform.parent = rig;
		gaze = new GameObject("gazeDetector").AddComponent<eyecollision>();
		cube = new GameObject("germCube").AddComponent<cubecollision>();
		// Materials must exist before the first Show, which reads gaze.materialTrans; the chained
		// assignments make cube and gaze hold the very same instances.
		cube.materialEyes = gaze.materialEyes = new Material { name = "eyes" };
		cube.materialGerms = gaze.materialGerms = new Material { name = "germs" };
		cube.materialTrans = gaze.materialTrans = new Material { name = "trans" };
		cube.eyes = gaze.eyes = Show(new GameObject("eyes"));
		gaze.germs = new GameObject[4];
		gaze.magnifyobjects = new GameObject[4];
		gaze.miscroscopeInScene = new GameObject[4];
		gaze.walls = new GameObject[4];
		gaze.resultTextBoxes = new TextMesh[4];
		for (int k = 0; k < 4; k++)
		{
			// Spreads the eyepieces along x: k = 0..3 gives -3, -1, 1, 3.
			float x = 2 * k - 3;
			eyepieces[k] = Place("eyedetect" + (k + 1), x, 1.2f, 2).AddComponent<SphereCollider>();
			eyepieces[k].gameObject.tag = "eyedetection";
			gaze.germs[k] = Show(new GameObject("germs" + k));
			gaze.magnifyobjects[k] = Place("magnified" + k, x, -1.1f, 2);
			gaze.miscroscopeInScene[k] = Place("microscope" + k, x, 0.8f, 2);
			gaze.walls[k] = Place("wall" + k, x, 1.5f, 3);
			gaze.resultTextBoxes[k] = new GameObject("label" + k).AddComponent<TextMesh>();
			gaze.resultTextBoxes[k].text = "?";
		}
		// An untagged sphere, used as a hit that is not an eyepiece.
		lamp = Place("lamp", 0, 1.2f, 5).AddComponent<SphereCollider>();
		cube.germs = Show(new GameObject("cubeGerms"));
		cube.thePlayer = Place("player", 0, 0, -3);
		cube.thePlayer.tag = "Player";
		playerCollider = cube.thePlayer.AddComponent<SphereCollider>();
		cube.forwardDirection = new GameObject("forwardDirection");
	}

	private static GameObject Place(string name, float x, float y, float z)
	{
		GameObject placed = new GameObject(name);
		placed.transform.position = new Vector3(x, y, z);
		return placed;
	}

	/// <summary>
	/// Only objects passed here get a Renderer, and Specimen and GermCube read the renderer's
	/// material of each of them.
	/// </summary>
	private GameObject Show(GameObject shown)
	{
		shown.AddComponent<Renderer>().material = gaze.materialTrans;
		return shown;
	}

	// Eyes just before the target (null: nowhere); then a gaze frame.
	public void Look(Collider target)
	{
		// 0.55 in front of the target keeps the eyes just outside its 0.5-radius sphere, as a ray
		// that starts inside a sphere does not hit it; with no target the eyes sit far back at z =
		// -20.
		Vector3 eyes = target == null ? new Vector3(0, 1.6f, -20) : target.transform.position - new Vector3(0, 0, 0.55f);
		// The two cameras sit 0.03 either side of the eye point, 0.06 apart.
		cameraLeft.transform.position = eyes - new Vector3(0.03f, 0, 0);
		cameraRight.transform.position = eyes + new Vector3(0.03f, 0, 0);
		gaze.Update();
	}

	public string Specimen(int i)
	{
		return "germs " + gaze.germs[i].renderer.material.name + ", eyes " + gaze.eyes.renderer.material.name
			+ ", microscope " + gaze.miscroscopeInScene[i].transform.position.y + ", magnified " + gaze.magnifyobjects[i].transform.position.y
			+ ", wall " + gaze.walls[i].transform.position.y + ", label " + gaze.resultTextBoxes[i].text;
	}

	public string GermCube()
	{
		// Reads the parent's name, so germs must already have a parent; Main calls this only after
		// OnTriggerEnter.
		return "germs " + cube.germs.renderer.material.name + ", eyes " + cube.eyes.renderer.material.name
			+ ", germs hang on " + cube.germs.transform.parent.name;
	}
}

public static class Program
{
	public static void Main()
	{
		Lab lab = new Lab();
		lab.gaze.Awake();
		// Order of the frames: eyepiece 1, eyepiece 0, the lamp, nothing, then eyepiece 3.
		Collider[] targets = {lab.eyepieces[1], lab.eyepieces[0], lab.lamp, null, lab.eyepieces[3]};
		for (int frame = 0; frame < targets.Length; frame++)
		{
			// The stub has no clock, so each frame is given a 0.5 s step before the orbit turns.
			Time.deltaTime = 0.5f;
			lab.orbit.Update();
			lab.Look(targets[frame]);
			Console.WriteLine("frame " + frame + ": orbit at " + lab.orbit.transform.position
				+ "; looked at " + (targets[frame] == null ? "nothing" : targets[frame].name) + ", specimen " + lab.gaze.i + ": " + lab.Specimen(lab.gaze.i));
		}
		lab.cube.OnTriggerEnter(lab.playerCollider);
		Console.WriteLine("player entered the germ cube: " + lab.GermCube());
		lab.cube.OnTriggerExit(lab.playerCollider);
		Console.WriteLine("player left the germ cube: " + lab.GermCube());
	}
}
