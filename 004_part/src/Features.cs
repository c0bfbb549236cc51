using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The measures of one stroke that SingleStrokeGestureRecognition scores, in the stroke's own units.
/// </summary>
public class Features
{
	public double PathDistance;				//length along the stroke
	public int SelfIntersections;			//crossings of the stroke with itself
	public double BoundingBoxPerimeter;
	public int TotalCusps;					//corners found by IStraw, ends included
	public double LineDistance;				//start point to end point
	public double StartPointEndPointHorzDiff;

	public Features(InkStroke stroke, List<InkPoint> corners)
	{
		List<InkPoint> p = stroke.points;
		double[] along = new double[p.Count];
		for (int i = 1; i < p.Count; i++)
			along[i] = along[i - 1] + Vector3.Distance(p[i - 1].pos, p[i].pos);
		PathDistance = p.Count > 0 ? along[p.Count - 1] : 0;

		// Two segments that cross count once, unless less than SelfIntersectionThreshold of path
		// lies between them (a jitter loop).
		for (int i = 0; i + 1 < p.Count; i++)
			for (int j = i + 2; j + 1 < p.Count; j++)
				if (along[j] - along[i + 1] > stroke.SelfIntersectionThreshold && Cross(p[i].pos, p[i + 1].pos, p[j].pos, p[j + 1].pos))
					SelfIntersections++;

		Rect box = stroke.boundingRect;
		BoundingBoxPerimeter = 2 * (box.width + box.height);
		TotalCusps = corners.Count;
		if (p.Count > 0)
		{
			LineDistance = Vector3.Distance(p[0].pos, p[p.Count - 1].pos);
			StartPointEndPointHorzDiff = Mathf.Abs(p[p.Count - 1].pos.x - p[0].pos.x);
		}
	}

	static bool Cross(Vector2 a, Vector2 b, Vector2 c, Vector2 d)
	{
		return Side(a, b, c) * Side(a, b, d) < 0 && Side(c, d, a) * Side(c, d, b) < 0;
	}

	static int Side(Vector2 a, Vector2 b, Vector2 c)
	{
		return Math.Sign((b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x));
	}
}
