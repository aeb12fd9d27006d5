using UnityEngine;

public class TestUI : MonoBehaviour {

    public GameObject playBtn;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OnButtonClick()
    {
        // Throws if playBtn is unassigned or lacks a TweenPosition.
        playBtn.GetComponent<TweenPosition>().PlayForward();
    }
}
