/*
 * Handwriting edits a single height field, while mass, gravity, velocity and the two energies are
 * shown read-only across the bottom of the screen. Start fills LabelRects and editable, which the
 * inherited per-frame code reads to decide which label opens a drawing canvas. Recognized text
 * comes back through SaveValue, or through OnEnterButtonClick line by line, and is parsed into
 * height.
 */
using UnityEngine;

public class InkBoxBikerLevel1 : InkBox
{
	public float height;
	public float mass;

	public Vector3 gravity;
	public Vector3 velocity;
	public float potentialEnergy;
	public float kineticEnergy;
	
	private Rect heightLabel;
	private Rect massLabel;
	private Rect gravityLabel;
	private Rect velocityLabel;
	private Rect PElabel;
	private Rect KElabel;

	enum EFields
	{
		HEIGHT=0,
		MASS,
		GRAVITY,
		VELOCITY,
		PE,
		KE,
		ENUM_LENGTH
	};
	
	// Use this for initialization
	void Start ()
	{
		InkStart ();

		// The base OnGUI places the recognition label to the right of the last entry, so KE must
		// stay the final index.
		LabelRects = new Rect[(int)EFields.ENUM_LENGTH];	//0 is height, 1 is mass, 2 is gravity, 3 is velocity, 4 is PE, 5 is KE
		// RectOffset.Add grows the selected label into the canvas: for the height label at (150,
		// H-50, 150, 60) it gives (25, H-350, 400, 350), because the -10 bottom trims 10 from the
		// added 300 top.
		canvasOffset = new RectOffset (125, 125, 300, -10);
		canvasRectHideOffset = new RectOffset (100, 100, 100, 0);

		// Each label starts at the previous x plus its width plus a gap, giving x = 150, 340, 530,
		// 730, 990 and 1170.
		int xCoord = 150;
		LabelRects [(int)EFields.HEIGHT] = new Rect (xCoord, Screen.height - 50, 150, 60);
		xCoord += 150 + 40;
		LabelRects [(int)EFields.MASS] = new Rect (xCoord, Screen.height - 50, 150, 60);
		xCoord += 150 + 40;
		LabelRects [(int)EFields.GRAVITY] = new Rect (xCoord, Screen.height - 50, 170, 60);
		xCoord += 170 + 30;
		LabelRects [(int)EFields.VELOCITY] = new Rect (xCoord, Screen.height - 50, 230, 60);	//just because there are three component velocities
		xCoord += 230 + 30;
		LabelRects [(int)EFields.PE] = new Rect (xCoord, Screen.height - 50, 150, 60);
		xCoord += 150 + 30;
		LabelRects [(int)EFields.KE] = new Rect (xCoord, Screen.height - 50, 150, 60);
		xCoord += 150 + 30;

		height = 5f;
		mass = 0f;
		gravity = new Vector3 (0, -9.8f, 0);
		velocity = new Vector3 (0, 0, 0);
		potentialEnergy = 0f;
		kineticEnergy = 0f;

		// Only HEIGHT is true, so the inherited Update opens a canvas for the height label alone.
		editable = new bool[(int)EFields.ENUM_LENGTH];
		editable [(int)EFields.HEIGHT] = true;
		editable [(int)EFields.MASS] = false;
		editable [(int)EFields.GRAVITY] = false;
		editable [(int)EFields.VELOCITY] = false;
		editable [(int)EFields.PE] = false;
		editable [(int)EFields.KE] = false;
	}
	
	public override void OnGuiVariables()
	{
		// Keeps one decimal: 3.14 becomes 31.4, rounds to 31, then 3.1.
		float height_round = Mathf.Round(height * 10) / 10;
		GUI.Label (LabelRects[(int)EFields.HEIGHT], "height = " + height_round.ToString() + "m");
		GUI.Label (LabelRects[(int)EFields.MASS], "mass = " + mass.ToString() + "kg");
		GUI.Label (LabelRects[(int)EFields.GRAVITY], "gravity = " + gravity.y.ToString() + "m/s²");

		float vx_round = Mathf.Round(velocity.x * 10) / 10;
		float vy_round = Mathf.Round(velocity.y * 10) / 10;
		float vz_round = Mathf.Round(velocity.z * 10) / 10;
		float pe_round = Mathf.Round(potentialEnergy * 10) / 10;
		float ke_round = Mathf.Round(kineticEnergy * 10) / 10;
		
		// The components are printed in z, y, x order.
		GUI.Label (LabelRects[(int)EFields.VELOCITY], "velocity = (" + vz_round.ToString() + ", " + vy_round.ToString() + ", " + vx_round.ToString() + ") m/s");
		GUI.Label (LabelRects[(int)EFields.PE], "PE = " + pe_round.ToString() + "J");
		GUI.Label (LabelRects[(int)EFields.KE], "KE = " + ke_round.ToString() + "J");
	}
	
	/// <summary>
	/// The whole recognized text, with spaces removed, must parse as one number, so "1 2.5" is read
	/// as 12.5. Any index other than HEIGHT, including -1 for no selection, falls to default and
	/// changes nothing.
	/// </summary>
	public override void SaveValue(int i)
	{
		string editted = results.Replace (" ", string.Empty);
		double d;
		bool parsed = double.TryParse(editted, out d);
		if(parsed)
		{
			switch(i)
			{
			case (int)EFields.HEIGHT:
				height = (float)d;
				break;
			default:
				break;
			}
		}
	}
	
	public override void OnEnterButtonClick()		//this is where I could code the fixing of things to make results match up with keywords, for successful parsing.
	{
		string[] lines = System.Text.RegularExpressions.Regex.Split (results, "\n");
		for(int i = 0; i < lines.Length; i++)
		{
			string line = lines[i];
			VarType v = VarType.UNKNOWN;
			// Any line holding an h of either case counts as height, whatever else it holds.
			if(line.Contains("h") || line.Contains("H"))
				v = VarType.HEIGHT;
			
			if(v != VarType.UNKNOWN)
			{
				line = line.Replace(" ", string.Empty);
				// After spaces are removed, "h = 4" becomes "h=4" and dropping two chars leaves
				// "4".
				line = line.Remove(0, Mathf.Min(2, line.Length));
				double d;
				bool parsed = double.TryParse(line, out d);
				if(parsed)
				{
					switch(v)
					{
					case VarType.HEIGHT:
						height = (float)d;
						break;
					default:
						break;
					}
				}
			}
		}
	}

}
