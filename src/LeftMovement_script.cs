using UnityEngine;

public class LeftMovement_script : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    /// <summary>
    /// Empty click handler; a button wired here changes no state.
    /// </summary>
    public void OnLeftButtonClicked()
    {
    }
	// Update is called once per frame
	public void Update () {
        
	}
}
