/*
 * While the mouse is in the rightmost 5% of the screen, draws a background and stacks the images
 * down the right edge, starting a quarter of the way down with 20-pixel gaps.
 */
using UnityEngine;

public class ShowOverlay : MonoBehaviour {

	public Texture[] images;
	public Texture overlayBg;
    public bool bShowOverlay;

	public Rect rectHintBox;
	public Rect rectHintOverlay;
	private int maxWidth=0;

	public GUISkin guiSkin;

	void Start () {
        bShowOverlay = false;
        rectHintBox = new Rect(Screen.width*0.95f, 0f, Screen.width*0.05f, Screen.height);
        
        foreach (Texture img in images)
        {
            maxWidth = Mathf.Max(img.width, maxWidth);
        }
        rectHintOverlay = new Rect(Screen.width-maxWidth-20, 0, Screen.width, Screen.height);
	}

	void OnGUI() {
		GUI.skin = guiSkin;
		// The strip spans the full screen height, so the bottom-left origin of Input.mousePosition
		// against GUI's top-left origin does not affect this test.
		if(rectHintBox.Contains(Input.mousePosition)){

			GUI.DrawTexture(rectHintOverlay, overlayBg);
			int curHeight = 0;
			foreach(Texture img in images)
			{
				GUI.DrawTexture(new Rect(Screen.width-img.width-10, Screen.height/4 + curHeight
				                         , img.width, img.height), img, ScaleMode.ScaleToFit);
				curHeight += img.height+20;
			}
		}

	}

	// Update is called once per frame
	void Update () {
	}
}
