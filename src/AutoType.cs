/*
 * Types a string read from a PlayMaker FSM variable into a UI Text, one letter every letterPause
 * seconds, then sends the finish event back to the FSM; TFill instead shows the whole string at
 * once and sends the event immediately.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using HutongGames.PlayMaker;

public class AutoType : MonoBehaviour {
    public Text TObj;
    public PlayMakerFSM TalkToggleFSM;
    public float letterPause = 0.2f;
    public string FSMFinishedEvent = "TalkOff";
    public string FSMStringMes = "CTextContentA";
    public string message;
    public string mes;
    bool m_fill = false;
    void Start() {
        TGet();
    }

    void TFill() {
        // Stops the typing coroutine so it cannot append letters after the full text is shown.
        StopAllCoroutines();
        m_fill = true;
        mes = TalkToggleFSM.FsmVariables.GetFsmString(FSMStringMes).Value;
        TObj.text = mes;  
        TalkToggleFSM.SendEvent(FSMFinishedEvent);
    }

    void TGet() {
        message = TalkToggleFSM.FsmVariables.GetFsmString(FSMStringMes).Value;
        // Cleared so TypeText can rebuild the text by appending each letter.
        TObj.text = string.Empty;
        TType();
    }

    void TType() {
        StopAllCoroutines();
        m_fill = false;
        StartCoroutine(TypeText());
    }
       
    IEnumerator TypeText() {
        foreach(char letter in message.ToCharArray()){
            TObj.text += letter;
            if (m_fill == false) {
                yield return new WaitForSeconds(letterPause);
            }         
        }
        if (TObj.text.Length <= message.Length) {
            TalkToggleFSM.SendEvent(FSMFinishedEvent);
        }
    }
}
