using System;
using System.Collections.Generic;
using UnityEngine;

public class IStraw
{
    public List<InkPoint> corners; // inkpoints in the canvas coordinates //
    public List<double> pathDistance; // distance between each corner //

    private int W; // window width //
    private InkStroke originalStroke;
    private InkStroke editedStroke;
    private int[] resampleTimes;
    private double meanTime;
    private double totalStraw;

    // Step 1: Find where the corners are for a given input stroke //
    public void Find_Corners(InkStroke stroke)
    {
        totalStraw = 0;
        corners = new List<InkPoint>();
        resampleTimes = new int[10000];
        pathDistance = new List<double>();
        List<int> corners1 = new List<int>();
        List<int> corners2 = new List<int>();
        if (stroke.points.Count > 6)
        {
            double d = Determine_Resample_Spacing(stroke);
            // Pass 0 adds the first raw point as a corner anchor. Pass 1 starts at the first
            // interval crossing. The special half-interval start exists only for pass 2, which
            // Find_Corners never requests.
            InkStroke stroke1 = Resample_Points(0, stroke, d); // Stage 1: we spaced out the ppints through resampling //
            corners1 = Get_Corners(stroke1);
            InkStroke stroke2 = Resample_Points(1, stroke, d); // Stage 2: this is the offset resampling //
            // stroke2 lacks stroke1's leading point, so its index k is stroke1's index k + 1.
            corners2 = Get_Corners(stroke2).ConvertAll(c => c + 1);
            int j = 0;
            for (int i = 0; i < corners1.Count; i++)
            {
                if (corners2.Count > j)
                {
                    // Merge the two passes' corner index lists, both in ascending order. Entries
                    // of corners2 that lie more than one index before corners1[i] are inserted
                    // ahead of it. An entry within one index of corners1[i] counts as a match and
                    // is skipped.
                    while (j < corners2.Count && corners2[j] < (corners1[i] - 1))
                    {
                        // corners1.Count > i always holds inside this loop, so the else branch is
                        // never reached.
                        if (corners1.Count > i)
                        {
                            corners1.Insert(i++, corners2[j]);
                        }
                        else
                        {
                            corners1.Insert(i, corners2[j]);
                        }
                        j++;
                    }
                    if (j < corners2.Count && corners2[j] <= (corners1[i] + 1))
                    {
                        j++;
                    }
                }
            }
            foreach (int r in corners1) // now we map the corners to our actual corner list //
            {
                // Indexes from both passes are looked up in stroke1; the offset pass's were
                // shifted into its index space above.
                corners.Add(stroke1.points[r]);
            }
        }
    }

    private double Determine_Resample_Spacing(InkStroke stroke)
    {
        Vector3 pt1 = new Vector3();
        Vector3 pt2 = new Vector3();
        pt1.x = (float)stroke.minX;
        pt1.y = (float)stroke.minY;
        pt2.x = (float)stroke.maxX;
        pt2.y = (float)stroke.maxY;
        return Distance(pt2, pt1) / 40;
    }

    private double Distance(Vector3 p1, Vector3 p2)
    {
        double dx = p2.x - p1.x;
        double dy = p2.y - p1.y;
        return Mathf.Sqrt((float)(dx * dx + dy * dy));
    }

