using UnityEngine;
using System.Collections.Generic;

public class InkBoxBaseball : InkBox
{	
	public float rho;
	public float theta;
	public float mass;
	public float force;

	public Vector3 gravity;

	enum EFields
	{
		MASS=0,
		FORCE,
		ANGLE_A,
		ANGLE_B,
		ENUM_LENGTH
	};

	// Use this for initialization
	void Start ()
	{
		InkStart ();

		// Indices follow EFields and must match the SaveValue switch.
		LabelRects = new Rect[(int)EFields.ENUM_LENGTH];	//0 is mass, 1 is force, 2 is angleA, 3 is angleB
		canvasOffset = new RectOffset (125, 125, 330, -30);
		canvasRectHideOffset = new RectOffset (100, 100, 100, 0);

		int xCoord = 400;
		LabelRects [(int)EFields.MASS] = new Rect (xCoord, Screen.height - 50, 140, 60);
		xCoord += 200;
		LabelRects [(int)EFields.FORCE] = new Rect (xCoord, Screen.height - 50, 140, 60);
		xCoord += 200;
		LabelRects [(int)EFields.ANGLE_A] = new Rect (xCoord, Screen.height - 50, 130, 60);
		xCoord += 130 + 50;
		LabelRects [(int)EFields.ANGLE_B] = new Rect (xCoord, Screen.height - 50, 130, 60);
		xCoord += 130 + 50;

		//Values to be initialized
		rho = 10;
		mass = 1;
		force = 35;
		gravity = new Vector3 (0, -9.8f, 0);

		canvasRect = new Rect (0, 0, 0, 0);

		editable = new bool[(int)EFields.ENUM_LENGTH];
		for(int i = 0; i < (int)EFields.ENUM_LENGTH; i++)
		{
			editable[i] = true;
		}
	}

	public override void OnGuiVariables()
	{
		GUI.Label (LabelRects[(int)EFields.MASS], "mass = " + mass.ToString() + "kg");
		GUI.Label (LabelRects[(int)EFields.FORCE], "force = " + force.ToString() + "N");
		GUI.Label (LabelRects[(int)EFields.ANGLE_A], "a = " + theta.ToString() + "°");
		GUI.Label (LabelRects[(int)EFields.ANGLE_B], "b = " + rho.ToString() + "°");
		
	}

	/// <summary>
	/// i is currentCanvasRect; -1 or any index outside the enum leaves every value unchanged.
	/// </summary>
	public override void SaveValue(int i)		//I realized hard coding it will be bad, I should have somehow stored it correctly.
	{
		string editted = results.Replace (" ", string.Empty);
		double d;
		bool parsed = double.TryParse(editted, out d);
		if(parsed)
		{
			switch(i)
			{
			case (int)EFields.MASS:
				mass = (float)d;
				break;
			case (int)EFields.FORCE:
				force = (float)d;
				break;
			case (int)EFields.ANGLE_A:
				theta = (float)d;
				break; 
			case (int)EFields.ANGLE_B:
				rho = (float)d;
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
			// First matching letter wins, so a line holding both m and f counts as mass.
			if(line.Contains("m") || line.Contains("M"))
				v = VarType.MASS;
			else if(line.Contains("f") || line.Contains("F"))
				v = VarType.FORCE;
			else if(line.Contains("a") || line.Contains("A"))
				v = VarType.ANGLE_HORIZ;
			else if(line.Contains("b") || line.Contains("B"))
				v = VarType.ANGLE_VERT;

			if(v != VarType.UNKNOWN)
			{
				line = line.Replace(" ", string.Empty);
				// Drops the first two chars after spaces are removed, for example "m=" in "m=3"
				// leaves "3". A shorter line is emptied and so does not parse.
				line = line.Remove(0, Mathf.Min(2, line.Length));
				double d;
				bool parsed = double.TryParse(line, out d);
				if(parsed)
				{
					switch(v)
					{
						case VarType.MASS:
							mass = (float)d;
							break;
						case VarType.FORCE:
							force = (float)d;
							break;
						case VarType.ANGLE_HORIZ:
							theta = (float)d;
							break;
						case VarType.ANGLE_VERT:
							rho = (float)d;
							break;
						default:
							break;
					}
				}
			}
		}
	}

	public override void DoDragDelta(Vector3 dragDelta)
	{
		// The drag is negated so the angles point the opposite way to the pull. Force is 10 per
		// unit of drag length: a 3.5 drag gives 35 N.
		Quaternion angle = Quaternion.LookRotation (dragDelta * -1);
		theta = 360 - angle.eulerAngles.y + 45;
		rho = angle.eulerAngles.x;
		force = dragDelta.magnitude * 10;
	}
}
