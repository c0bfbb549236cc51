using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// InkPoint is a class, so == between two points compares references, not positions.
/// </summary>
public class InkPoint {
	public Vector3 pos;
	public float time;

	public InkPoint(Vector3 point, float time){
		this.pos = point;
		this.time = time;
	}
}

public class InkStroke {
	public List<InkPoint> points;
	public int gaussSigma = 1;
	public float hookMinPercent = 50;
	public float hookMaxPercent = 50;

	/// <summary>
	/// Kept squared so it can be compared with sqrMagnitude without a square root. The radius is 20
	/// units.
	/// </summary>
	public float dehookDistanceSqr = 20.0f * 20.0f;
	public Rect boundingRect {
		get {return new Rect((float)this.minX, (float)this.minY, (float)(this.maxX - this.minX), (float)(this.maxY - this.minY));}
	}

	public float SelfIntersectionThreshold = 5f;
	
	public InkStroke() {
		points = new List<InkPoint>();
	}

	public void Add(Vector3 point, float time){
		points.Add(new InkPoint(point, time));
	}
	public void Add(InkPoint point){
		points.Add(point);
	}

	/// <summary>
	/// On an empty stroke the minimum stays at 1e7. The max getters start at 0, so negative
	/// coordinates report a max of 0.
	/// </summary>
	public double minX {
		get {
			double min = 9.99999999E+06;
			foreach (InkPoint pt in points) {
				if (pt.pos.x < min) {
					min = pt.pos.x;
				}
			}
			return min;
		}
	}

	public double minY {
		get {
			double min = 9.99999999E+06;
			foreach (InkPoint pt in points) {
				if (pt.pos.y < min) {
					min = pt.pos.y;
				}
			}
			return min;
		}
	}

	public double maxX {
		get {
			double max = 0;
			foreach (InkPoint pt in points) {
				if (pt.pos.x > max) {
					max = pt.pos.x;
				}
			}
			return max;
		}
	}

	public double maxY {
		get {
			double max = 0;
			foreach (InkPoint pt in points) {
				if (pt.pos.y > max) {
					max = pt.pos.y;
				}
			}
			return max;
		}
	}


	Vector3 gaussFilterSingle(InkStroke ink, int i) {
		// The half-width is 3 sigma. With sigma 1 the window covers 7 points, and the weights are
		// divided by norm so they sum to 1.
		int hWindowSize = 3 * gaussSigma;
		int leftIdx = i - hWindowSize;
		int rightIdx = i + hWindowSize;
		// Points closer than hWindowSize to either end are returned unsmoothed.
		if (leftIdx < 0 || rightIdx >= ink.points.Count) {
			return ink.points[i].pos; //edge cases leave alone for now
		}
		//now make a gaussian window
		float expDenom = 2 * Mathf.Pow ((float)gaussSigma, 2);
		float norm = 0.0f;
		for (int k = -hWindowSize; k <= hWindowSize; k++) {
			norm += Mathf.Exp (-1 * Mathf.Pow ((float)k, 2) / expDenom);
		}
		List<InkPoint> window = new List<InkPoint> ();
		window.AddRange (ink.points.GetRange (leftIdx, 1+rightIdx - leftIdx) );
		int w = -hWindowSize;		
		Vector3 sum = new Vector3(0,0,0);
		for (; w <= hWindowSize;++w) {
			float weight = Mathf.Exp (-1 * Mathf.Pow ((float)w, 2) / expDenom) / norm;
			sum += window[w + hWindowSize].pos * weight;
		}
		return sum;
	}

	public void gaussFilterStroke() {
		//for each index we want to apply a windowed gaussian filter
		//the larger the hWindowSize is the more the filtering is applied
		//sigma relates to the distribution/scale of the window that we want to use
		//a smaller sigma will have a more bell like curve
		//too big of a sigma will have too large of a hWindowSize
		InkStroke gaussStroke = new InkStroke();
		int i = 0;
		for (i = 0; i < this.points.Count; i++) {
			Vector3 pkgauss = gaussFilterSingle (this, i);
			gaussStroke.Add (pkgauss, this.points [i].time);
		}
		this.points = gaussStroke.points;
	}

	public void dehooking() {
		//I believe for the algorithm that removes hooks, we must have some parameters as to how many points we want to look at for the removal of the hooks
		int hookMinIndex = (int)(this.points.Count * hookMinPercent / 100.0f);
		int hookMaxIndex = (int)(this.points.Count * hookMaxPercent / 100.0f);
		Debug.Log ("Count: " + this.points.Count + " Hookmin " + hookMinIndex + " hookMax " + hookMaxIndex );
		//check candidates for a hook at the first hookMinIndex points of the stroke
		//check distance from Vector3 points[i] to Vector3 points[0]
		//if greater than dehookDistance then leave, otherwise if it is greater than current max, set max equal to that current distance
		//if not just remove all points
		float currMax = 0.0f;
		List<InkPoint> badPtsToRemove = new List<InkPoint>();
		float dist = 0;

		for (int i = 1; i < Mathf.Min(hookMinIndex, this.points.Count - hookMaxIndex); i++) {
			dist = (this.points[i].pos - this.points[0].pos).sqrMagnitude; 
			Debug.Log("i: " + i + "dist|max: " + dist + " " + currMax );

			// Once a point leaves the 20-unit radius around the endpoint, no hook is assumed.
			if (dist > dehookDistanceSqr)
				break;

			// Along a straight start, distance from the first point keeps growing. The first drop
			// marks a hook, so points[0..i-1] are queued for removal.
			if (dist >= currMax) {
				currMax = dist;
			} else { 
				for (int k = 0; k < i; k++) {  
					badPtsToRemove.Add(this.points[k]);
				}
				break; //remove all hidden points on the hook don't check further points
			}
		}

		currMax = 0.0f;
		for (int i = this.points.Count - 2; i > Mathf.Max(hookMaxIndex, this.points.Count - hookMinIndex); i--) {
			dist = (this.points[this.points.Count-1].pos - this.points[i].pos).sqrMagnitude;
			if (dist > dehookDistanceSqr)
				break;
			if (dist >= currMax) {
				currMax = dist;
			} else {
				for (int k = i + 1; k < this.points.Count; k++){
					badPtsToRemove.Add(this.points [k]);
				}
				break; //remove all hidden points
			}
		}
		Debug.Log ("Hook: " + badPtsToRemove.Count);
		this.RemovePointsFromPointsList (badPtsToRemove); //actually do some removing
	}

	public void FilterStroke(){
		if (this.points.Count != 0) {
			InkPoint prevCoords = this.points [0];
			List<InkPoint> badPtsToRemove = new List<InkPoint> ();
			for (int i = 1; i < this.points.Count; i++) {
				// Points repeating the previous point's position back to back are dropped.
				if (prevCoords.pos == this.points[i].pos) {
					badPtsToRemove.Add (this.points [i]);
				} else {
					prevCoords = this.points [i];
				}
			}
			this.RemovePointsFromPointsList (badPtsToRemove);	
		}
	}

	/// <summary>
	/// Each queued point is matched by reference only against the current head of points. The queue
	/// must therefore list points in stroke order.
	/// </summary>
	void RemovePointsFromPointsList(List<InkPoint> badPtsToRemove) {
		InkStroke newPoints = new InkStroke ();
		while (this.points.Count > 0) {
			if (badPtsToRemove.Count > 0 && this.points [0] == badPtsToRemove [0]) {
				badPtsToRemove.RemoveAt (0);
			} else {
				newPoints.Add (this.points [0]);
			}
			this.points.RemoveAt (0);
		}
		this.points = newPoints.points;
	}
}
