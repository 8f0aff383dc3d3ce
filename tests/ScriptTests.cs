/*
 * Drives MouseOrbit, AnimFuntions and AutoType through the stub engine by setting Input and Time,
 * sending messages by name and checking positions, fields, text and FSM events. Objects from
 * earlier tests stay in the static scene list, and lookups take the newest match, so a test's own
 * Player or PaperPivot is the one found.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: the tests stay in one class, run one at a time.
public class ScriptTests
{
	/// <summary>
	/// Runs exactly one LateUpdate and returns the camera position in the stub's two-decimal form,
	/// so assertions compare strings.
	/// </summary>
	static string Frame(MouseOrbit orbit, float deltaTime)
	{
		Time.deltaTime = deltaTime;
		orbit.SendMessage("LateUpdate");
		return orbit.transform.position.ToString();
	}

	[Fact]
	public void CameraEasesHoldsWhenFrozenSnapsWhenPausedAndPansAndZoomsWithinLimits()
	{
		new GameObject("Player") { tag = "Player" }.transform.position = new Vector3(1, 2, 3);
		var orbit = new GameObject("Camera").AddComponent<MouseOrbit>();
		orbit.lerpSpeed = 5;
		orbit.SendMessage("Start");
		// The expected point is halfway from the origin to (1, 2, -7), 10 behind the player on z;
		// lerpSpeed 5 times deltaTime 0.1 gives the half.
		Assert.Equal("(0.50, 1.00, -3.50)", Frame(orbit, 0.1f));
		orbit.isFrozen = true;
		Assert.Equal("(0.50, 1.00, -3.50)", Frame(orbit, 0.1f));
		orbit.isFrozen = false;
		orbit.DefPos = new Vector3(0, 1, 0);
		Input.buttons[0] = true;
		Input.axes["Mouse X"] = 18;
		Input.axes["Mouse Y"] = -12.5f;
		// With time stopped the assertion expects the exact orbit point below, not an eased one,
		// even at deltaTime 0.
		Time.timeScale = 0;
		// Euler(30, 90, 0) * (0, 0, -10) + player + DefPos
		Assert.Equal("(-7.66, 8.00, 3.00)", Frame(orbit, 0));
		// These inputs lie far past every range, so the asserted values are the limits the fields
		// stop at.
		Input.buttons[2] = true;
		Input.axes["Mouse X"] = -100;
		Input.axes["Mouse Y"] = 1000;
		Input.axes["Mouse ScrollWheel"] = -5;
		Frame(orbit, 0.1f);
		Assert.Equal((10, -20, 20, -20), (orbit.w, orbit.s, orbit.distance, orbit.y));
		orbit.ResetPos();
		Assert.Equal((0, 0, 10), (orbit.w, orbit.s, orbit.distance));
	}

	[Fact]
	public void ClampAngleWrapsOnceThenClamps()
	{
		// -370 + 360 is -10, already inside; 800 - 360 is 440, which is clamped to 80 rather than
		// wrapped again.
		Assert.Equal(-10, MouseOrbit.ClampAngle(-370, -20, 80));
		Assert.Equal(80, MouseOrbit.ClampAngle(800, -20, 80));
	}

	[Fact]
	public void PaperOffHidesPaperPivot()
	{
		var paper = new GameObject("PaperPivot");
		new GameObject("Anim").AddComponent<AnimFuntions>().SendMessage("PaperOff");
		Assert.False(paper.activeSelf);
	}

	[Fact]
	public void AutoTypeTypesALetterPerPauseAndTFillShowsTheNewLine()
	{
		var talk = new GameObject("Talk").AddComponent<AutoType>();
		talk.TObj = talk.gameObject.AddComponent<Text>();
		var fsm = talk.TalkToggleFSM = talk.gameObject.AddComponent<PlayMakerFSM>();
		var mes = fsm.FsmVariables.GetFsmString("CTextContentA");
		mes.Value = "Hey";
		talk.SendMessage("Start");
		// At half a pause per frame each wait lasts two steps, so a letter appears every second
		// frame and the event comes two frames after the last letter.
		Time.deltaTime = talk.letterPause / 2;
		// Each frame's text and event count
		var seen = talk.TObj.text;
		for (int frame = 0; frame < 6; frame++)
		{
			talk.StepCoroutines();
			seen += $" {talk.TObj.text}{fsm.events.Count}";
		}
		Assert.Equal("H H0 He0 He0 Hey0 Hey0 Hey1", seen);
		// The first run's event stays in the list, so the second TalkOff comes from this run.
		talk.SendMessage("Start");
		mes.Value = "Bye";
		talk.SendMessage("TFill");
		talk.StepCoroutines();
		talk.StepCoroutines();
		Assert.Equal("Bye", talk.TObj.text);
		Assert.Equal(new[] { "TalkOff", "TalkOff" }, fsm.events);
	}
}
