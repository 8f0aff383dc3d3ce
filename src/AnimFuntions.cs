/*
 * PaperOff looks up the scene object named PaperPivot and deactivates it.
 */
using UnityEngine;

public class AnimFuntions : MonoBehaviour {
    public GameObject Paper;
    void Start() {
    }

    void PaperOff() {
        Paper = GameObject.Find("PaperPivot");
        Paper.SetActive(false);
    }
}