    private InkStroke Resample_Points(int pass, InkStroke stroke, double S)
    {
        int a = 0;
        meanTime = 0;
        InkStroke newI = new InkStroke();
        int n = 0;

        // Determine interval w/ respect to the stroke dimensions //
        Rect boundsRect = stroke.boundingRect;
        double strokeDiagonal = Distance(new Vector3(boundsRect.x, boundsRect.y, 0f),
                                         new Vector3(boundsRect.x + boundsRect.width, boundsRect.y + boundsRect.height, 0f));
        // The spacing argument S is not used here. The interval is recomputed from boundingRect as
        // the diagonal / 40, so a 400-unit diagonal gives 10-unit spacing.
        double interval = strokeDiagonal / 40;
        double traversed = 0; // traversed distance along stroke //
        int lastndx = 0;
        if (pass == 0)
        {
            newI.Add(stroke.points[0]);
            resampleTimes[a] = 0;
            a++;
        }

        for (int i = 1; i < stroke.points.Count; i++)
        {
            n++;
            // First Stange: We will spaced out the points along the ink stroke //
            double dis = Distance(stroke.points[i - 1].pos, stroke.points[i].pos);
            if ((traversed + dis) >= interval || (pass == 2 && a == 0 && (traversed + dis) >= (interval / 2)))
            {
                Vector3 np = new Vector3();
                      
                Vector3 p1 = stroke.points[i - 1].pos;
                Vector3 p2 = stroke.points[i].pos;

                if (pass == 2 && a == 0)
                {
                    np.x = (float)(p1.x + (((interval / 2) - traversed) / dis) * (p2.x - p1.x));
                    np.y = (float)(p1.y + (((interval / 2) - traversed) / dis) * (p2.y - p1.y));
                }
                else
                {
                    np.x = (float)(p1.x + ((interval - traversed) / dis) * (p2.x - p1.x));
                    np.y = (float)(p1.y + ((interval - traversed) / dis) * (p2.y - p1.y));
                }

                // The time stored on each new point is elapsed since the raw point of the previous
                // emission, not an absolute timestamp.
                float time = stroke.points[i].time - stroke.points[lastndx].time;
                newI.Add(new InkPoint(np, time)); // make the new sampled point for simplification //
                // The leftover distance toward p2 is carried forward. The while loop then adds
                // further evenly spaced points along the same raw segment when one long segment
                // spans several intervals.
                traversed = Distance(np, p2); // reset the traversed distance //
                if (resampleTimes[a] < 0) { resampleTimes[a] = 0; }
                meanTime += resampleTimes[a];
                lastndx = i;
                n = 0;
                a++;
                while (traversed > interval)
                {
                    time = stroke.points[i].time - stroke.points[i - 1].time;
                    np.x += (float)((interval / dis) * (p2.x - p1.x));
                    np.y += (float)((interval / dis) * (p2.y - p1.y));
                    newI.Add(new InkPoint(np, time));
                    traversed -= interval;
                    if (resampleTimes[a] < 0) { resampleTimes[a] = 0; }
                    meanTime += resampleTimes[a];
                    a++;
                }
            }
            else
            {
                traversed += dis;
                // The final raw point is kept when the last raw segment ends short of an interval.
                if (i == stroke.points.Count - 1)
                {
                    float time = stroke.points[i].time - stroke.points[lastndx].time;
                    newI.Add(new InkPoint(stroke.points[i].pos, time));
                    a++;
                }
            }
        }

        // When no point was emitted, a is 0 and this divides by zero, giving NaN, because meanTime
        // is a double.
        meanTime /= a;

        return newI;
    }

    // Comp_Angles1 returns an arrayo of 4 angles //
    // angle 1 is the angle between the minimum and maximum points of the corner window //
    // angle 2 is the angle between the 1/3rd points of the corner window //
    // both these angles make sure that the corner has a sharp enough behavior to be a legit corner //
    // angle 3 is the angle between the previous point and next point of the corner //
    // this angle is much more general for finding potential corners, and helps in finding better corners, like at T_i //

