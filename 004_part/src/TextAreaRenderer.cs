/*
 * Switches GL to a pixel matrix after rendering and restores it, drawing nothing in between.
 */
using UnityEngine;

public class TextAreaRenderer : MonoBehaviour {

	void OnPostRender () {

		GL.PushMatrix();
		GL.LoadPixelMatrix();

		GL.PopMatrix();
	}
}
