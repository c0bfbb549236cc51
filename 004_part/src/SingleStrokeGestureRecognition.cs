/*
 * Scores a stroke's features as a scratch-out and as a straight line, each from 0 to 1, and keeps
 * the higher score and its gesture type in max.
 */
using UnityEngine;
using System.Collections.Generic;

public class SingleStrokeGestureRecognition {

	public ConfidenceNode max = null;

	public SingleStrokeGestureRecognition(InkStroke stroke, List<InkPoint> corners, Features features) {
		this.Analyze (stroke, corners, features);
	}

	
	public void Analyze(InkStroke stroke, List<InkPoint> corners, Features features) {

		List<ConfidenceNode> confidenceCheck = new List<ConfidenceNode>();
		
		confidenceCheck.Add( new ConfidenceNode( Is_ScratchOut(features), (int)GestureType.SCRATCHOUT));	//number corresponds to which gesture it is supposed to be
		Debug.Log ("IsScratchOut = " + confidenceCheck[confidenceCheck.Count-1].confidence);	

		confidenceCheck.Add( new ConfidenceNode( Is_Straight_Line(features), (int)GestureType.STRAIGHTLINE) );
		Debug.Log ("IsStraightLine= " + confidenceCheck[confidenceCheck.Count-1].confidence);

		Debug.Log (string.Empty);	

		// The search starts at confidence 0 and shape -1, so -1 remains when every score is 0. A
		// tie keeps the earlier gesture because the comparison is strict.
		max = new ConfidenceNode( 0, -1);
		foreach(ConfidenceNode confNode in confidenceCheck) {
			if(confNode.confidence > max.confidence) {
				max.confidence = confNode.confidence;
				max.shape = confNode.shape;
			}
		}
	}

	#region Attempted Recognition

	double Is_ScratchOut(Features features) {
		double value = 0.0;
		
		if( features.PathDistance / features.SelfIntersections > 1.0 )  {
			value+= 1.0;
		}
			
		if( features.PathDistance / features.BoundingBoxPerimeter > 1.25 ) {
			value+=2.0;
		}

		// value is at most 3, so this returns value / 3; both tests passing gives 1.0.
		return Ratio (value, 3);
	}

	double Is_Straight_Line(Features features) {
		double value = 0.0;

		if (features.TotalCusps == 2) {
			value += 1;
		}
		if (features.LineDistance > 25) {
			value += 1;
		}

		if (features.StartPointEndPointHorzDiff > 25) {
			value += 1;
		}

		value += Ratio (features.LineDistance, features.PathDistance);

		// value can reach 4, so the score peaks at exactly 3.7 and falls on either side: 3.7 gives
		// 1.0, while 4 gives 3.7 / 4 = 0.925.
		return Ratio (value, 3.7); 
	}

	#endregion

	#region Helper Functions

	/// <summary>
	/// Divides the smaller by the larger, so for positive inputs the result lies in 0 to 1 whatever
	/// the argument order.
	/// </summary>
	double Ratio(double a, double b) {
		return (a > b) ? b / a : a / b;
	}

	double Ratio_Min_Thresh(double a, double b, double c) {
		//from points in 0 < x < c ratio are 1
		//from c onwards ratio is ratio of a:b
		if (a < c)
			return 1.0;
		return (a > b) ? b/a : a/b;
	}

	#endregion
}