    // This algorithm is the first pass, where we eliminate the corners that we should not have from our first comparison //
    // Most of these are due to the resampling artifacts //
    private List<int> Get_Corners(InkStroke stroke)
    {
        // W denotes the scale for determining the scale oof possible corners //
        W = 3;
        double[] straws = new double[stroke.points.Count];
        List<int> corners = new List<int>();
        // At least 3 + W + 1 points are needed so that the fixed straws at indexes 1, 2, Count - 2
        // and Count - 3 have points W beyond them.
        if (stroke.points.Count > (3 + W))
        {
            corners.Add(0);
            straws[0] = 0;
            totalStraw = 0;
            for (int i = W; i < stroke.points.Count - W; i++) // steps 2-3 //
            {
                straws[i] = Distance(stroke.points[i - W].pos, stroke.points[i + W].pos);
                // totalStraw is reset above, so each pass averages its own straws.
                totalStraw += straws[i];
            }
            // Starting Straw Values for the front and valley //
            straws[1] = Distance(stroke.points[0].pos, stroke.points[1 + W].pos) * 2 * W / (1 + W);
            straws[2] = Distance(stroke.points[0].pos, stroke.points[2 + W].pos) * 2 * W / (2 + W);
            straws[stroke.points.Count - 2] = Distance(stroke.points[stroke.points.Count - 1].pos, stroke.points[stroke.points.Count - 2 - W].pos) * 2 * W / (1 + W);
            straws[stroke.points.Count - 3] = Distance(stroke.points[stroke.points.Count - 1].pos, stroke.points[stroke.points.Count - 3 - W].pos) * 2 * W / (2 + W);
            corners = Init_Corners(stroke.points, corners, straws); // step 4-6 //
            corners = Polyline_Proc(stroke.points, corners, straws); // step 7 //
            corners = Curve_Process_Pass1(stroke.points, corners); // step 8-9 // This is the Angle Check //
            corners = Curve_Process_Pass2(stroke.points, corners); // step 10 //
        }

        return corners;
    }

    // Finding the nologn visual dominant corner candidates //
    private List<int> Init_Corners(List<InkPoint> points, List<int> corners, double[] straws)
    {
        W = 3;

        // computer average straw length of the stroke //
        double averageStrawLength = totalStraw / (points.Count - (W * 2));
        averageStrawLength *= 0.95d; // the bias of the algorithm to undersegment //

        // find visual dominant corners for endpoints //
        for (int i = W; i < points.Count - W; i++)
        {
            // check for candidate conditions //
            if (straws[i] < averageStrawLength)
            {
                double minStrawLength = 10000d;
                int minIndex = i;
                // Each run of consecutive points below the threshold contributes exactly one
                // candidate, the run's minimum. The outer loop's i++ then skips the point that
                // ended the run.
                while (i < points.Count - W && straws[i] < averageStrawLength)
                {
                    if (straws[i] < minStrawLength) // minima selection heuristic //
                    {
                        minStrawLength = straws[i];
                        minIndex = i;
                    }
                    i++;
                }
                corners.Add(minIndex);
            }
        }

        // The last index is appended after the interior candidates. Index 0 was added first, so
        // the list stays sorted.
        corners.Add(points.Count - 1);

        return corners;
    }

    // At first this step will add new candidate points for too long of straight lines //
    // The next step will remove unnecessary candidates based on the straight lines //
    private List<int> Polyline_Proc(List<InkPoint> points, List<int> corners, double[] straws)
    {
        // find straigh lines between candidate points //

        // add new points for too long lines //

        bool isReady = false;
        while (!isReady)
        {
            isReady = true; // we ar eready to get rid of the unecessary corners //

            for (int i = 1; i < corners.Count; i++)
            {
                int begin = corners[i - 1];
                int end = corners[i];
                // The end > begin + 1 check stops splitting adjacent candidates. Without it the
                // loop would never reach isReady = true.
                if (!Is_Line(points, begin, end, 0.975d) && end > begin + 1)
                {
                    int middle = Halfway_Corner(straws, begin, end);
                    // The list grows by one and the tail shifts right so that middle lands at i.
                    for (int j = corners.Count; j > i; j--) // adding in the middle corner //
                    { // we place the a new middle corner at the end of the corners array and push it forward until it is at its place //
                        if (j == corners.Count)
                        {
                            corners.Add(corners[j - 1]);
                        }
                        else
                        {
                            corners[j] = corners[j - 1];
                        }
                    }
                    corners[i] = middle;
                    isReady = false;
                }
            }
        } // end of adding new points for too long lines //

        // let join adjasent too close corners // Step 7-2 // important side effect to make Curve_Process works //
        corners = Adjust_Corners(points, corners);

        // let join adjacent too close corners acrossing straight lines of collocated candidate points //
        corners = Triplet_Collinear_Test(points, corners);

        // ignore sharp noises // Step 7-4 //
        corners = Sharp_Noise_Process(straws, corners);

        return corners;
    } // end of Polyline_Proc //

