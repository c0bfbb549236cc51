using UnityEngine;

public class MainMenuScript : MonoBehaviour {
	public Texture talrimexLogoTexture;
	public Texture isuelabLogoTexture;
	ZSCore zscore;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnGUI() {
		// ScaleToFit keeps the logo's aspect ratio inside the 266x100 box.
		GUI.DrawTexture(new Rect(10, 10, 266, 100), talrimexLogoTexture, ScaleMode.ScaleToFit);
		// A 100x100 box placed 10 px from the top and right edges.
		GUI.DrawTexture(new Rect(Screen.width-110, 10, 100, 100), isuelabLogoTexture, ScaleMode.ScaleToFit);
	}


}
