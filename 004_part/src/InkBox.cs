using UnityEngine;
using System.Collections.Generic;
using System.Diagnostics;
using System;
using System.Linq;
using ClientDll;

/// <summary>
/// Base for the handwriting input boxes. Subclasses must fill LabelRects, editable and canvasOffset
/// in Start before Update runs, since Update and OnGUI index them every frame.
/// </summary>
public class InkBox : MonoBehaviour
{
	public Material mat;

	public bool visible;	//in/out of text area

	public Rect canvasRect;
	private Rect buttonRect;
	private bool buttonPressed;
	
	private bool outfieldScene;
	private bool drawing;

	protected enum VarType
	{
		UNKNOWN = 0,
		MASS,
		FORCE,
		ANGLE_HORIZ,
		ANGLE_VERT,
		DISTANCE,
		VELOCITY,
		TIME,
		HEIGHT,
		PE,
		KE,
		TORQUE,
	};

	private List<InkStroke> strokes = new List<InkStroke>();
	private InkStroke prevStrokeUnfilt = new InkStroke();

	private Vector3 currMousePos = Vector3.zero;
	public string results = string.Empty;

    GUIStyle guiStyleTextField;

    Client client;
	Process server;
	Process stylusEmulator;

	public Texture[] equationImages;
	public Texture overlayBg;
	public Rect showCanvasRect;
	public GUISkin guiSkin;

	protected RectOffset canvasRectHideOffset;
	protected Rect[] LabelRects;	//the array of rectangles that indicate off which input fields we have
	protected RectOffset canvasOffset;
	protected Rect equationRect;	//the rectangle for the equation switch thingy. Set in OnGUI(), declared above.

	protected int currentCanvasRect = -1;	//Default value -1 means no current rect/no selection.
	protected RectOffset equationCanvasOffset = new RectOffset(100, 100, 330, -30);

	protected bool equationsVisible;		//is the text box for the equation thingy visible?
	protected bool[] editable;  //list of whether or not each field is editable. To (programmatically) ensure that the user can't change, say, gravity.
	protected Rect selectedRect;	//the rect currently selected.

	public GUISkin lineSkin;	//skin for drawn_out line

	/// <summary>
	/// True only inside the canvas and outside the exit button strip, so strokes never start or
	/// grow on the button.
	/// </summary>
	public bool Contains(Vector2 pt)
	{
		if (canvasRect.Contains (pt) && !buttonRect.Contains(pt))
			return true;
		else
			return false;
	}

	void Awake ()
	{
		// Ends any recognizer instance left running before a new one is started, so only one
		// server is running when the client connects.
		Process[] processes = Process.GetProcesses();
		foreach(Process process in processes)
		{
			try
			{
				if(process.ProcessName == "RemoteRecognizer")
				{
					// Waits, so that the port is free for the new instance.
					process.Kill();
					process.WaitForExit();
					break;
				}
			}
			catch (Exception e)
			{
			}
		}

		ProcessStartInfo info = new ProcessStartInfo();
		
		//Start Process recognize
		info.FileName = ExeLocations.RecognizerExe;
		info.WindowStyle = ProcessWindowStyle.Minimized;
		server = new Process();
		server.StartInfo = info;
		server.Start();


		// Only one emulator is started per run; ExeLocations.stylusEmulator is static and shared,
		// so a second InkBox does not start another.
		bool emulating = false;

		//Start Stylus Emulator.exe
		Process[] processesNow = Process.GetProcesses();
		foreach(Process process in processesNow)
		{
			try
			{
				if(process.ProcessName == "StylusMouseEmulation")
				{
					emulating = true;
					break;
				}
			}
			catch(Exception e)
			{

			}
		}
		
		if(!emulating)
		{
			if(ExeLocations.stylusEmulator == null)
			{
				info = new ProcessStartInfo();
				info.FileName = ExeLocations.StylusEmulator;
				info.WindowStyle = ProcessWindowStyle.Minimized;
				ExeLocations.stylusEmulator = new Process();
				ExeLocations.stylusEmulator.StartInfo = info;
				ExeLocations.stylusEmulator.Start();
			}
		}
	}
	