    // Eliminate corners of curved regions by measuring the straightness in 1st Pass, then eliminate aditionally in 2nd Pass //
    private List<int> Curve_Process_Pass1(List<InkPoint> points, List<int> corners)
    {
        for (int i = 1; i < corners.Count - 1; i++)
        {
            // If a determined corner in a curve, remove it //
            double[] angles = Comp_Angles1(points, corners, i);
            bool cornerCondition = Not_Corner1(angles, corners, i);
            if (cornerCondition)
            {
                // After a removal, i steps back so the next candidate is checked against its new
                // neighbours.
                corners.RemoveAt(i);
                i--;
            }
        }
        return corners;
    }
    private List<int> Curve_Process_Pass2(List<InkPoint> points, List<int> corners)
    {
        for (int i = 1; i < corners.Count - 1; i++)
        {
            // flag to determine whether this point is marked for removal //
            bool remove = false, narrowWindow = false;
            int It = corners[i];
            int w1 = It - 12;
            int w2 = It + 12;
            if (w1 < corners[i - 1]) { w1 = corners[i - 1]; }
            if (w2 > corners[i + 1]) { w2 = corners[i + 1]; }

            // alternative window-1/3 close //
            int a1 = It - (int)Math.Ceiling((double)(It - w1) / 3);
            int a2 = It + (int)Math.Ceiling((double)(w2 - It) / 3);

            double theta4;
            // The local angle is measured at It. Only when It is the last point is it measured at
            // It - 1, with It bumped from 1 to 2 to keep It - 2 in range.
            if ((It + 1) < points.Count)
            {
                theta4 = Get_Angle(points[It].pos, points[It - 1].pos, points[It + 1].pos);
            }
            else
            {
                if (It == 1)
                {
                    It = 2;
                }
                theta4 = Get_Angle(points[It - 1].pos, points[It - 2].pos, points[It].pos);
            }

            // difference of direction check //
            if (!Same_Direction(points[It].pos, points[w1].pos, points[w2].pos, points[a1].pos, points[a2].pos))
            {
                w1 = It - 4;
                w2 = It + 4;
                if (w1 < corners[i - 1]) { w1 = corners[i - 1]; }
                if (w2 > corners[i + 1]) { w2 = corners[i + 1]; }
                a1 = It - 1;
                a2 = It + 1;
                if (a2 >= points.Count)
                {
                    a2 = points.Count - 1;
                }
                if (!Same_Direction(points[It].pos, points[w1].pos, points[w2].pos, points[a1].pos, points[a2].pos))
                {
                    continue;
                }
                narrowWindow = true;
            }
            else if (!Is_Line(corners[i - 1], It, 0.975d, points) && !Is_Line(It, corners[i + 1], 0.975d, points))
            {
                if (!Same_Direction(points[It].pos, points[w1].pos, points[a1].pos, points[a2].pos, points[w2].pos) && theta4 > 135d)
                {
                    remove = true;
                }
            }

            double theta1, theta2;
            theta1 = Get_Angle(points[It].pos, points[w1].pos, points[w2].pos);
            theta2 = Get_Angle(points[It].pos, points[a1].pos, points[a2].pos);

            // angle check //
            double maximum_theta1_gap = 96.3d;
            if (Is_Line(corners[i - 1], It, 0.975d, points) || Is_Line(It, corners[i + 1], 0.975d, points))
            {
                maximum_theta1_gap = 128;
            } // stricter when at prosecting straight lines //
            // A corner is dropped when the near angle opens much wider than the far one together
            // with a wide local angle, or when the local angle is nearly straight (over 161°).
            if ((theta2 > 26.1 + 0.93d * theta1) && ((theta4 > 31d + theta1) && theta4 > maximum_theta1_gap || (theta4 > 161d)))
            {
                remove = true;
            }
            if (narrowWindow && (theta2 - theta1) > 15d && theta4 > 20d)
            {
                remove = true;
            }

            if (remove) // points are removed here //
            {
                // Removal copies later entries left by one, then drops the last, now repeated, entry.
                for (int j = i; j < corners.Count - 1; j++)
                {
                    corners[j] = corners[j + 1];
                }
                corners.RemoveAt(corners.Count - 1);
                i = i - 1;
            }
        } // end of checking for all corners in corners arr //
        return corners;
    } // end of Curve_Processing //

