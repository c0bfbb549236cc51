using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using aldeTec.MathExpr;
using UnityEngine;

/// <summary>
/// Turns an equation in aldeTec's text syntax (sin[2*x], sin[x]^2 + cos[z]^2) into a C# expression
/// over float x and z with System.Math functions, which the callers compile into a
/// Func&lt;float,float,float&gt;.
/// </summary>
public static class EqnParser
{
	// Arity and C# form of each function or operator head that has one.
	static readonly Dictionary<WKSID, (int, string)> forms = new Dictionary<WKSID, (int, string)> {
		{ WKSID.minus, (1, "(-{0})") }, { WKSID.divide, (1, "(1d / {0})") },
		{ WKSID.power, (2, "Math.Pow({0}, {1})") }, { WKSID.root, (2, "Math.Pow({1}, 1d / {0})") },
		{ WKSID.absolutevalue, (1, "Math.Abs({0})") },
		{ WKSID.sin, (1, "Math.Sin({0})") }, { WKSID.cos, (1, "Math.Cos({0})") }, { WKSID.tan, (1, "Math.Tan({0})") },
		{ WKSID.sec, (1, "(1d / Math.Cos({0}))") }, { WKSID.csc, (1, "(1d / Math.Sin({0}))") }, { WKSID.cot, (1, "(1d / Math.Tan({0}))") },
		{ WKSID.arcsin, (1, "Math.Asin({0})") }, { WKSID.arccos, (1, "Math.Acos({0})") }, { WKSID.arctan, (1, "Math.Atan({0})") },
		{ WKSID.sinh, (1, "Math.Sinh({0})") }, { WKSID.cosh, (1, "Math.Cosh({0})") }, { WKSID.tanh, (1, "Math.Tanh({0})") },
		{ WKSID.ln, (1, "Math.Log({0})") }, { WKSID.log, (1, "Math.Log10({0})") }, { WKSID.exp, (1, "Math.Exp({0})") },
		{ WKSID.e, (0, "Math.E") }, { WKSID.pi, (0, "Math.PI") }, { WKSID.infinity, (0, "double.PositiveInfinity") },
	};

	/// <summary>
	/// Text that does not parse, or holds what has no C# form here (relations, factorial, i, ...),
	/// gives an empty string, which the callers' compile then rejects.
	/// </summary>
	public static string ParseEquation(string equation)
	{
		try {
			return ToCSharp(Text.Parse(equation));
		} catch (Exception e) when (e is TextParseException || e is NotSupportedException) {
			Debug.Log("Equation not understood: " + equation);
			return string.Empty;
		}
	}

	static string ToCSharp(Expr e)
	{
		CompositeExpr c = e as CompositeExpr;
		WellKnownSym head = c == null ? e as WellKnownSym : c.Head as WellKnownSym;
		Expr[] args = c == null ? new Expr[0] : c.Args;
		if (e is IntegerNumber)
			return ((IntegerNumber)e).Num.ToString() + "d";
		if (e is DoubleNumber)
			return Number(((DoubleNumber)e).Num);
		if (e is LetterSym && ((LetterSym)e).Subscript == null)
			return ((LetterSym)e).Letter.ToString();
		if (head == null || head.Subscript != null)
			throw new NotSupportedException(e.ToString());
		if (head.ID == WKSID.plus && args.Length > 0)
			return "(" + string.Join(" + ", args.Select(ToCSharp)) + ")";
		if (head.ID == WKSID.times && args.Length > 0)
			return "(" + ToCSharp(args[0]) + string.Concat(args.Skip(1).Select(a => IsDivide(a)
				? " / " + ToCSharp(((CompositeExpr)a).Args[0]) : " * " + ToCSharp(a))) + ")";
		(int, string) form;
		if (!forms.TryGetValue(head.ID, out form) || form.Item1 != args.Length || (c == null) != (form.Item1 == 0))
			throw new NotSupportedException(e.ToString());
		return string.Format(form.Item2, args.Select(ToCSharp).ToArray());
	}

	static bool IsDivide(Expr e)
	{
		CompositeExpr c = e as CompositeExpr;
		return c != null && c.Args.Length == 1 && c.Head.Equals(WellKnownSym.divide);
	}

	static string Number(double d)
	{
		if (double.IsNaN(d))
			return "double.NaN";
		if (double.IsInfinity(d))
			return d > 0 ? "double.PositiveInfinity" : "double.NegativeInfinity";
		return d.ToString("R", CultureInfo.InvariantCulture) + "d";
	}
}