	/// <summary>
	/// client is null if InkStart never ran. The emulator is waited for, so that the next scene's
	/// Awake does not find it still running; then this box's recognizer is ended.
	/// </summary>
	void OnDestroy()
	{
		try{
			client?.Disconnect();
			if(ExeLocations.stylusEmulator!=null)
			{
				ExeLocations.stylusEmulator.Kill();
				ExeLocations.stylusEmulator.WaitForExit();
				ExeLocations.stylusEmulator = null;
			}
			server.Kill();
			server.Dispose();
		}
		catch(Exception e)
		{

		}
	}

	/// <summary>
	/// Must run before Update, which reads client.Initialized with no null check.
	/// </summary>
	protected void InkStart ()
	{
		client = new Client ();
		client.Connect();
		if (!client.Initialized)
			UnityEngine.Debug.Log ("Failed to connect to recognition engine");

		guiStyleTextField = new GUIStyle ();
		guiStyleTextField.fontSize = 75;

		//with that established, we need to creat the two rects
		//one being the visible canvas,
		//and the other being the button for exiting the canvas mode.
		canvasRect = new Rect (Screen.width - Screen.width / 2, 0, Screen.width / 2, Screen.height);
		// Bottom tenth of the right half; Contains excludes it from drawing.
		buttonRect = new Rect (Screen.width - Screen.width / 2, Screen.height * 9 / 10, Screen.width / 2, Screen.height * 1 / 10);

		//so now set the "show canvas" rect.
		showCanvasRect = new Rect (Screen.width * 0.95f, 0, Screen.width * 0.05f, Screen.height); //this way the icon will display in the rightmost 5% of the screen.

		//set the canvas to be invisible
		visible = false;
		equationsVisible = false;

		//set up the array of ink strokes
		strokes = new List<InkStroke> ();
	}
	
	void Update ()
	{	
		if(!client.Initialized)
        {
        }

		HandleDrawing ();
		Vector2 pt = new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		// Closing happens only when the pointer is outside both the canvas and the selected label
		// while no stroke is in progress, so leaving mid-stroke never cuts a value off.
		if (visible || equationsVisible) //"((!visible) && equationsVisible)" is redundant
		{
			if(!(canvasRect.Contains(pt)) && drawing == false && !selectedRect.Contains(pt))
			{
				visible = false;
				equationsVisible = false;

				// Saves before clearing, because SaveValue reads the current results text.
				SaveValue(currentCanvasRect);

				ClearStrokes();
			}

		}
		else
		{
			for(int i = 0; i < LabelRects.Length; i++)
			{
				// Fields marked not editable never open a canvas. Later matching rects win,
				// because the loop does not break.
				if (LabelRects [i].Contains (pt) && editable[i]) {
					ClearStrokes();
					results = string.Empty;
					selectedRect = LabelRects [i];
					canvasRect = canvasOffset.Add (LabelRects [i]);
					visible = true;
					equationsVisible = false;
					currentCanvasRect = i;
				}
			}

			if(equationRect.Contains(pt))
			{
				equationsVisible = true;
				selectedRect = equationRect;
				visible = false;
				// Level 3 uses a taller offset for the equation canvas, 520 instead of 330 on top.
				if(Application.loadedLevel == 3)
				{
					RectOffset bikerEqnRect = new RectOffset(100, 100, 520, -30);
					canvasRect = bikerEqnRect.Add(equationRect);
				}
				else
					canvasRect = equationCanvasOffset.Add(equationRect);
			}
		}
	}
	
	public void DoPostRender ()
	{
		if (!mat) {
			UnityEngine.Debug.LogError ("Please Assign a material on the inspector");
			return;
		}
	}
	