    private bool Is_Line(List<InkPoint> points, int a, int b, double threshold)
    {
        double len1 = Distance(points[a].pos, points[b].pos);
        double len2 = Path_Distance(points, a, b);
        if ((len1 / len2) > threshold)
        {
            return true;
        } // line check based on the threshold of what is considered a line //

        return false;
    }

    private List<int> Adjust_Corners(List<InkPoint> points, List<int> corners)
    {
        List<Vector3> pts = new List<Vector3>();
        List<double> angles = new List<double>();
        for (int i = 1; i < corners.Count - 1; i++)
        {
            int a = corners[i];
            // The adjustment needs 3 points on each side of the corner, so corners nearer the ends
            // than that stay unchanged.
            if (a > 2 && a < points.Count - 3)
            {
                for (int j = 0; j < 7; j++)
                {
                    if (pts.Count > j)
                    {
                        pts[j] = points[a - 3 + j].pos;
                    }
                    else
                    {
                        pts.Insert(j, points[a - 3 + j].pos);
                    }
                }
                for (int j = 0; j < 5; j++)
                {
                    if (angles.Count > j)
                    {
                        angles[j] = Get_Angle(pts[j + 1], pts[j], pts[j + 2]);
                    }
                    else
                    {
                        angles.Insert(j, Get_Angle(pts[j + 1], pts[j], pts[j + 2]));
                    }
                }
                // angles[j] is measured at point a - 2 + j. The corner moves up to 2 steps toward
                // the sharpest (smallest) angle nearby.
                if (angles[1] < angles[3])
                {
                    if (angles[0] < angles[1] && angles[0] < angles[2])
                    {
                        a -= 2;
                    }
                    else if (angles[1] < angles[2])
                    {
                        a--;
                    }
                }
                else if (angles[4] < angles[3] && angles[4] < angles[2])
                {
                    a += 2;
                }
                else if (angles[3] < angles[2])
                {
                    a++;
                }
                corners[i] = a;
            }
        }

        return corners;
    } // end of Adjust_Corners //

    // Determine the middle corner based on the midpoint of the two corners //
    private int Halfway_Corner(double[] straws, int a, int b)
    {
        int distWindow = (b - a) / 4; // make sure within the half point //
        if (distWindow == 0)
        {
            distWindow = 1;
        }
        double minimum = 9.99999999e6; // init after the first insersection //
        int mp = a + 1;
        for (int i = a + distWindow; i < b - distWindow; i++)
        {
            if (straws[i] < minimum)
            {
                minimum = straws[i];
                mp = i;
            }
        }
        return mp;
    } // end of Halfway_Corner //

