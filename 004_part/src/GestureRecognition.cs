using System.Collections.Generic;

/// <summary>
/// Measures a finished stroke and keeps the single-stroke gesture it scores highest
/// (recognized.shape is a GestureType number: 6 scratch-out, 8 straight line, -1 none).
/// </summary>
public class GestureRecognition
{
	public ConfidenceNode recognized;

	public void Analyze(InkStroke stroke, List<InkPoint> corners)
	{
		recognized = new SingleStrokeGestureRecognition(stroke, corners, new Features(stroke, corners)).max;
	}
}
