/*
 * Handwritten text becomes a runtime-compiled function of x and z through the Mono.CSharp
 * Evaluator. The first line of the recognized results goes through EqnParser.ParseEquation, is
 * wrapped as C# source for a two-argument float lambda, and is evaluated into generatorFunc. On
 * success the shown equation text changes too. bHasNewEquation is raised on each attempt and
 * cleared on failure, and HasNewEquation hands it out once.
 */
using UnityEngine;
using System;
using Mono.CSharp;

/// <summary>
/// These let a string of C# source be evaluated by calling a method on it; Compile returns the
/// value the code evaluates to.
/// </summary>
internal static class Extensions
{
    public static object Compile (this string code)
    {
        return Evaluator.Evaluate (code);
    }

    public static void Run (this string code)
    {
        Evaluator.Run (code);
    }
}

public class InkBoxEquation : InkBox
{
    enum EFields
    {
        EQUATION = 0,
        ENUM_LENGTH
    };

    private Rect eqnLabel;
    private string equation;
    public Func<float, float, float> generatorFunc;
    private bool bHasNewEquation;

    // Use this for initialization
    void Start ()
    {
        InkStart ();

        LabelRects = new Rect[(int)EFields.ENUM_LENGTH];    //0 is equation
        canvasOffset = new RectOffset (200, 200, 200, -10);
        canvasRectHideOffset = new RectOffset (100, 100, 100, 0);

        int xCoord = 650;
        LabelRects [(int)EFields.EQUATION] = new Rect (xCoord, Screen.height - 50, 240, 60);
        xCoord += 290;
        equation = "sin[2*x]";
        // Seeding results and calling OnEnterButtonClick builds generatorFunc from the default
        // equation at startup.
        results = equation;
        generatorFunc = null;
		OnEnterButtonClick ();

        editable = new bool[(int)EFields.ENUM_LENGTH];
        for(int i = 0; i < (int)EFields.ENUM_LENGTH; i++)
        {
            editable[i] = true;
        }
    }

    public override void OnGuiVariables()
    {
        GUI.Label (LabelRects[(int)EFields.EQUATION], "f(x,z)=" + equation.Trim());
    }

    /// <summary>
    /// Reads and clears the flag, so a successful compile answers true once.
    /// </summary>
    public bool HasNewEquation()
    {
        if (bHasNewEquation == true) {
            bHasNewEquation = false;
            return true;
        } else {
            return false;
        }
    }

    public override void SaveValue(int i)
    {
        string[] lines = System.Text.RegularExpressions.Regex.Split ( results, "\n");
        bHasNewEquation = true;

        string textEq = lines [0];
        // The parsed text becomes the lambda body, cast to float, so the evaluated expression
        // yields a delegate taking x and z.
        string mathEq = "new Func<System.Single,System.Single,System.Single> ( (x,z) => ((System.Single)("+ EqnParser.ParseEquation (textEq) +")) );";

        print (mathEq);
        try {
            // The evaluator is reset on every compile, so the System and UnityEngine usings must
            // be run again before the lambda can name their types.
            Evaluator.Init (new string[]{ });
            "using System;".Run ();
            "using UnityEngine;".Run ();
            generatorFunc = (Func<float, float, float>)
                mathEq.Compile ();
            equation = textEq;
        } catch (Exception e) {
            // On failure generatorFunc and equation keep their previous values.
            Debug.Log("Expression didn't parse: " + mathEq);
            bHasNewEquation = false;
        }
    }

    public override void OnEnterButtonClick()
    {
        string[] lines = System.Text.RegularExpressions.Regex.Split ( results, "\n");
        bHasNewEquation = true;

        string textEq = lines [0];
        string mathEq = "new Func<System.Single,System.Single,System.Single> ( (x,z) => ((System.Single)("+ EqnParser.ParseEquation (textEq) +")) );";

        print (mathEq);
        try {
            Evaluator.Init (new string[]{ });
            "using System;".Run ();
            "using UnityEngine;".Run ();

            generatorFunc = (Func<float, float, float>)
                mathEq.Compile ();
            equation = textEq;
        } catch (Exception e) {
            Debug.Log("Expression didn't parse: " + mathEq);
            bHasNewEquation = false;
        }
    }
}