    private List<int> Triplet_Collinear_Test(List<InkPoint> points, List<int> corners)
    {
        // find candidates in active candidate set conflicting with their straightline //
        for (int i = 1; i < corners.Count - 1; i++)
        {
            //First, get the indexes of the immediate corners preceding and proceeding the corner //
            //We will iterate through all the corners to check this //
            int prev = corners[i - 1];
            int next = corners[i + 1];

            // A candidate is removed when its two neighbours are joined almost in a straight line,
            // meaning the chord is over 98.8% of the path length.
            if (Is_Line(points, prev, next, 0.988d))
            {
                corners.RemoveAt(i);
                i = i - 1;
            }
        }

        // remove false collocated corners //

        double resamplingAverage = AverageTimes(resampleTimes);

        for (int i = 1; i < corners.Count - 1; i++)
        {
            int a = corners[i];

            int b = corners[i - 1];
            int c = corners[i + 1];
            double thresholdMuTheta = 0.9747;
            // The threshold is raised for neighbours more than 10 points apart, and again where
            // resampling looks uneven.
            if (c - b > 10)
            {
                thresholdMuTheta += 0.0053;
            }

            // adjustmental correction terms //
            // if at least one of the three points has been resampled twice longer than the average, add slight adjustments //
            if (resampleTimes[a] > (2 * resamplingAverage) || resampleTimes[a - 1] > (2 * resamplingAverage) || resampleTimes[a + 1] > (2 * resamplingAverage))
            {
                thresholdMuTheta += 0.0066;
            }

            if (Is_Line(points, b, c, thresholdMuTheta))
            {
                corners.RemoveAt(i);
                i = i - 1;
            }
        }

        return corners;
    } // end of Triplet_Collinear_Test //

    // Find the average amount of resampling for a given stroke set //
    private double AverageTimes(int[] intArray)
    {
        double meanVar = 0.0;
        int nMeanVar = 1;

        // This counts the leading run of positive entries, starting at index 1, and returns the
        // mean of their indexes. It does not average the stored values. Example: entries 1 to 4
        // positive gives (1+2+3+4)/5 = 2.
        for (nMeanVar = 1; nMeanVar < 10000; nMeanVar++)
        {
            if (intArray[nMeanVar] > 0)
            {
                meanVar += nMeanVar;
            }
            else
            {
                break;
            }
        }

        meanVar = meanVar / nMeanVar;
        return meanVar;
    }

    private List<int> Sharp_Noise_Process(double[] straws, List<int> corners)
    {
        for (int i = 1; i < corners.Count; i++)
        {
            // sharp noise is a corner of 2 close points next to another corner. This mostly happens at the boundaries //
            int a = corners[i - 1];
            int b = corners[i];
            // Candidates 0 or 1 points apart are merged, and 2 apart where one is the stroke's first
            // or last corner; the one with the higher straw is dropped.
            if ((b - a) <= 1 || (b - a) <= 2 && (i == 1 || i == corners.Count - 1))
            {
                if (straws[a] < straws[b])
                {
                    // List.Remove takes out the first matching value, not the element at i. A
                    // duplicate index earlier in the list would be removed in its place.
                    corners.Remove(b);
                }
                else
                {
                    corners.Remove(a);
                }

                // There is a chance that along the boundary of the stroke that we ar ewithin two candidate corners //
                // of each other when typically this condition wouldn't occur //
                i = i - 1;
            }
        }
        return corners;
    } // end of Sharp_Noise_Process //

