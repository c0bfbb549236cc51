/*
 * Computes torque from force, radius and angle as torque = sin(theta in degrees) × radius × force,
 * and draws the four values as GUI labels along the bottom of the screen. Start lays out the
 * labels, sets default values and marks which fields can be edited. OnGuiVariables only draws the
 * labels. SaveValue takes one field's edit by its index. OnEnterButtonClick reads multi-line text
 * in which each line names a variable by a letter. Changing force, radius or angle recomputes
 * torque, while entering torque solves for radius and raises force instead when the radius would
 * exceed maxRadius.
 */
using UnityEngine;
using System;
using System.Text.RegularExpressions;

public class InkBoxWrench : InkBox {
    /// <summary>
    /// The order of this enum indexes both LabelRects and editable, and ENUM_LENGTH (4) sizes the
    /// label array.
    /// </summary>
    private enum EFields { FORCE, RADIUS, THETA, TORQUE, ENUM_LENGTH }
    public float radius;
    public float forcePerp;
    public Vector3 forceVector;
    public float torque;
    public float theta;
    public float maxRadius = 10f;

    private Rect forcePerpLabel;
    private Rect radiusLabel;
    private Rect thetaLabel;
    private Rect torqueLabel;

	void Start () {
        InkStart();
        LabelRects = new Rect[(int)EFields.ENUM_LENGTH];
        canvasOffset = new RectOffset(125, 125, 300, -10);
        canvasRectHideOffset = new RectOffset(100, 100, 100, 0);
        // The labels sit in one row 50 px above the bottom of the screen: force at x 300, radius
        // at 500, angle at 720 and torque at 940.
        int xStart = 300;
        LabelRects[(int)EFields.FORCE] = new Rect(xStart, Screen.height - 50, 150, 60);
        xStart += 200;
        LabelRects[(int)EFields.RADIUS] = new Rect(xStart, Screen.height - 50, 170, 60);
        xStart += 220;
        LabelRects[(int)EFields.THETA] = new Rect(xStart, Screen.height - 50, 170, 60);
        xStart += 220;
        LabelRects[(int)EFields.TORQUE] = new Rect(xStart, Screen.height - 50, 170, 60);
        xStart += 220;

        radius = 2f;
        forcePerp = 4f;
        forceVector = Vector3.zero;
        theta = 270;
        // Worked: sin(270°) = -1, so the starting torque is -1 × 2 × 4 = -8.
        torque = Mathf.Sin(Mathf.Deg2Rad * theta) * radius * forcePerp;
        // The flags follow the EFields order, so torque is the only field not editable directly,
        // and SaveValue has no case for it.
        editable = new bool[] {true, true, true, false};
    }

    public override void OnGuiVariables() {
        GUI.Label(LabelRects[(int) EFields.FORCE], "Force(f): " + string.Format("{0:F2}N", forcePerp));
        GUI.Label(LabelRects[(int) EFields.RADIUS], "Radius(r): " + string.Format("{0:F2}m", radius));
        GUI.Label(LabelRects[(int) EFields.THETA], "Angle(a): " + string.Format("{0:F2}°", theta));
        GUI.Label(LabelRects[(int) EFields.TORQUE], "Torque(t): " + string.Format("{0:F2}Nm", torque));
    }

    public override void SaveValue(int i) {
        // The whole edited text is parsed as one number after spaces are removed. If parsing
        // fails, nothing changes, and each accepted edit recomputes torque from the current three
        // inputs.
        string editResult = results.Replace(" ", string.Empty);
        double parameter;
        bool parseBool = double.TryParse(editResult, out parameter);
        if (parseBool) {
            switch (i) {
                case (int) EFields.FORCE:
                    forcePerp = (float) parameter;
                    torque = Mathf.Sin(Mathf.Deg2Rad * theta) * radius * forcePerp;
                    break;
                case (int) EFields.RADIUS:
                    radius = (float) parameter;
                    torque = Mathf.Sin(Mathf.Deg2Rad * theta) * radius * forcePerp;
                    break;
                case (int)EFields.THETA:
                    // The C# remainder keeps the sign: 450 becomes 90, while -90 stays -90.
                    theta = (float) parameter % 360;
                    torque = Mathf.Sin(Mathf.Deg2Rad * theta) * radius * forcePerp;
                    break;
                default:
                    break;
            }
        }
    }

    public override void OnEnterButtonClick() {
        // Each line is classified by the letters it contains, and later checks override earlier
        // ones. A line holding both "f" and "t" is treated as torque, and "a" wins over "r".
        string[] lines = Regex.Split(results, "\n");
        foreach (string line in lines) {
            VarType type = VarType.UNKNOWN;

            if(line.Contains("f") || line.Contains("F")) {
                type = VarType.FORCE;
            }

            if(line.Contains("r") || line.Contains("R")) {
                type = VarType.DISTANCE;
            }


            if (line.Contains("a") || line.Contains("A")) {
                type = VarType.ANGLE_HORIZ;
            }

            if(line.Contains("t") || line.Contains("T")) {
                type = VarType.TORQUE;
            }
            if(type != VarType.UNKNOWN) {
                string editResult = line.Replace(" ", string.Empty);
                // Expects a two-character prefix such as "f=" ahead of the number. A line shorter
                // than two characters after space removal is emptied and so does not parse.
                editResult = editResult.Remove(0, Mathf.Min(2, editResult.Length));
                double parameter;
                bool parseBool = double.TryParse(editResult, out parameter);
                if (parseBool) {
                    switch (type) {
                        case VarType.FORCE:
                            forcePerp = (float) parameter;
                            torque = Mathf.Sin(Mathf.Deg2Rad * theta) * radius * forcePerp;
                            break;
                        case VarType.DISTANCE:
                            radius = (float) parameter;
                            torque = Mathf.Sin(Mathf.Deg2Rad * theta) * radius * forcePerp;
                            break;
                        case VarType.ANGLE_HORIZ:
                            theta = (float) parameter % 360;
                            torque = Mathf.Sin(Mathf.Deg2Rad * theta) * radius * forcePerp;
                            break;
                        case VarType.TORQUE:
                            // Entering torque keeps theta fixed and solves for the radius as r =
                            // torque / (sin(theta) × force).
                            torque = (float) parameter;
                            float s = Mathf.Sin (Mathf.Deg2Rad * theta);
                            float F = s * forcePerp;
                            // If the radius would exceed maxRadius either way, it is clamped and
                            // force is raised instead. Example: theta 90, force 4, torque 80 gives
                            // 80/4 = 20 > 10, so radius becomes 10 and forcePerp becomes 8.
                            if (Mathf.Abs(torque / F) > maxRadius) {
                                radius = maxRadius;
                                F = torque / maxRadius;
                                forcePerp = F / s;
                            } else {
                                radius = torque / F;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }
    }
}