	void OnGUI ()
	{	
		if (visible) {
			GUI.Box (canvasRect, string.Empty, guiSkin.box);
			foreach (InkStroke curStroke in strokes) {
				for (int i = 0; i < curStroke.points.Count - 1; i++) {
					Vector3 pointRect = curStroke.points[i].pos;
					Vector3 point2Rect = curStroke.points[i + 1].pos;

					DrawLine(pointRect, point2Rect);
				}
			}
		}

		if (equationsVisible && Application.loadedLevel != 8) {
			GUI.Box(canvasRect, string.Empty, guiSkin.box);
			GUI.DrawTexture(canvasRect, equationImages[0], ScaleMode.ScaleToFit);
		}
		
		GUI.skin = guiSkin;

		OnGuiVariables();

		// The recognition label is placed right of the last field, so LabelRects must not be
		// empty.
		Rect recoLabel = LabelRects [LabelRects.Length - 1];
		if (Application.loadedLevel == 4 || Application.loadedLevel == 5)
			recoLabel.x += recoLabel.width + 60; //width of the last field plus a buffer
		else
			recoLabel.x += recoLabel.width + 90; //width of the last field plus a buffer
		recoLabel.width = 240;
		GUI.Label (recoLabel, "Recognition: " + results.ToString ());

		if(Application.loadedLevel != 8)
		{
			// equationRect is only set here in OnGUI, so Update's click test uses last frame's
			// layout.
			equationRect = recoLabel;
			if(Application.loadedLevel == 4 || Application.loadedLevel == 5)
				equationRect.x = recoLabel.x + recoLabel.width + 60;
			else
				equationRect.x = recoLabel.x + recoLabel.width + 90;
			equationRect.width = 140;
			
			GUI.Label(equationRect, "Equations... ");
		}

		GUI.enabled = true;
	}

	void AddPointToStrokes(Vector2 point)
	{
		if (prevStrokeUnfilt != null)
			prevStrokeUnfilt.Add(currMousePos, Time.time);

		if (strokes.Count > 0)
			strokes [strokes.Count - 1].Add(currMousePos, Time.time);		//add to most recently added ink stroke
	}
	
	void HandleDrawing ()
	{
		currMousePos = Input.mousePosition;
		buttonPressed = Input.GetMouseButton (0);
		
		// Mouse coordinates have y going up; GUI rects have y going down, so y is flipped.
		Vector2 pt = new Vector2 (currMousePos.x, Screen.height - currMousePos.y);

		if (buttonPressed && !drawing && visible) {
			if (Contains (pt)) {
				drawing = true;
				InkStroke stroke = new InkStroke();
				strokes.Add(stroke);
				prevStrokeUnfilt = new InkStroke();
				AddPointToStrokes(pt);
			}
		} else if (drawing && !buttonPressed) {
			drawing = false;
			if (strokes.Count > 0)
			{
				// Filtering happens on mouse release before recognition, so the recognizer sees
				// only finished, smoothed strokes.
				strokes[strokes.Count - 1].FilterStroke();
				strokes[strokes.Count - 1].gaussFilterStroke();
				StrokeCollected(strokes[strokes.Count - 1]);
			}
		}
		
		if (drawing && Contains (pt)) {
			AddPointToStrokes(pt);
		}
	}