    // Return an angle array for each corner //
    private double[] Comp_Angles1(List<InkPoint> points, List<int> corners, int i)
    {
        int It = corners[i];
        int w1 = It - 12; // angle window //
        int w2 = It + 12;
        double[] angles = new double[4];
        Vector3 centralPt = points[It].pos;
        if (w1 < corners[i - 1]) { w1 = corners[i - 1]; }
        if (w2 > corners[i + 1]) { w2 = corners[i + 1]; }
        angles[1] = Get_Angle(centralPt, points[w1].pos, points[w2].pos);
        // Both thirds are measured from the corner toward w1 and w2. Example: It 50, w1 38, w2 62
        // gives 50 - ceil(12/3) = 46 and 50 - ceil(-12/3) = 54. The 3d divisor makes this
        // floating-point division, so the result does not truncate toward zero.
        w1 = corners[i] - (int)Math.Ceiling((It - w1) / 3d);
        w2 = corners[i] - (int)Math.Ceiling((It - w2) / 3d);
        angles[2] = Get_Angle(centralPt, points[w1].pos, points[w2].pos);
        angles[3] = Get_Angle(centralPt, points[It - 1].pos, points[It + 1].pos);
        // When there is room on a side (more than 6 points to the neighbouring corner), the near
        // angle reaches one point further. If both sides have room, the next line overrides this
        // one and only the forward side is widened.
        if ((It - corners[i - 1] > 6)) { angles[3] = Get_Angle(centralPt, points[It - 2].pos, points[It + 1].pos); }
        if ((corners[i + 1] - It > 6)) { angles[3] = Get_Angle(centralPt, points[It - 1].pos, points[It + 2].pos); }
        return angles;
    }

    private bool Not_Corner1(double[] angles, List<int> corners, int i)
    {
        // A local angle over 161° is nearly straight, so the point is treated as lying on a curve
        // or line rather than at a corner.
        if (angles[3] > 161d)
        {
            return true;
        }
        if ((angles[2] > 36d + 0.85d * angles[1] && angles[1] > 20d) && ((angles[3] > 80d + 0.55d * angles[1])))
        // angle conditions in the original paper, pretty tight on their checks, might need to adjust to make more loose //
        // need 20 or over to make a dot a legit corner. 
        {
            return true;
        }
        // For candidates within 3 points of a neighbour, a wide near angle alone is enough to
        // remove them.
        if (corners[i] - corners[i - 1] < 3 || corners[i + 1] - corners[i] < 3) // corner on corner for first pass checking? //
        {
            if (angles[2] > 130d)
            {
                return true;
            }
        }
        return false;
    }

    private double Get_Angle(Vector3 center, Vector3 start, Vector3 end)
    {
        Vector2 u = new Vector2(); Vector2 v = new Vector2();
        u.x = start.x - center.x;
        u.y = start.y - center.y;
        u.Normalize();

        v.x = end.x - center.x;
        v.y = end.y - center.y;
        v.Normalize();

        // The dot product is clamped to ±1, so a rounding error past it cannot make Acos NaN.
        double c = Mathf.Acos(Mathf.Clamp(u.x * v.x + u.y * v.y, -1f, 1f));
        return c * Mathf.Rad2Deg; // radians to degrees //
    }

    private double[] Comp_Angles2(List<InkPoint> points, List<int> corners, int i)
    {
        int It = corners[i];
        int w1 = It - 12;
        int w2 = It + 12;
        int a1 = 0, a2 = 0;
        double[] angles = new double[4];
        Vector3 centralPt = points[It].pos;
        if (w1 < corners[i - 1]) { w1 = corners[i - 1]; }
        if (w2 > corners[i + 1]) { w2 = corners[i + 1]; }
        a1 = It - (int)Math.Ceiling((corners[i] - w1) / 3d);
        a2 = It - (int)Math.Ceiling((corners[i] - w2) / 3d);
        angles[3] = Get_Angle(centralPt, points[It - 1].pos, points[It + 1].pos);
        if (Diff_Dir(points, It, w1, w2, a1, a2))
        {
            w1 = It - 4;
            w2 = It + 4;
            if (w1 < corners[i - 1]) { w1 = corners[i - 1]; }
            if (w2 > corners[i + 1]) { w2 = corners[i + 1]; }
            a1 = It - 1;
            a2 = It + 1;

            if (Diff_Dir(points, It, w1, w2, a1, a2))
            {
                angles[0] = -1;
                return angles;
            }
            angles[0] = 0;
        }
        else if (!Is_Line(points, It, corners[i - 1], 0.975d) && !Is_Line(points, It, corners[i + 1], 0.975d) && Diff_Dir(points, It, w1, a1, a2, w2))
        {
            if (angles[3] > 135d) { angles[0] = 1; }
        }
        angles[1] = Get_Angle(centralPt, points[w1].pos, points[w2].pos);
        angles[2] = Get_Angle(centralPt, points[a1].pos, points[a2].pos);
        return angles;
    }

