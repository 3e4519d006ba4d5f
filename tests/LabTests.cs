/*
 * Checks the lab through the Lab helper: orbit motion, the germ cube on enter and exit, the
 * eye-camera lookup in Awake, and what gazing at an eyepiece shows. Each test builds its own Lab,
 * which empties the shared static scene first.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, as the scene is static: the tests run one at a time.
public class LabTests
{
	[Fact]
	public void OrbitCameraTurnsAboutTheTargetAndFacesIt()
	{
		Lab lab = new Lab();
		Time.deltaTime = 0.5f;
		lab.orbit.Update();
		// 15 degrees round the target at the origin, facing it.
		Assert.Equal("(-1.29, 2.00, -4.83)", lab.orbit.transform.position.ToString());
		Assert.Equal("(0.24, -0.37, 0.90)", lab.orbit.transform.forward.ToString());
	}

	[Fact]
	public void GermCubeShowsAndHangsTheGermsOnThePlayerOnly()
	{
		Lab lab = new Lab();
		StringWriter log = new StringWriter();
		// Debug.Log prints to the console here, so the log is read from this writer.
		Console.SetOut(log);
		lab.cube.OnTriggerEnter(lab.playerCollider);
		// The lamp is not the player, so this entry only logs and leaves the germs on the player.
		lab.cube.OnTriggerEnter(lab.lamp);
		Assert.Contains("not the head colliding", log.ToString());
		Assert.Equal("germs germs, eyes eyes, germs hang on player", lab.GermCube());
		lab.cube.OnTriggerExit(lab.playerCollider);
		Assert.Equal("germs trans, eyes trans, germs hang on forwardDirection", lab.GermCube());
	}

	[Fact]
	public void AwakeFindsEyeCamerasOrWarns()
	{
		Lab lab = new Lab();
		// Renaming the right camera makes a lookup by name miss it.
		lab.cameraRight.gameObject.name = "CameraMissing";
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		lab.gaze.Awake();
		Assert.Same(lab.cameraLeft, lab.gaze.cameraLeft);
		Assert.Null(lab.gaze.cameraRight);
		Assert.Contains("WARNING: Unity Cameras in OVRCameraController not found!", log.ToString());
	}

	[Fact]
	public void GazeIntoAnEyepieceRevealsItsSpecimen()
	{
		Lab lab = new Lab();
		lab.gaze.Awake();
		lab.Look(lab.eyepieces[1]);
		Assert.Equal("germs germs, eyes eyes, microscope 0, magnified 1.1, wall -10, label Snowflake", lab.Specimen(1));
		// Marks label 0 so that, after looking at eyepiece 0, the assertion below shows this gaze
		// did not rewrite it.
		lab.gaze.resultTextBoxes[0].text = "seen";
		lab.Look(lab.eyepieces[0]);
		// Looking away from eyepiece 1 puts back its germs material and all three heights, while
		// the eyes stay on their eyes material for the new eyepiece.
		Assert.Equal("germs trans, eyes eyes, microscope 0.8, magnified -1.1, wall 1.5, label Snowflake", lab.Specimen(1));
		Assert.Equal("seen", lab.gaze.resultTextBoxes[0].text);
		lab.Look(lab.eyepieces[3]);
		Assert.Equal("Spider", lab.gaze.resultTextBoxes[3].text);
	}

	[Fact]
	public void GazeElsewhereResetsTheLastSpecimen()
	{
		Lab lab = new Lab();
		lab.gaze.Awake();
		// Both a hit on a non-eyepiece and a miss must undo the earlier gaze at eyepiece 2.
		foreach (Collider elsewhere in new Collider[] {lab.lamp, null})
		{
			lab.Look(lab.eyepieces[2]);
			lab.Look(elsewhere);
			Assert.Equal("germs trans, eyes trans, microscope 0.8, magnified -1.1, wall 1.5, label Butterfly", lab.Specimen(2));
		}
	}
}