	void StrokeCollected(InkStroke stroke)
	{
		IStraw straw = new IStraw ();
		straw.Find_Corners (stroke);

		GestureRecognition gr = new GestureRecognition ();
		gr.Analyze (stroke, straw.corners);
        
		UnityEngine.Debug.Log("Gesture Recognized = " + gr.recognized.shape);
		
		//This if(){} checks if the shape is an (X).
		if (gr.recognized.shape == (int)GestureType.SCRATCHOUT)
		{
			strokes.Remove (stroke);
			
			List<int> indices_to_remove = new List<int>();
			List<InkStroke> strokesToRemove = new List<InkStroke>();
			for (int i = 0; i < strokes.Count; i ++)
			{
				InkStroke gStroke = strokes[i];

				for(int j = 0; j < stroke.points.Count; j++)
				{
					if (gStroke.boundingRect.Contains(stroke.points[j].pos))
					{
						indices_to_remove.Add (i);
						strokesToRemove.Add(gStroke);
						break;
					}
				}
			}
			
			strokes.RemoveAll(delegate(InkStroke candidate){
				return strokesToRemove.Contains(candidate);
			});
			
			string clearStrokeString = "ClearStroke,";
			for(int i = 0; i < indices_to_remove.Count; i++)
			{
				print("i: " + i + " indec: " + indices_to_remove[i]);
				// Gives "ClearStroke," plus ",i" per index. With indices 0 and 2 that is
				// "ClearStroke,,0,,2". Indices are positions counted after the gesture was taken
				// out.
				clearStrokeString += "," + indices_to_remove[i];
			}
			print("clearStrokeString = " + clearStrokeString);
			
			client.Send(clearStrokeString);
			// Blocking call: the frame waits for the recognizer's reply.
			string recvedMsg = client.Receive();
			results = ExtractMath(recvedMsg);
			UnityEngine.Debug.Log(results);
		}
		else
		{
			string strokeString = "Stroke,";
			{			
				for (int i = 0; i < stroke.points.Count; i ++)
				{
					Vector3 pt = stroke.points[i].pos;
					// y is flipped back to screen space for the recognizer.
					strokeString += "," + pt.x.ToString() + "," + (Screen.height - pt.y).ToString();
				}
				
				client.Send(strokeString);
				string recvedMsg = client.Receive();
				results = ExtractMath(recvedMsg);
				UnityEngine.Debug.Log(results);
				SaveValue(currentCanvasRect);
			}
		}
	}

	string ExtractMath(string serverMsg)
	{
		// The recognized text is the third comma field. Fewer than three fields gives an empty
		// result, which later fails to parse and leaves values unchanged.
		string[] elements = serverMsg.Split (',');

		if (elements.Length >= 3)
			return elements [2];
		else
			return string.Empty;
	}

	public virtual void OnGuiVariables()	//what to display from OnGUI
	{
	}
	
	public virtual void OnEnterButtonClick()	//what to do upon confirming/enter button
	{
	}

	public virtual void UpdateGUI()
	{
	}

	public virtual void DoDragDelta(Vector3 dragDelta)	//what to do when drag force arrow
	{

	}

	public virtual void SaveValue(int i)	//just save value locally, so it is editted
	{
	}

	public void OnMouseDown()
	{
		if(LabelRects == null)
		{
			return;
		}
		
		Vector2 pt = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		for(int i = 0; i < LabelRects.Length; i++)
		{
			if(LabelRects[i].Contains(pt))
			{
				canvasRect = canvasOffset.Add(LabelRects[i]);
			}
		}
	}

	void ClearStrokes()
	{
		strokes.Clear ();
		client.Send("Clear");
	}

	private void DrawLine(Vector2 pointRect, Vector2 point2Rect)
	{
		#region skinMemoryStuff
		Matrix4x4 matrixBackup = GUI.matrix;
		
		GUI.skin = lineSkin;
		#endregion
		
		float distance = Vector3.Distance(new Vector3(pointRect.x, pointRect.y, 0), new Vector3(point2Rect.x, point2Rect.y, 0));
		float numSplits = 2;
		
		// Step is 1/(2·distance), so about two 5-pixel boxes per pixel of length. A 10-pixel
		// segment draws about 20 boxes.
		for (float x = 0; x < 1f; x += 1.0f/(numSplits*distance)) {
			Vector2 pt = Vector2.Lerp(pointRect, point2Rect, x);
			// pt is already in GUI space; flipping here mirrors it again.
			Rect pRect = new Rect(pt.x, Screen.height - pt.y, 5, 5);
			GUI.Box (pRect, string.Empty);
		}
	}
}