    // Check if two line segments are in the opposite direction //
    private Boolean Diff_Dir(List<InkPoint> points, int o, int a, int b, int c, int d)
    {
        Vector2 v1 = new Vector2(points[a].pos.x - points[o].pos.x, points[a].pos.y - points[o].pos.y);
        Vector2 v2 = new Vector2(points[o].pos.x - points[b].pos.x, points[o].pos.y - points[b].pos.y);
        Vector2 v3 = new Vector2(points[c].pos.x - points[o].pos.x, points[c].pos.y - points[o].pos.y);
        Vector2 v4 = new Vector2(points[o].pos.x - points[d].pos.x, points[o].pos.y - points[d].pos.y);
        double angle1 = Vector2.Angle(v1, v2);
        double angle2 = Vector2.Angle(v3, v4);
        double product = angle1 * angle2;
        // Vector2.Angle returns a value from 0 to 180, so the product is positive unless either
        // angle is exactly 0.
        if (product > 0) { return false; }
        return true;
    }

    // Get Path Distnace between two points on the orignal stroke //

    private double Path_Distance(List<InkPoint> points, int a, int b)
    {
        double distance = 0.0;
        for (int i = a; i < b; i++)
        {
            distance += Distance(points[i].pos, points[i + 1].pos);
        }
        return distance;
    }

    private InkPoint New_Point(InkPoint pre, InkPoint nxt, double ratio, int i, int last)
    {
        InkPoint np; float tm;
        tm = (nxt.time - pre.time);
        np = new InkPoint(new Vector3((float)(pre.pos.x + ratio * (nxt.pos.x - pre.pos.x)),
             (float)(pre.pos.y + ratio * (nxt.pos.y - pre.pos.y)), 0f), tm);
        if (tm < 0f)
        {
            tm = 0f;
        }
        np.time = tm;

        return np;
    } // Helper function, creates a new point from pre and nxt (InkPoints), find point on ratio of between them, index i, //
    // with last being the last determined time

    private Boolean Same_Direction(Vector3 O, Vector3 A, Vector3 B, Vector3 C, Vector3 D)
    {
        Vector2 v1 = new Vector2(A.x - O.x, A.y - O.y);
        Vector2 v2 = new Vector2(O.x - B.x, O.y - B.y);
        Vector2 v3 = new Vector2(C.x - O.x, C.y - O.y);
        Vector2 v4 = new Vector2(O.x - D.x, O.y - D.y);
        // The angles are signed by the turn from the first vector to the second.
        double angle1 = Vector2.Angle(v1, v2) * Math.Sign(v1.x * v2.y - v1.y * v2.x);
        double angle2 = Vector2.Angle(v3, v4) * Math.Sign(v3.x * v4.y - v3.y * v4.x);
        double product = angle1 * angle2;
        // True when both pairs turn the same way; false when they turn opposite ways or either
        // pair runs in exactly the same direction.
        if (product > 0) { return true; }
        return false;
    }

    // Checks to see if all the points condensed lie within a line //
    private bool Is_Line(int a, int b, double threshold, List<InkPoint> points)
    {
        double len1 = Distance(points[a].pos, points[b].pos);

        double distance = 0.0;
        for (int i = a; i < b; i++)
        {
            distance += Distance(points[i].pos, points[i + 1].pos);
        }
        // A zero path length gives 0/0 or x/0, producing NaN or infinity. The comparison is false
        // for NaN and true for infinity.
        if ((len1 / distance) > threshold)
        {
            return true;
        } // line check based on the threshold of what is considered a line //

        return false;
    }

} // end of IStraw class //
