// The engine's part: a small scene, its scripts started, frames run, what came out printed.
using System;
using UnityEngine;
using UnityEngine.UI;

// Builds a tagged player, an orbit camera, a PaperPivot and a typing text box fed the first
// argument or Hello. It then sends Start to the three scripts, holds mouse button 0 with Mouse X
// at 3, and steps one frame per letter plus one more with time stopped.
new GameObject("Player") { tag = "Player" }.transform.position = new Vector3(0, 1, 0);
var orbit = new GameObject("Camera").AddComponent<MouseOrbit>();
orbit.lerpSpeed = 5;
var paper = new GameObject("PaperPivot");
var anim = new GameObject("Anim").AddComponent<AnimFuntions>();
var talk = new GameObject("Talk").AddComponent<AutoType>();
talk.TObj = talk.gameObject.AddComponent<Text>();
var fsm = talk.TalkToggleFSM = talk.gameObject.AddComponent<PlayMakerFSM>();
var line = fsm.FsmVariables.GetFsmString("CTextContentA").Value = args.Length > 0 ? args[0] : "Hello";
foreach (var script in new Component[] { orbit, anim, talk }) script.SendMessage("Start");
Input.buttons[0] = true;
Input.axes["Mouse X"] = 3;
// One frame's deltaTime equals one letterPause, so a WaitForSeconds of that length runs out on the
// next step.
Time.deltaTime = talk.letterPause;
for (int frame = 0; frame <= line.Length; frame++)
{
	if (frame == line.Length) (Time.timeScale, Time.deltaTime) = (0, 0);
	talk.StepCoroutines();
	orbit.SendMessage("LateUpdate");
}
Console.WriteLine($"typed: {talk.TObj.text}\ncamera: {orbit.transform.position}, angles {orbit.transform.eulerAngles}");
anim.SendMessage("PaperOff");
talk.SendMessage("TFill");
Console.WriteLine($"FSM events: {string.Join(", ", fsm.events)}\nPaperPivot active: {paper.activeSelf}");
