/*
 * The baseball ink box is reused to show velocity and time, and a handwritten value for either one
 * recomputes the other from distance. Start replaces the inherited layout with two labels indexed
 * by this class's own EFields. distance is public and starts at 0, and while it stays 0 the other
 * value is left alone. Values arrive through SaveValue for the selected label or through
 * OnEnterButtonClick line by line.
 */
using UnityEngine;
using System.Collections.Generic;

public class InkBoxOutfield : InkBoxBaseball
{	
	public float distance;
	public float velocity;
	public float time;

	private Rect vLabel;
	private Rect dLabel;
	private Rect tLabel;

	enum EFields
	{
		VELOCITY=0,
		TIME,
		ENUM_LENGTH
	};

	// Use this for initialization
	void Start ()
	{
		InkStart ();

		// This EFields hides the baseball one, so index 0 is velocity and 1 is time.
		LabelRects = new Rect[(int)EFields.ENUM_LENGTH];	//0 is velocity, 1 is time
		canvasOffset = new RectOffset (125, 125, 330, -30);
		canvasRectHideOffset = new RectOffset (100, 100, 100, 0);

		// Velocity sits at x = 500 and time at 680, each 130 wide with a 50 gap.
		int xCoord = 500;
		LabelRects [(int)EFields.VELOCITY] = new Rect (xCoord, Screen.height - 50, 130, 60);
		xCoord += 130 + 50;
		LabelRects [(int)EFields.TIME] = new Rect (xCoord, Screen.height - 50, 130, 60);
		xCoord += 130 + 50;

		//Values to be initialized
		rho = 10;
		mass = 1;
		force = 35;
		gravity = new Vector3 (0, -9.8f, 0);

		velocity = 0.0f;
		distance = 0.0f;
		time = 0.0f;
		
		editable = new bool[(int)EFields.ENUM_LENGTH];
		for(int i = 0; i < (int)EFields.ENUM_LENGTH; i++)
		{
			editable[i] = true;
		}
	}

	public override void OnGuiVariables()
	{
		// The format keeps two decimals: 3.14159 shows as "v = 3.14m/s".
		GUI.Label (LabelRects[(int)EFields.VELOCITY], string.Format("v = {0:0.00}m/s", velocity) );
		GUI.Label (LabelRects[(int)EFields.TIME], string.Format("t = {0:0.00}s", time) );
		
	}

	public override void SaveValue(int i)		//I realized hard coding it will be bad, I should have somehow stored it correctly.
	{
		string editted = results.Replace (" ", string.Empty);
		double d;
		bool parsed = double.TryParse(editted, out d);
		if(parsed)
		{
			switch(i)
			{
			case (int)EFields.VELOCITY:
				velocity = (float)d;
				// With distance 100 and velocity 20, time becomes 5; the zero checks keep the
				// division from running with a zero divisor or an unset distance.
				if(distance != 0.0 && velocity != 0.0)
					time = distance / velocity;
				break;
			case (int)EFields.TIME:
				time = (float)d;
				// With distance 100 and time 4, velocity becomes 25.
				if(distance != 0.0 && time != 0.0)
					velocity = distance / time;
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
			// Letters are checked in the order d, v, t, so a line holding more than one of them
			// takes the first match.
			if(line.Contains("d") || line.Contains("D"))
				v = VarType.DISTANCE;
			else if(line.Contains("v") || line.Contains("V"))
				v = VarType.VELOCITY;
			else if(line.Contains("t") || line.Contains("T"))
				v = VarType.TIME;

			if(v != VarType.UNKNOWN)
			{
				line = line.Replace(" ", string.Empty);
				// After spaces are removed, "v = 12" becomes "v=12" and dropping two chars leaves
				// "12".
				line = line.Remove(0, Mathf.Min(2, line.Length));
				double d;
				bool parsed = double.TryParse(line, out d);
				if(parsed)
				{
					switch(v)
					{
						case VarType.VELOCITY:
							velocity = (float)d;
							if(distance != 0.0 && velocity != 0.0)
								time = distance / velocity;
							break;
						case VarType.TIME:
							time = (float)d;
							if(distance != 0.0 && time != 0.0)
								velocity = distance / time;
							break;
						default:
							break;
					}
				}
			}
		}
	}
}
