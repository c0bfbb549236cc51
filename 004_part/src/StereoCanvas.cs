using UnityEngine;

public class StereoCanvas : MonoBehaviour {

	public Material mat;
	private InkBox inkbox;

	void Start () {
        // Takes one active InkBox from the scene. Stays null when there is none.
        inkbox = FindObjectOfType(typeof(InkBox)) as InkBox;
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnPostRender () {
	}
}
