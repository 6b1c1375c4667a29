/*
 * Static 2D and 3D geometry helpers for terrain work: distances, line directions, segment
 * intersection, triangle and polygon areas, plane fitting, polyline resampling, volumes between
 * two triangulated surfaces, and cut and fill areas between two profile lines. The larger routines
 * are built from the small helpers. GetVolumebetweenTwoTerrains projects each vertex of the new
 * surface onto the existing triangles through GetPlaneInnerPoint, which uses PointInsideTriangle
 * and GetParametersOfPlane3D. Where the two surfaces cross, it splits the triangle with
 * GetInterSectedPointinXYZPlane. CrossSectionsOfTwoLines uses GetIntersectPointTwoLines2D and
 * GetSlopeOfLine2D to run slope lines from FLine to Gline, then sums polygon areas with
 * GetAreaOfPolygon2D. Nothing is kept between calls, and only GetPlaneInnerPoint writes into an
 * array it is given.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using AEC.DelaunayTriangulator;

namespace TerrainLib {
    /// <summary>
    /// Points are plain double arrays, with [0] as X, [1] as Y and, where used, [2] as Z. Polylines
    /// are flat arrays of alternating X and Y values.
    /// </summary>
    public static class MathFunctions {
        /// <summary>
        /// Returns a new two-element point halfway between p1 and p2 in X and Y, ignoring any Z;
        /// (0,0) and (4,2) give (2,1). Exceptions, such as indexing past a short array, reach the
        /// caller.
        /// </summary>
        public static double[] GetMidPoint2D(double[] p1, double[] p2) {
            double[] NewPoint = new double[2];
            try {

                NewPoint[0] = (p1[0] + p2[0]) / 2;

                NewPoint[1] = (p1[1] + p2[1]) / 2;

            } catch (Exception ex) {
                throw ex;
            }
            return NewPoint;
        }
        /// <summary>
        /// Plan distance from elements 0 and 1 only, so 3D points are measured in plan; (0,0) to
        /// (3,4) gives 5. Most routines below rely on it, including the triangle edge filter and
        /// the running distances.
        /// </summary>
        public static double GetDistTwoPts2D(double[] p1, double[] p2) {
            double Dist = 0;

            try {
                Dist = Math.Sqrt(Math.Pow(p1[0] - p2[0], 2) + Math.Pow(p1[1] - p2[1], 2));
            } catch (Exception ex) {
                throw ex;
            }
            return Dist;
        }
        /// <summary>
        /// Places Pmn between P1 and P2 as a fraction measured on the sum X+Y, not on true length.
        /// P1=(0,0), P2=(4,2) and Pmn=(2,1) give (3-0)/(6-0)=0.5. When P1 and P2 have equal
        /// coordinate sums the divisor is zero, and double division yields infinity or NaN instead
        /// of throwing.
        /// </summary>
        public static double GetRatioOfPointDividing_aLine_2D(double[] P1, double[] P2, double[] Pmn) {
            double MNr = 0;
            MNr = (Pmn[0] + Pmn[1] - P1[0] - P1[1]) / (P2[0] + P2[1] - P1[0] - P1[1]);
            return MNr;
        }
        /// <summary>
        /// Direction of the ray from p1 to p2 in degrees, counterclockwise from +X, in the range
        /// [0, 360). The differences are rounded to 4 decimals only to decide whether the line is
        /// axis-parallel. Otherwise the signs of the raw differences pick the quadrant offset that
        /// is added to Atan.
        /// </summary>
        public static double GetAngleinDegreesOfLine2D(double[] p1, double[] p2) {
            double Angle = 0;
            // Both rounded differences are non-zero, so the line is slanted. A value that rounds
            // to non-zero keeps its sign, so one of the four quadrant branches always matches.
            if ((Math.Round(p1[0] - p2[0], 4)) != 0 && (Math.Round(p1[1] - p2[1], 4)) != 0) {
                if ((p2[0] - p1[0]) > 0 && (p2[1] - p1[1]) > 0) {
                    Angle = Math.Atan((p2[1] - p1[1]) / (p2[0] - p1[0]));
                    Angle = Angle * (180 / Math.PI);
                } else if ((p2[0] - p1[0]) < 0 && (p2[1] - p1[1]) > 0) {
                    Angle = (Math.PI) + Math.Atan((p2[1] - p1[1]) / (p2[0] - p1[0]));
                    Angle = Angle * (180 / Math.PI);
                } else if ((p2[0] - p1[0]) < 0 && (p2[1] - p1[1]) < 0) {
                    Angle = (Math.PI) + Math.Atan((p2[1] - p1[1]) / (p2[0] - p1[0]));
                    Angle = Angle * (180 / Math.PI);
                } else if ((p2[0] - p1[0]) > 0 && (p2[1] - p1[1]) < 0) {
                    Angle = 2 * (Math.PI) + Math.Atan((p2[1] - p1[1]) / (p2[0] - p1[0]));
                    Angle = Angle * (180 / Math.PI);
                }
            } else if (Math.Round(p1[1] - p2[1], 4) < 0) {
                Angle = (Math.PI / 2);
                Angle = Angle * (180 / Math.PI);
            } else if (Math.Round(p1[1] - p2[1], 4) > 0) {
                Angle = 1.5 * (Math.PI);
                Angle = Angle * (180 / Math.PI);
            } else if (Math.Round(p1[1] - p2[1], 4) == 0 && Math.Round(p1[0] - p2[0], 4) > 0) {
                Angle = (Math.PI);
                Angle = 180;
            } else if (Math.Round(p1[1] - p2[1], 4) == 0 && Math.Round(p1[0] - p2[0], 4) < 0) {
                Angle = 0;
                Angle = 0;
            } else {
            }
            return Angle;
        }
        /// <summary>
        /// Same quadrant logic as the degree version, but the result is in radians in [0, 2*pi).
        /// For coincident points (both differences round to zero) it throws instead of returning 0.
        /// </summary>
        public static double GetAngleinRadiansOfLine2D(double[] p1, double[] p2) {
            double Angle = 0;
            if ((Math.Round(p1[0] - p2[0], 4)) != 0 && (Math.Round(p1[1] - p2[1], 4)) != 0) {
                if ((p2[0] - p1[0]) > 0 && (p2[1] - p1[1]) > 0) {
                    Angle = Math.Atan((p2[1] - p1[1]) / (p2[0] - p1[0]));
                } else if ((p2[0] - p1[0]) < 0 && (p2[1] - p1[1]) > 0) {
                    Angle = (Math.PI) + Math.Atan((p2[1] - p1[1]) / (p2[0] - p1[0]));
                } else if ((p2[0] - p1[0]) < 0 && (p2[1] - p1[1]) < 0) {
                    Angle = (Math.PI) + Math.Atan((p2[1] - p1[1]) / (p2[0] - p1[0]));
                } else if ((p2[0] - p1[0]) > 0 && (p2[1] - p1[1]) < 0) {
                    Angle = 2 * (Math.PI) + Math.Atan((p2[1] - p1[1]) / (p2[0] - p1[0]));
                }
            } else if (Math.Round(p1[1] - p2[1], 4) < 0) {
                Angle = (Math.PI / 2);
            } else if (Math.Round(p1[1] - p2[1], 4) > 0) {
                Angle = 1.5 * (Math.PI);
            } else if (Math.Round(p1[1] - p2[1], 4) == 0 && Math.Round(p1[0] - p2[0], 4) > 0) {
                Angle = (Math.PI);
            } else if (Math.Round(p1[1] - p2[1], 4) == 0 && Math.Round(p1[0] - p2[0], 4) < 0) {
                Angle = 0;
            } else {
                throw new Exception("Same Point or undefined");
            }
            return Angle;
        }
        /// <summary>
        /// Coefficients A, B, C of the line A*x + B*y + C = 0 through p1 and p2. Substituting p1
        /// gives x1*y1 - x1*y2 + x2*y1 - x1*y1 + x1*y2 - x2*y1 = 0. For p1=(0,0), p2=(2,2) the
        /// result is (-2, 2, 0).
        /// </summary>
        public static double[] GetEquationOfLineAXBYC2D(double[] p1, double[] p2) {
            double[] Values = new double[3];
            Values[0] = p1[1] - p2[1];
            Values[1] = p2[0] - p1[0];
            Values[2] = p1[0] * p2[1] - p2[0] * p1[1];
            return Values;
        }
        /// <summary>
        /// Intersects line p1-p2 with line p3-p4 using parameters. Returns a new three-element
        /// point, or null when the lines are parallel, when the bounded segments miss and Extend is
        /// false, or when any step throws. Z is interpolated from p1[2] and p2[2] when both exist;
        /// otherwise it stays 0.
        /// </summary>
        public static double[] GetIntersectPointTwoLines2D(double[] p1, double[] p2, double[] p3, double[] p4, bool Extend) {
            double ua, ub, uc;
            double[] InterSectionPt = new double[3];
            try {
                // ub is the 2D cross product of the direction vectors (p2-p1) and (p4-p3). Zero
                // means parallel or collinear lines, which have no single crossing. The test is
                // exact, so nearly parallel lines produce very large parameters instead of null.
                ub = (p2[0] - p1[0]) * (p4[1] - p3[1]) - (p2[1] - p1[1]) * (p4[0] - p3[0]);

                if (ub == 0) {

                    InterSectionPt = null;


                } else {
                    // ua is the parameter along p1->p2 and uc the parameter along p3->p4, both
                    // divided by ub. For p1=(0,0), p2=(2,2), p3=(0,2), p4=(2,0): ub=-8,
                    // ua=-4/-8=0.5 and uc=-4/-8=0.5, giving (1,1).
                    ua = (p1[1] - p3[1]) * (p4[0] - p3[0]) - (p1[0] - p3[0]) * (p4[1] - p3[1]);

                    ua = ua / ub;

                    uc = (p1[1] - p3[1]) * (p2[0] - p1[0]) - (p1[0] - p3[0]) * (p2[1] - p1[1]);

                    uc = uc / ub;

                    // A parameter outside [0,1] puts the crossing beyond a segment end. With
                    // Extend set, the point on the infinite lines is still returned, and
                    // GetPerpendicularPointOnLine depends on that.
                    if ((ua < 0) || (ua > 1) || (uc < 0) || (uc > 1)) {
                        if (Extend == false) {
                            InterSectionPt = null;
                        } else {
                            InterSectionPt[0] = p1[0] + ua * (p2[0] - p1[0]);
                            InterSectionPt[1] = p1[1] + ua * (p2[1] - p1[1]);
                            // Two-element inputs have no [2], so this index throws and is
                            // swallowed. Z stays 0 while X and Y are kept.
                            try {
                                InterSectionPt[2] = p1[2] + ua * (p2[2] - p1[2]);
                            } catch {
                            }
                        }


                    } else {
                        InterSectionPt[0] = p1[0] + ua * (p2[0] - p1[0]);
                        InterSectionPt[1] = p1[1] + ua * (p2[1] - p1[1]);
                        try {
                            InterSectionPt[2] = p1[2] + ua * (p2[2] - p1[2]);
                        } catch {
                        }
                    }

                }


            } catch {

                // Any other exception, such as from a null or too-short input, becomes a null
                // result instead of propagating.
                InterSectionPt = null;

            }

            return InterSectionPt;
        }
        /// <summary>
        /// Computes exactly what GetAngleinDegreesOfLine2D does: the direction angle in degrees in
        /// [0, 360), with 0 for coincident points, not rise over run. Callers multiply by pi/180 to
        /// get radians for Cos and Sin.
        /// </summary>
        public static double GetSlopeOfLine2D(double[] p1, double[] p2) {
            double Angle = 0;
            if ((Math.Round(p1[0] - p2[0], 4)) != 0 && (Math.Round(p1[1] - p2[1], 4)) != 0) {
                if ((p2[0] - p1[0]) > 0 && (p2[1] - p1[1]) > 0) {
                    Angle = Math.Atan((p2[1] - p1[1]) / (p2[0] - p1[0]));
                    Angle = Angle * (180 / Math.PI);
                } else if ((p2[0] - p1[0]) < 0 && (p2[1] - p1[1]) > 0) {
                    Angle = (Math.PI) + Math.Atan((p2[1] - p1[1]) / (p2[0] - p1[0]));
                    Angle = Angle * (180 / Math.PI);
                } else if ((p2[0] - p1[0]) < 0 && (p2[1] - p1[1]) < 0) {
                    Angle = (Math.PI) + Math.Atan((p2[1] - p1[1]) / (p2[0] - p1[0]));
                    Angle = Angle * (180 / Math.PI);
                } else if ((p2[0] - p1[0]) > 0 && (p2[1] - p1[1]) < 0) {
                    Angle = 2 * (Math.PI) + Math.Atan((p2[1] - p1[1]) / (p2[0] - p1[0]));
                    Angle = Angle * (180 / Math.PI);
                }
            } else if (Math.Round(p1[1] - p2[1], 4) < 0) {
                Angle = (Math.PI / 2);
                Angle = Angle * (180 / Math.PI);
            } else if (Math.Round(p1[1] - p2[1], 4) > 0) {
                Angle = 1.5 * (Math.PI);
                Angle = Angle * (180 / Math.PI);
            } else if (Math.Round(p1[1] - p2[1], 4) == 0 && Math.Round(p1[0] - p2[0], 4) > 0) {
                Angle = (Math.PI);
                Angle = 180;
            } else if (Math.Round(p1[1] - p2[1], 4) == 0 && Math.Round(p1[0] - p2[0], 4) < 0) {
                Angle = 0;
                Angle = 0;
            } else {
            }
            return Angle;
        }
        public static double[] GetPointDividing_aLine_in_MN_Ratio2D(double[] p1, double[] p2) {
            double M = 0;
            double N = 1 - M;
            double[] NewPT = new double[2];
            NewPT[0] = (M * p2[0] + N * p1[0]) / (M + N);
            NewPT[1] = (M * p2[1] + N * p1[1]) / (M + N);
            return NewPT;
        }
        /// <summary>
        /// Plan area of a triangle from the shoelace determinant, ignoring Z. Abs makes vertex
        /// order irrelevant; (0,0), (4,0), (0,3) gives 0.5*|12| = 6.
        /// </summary>
        public static double GetAreaofTriangle(double[] Vertex1, double[] Vertex2, double[] Vertex3) {
            return 0.5 * Math.Abs(Vertex1[0] * (Vertex2[1] - Vertex3[1]) + Vertex2[0] * (Vertex3[1] - Vertex1[1]) + Vertex3[0] * (Vertex1[1] - Vertex2[1]));
        }
        /// <summary>
        /// Resamples a polyline stored as flat X,Y pairs. Segment k (vertex k to k+1) is straight
        /// when Bulge[k] is 0, and otherwise an arc with included angle 4*atan(Bulge[k]). Returns a
        /// two-item list: [0] holds the output points as flat X,Y and [1] the running path distance
        /// of each point.
        /// </summary>
        public static List<object> PolylineSegmentation(double interval, double Level, List<double> Bulge, PointsMode Pmode, double[] PolylineCoordinates) {
            List<object> NEwCoordinates = new List<object>();
            List<double> PointList = new List<double>();
            List<double> DisatList = new List<double>();
            double[] newcenter = new double[3];
            double[] p1 = new double[2];
            double[] p2 = new double[2];
            // Distance walked since the last emitted point. It carries from one segment into the
            // next, so the spacing continues across vertices.
            double temp = 0;
            // Offset along the current segment of the last point emitted on it.
            double previoussegmentlength = 0;
            double angle2;
            double angle1;
            double dR;
            double BulgeDist = 0;
            double radius = 0;
            double arcangle = 0;
            double StartAngle = 0;
            // Path distance at the start of the current segment. Only
            // GetCumulativeDistanceForNodes advances it.
            double cumulativedist = 0;

            // Nodes mode outputs each vertex once, paired with the previous vertex so the segment
            // ending at it can be measured. Bulge needs at least one value per segment.
            if (Pmode == PointsMode.Nodes) {
                for (int i = 0; i < (PolylineCoordinates.Length); i += 2) {
                    p2[0] = PolylineCoordinates[i];
                    p2[1] = PolylineCoordinates[i + 1];
                    if (i == 0) {
                        p1[0] = PolylineCoordinates[i];
                        p1[1] = PolylineCoordinates[i + 1];
                    } else {
                        p1[0] = PolylineCoordinates[i - 2];
                        p1[1] = PolylineCoordinates[i - 1];

                    }

                    PointList.Add(p2[0]);
                    PointList.Add(p2[1]);
                    // The first vertex gets distance 0 and each later one the running total.
                    // Vertices (0,0), (3,4), (3,10) with zero bulges give 0, 5, 11.
                    if (i != 0)
                        GetCumulativeDistanceForNodes(ref DisatList, p2, p1, Bulge[(i - 2) / 2], ref cumulativedist);

                    else
                        DisatList.Add(0);
                }
            } else {

                // Interval modes: i walks the start vertex of each segment. The last vertex is
                // never a segment start, so it is handled after the loop.
                for (int i = 0; i < (PolylineCoordinates.Length - 2); i += 2) {
                    p2[0] = PolylineCoordinates[i];
                    p2[1] = PolylineCoordinates[i + 1];
                    p1[0] = PolylineCoordinates[i + 2];
                    p1[1] = PolylineCoordinates[i + 3];

                    // From the second segment on, the previous segment's length is added to
                    // cumulativedist first. That makes cumulativedist the distance at this
                    // segment's start before any point on it is emitted.
                    if (i != 0) {
                        p2[0] = PolylineCoordinates[i - 2];
                        p2[1] = PolylineCoordinates[i - 1];
                        p1[0] = PolylineCoordinates[i];
                        p1[1] = PolylineCoordinates[i + 1];
                        GetCumulativeDistanceForNodes(ref DisatList, p2, p1, Bulge[(i - 2) / 2], ref cumulativedist);
                    }
                    // Resets p2 to this segment's start and p1 to its end, because the lines above
                    // reused them for the previous segment.
                    p2[0] = PolylineCoordinates[i];
                    p2[1] = PolylineCoordinates[i + 1];
                    p1[0] = PolylineCoordinates[i + 2];
                    p1[1] = PolylineCoordinates[i + 3];
                    // NodesInterval emits the interior vertex with the distance just appended.
                    // Interval emits no vertex, so that distance is removed to keep one distance
                    // per point.
                    if (i != 0) {
                        if (Pmode == PointsMode.NodesInterval) {
                            PointList.Add(p2[0]);
                            PointList.Add(p2[1]);
                        } else {
                            DisatList.RemoveAt(DisatList.Count - 1);
                        }

                    }
                    // Direction from start to end in radians, and the chord length rounded to 2
                    // decimals. Straight segments step along this direction; arcs replace both
                    // below.
                    angle1 = GetSlopeOfLine2D(p2, p1) * Math.PI / 180;
                    dR = Math.Round(GetDistTwoPts2D(p2, p1), 2);

                    if (Bulge[i / 2] == 0) {
                        try {

                            // Enough length has built up to reach the next spacing mark. The first
                            // mark sits interval - temp into the segment, or at its start when
                            // nothing is carried. So a first segment at least interval long emits
                            // its start point at distance 0.
                            if ((Math.Round(dR + temp, 2) >= Math.Round(interval, 2))) {
                                try {
                                    previoussegmentlength = 0;
                                    BulgeDist = 0;
                                    if (temp != 0)
                                        BulgeDist = Math.Round(interval - (temp), 2);
                                    else
                                        BulgeDist = BulgeDist;

                                    // Emits a mark every interval until the segment end. With
                                    // interval 10, a 25-long first segment gives offsets 0, 10, 20
                                    // and temp 25-20=5. A following 12-long segment then starts at
                                    // 10-5=5 (distance 30) and leaves temp 12-5=7.
                                    for (BulgeDist = BulgeDist; BulgeDist < dR; BulgeDist += (interval)) {
                                        PointList.Add(p2[0] + BulgeDist * Math.Cos(angle1));
                                        PointList.Add(p2[1] + BulgeDist * Math.Sin(angle1));
                                        DisatList.Add(Math.Round(cumulativedist + BulgeDist, 2));
                                        previoussegmentlength = BulgeDist;

                                    }

                                } catch {

                                }
                                // If no mark past offset 0 was emitted, temp keeps its old value.
                                // The exception is when dR + temp equals interval exactly, which
                                // resets temp to 0 so the next segment emits its start.
                                if (previoussegmentlength != 0)
                                    temp = dR - previoussegmentlength;
                                else {
                                    if (Math.Round(dR + temp, 2) == Math.Round(interval, 2))
                                        temp = 0;
                                }
                            } else {
                                // The segment is shorter than the remaining gap, so no point is
                                // emitted; its length just adds to the carried distance.
                                temp = dR + temp;

                            }

                        } catch {

                        }

                    } else {

                        // Arc segment: StartAngle gets the included angle 4*atan(bulge), arcangle
                        // gets the signed radius chord/(2*sin(angle/2)), and dR becomes the arc
                        // length radius*angle. Bulge 1 over a 10-long chord gives angle pi, radius
                        // 5 and length about 15.71.
                        StartAngle = GetArcAngle(Bulge[i / 2]);
                        arcangle = GetArcRadius(dR, StartAngle);
                        dR = GetArcLength(arcangle, StartAngle);

                        // The centre lies one radius from the start point, turned pi/2 - angle/2
                        // left of the chord direction. With bulge 1 the turn is 0, so the centre
                        // is the chord midpoint. A negative bulge makes both angle and radius
                        // negative, which moves the centre to the right-hand side.
                        newcenter[0] = p2[0] + arcangle * Math.Cos(angle1 + (Math.PI / 2 - StartAngle / 2));
                        newcenter[1] = p2[1] + arcangle * Math.Sin(angle1 + (Math.PI / 2 - StartAngle / 2));
                        newcenter[2] = Level;
                        radius = (arcangle);
                        // angle1 is now the polar angle of the start point as seen from the
                        // centre. Each mark advances it by BulgeDist/radius: counterclockwise for
                        // a positive radius, clockwise for a negative one. Abs(radius) keeps the
                        // points on the circle.
                        angle1 = GetSlopeOfLine2D(newcenter, p2) * Math.PI / 180;
                        angle2 = GetSlopeOfLine2D(newcenter, p1) * Math.PI / 180;
                        try {
                            if ((Math.Round(dR + temp, 2) >= Math.Round(interval, 2))) {
                                try {
                                    previoussegmentlength = 0;
                                    BulgeDist = 0;
                                    if (temp != 0)
                                        BulgeDist = Math.Round(interval - (temp), 2);
                                    else
                                        BulgeDist = BulgeDist;

                                    for (BulgeDist = BulgeDist; BulgeDist < dR; BulgeDist += (interval)) {
                                        PointList.Add(newcenter[0] + Math.Abs(radius) * Math.Cos(angle1 + (BulgeDist / radius)));
                                        PointList.Add(newcenter[1] + Math.Abs(radius) * Math.Sin(angle1 + (BulgeDist / radius)));
                                        DisatList.Add(Math.Round(cumulativedist + BulgeDist, 2));
                                        previoussegmentlength = BulgeDist;

                                    }

                                } catch {

                                }
                                if (previoussegmentlength != 0)
                                    temp = dR - previoussegmentlength;
                                else {
                                    if (Math.Round(dR + temp, 2) == Math.Round(interval, 2))
                                        temp = 0;
                                }
                            } else {
                                temp = dR + temp;

                            }
                        } catch {

                        }




                    }

                }
                // If a remainder is pending after the last segment, the end vertex is added. Its
                // distance comes from p2 and p1, which still hold the last segment's start and
                // end, and from that segment's bulge. With temp 0 nothing is added here.
                if (((Pmode == PointsMode.NodesInterval) || (Pmode == PointsMode.Interval)) && (temp != 0)) {
                    PointList.Add(PolylineCoordinates[PolylineCoordinates.Length - 2]);
                    PointList.Add(PolylineCoordinates[PolylineCoordinates.Length - 1]);


                    GetCumulativeDistanceForNodes(ref DisatList, p2, p1, Bulge[(PolylineCoordinates.Length - 4) / 2], ref cumulativedist);


                }

            }
            // Both lists go into a List<object>, so callers must cast items 0 and 1 back to
            // List<double>.
            NEwCoordinates.Add(PointList);
            NEwCoordinates.Add(DisatList);
            return NEwCoordinates;
        }
        /// <summary>
        /// Adds the length of one straight or bulge-arc segment to TotalDist and appends the new
        /// total. Straight chords are rounded to 3 decimals. For arcs, the running total and the
        /// arc length are each rounded to 2 decimals before adding, and the appended total is
        /// rounded again.
        /// </summary>
        private static void GetCumulativeDistanceForNodes(ref List<double> NodeDistances, double[] Pt1, double[] Pt2, double Bulge, ref double TotalDist) {
            double DistofStrightLine = Math.Round(GetDistTwoPts2D(Pt1, Pt2), 3);
            if (Bulge == 0) {
                TotalDist = TotalDist + DistofStrightLine;
                NodeDistances.Add(TotalDist);
            } else {
                double BulgeAngel, Radius;
                BulgeAngel = GetArcAngle(Bulge);
                Radius = GetArcRadius(DistofStrightLine, BulgeAngel);
                DistofStrightLine = GetArcLength(Radius, BulgeAngel);
                TotalDist = Math.Round(TotalDist, 2);
                TotalDist = TotalDist + Math.Round(DistofStrightLine, 2);
                NodeDistances.Add(Math.Round(TotalDist, 2));
            }



        }
        /// <summary>
        /// Arc length is radius times included angle in radians. A negative radius with a negative
        /// angle gives a positive length.
        /// </summary>
        private static double GetArcLength(double arc_radius, double arc_angle) {
            double arc_length = 0;
            arc_length = arc_radius * arc_angle;
            return arc_length;
        }
        /// <summary>
        /// Radius from chord and included angle: half the chord divided by sin(angle/2). An angle
        /// of 0 gives an infinite radius, so callers use this only for non-zero bulges.
        /// </summary>
        private static double GetArcRadius(double StraightDistance, double arc_angle) {
            double radius = 0;
            radius = ((StraightDistance) / 2) * (1 / Math.Sin(arc_angle / 2));
            return radius;
        }
        /// <summary>
        /// Bulge is tan(angle/4), so the included angle is 4*atan(bulge). Bulge 1 gives pi, a
        /// semicircle, and a negative bulge gives a negative angle.
        /// </summary>
        private static double GetArcAngle(double dBulge) {
            double arc_angle = 0;
            arc_angle = 4 * Math.Atan(dBulge);
            return arc_angle;
        }
        /// <summary>
        /// Full 3D distance; both arrays need three elements. In the volume code, paired new and
        /// existing points share X and Y, so this is the vertical gap between the surfaces.
        /// </summary>
        public static double GetDistanceBetweenTwo3DPoints(double[] p1, double[] p2) {
            return Math.Sqrt(Math.Pow(p1[0] - p2[0], 2) + Math.Pow(p1[1] - p2[1], 2) + Math.Pow(p1[2] - p2[2], 2));
        }
        /// <summary>
        /// Looks for the first triangle whose three plan edges are all at most ConvexRadius and
        /// whose plan footprint contains cPoint. It then overwrites cPoint[2] with that triangle's
        /// plane height at cPoint's X and Y. When no such triangle exists it returns false and
        /// leaves cPoint unchanged.
        /// </summary>
        public static bool GetPlaneInnerPoint(ref double[] cPoint, List<Triangle> triangles, double ConvexRadius) {
            bool isPointInside = false;
            double[] p1, p2, p3;
            foreach (Triangle oTri in triangles) {
                p1 = new double[] { oTri.Vertex1.X, oTri.Vertex1.Y, oTri.Vertex1.Z };
                p2 = new double[] { oTri.Vertex2.X, oTri.Vertex2.Y, oTri.Vertex2.Z };
                p3 = new double[] { oTri.Vertex3.X, oTri.Vertex3.Y, oTri.Vertex3.Z };
                if (GetDistTwoPts2D(p1, p2) <= ConvexRadius && GetDistTwoPts2D(p2, p3) <= ConvexRadius && GetDistTwoPts2D(p1, p3) <= ConvexRadius) {
                    // The assignment inside the condition records the test result. The loop breaks
                    // on the first true, so the value left at the end is true only when a
                    // containing triangle was found.
                    if (isPointInside = PointInsideTriangle(p1, p2, p3, cPoint)) {
                        double[] PlaneParameters = GetParametersOfPlane3D(p1, p2, p3);
                        // Solves A*x + B*y + C*z + D = 0 for z. A vertical triangle has C = 0,
                        // which gives infinity or NaN rather than an exception.
                        cPoint[2] = -(PlaneParameters[3] + PlaneParameters[0] * cPoint[0] + PlaneParameters[1] * cPoint[1]) / (PlaneParameters[2]);
                        break;

                    }
                }
            }
            return isPointInside;
        }
        /// <summary>
        /// Plan point-in-triangle test: P is inside or on an edge when its three sub-triangles add
        /// up to the whole, all measured as twice the area. For (0,0), (4,0), (0,4) the whole is
        /// 16. P=(1,1) gives 4+8+4=16, so it is inside; P=(5,5) gives 20 for the first part alone,
        /// so it is outside.
        /// </summary>
        public static bool PointInsideTriangle(double[] p1, double[] p2, double[] p3, double[] P) {
            double As = Math.Round(Math.Abs((p1[0] - p2[0]) * (p1[1] - p3[1]) - (p1[1] - p2[1]) * (p1[0] - p3[0])), 3);
            double Asub1 = Math.Abs((P[0] - p1[0]) * (P[1] - p2[1]) - (P[1] - p1[1]) * (P[0] - p2[0]));
            double Asub2 = Math.Abs((P[0] - p2[0]) * (P[1] - p3[1]) - (P[1] - p2[1]) * (P[0] - p3[0]));
            double Asub3 = Math.Abs((P[0] - p3[0]) * (P[1] - p1[1]) - (P[1] - p3[1]) * (P[0] - p1[0]));
            double sum2 = Math.Round((Asub1 + Asub2 + Asub3), 3);
            // Comparing after rounding to 3 decimals adds a small tolerance, so points a tiny
            // distance outside an edge can still count as inside.
            if (Math.Round((Asub1 + Asub2 + Asub3), 3) == Math.Round(As, 3))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Coefficients of the plane A*x + B*y + C*z + D = 0 through three points. (A, B, C) is the
        /// cross product (p2-p1) x (p3-p1) written out term by term, and D = -(A*x1 + B*y1 + C*z1).
        /// Points (0,0,0), (1,0,0), (0,1,0) give (0, 0, 1, 0), the plane z = 0; collinear points
        /// give all zeros.
        /// </summary>
        public static double[] GetParametersOfPlane3D(double[] p1, double[] p2, double[] p3) {
            double[] PlaneParameters = new double[4];
            double x1 = 0;
            double y1 = 0;
            double z1 = 0;
            double x2 = 0;
            double y2 = 0;
            double z2 = 0;
            double x3 = 0;
            double y3 = 0;
            double z3 = 0;
            x1 = p1[0];
            y1 = p1[1];
            z1 = p1[2];
            x2 = p2[0];
            y2 = p2[1];
            z2 = p2[2];
            x3 = p3[0];
            y3 = p3[1];
            z3 = p3[2];
            PlaneParameters[0] = y2 * z3 - y2 * z1 - y1 * z3 - y3 * z2 + y1 * z2 + y3 * z1;
            PlaneParameters[1] = z2 * x3 - z2 * x1 - z1 * x3 - z3 * x2 + z1 * x2 + z3 * x1;
            PlaneParameters[2] = x2 * y3 - x2 * y1 - x1 * y3 - x3 * y2 + x1 * y2 + x3 * y1;
            PlaneParameters[3] = -x1 * y2 * z3 + x1 * y2 * z1 + x1 * y1 * z3 + x1 * y3 * z2 - x1 * y1 * z2 - x1 * y3 * z1 - y1 * z2 * x3 + y1 * z2 * x1 + y1 * z1 * x3 + y1 * z3 * x2 - y1 * z1 * x2 - y1 * z3 * x1 - z1 * x2 * y3 + z1 * x2 * y1 + z1 * x1 * y3 + z1 * x3 * y2 - z1 * x1 * y2 - z1 * x3 * y1;
            return PlaneParameters;
        }
        /// <summary>
        /// Linear interpolation: with N = 1 - M the divisor M + N equals 1, so the result is p1 +
        /// Fraction*(p2 - p1). Fraction 0 gives p1 and 1 gives p2. p1=(0,0,0), p2=(10,0,20) with
        /// Fraction 0.25 gives (2.5, 0, 5); values outside [0,1] extrapolate.
        /// </summary>
        public static double[] GetPointDividing_TwoPoints_in_MN_Ratio3D(double[] p1, double[] p2, double Fraction) {

            double M = 0;
            double N = 0;
            M = Fraction;
            N = 1 - M;
            double[] NewPt = new double[3];
            NewPt[0] = (M * p2[0] + N * p1[0]) / (M + N);
            NewPt[1] = (M * p2[1] + N * p1[1]) / (M + N);
            NewPt[2] = (M * p2[2] + N * p1[2]) / (M + N);
            return NewPt;
        }
        /// <summary>
        /// Returns the point on segment Point1-Point2 that matches IntPoint in one coordinate. X is
        /// tried first, then Y, then Z, each only when IntPoint's value lies strictly between the
        /// endpoint values after rounding to 4 decimals. When none does, IntPoint itself is
        /// returned.
        /// </summary>
        public static double[] GetInterSected3DPoint(double[] Point1, double[] Point2, double[] IntPoint) {
            double fraction = 0;
            double[] NewPoint = null;

            if (((Math.Round(IntPoint[0], 4) - Math.Round(Point1[0], 4)) != 0) && ((Math.Round(Point1[0], 4) < Math.Round(IntPoint[0], 4)) && (Math.Round(IntPoint[0], 4) < Math.Round(Point2[0], 4)) || ((Math.Round(Point2[0], 4) < Math.Round(IntPoint[0], 4)) && (Math.Round(IntPoint[0], 4) < Math.Round(Point1[0], 4))))) {
                if ((Math.Round(Point1[0], 4) < Math.Round(IntPoint[0], 4)) && (Math.Round(IntPoint[0], 4) < Math.Round(Point2[0], 4))) {
                    // Interpolating from Point2 toward Point1 by (P2x - Ix)/(P2x - P1x) lands
                    // exactly on Ix. Point1=(0,0,0), Point2=(10,0,5) with IntPoint X 4 gives
                    // fraction 0.6 and the point (4, 0, 2).
                    fraction = ((Math.Round(Point2[0], 4)) - (Math.Round(IntPoint[0], 4))) / ((Math.Round(Point2[0], 4)) - (Math.Round(Point1[0], 4)));
                    NewPoint = GetPointDividing_TwoPoints_in_MN_Ratio3D(Point2, Point1, fraction);

                } else {
                    // Here Point2 is the lower end in X, so the roles swap and the walk starts
                    // from Point1.
                    fraction = ((Math.Round(Point1[0], 4)) - (Math.Round(IntPoint[0], 4))) / ((Math.Round(Point1[0], 4)) - (Math.Round(Point2[0], 4)));
                    NewPoint = GetPointDividing_TwoPoints_in_MN_Ratio3D(Point1, Point2, fraction);

                }
            } else if (((Math.Round(IntPoint[1], 4) - Math.Round(Point1[1], 4)) != 0) && ((Math.Round(Point1[1], 4) < IntPoint[1]) && (Math.Round(IntPoint[1], 4) < Math.Round(Point2[1], 4)) || ((Math.Round(Point2[1], 4) < Math.Round(IntPoint[1], 4)) && (Math.Round(IntPoint[1], 4) < Math.Round(Point1[1], 4))))) {

                if ((Math.Round(Point1[1], 4) < Math.Round(IntPoint[1], 4)) && (Math.Round(IntPoint[1], 4) < Math.Round(Point2[1], 4))) {
                    fraction = ((Math.Round(Point2[1], 4)) - (Math.Round(IntPoint[1], 4))) / ((Math.Round(Point2[1], 4)) - (Math.Round(Point1[1], 4)));
                    NewPoint = GetPointDividing_TwoPoints_in_MN_Ratio3D(Point2, Point1, fraction);

                } else {
                    fraction = ((Math.Round(Point1[1], 4)) - (Math.Round(IntPoint[1], 4))) / ((Math.Round(Point1[1], 4)) - (Math.Round(Point2[1], 4)));
                    NewPoint = GetPointDividing_TwoPoints_in_MN_Ratio3D(Point1, Point2, fraction);

                }
            } else if (((Math.Round(IntPoint[2], 4) - Math.Round(Point1[2], 4)) != 0) && ((Math.Round(Point1[2], 4) < Math.Round(IntPoint[2], 4)) && (Math.Round(IntPoint[2], 4) < Math.Round(Point2[2], 4)) || ((Math.Round(Point2[2], 4) < Math.Round(IntPoint[2], 4)) && (Math.Round(IntPoint[2], 4) < Math.Round(Point1[2], 4))))) {

                if ((Math.Round(Point1[2], 4) < Math.Round(IntPoint[2], 4)) && (Math.Round(IntPoint[2], 4) < Math.Round(Point2[2], 4)) || ((Math.Round(Point2[2], 4) < Math.Round(IntPoint[2], 4)) && (Math.Round(IntPoint[2], 4) < Math.Round(Point1[2], 4)))) {


                    if ((Math.Round(Point1[2], 4) < Math.Round(IntPoint[2], 4)) && (Math.Round(IntPoint[2], 4) < Math.Round(Point2[2], 4))) {
                        fraction = ((Math.Round(Point2[2], 4)) - (Math.Round(IntPoint[2], 4))) / ((Math.Round(Point2[2], 4)) - (Math.Round(Point1[2], 4)));
                        NewPoint = GetPointDividing_TwoPoints_in_MN_Ratio3D(Point2, Point1, fraction);

                    } else {
                        fraction = ((Math.Round(Point1[2], 4)) - (Math.Round(IntPoint[2], 4))) / ((Math.Round(Point1[2], 4)) - (Math.Round(Point2[2], 4)));
                        NewPoint = GetPointDividing_TwoPoints_in_MN_Ratio3D(Point1, Point2, fraction);

                    }
                }
            } else
                NewPoint = IntPoint;
            return NewPoint;
        }
        /// <summary>
        /// Finds where two segments in the same vertical plane cross in height, and returns the
        /// crossing as a 3D point on Point3-Point4. Both segments are projected into XZ and into YZ
        /// and intersected as bounded segments. If both run parallel to Y, their XZ projections
        /// fall on one vertical line, ub is zero, and only YZ can give a result. Returns null when
        /// neither projection crosses.
        /// </summary>
        public static double[] GetInterSectedPointinXYZPlane(double[] Point1, double[] Point2, double[] Point3, double[] Point4) {
            double[] PointP1 = new double[3];
            double[] PointP2 = new double[3];
            double[] PointP3 = new double[3];
            double[] PointP4 = new double[3];

            double[] itestXZ = null;
            double[] itestYZ = null;
            double[] NewPointT = new double[3];

            // The PointP arrays hold (X, Z) first and (Y, Z) second. Their [2] stays 0, so only
            // [0] and [1] of each crossing are read.
            PointP1[0] = Point1[0];
            PointP1[1] = Point1[2];
            PointP2[0] = Point2[0];
            PointP2[1] = Point2[2];
            PointP3[0] = Point3[0];
            PointP3[1] = Point3[2];
            PointP4[0] = Point4[0];
            PointP4[1] = Point4[2];

            itestXZ = MathFunctions.GetIntersectPointTwoLines2D(PointP1, PointP2, PointP3, PointP4, false);

            PointP1[0] = Point1[1];
            PointP1[1] = Point1[2];
            PointP2[0] = Point2[1];
            PointP2[1] = Point2[2];
            PointP3[0] = Point3[1];
            PointP3[1] = Point3[2];
            PointP4[0] = Point4[1];
            PointP4[1] = Point4[2];

            itestYZ = MathFunctions.GetIntersectPointTwoLines2D(PointP1, PointP2, PointP3, PointP4, false);
            double Ypoint = 0;
            double fraction = 0;
            // The crossing's second element is the projected Z, held in Ypoint. The XZ result
            // takes priority when both exist.
            if (((itestXZ != null) || (itestYZ != null))) {
                if (itestXZ != null)
                    Ypoint = itestXZ[1];
                else
                    Ypoint = itestYZ[1];

                // Point3 is below and Point4 above the crossing height. Interpolating from Point4
                // back toward Point3 makes the returned Z equal Ypoint.
                if ((Math.Round(Point3[2], 4) < Math.Round(Ypoint, 4)) && (Math.Round(Ypoint, 4) < Math.Round(Point4[2], 4))) {
                    fraction = ((Math.Round(Point4[2], 4)) - (Math.Round(Ypoint, 4))) / ((Math.Round(Point4[2], 4)) - (Math.Round(Point3[2], 4)));
                    NewPointT = GetPointDividing_TwoPoints_in_MN_Ratio3D(Point4, Point3, fraction);

                } else if (Math.Round(Point3[2], 4) == Math.Round(Point4[2], 4)) {
                    if (itestXZ != null)
                        fraction = (Point3[0] - itestXZ[0]) / (Point3[0] - Point4[0]);
                    else
                        fraction = (Point3[1] - itestYZ[0]) / (Point3[1] - Point4[1]);
                    NewPointT = GetPointDividing_TwoPoints_in_MN_Ratio3D(Point3, Point4, fraction);

                } else {
                    fraction = ((Math.Round(Point3[2], 4)) - (Math.Round(Ypoint, 4))) / ((Math.Round(Point3[2], 4)) - (Math.Round(Point4[2], 4)));
                    NewPointT = GetPointDividing_TwoPoints_in_MN_Ratio3D(Point3, Point4, fraction);

                }
            } else {
                NewPointT = null;

            }

            return NewPointT;

        }

        /// <summary>
        /// Shoelace area of a polygon stored as flat X,Y pairs. The last vertex pairs back with the
        /// first, so the polygon closes implicitly, and Abs makes winding irrelevant. The square
        /// (0,0), (2,0), (2,2), (0,2) sums 0+4+4+0=8, giving area 4; an empty array gives 0.
        /// </summary>
        public static double GetAreaOfPolygon2D(double[] Coordinates) {
            double Area = 0;

            double volsum = 0;
            for (int i = 0; i < Coordinates.Length - 1; i += 2) {
                if (i != (Coordinates.Length - 2))
                    volsum += Coordinates[i] * Coordinates[i + 3] - Coordinates[i + 1] * Coordinates[i + 2];
                else
                    volsum += Coordinates[i] * Coordinates[1] - Coordinates[i + 1] * Coordinates[0];

            }
            Area = Math.Abs(volsum) / 2;
            return Area;
        }

        /// <summary>
        /// Computes cut and fill volumes of NewTriangles against ExistingTriangles. Each new vertex
        /// is projected onto the existing surface. A triangle wholly above or wholly below adds its
        /// plan area times the average vertical gap to fill or cut. Where the surfaces cross inside
        /// a triangle, the edge crossings split it into a triangle and a quadrilateral, which go to
        /// opposite totals.
        /// </summary>
        public static void GetVolumebetweenTwoTerrains(ref List<Triangle> ExistingTriangles, ref List<Triangle> NewTriangles, double ScanRadius, out double CutVolume, out double FillVolume) {
            double ZA = 0;
            double ZB = 0;
            double ZC = 0;
            double Area = 0;
            double volumeEach = 0;

            double[] tri1v1 = new double[3];
            double[] tri1v2 = new double[3];
            double[] tri1v3 = new double[3];
            double[] triACTOOL1v1 = new double[3];
            double[] triACTOOL1v2 = new double[3];
            double[] triACTOOL1v3 = new double[3];

            // Both totals start at 0. Each addition is rounded to 3 decimals and is zero or
            // positive.
            CutVolume = 0;
            FillVolume = 0;
            double[] itest1;
            double[] itest2;
            double[] itest3;

            foreach (Triangle oTri in NewTriangles) {
                tri1v1[0] = oTri.Vertex1.X;
                tri1v1[1] = oTri.Vertex1.Y;
                tri1v1[2] = oTri.Vertex1.Z;
                // The triACTOOL copies start as the new vertex coordinates, and GetPlaneInnerPoint
                // overwrites only their Z. A vertex over no existing triangle therefore keeps its
                // own Z and counts as a zero gap.
                triACTOOL1v1[0] = tri1v1[0];
                triACTOOL1v1[1] = tri1v1[1];
                triACTOOL1v1[2] = tri1v1[2];

                tri1v2[0] = oTri.Vertex2.X;
                tri1v2[1] = oTri.Vertex2.Y;
                tri1v2[2] = oTri.Vertex2.Z;
                triACTOOL1v2[0] = tri1v2[0];
                triACTOOL1v2[1] = tri1v2[1];
                triACTOOL1v2[2] = tri1v2[2];


                tri1v3[0] = oTri.Vertex3.X;
                tri1v3[1] = oTri.Vertex3.Y;
                tri1v3[2] = oTri.Vertex3.Z;
                triACTOOL1v3[0] = tri1v3[0];
                triACTOOL1v3[1] = tri1v3[1];
                triACTOOL1v3[2] = tri1v3[2];

                ZA = 0;
                ZB = 0;
                ZC = 0;
                // ZA, ZB and ZC are existing minus new height at each vertex, rounded to 3
                // decimals, and stay 0 where no existing triangle is found.
                if (GetPlaneInnerPoint(ref triACTOOL1v1, ExistingTriangles, ScanRadius)) {
                    ZA = Math.Round(triACTOOL1v1[2] - tri1v1[2], 3);

                }

                if (GetPlaneInnerPoint(ref triACTOOL1v2, ExistingTriangles, ScanRadius)) {
                    ZB = Math.Round(triACTOOL1v2[2] - tri1v2[2], 3);

                }
                if (GetPlaneInnerPoint(ref triACTOOL1v3, ExistingTriangles, ScanRadius)) {
                    ZC = Math.Round(triACTOOL1v3[2] - tri1v3[2], 3);

                }

                // Plan area of the new triangle. The existing copies share its X and Y, so one
                // area serves both surfaces.
                Area = Math.Round(MathFunctions.GetAreaofTriangle(tri1v1, tri1v2, tri1v3), 3);

                // The new surface is on or above the existing one at every vertex, so this is
                // fill. The differences are zero or negative, and negating them gives a positive
                // volume: area 6 with differences -1, -2, -3 gives 6*6/3 = 12. Equal heights
                // everywhere add 0 here.
                if (Math.Round(tri1v1[2], 3) >= Math.Round(triACTOOL1v1[2], 3) && Math.Round(tri1v2[2], 3) >= Math.Round(triACTOOL1v2[2], 3) && Math.Round(tri1v3[2], 3) >= Math.Round(triACTOOL1v3[2], 3)) {
                    volumeEach = Area * -1 * (ZA + ZB + ZC) / 3;
                    // A NaN volume is skipped by comparing its string form, so one bad height does
                    // not turn the whole total into NaN.
                    if (volumeEach.ToString() != "NaN")
                        FillVolume += Math.Round(volumeEach, 3);

                } else if (Math.Round(tri1v1[2], 3) <= Math.Round(triACTOOL1v1[2], 3) && Math.Round(tri1v2[2], 3) <= Math.Round(triACTOOL1v2[2], 3) && Math.Round(tri1v3[2], 3) <= Math.Round(triACTOOL1v3[2], 3)) {
                    // The new surface is on or below the existing one everywhere, so this is cut;
                    // the differences are already zero or positive.
                    volumeEach = Area * (ZA + ZB + ZC) / 3;

                    if (volumeEach.ToString() != "NaN")
                        CutVolume += Math.Round(volumeEach, 3);

                } else {

                    // Mixed case, where the surfaces cross over this triangle. Points 1-3 are the
                    // new vertices and Points 4-6 the matching existing points, paired by equal X
                    // and Y.
                    double[] Point1 = tri1v1;
                    double[] Point2 = tri1v2;
                    double[] Point3 = tri1v3;

                    double[] Point4 = triACTOOL1v1;
                    double[] Point5 = triACTOOL1v2;
                    double[] Point6 = triACTOOL1v3;

                    // itest1, itest2 and itest3 are the crossings on edges 1-2, 2-3 and 3-1, each
                    // returned as a point on the existing edge. An edge without a crossing gives
                    // null.
                    itest1 = GetInterSectedPointinXYZPlane(Point1, Point2, Point4, Point5);
                    itest2 = GetInterSectedPointinXYZPlane(Point2, Point3, Point5, Point6);
                    itest3 = GetInterSectedPointinXYZPlane(Point3, Point1, Point6, Point4);

                    // Crossings on edges 1-2 and 2-3 cut off vertex 2. The triangle (itest1,
                    // vertex 2, itest2) has a gap only at vertex 2, so its volume is area times
                    // that gap / 3. It counts as fill when the new surface is higher at vertex 2,
                    // and as cut otherwise.
                    if ((itest1 != null) && (itest2 != null)) {
                        Area = Math.Round(MathFunctions.GetAreaofTriangle(itest1, Point5, itest2), 3);

                        ZA = 0;
                        ZB = 0;
                        ZC = Math.Round(MathFunctions.GetDistanceBetweenTwo3DPoints(Point2, Point5), 3);
                        if (Point2[2] >= Point5[2]) {
                            volumeEach = Area * (ZA + ZB + ZC) / 3;

                            if (volumeEach.ToString() != "NaN")
                                FillVolume += Math.Round(volumeEach, 3);
                        } else if (Point2[2] <= Point5[2]) {
                            volumeEach = Area * (ZA + ZB + ZC) / 3;

                            if (volumeEach.ToString() != "NaN")
                                CutVolume += Math.Round(volumeEach, 3);

                        }
                        // The remainder is the quadrilateral vertex 1, itest1, itest2, vertex 3,
                        // with gaps at vertices 1 and 3 and zero at the crossings. Area times the
                        // sum of those gaps / 4 averages its four corner gaps, and the volume goes
                        // to the opposite total from the small triangle.
                        double[] CoordinatesofPolygon = { Point4[0], Point4[1], itest1[0], itest1[1], itest2[0], itest2[1], Point6[0], Point6[1] };
                        Area = Math.Round(MathFunctions.GetAreaOfPolygon2D(CoordinatesofPolygon), 3);

                        ZA = Math.Round(MathFunctions.GetDistanceBetweenTwo3DPoints(Point3, Point6), 3);
                        ZB = Math.Round(MathFunctions.GetDistanceBetweenTwo3DPoints(Point1, Point4), 3);
                        ZC = 0;
                        if (Math.Round(Point2[2], 3) >= Math.Round(Point5[2], 3)) {
                            volumeEach = Area * (ZA + ZB + ZC) / 4;

                            if (volumeEach.ToString() != "NaN")
                                CutVolume += Math.Round(volumeEach, 3);

                        } else if (Math.Round(Point2[2], 3) <= Math.Round(Point5[2], 3)) {
                            volumeEach = Area * (ZA + ZB + ZC) / 4;

                            if (volumeEach.ToString() != "NaN")
                                FillVolume += Math.Round(volumeEach, 3);
                        }
                    }
                    // Same split with vertex 3 cut off by crossings on edges 2-3 and 3-1. The
                    // three pair checks are independent, so if all three crossings exist, every
                    // pair adds its own split.
                    if (itest2 != null && itest3 != null) {
                        Area = Math.Round(MathFunctions.GetAreaofTriangle(itest3, Point6, itest2), 3);

                        ZA = 0;
                        ZB = 0;
                        ZC = Math.Round(MathFunctions.GetDistanceBetweenTwo3DPoints(Point3, Point6), 3);
                        if (Math.Round(Point3[2], 3) >= Math.Round(Point6[2], 3)) {
                            volumeEach = Area * (ZA + ZB + ZC) / 3;

                            if (volumeEach.ToString() != "NaN")
                                FillVolume += Math.Round(volumeEach, 3);
                        } else if (Math.Round(Point3[2], 3) <= Math.Round(Point6[2], 3)) {
                            volumeEach = Area * (ZA + ZB + ZC) / 3;

                            if (volumeEach.ToString() != "NaN")
                                CutVolume += Math.Round(volumeEach, 3);

                        }
                        double[] CoordinatesofPolygon = { Point4[0], Point4[1], itest3[0], itest3[1], itest2[0], itest2[1], Point5[0], Point5[1] };
                        Area = Math.Round(MathFunctions.GetAreaOfPolygon2D(CoordinatesofPolygon), 3);
                        ZA = Math.Round(MathFunctions.GetDistanceBetweenTwo3DPoints(Point4, Point1), 3);
                        ZB = Math.Round(MathFunctions.GetDistanceBetweenTwo3DPoints(Point5, Point2), 3);
                        ZC = 0;
                        if (Math.Round(Point3[2], 3) >= Math.Round(Point6[2], 3)) {
                            volumeEach = Area * (ZA + ZB + ZC) / 4;

                            if (volumeEach.ToString() != "NaN")
                                CutVolume += Math.Round(volumeEach, 3);
                        } else if (Math.Round(Point3[2], 3) <= Math.Round(Point6[2], 3)) {
                            volumeEach = Area * (ZA + ZB + ZC) / 4;

                            if (volumeEach.ToString() != "NaN")
                                FillVolume += Math.Round(volumeEach, 3);
                        }
                    }
                    // Same split with vertex 1 cut off by crossings on edges 1-2 and 3-1. The
                    // quadrilateral is vertex 2, itest1, itest3, vertex 3.
                    if ((itest1 != null) && (itest3 != null)) {
                        Area = Math.Round(MathFunctions.GetAreaofTriangle(itest3, Point4, itest1), 3);

                        ZA = 0;
                        ZB = 0;
                        ZC = Math.Round(MathFunctions.GetDistanceBetweenTwo3DPoints(Point1, Point4), 3);
                        if (Math.Round(Point1[2], 3) >= Math.Round(Point4[2], 3)) {
                            volumeEach = Area * (ZA + ZB + ZC) / 3;

                            if (volumeEach.ToString() != "NaN")
                                FillVolume += Math.Round(volumeEach, 3);
                        } else if (Math.Round(Point1[2], 3) <= Math.Round(Point4[2], 3)) {
                            volumeEach = Area * (ZA + ZB + ZC) / 3;

                            if (volumeEach.ToString() != "NaN")
                                CutVolume += Math.Round(volumeEach, 3);

                        }
                        double[] CoordinatesofPolygon = { Point5[0], Point5[1], itest1[0], itest1[1], itest3[0], itest3[1], Point6[0], Point6[1] };
                        Area = Math.Round(MathFunctions.GetAreaOfPolygon2D(CoordinatesofPolygon), 3);
                        ZA = Math.Round(MathFunctions.GetDistanceBetweenTwo3DPoints(Point5, Point2), 3);
                        ZB = Math.Round(MathFunctions.GetDistanceBetweenTwo3DPoints(Point6, Point3), 3);
                        ZC = 0;
                        if (Math.Round(Point1[2], 3) >= Math.Round(Point4[2], 3)) {
                            volumeEach = Area * (ZA + ZB + ZC) / 4;

                            if (volumeEach.ToString() != "NaN")
                                CutVolume += Math.Round(volumeEach, 3);
                        } else if (Math.Round(Point1[2], 3) <= Math.Round(Point4[2], 3)) {
                            volumeEach = Area * (ZA + ZB + ZC) / 4;

                            if (volumeEach.ToString() != "NaN")
                                FillVolume += Math.Round(volumeEach, 3);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Computes cut and fill areas between profile Gline and line FLine, both flat X,Y arrays.
        /// Side slopes run from each end of FLine to Gline. The region between the lines is split
        /// into polygons wherever they cross. A polygon's shoelace area adds to FillArea when FLine
        /// is on or above Gline, and to CutArea otherwise. Returns the polygons as double[] arrays
        /// in an ArrayList; both areas are rounded to DecimalPrecison.
        /// </summary>
        public static ArrayList CrossSectionsOfTwoLines(double[] Gline, double[] FLine, double CutSlope, double FillSlope, int DecimalPrecison, out double CutArea, out double FillArea, CutandFillSlopes CutandFill) {


            ArrayList ConcerenedCoordinates = new ArrayList();
            List<double[]> NewFLine = new List<double[]>();
            // A vertical line through FLine's first point, reaching 1000 above and below, finds
            // Gline's height at that X.
            double[] p1 = { FLine[0], FLine[1] - 1000 };
            double[] p2 = { FLine[0], FLine[1] + 1000 };
            double[] Gline1 = new double[2];
            double[] Gline2 = new double[2];
            double[] itest = new double[2];
            double AngelandDist = 0;
            bool IsMirrored = true;
            bool IsSameline = false;
            double[] TempPoint = new double[2];
            List<double[]> InLinePoints = new List<double[]>();
            // A single-point FLine is added twice, so NewFLine always has at least one segment.
            for (int i = 0; i < (FLine.Length - 1); i += 2) {
                NewFLine.Add(new double[] { FLine[i], FLine[i + 1] });
                if (FLine.Length == 2)
                    NewFLine.Add(new double[] { FLine[i], FLine[i + 1] });
            }
            for (int i = 0; i < (Gline.Length - 1); i += 2) {
                InLinePoints.Add(new double[] { Gline[i], Gline[i + 1] });
            }
            // Gline is padded with a point 1000 left of its first point and one 1000 right of its
            // last, at the same heights. Verticals and slope rays near the ends can then still
            // meet it.
            InLinePoints.Insert(0, new double[] { InLinePoints[0][0] - 1000, InLinePoints[0][1] });
            InLinePoints.Add(new double[] { InLinePoints[InLinePoints.Count - 1][0] + 1000, InLinePoints[InLinePoints.Count - 1][1] });
            List<double[]> MirroredTempPoints = new List<double[]>();



            // Finds the first Gline segment crossed by the vertical. If none is crossed, itest is
            // null and the comparisons below throw, so the vertical must meet the padded Gline
            // within 1000 of FLine's first height.
            for (int i = 0; i < (InLinePoints.Count - 1); i++) {
                Gline1 = new double[] { InLinePoints[i][0], InLinePoints[i][1] };
                Gline2 = new double[] { InLinePoints[i + 1][0], InLinePoints[i + 1][1] };
                itest = GetIntersectPointTwoLines2D(p1, p2, Gline1, Gline2, false);
                if (itest != null) {
                    break;
                }
            }
            p1 = new double[] { Math.Round(FLine[0], DecimalPrecison), Math.Round(FLine[1], DecimalPrecison) };
            p2 = new double[] { Math.Round(FLine[0], DecimalPrecison), Math.Round(FLine[1], DecimalPrecison) };

            // Chooses the left slope from Gline's height at this X. Equal heights give straight
            // down (270 degrees). Gline above gives an upward cut slope of CutSlope horizontal per
            // 1 vertical toward -X: CutSlope 2 gives direction (-2, 1), about 153.43 degrees.
            // Gline below gives (-FillSlope, -1). With None or Right the line is vertical.
            if (Math.Round(p2[0], DecimalPrecison) == Math.Round(itest[0], DecimalPrecison) && Math.Round(p2[1], DecimalPrecison) == Math.Round(itest[1], DecimalPrecison)) {
                AngelandDist = 1.5 * (Math.PI);
                IsMirrored = true;

            } else if (Math.Round(itest[1], DecimalPrecison) > Math.Round(p2[1], DecimalPrecison)) {
                if (CutandFill == CutandFillSlopes.Both || CutandFill == CutandFillSlopes.Left)
                    p2 = new double[] { FLine[0] - CutSlope, FLine[1] + 1 };
                else
                    p2 = new double[] { FLine[0] - 0, FLine[1] + 1 };
                AngelandDist = GetSlopeOfLine2D(p1, p2) * Math.PI / 180;
                IsMirrored = true;
            } else {
                if (CutandFill == CutandFillSlopes.Both || CutandFill == CutandFillSlopes.Left)
                    p2 = new double[] { FLine[0] - FillSlope, FLine[1] - 1 };
                else
                    p2 = new double[] { FLine[0] - 0, FLine[1] - 1 };
                AngelandDist = GetSlopeOfLine2D(p1, p2) * Math.PI / 180;
                IsMirrored = true;
            }
            // The slope ray is 1000 long from FLine's first point, so it only finds Gline within
            // that distance.
            p2[0] = Math.Round(p1[0] + 1000 * Math.Cos(AngelandDist), DecimalPrecison);
            p2[1] = Math.Round(p1[1] + 1000 * Math.Sin(AngelandDist), DecimalPrecison);
            if (IsMirrored) {
                MirroredTempPoints = new List<double[]>();
                // Scans Gline segments from the left, excluding the right padding segment, for
                // hits by the slope ray. Each hit replaces its segment's start point, and earlier
                // points are dropped so Gline starts at the hit. After the reset to 0 the
                // increment resumes the scan at index 1.
                for (int i = 0; i < (InLinePoints.Count - 2); i++) {
                    Gline1 = new double[] { Math.Round(InLinePoints[i][0], DecimalPrecison), Math.Round(InLinePoints[i][1], DecimalPrecison) };
                    Gline2 = new double[] { Math.Round(InLinePoints[i + 1][0], DecimalPrecison), Math.Round(InLinePoints[i + 1][1], DecimalPrecison) };
                    itest = GetIntersectPointTwoLines2D(p1, p2, Gline1, Gline2, false);
                    if (itest != null) {
                        InLinePoints[i] = itest;
                        if (i != 0) {
                            InLinePoints.RemoveRange(0, i);
                            i = 0;
                        }
                        MirroredTempPoints.Add(itest);

                    }
                }
                // The last hit becomes NewFLine's new first point, so FLine begins where its left
                // slope meets Gline. An empty MirroredTempPoints makes this index throw, so at
                // least one hit is needed.
                NewFLine.Insert(0, MirroredTempPoints[MirroredTempPoints.Count - 1]);

            }

            MirroredTempPoints = new List<double[]>();
            // Same procedure on the right: a vertical through FLine's last point, with Gline
            // scanned from its right end.
            p1 = new double[] { Math.Round(FLine[FLine.Length - 2], DecimalPrecison), Math.Round(FLine[FLine.Length - 1] - 1000, DecimalPrecison) };
            p2 = new double[] { Math.Round(FLine[FLine.Length - 2], DecimalPrecison), Math.Round(FLine[FLine.Length - 1] + 1000, DecimalPrecison) };
            for (int i = InLinePoints.Count - 1; i >= 1; i--) {
                Gline1 = new double[] { Math.Round(InLinePoints[i][0], DecimalPrecison), Math.Round(InLinePoints[i][1], DecimalPrecison) };
                Gline2 = new double[] { Math.Round(InLinePoints[i - 1][0], DecimalPrecison), Math.Round(InLinePoints[i - 1][1], DecimalPrecison) };
                itest = GetIntersectPointTwoLines2D(p1, p2, Gline1, Gline2, false);
                if (itest != null) {
                    break;
                }
            }
            p1 = new double[] { Math.Round(FLine[FLine.Length - 2], DecimalPrecison), Math.Round(FLine[FLine.Length - 1], DecimalPrecison) };
            p2 = new double[] { Math.Round(FLine[FLine.Length - 2], DecimalPrecison), Math.Round(FLine[FLine.Length - 1], DecimalPrecison) };
            if (Math.Round(p2[0], DecimalPrecison) == Math.Round(itest[0], DecimalPrecison) && Math.Round(p2[1], DecimalPrecison) == Math.Round(itest[1], DecimalPrecison)) {
                AngelandDist = 1.5 * (Math.PI);
                IsMirrored = true;
            } else if (Math.Round(itest[1], DecimalPrecison) > Math.Round(p2[1], DecimalPrecison)) {
                // Right slopes point toward +X: (CutSlope, 1) upward when Gline is above and
                // (FillSlope, -1) downward when below. They apply only for Right or Both.
                if (CutandFill == CutandFillSlopes.Both || CutandFill == CutandFillSlopes.Right)
                    p2 = new double[] { FLine[FLine.Length - 2] + CutSlope, FLine[FLine.Length - 1] + 1 };
                else
                    p2 = new double[] { FLine[FLine.Length - 2] + 0, FLine[FLine.Length - 1] + 1 };
                AngelandDist = GetSlopeOfLine2D(p1, p2) * Math.PI / 180;
                IsMirrored = true;
            } else {
                if (CutandFill == CutandFillSlopes.Both || CutandFill == CutandFillSlopes.Right)
                    p2 = new double[] { FLine[FLine.Length - 2] + FillSlope, FLine[FLine.Length - 1] - 1 };
                else
                    p2 = new double[] { FLine[FLine.Length - 2] + 0, FLine[FLine.Length - 1] - 1 };
                AngelandDist = GetSlopeOfLine2D(p1, p2) * Math.PI / 180;
                IsMirrored = true;
            }
            p2[0] = (p1[0] + 1000 * Math.Cos(AngelandDist));
            p2[1] = (p1[1] + 1000 * Math.Sin(AngelandDist));
            if (IsMirrored) {
                MirroredTempPoints = new List<double[]>();
                // Scanning from the right, each hit replaces point i and removes everything after
                // it, so Gline ends at the hit. If there are no hits, NewFLine's end is left
                // unchanged.
                for (int i = (InLinePoints.Count - 1); i >= 1; i--) {
                    Gline1 = new double[] { InLinePoints[i][0], InLinePoints[i][1] };
                    Gline2 = new double[] { InLinePoints[i - 1][0], InLinePoints[i - 1][1] };
                    itest = GetIntersectPointTwoLines2D(p1, p2, Gline1, Gline2, false);
                    if (itest != null) {
                        InLinePoints[i] = itest;
                        if (i != InLinePoints.Count - 1) {
                            InLinePoints.RemoveRange(i + 1, InLinePoints.Count - i - 1);
                            i = InLinePoints.Count - 1;
                        }
                        MirroredTempPoints.Add(itest);

                    }
                }
                if (MirroredTempPoints.Count != 0)
                    NewFLine.Add(MirroredTempPoints[MirroredTempPoints.Count - 1]);
            }

            // Sections collects pairs of { point list, IsSameline }, one per region between
            // consecutive crossings. NewFLine and Gline now start at a common point.
            List<object[]> Sections = new List<object[]>();
            List<double[]> Points = new List<double[]>();
            int j = 0;
            for (int i = 0; i < (NewFLine.Count - 1); i++) {
                // A failure while handling segment i is swallowed, and the loop moves on to the
                // next i.
                try {


                    Points = new List<double[]>();

                    // IsSameline is decided from points 0.0001 along the first segment of each
                    // line: FLine higher or equal gives true (fill), and Gline higher gives false
                    // (cut). It is recomputed after every crossing, so it describes the region
                    // that begins at the current common start.
                    p1 = new double[] { NewFLine[0][0], NewFLine[0][1] };
                    p2 = new double[] { NewFLine[1][0], NewFLine[1][1] };

                    AngelandDist = GetSlopeOfLine2D(p1, p2) * Math.PI / 180;
                    TempPoint[0] = p1[0] + 0.0001 * Math.Cos(AngelandDist);
                    TempPoint[1] = p1[1] + 0.0001 * Math.Sin(AngelandDist);
                    double[] tempPoints = { InLinePoints[0][0], InLinePoints[0][1], 0 };
                    double Angel2 = GetSlopeOfLine2D(tempPoints, InLinePoints[1]) * Math.PI / 180;

                    Gline1[0] = InLinePoints[0][0] + 0.0001 * Math.Cos(Angel2);
                    Gline1[1] = InLinePoints[0][1] + 0.0001 * Math.Sin(Angel2);

                    if (Gline1[1] > TempPoint[1])
                        IsSameline = false;
                    else
                        IsSameline = true;


                    // Tests FLine segment i against each Gline segment, skipping zero-length
                    // segments. Intersections are tried only when i and j are both non-zero. A hit
                    // at the Gline segment's own start does not end the scan, so the shared start
                    // at index 0 is not taken as a crossing.
                    p1 = new double[] { Math.Round(NewFLine[i][0], DecimalPrecison), Math.Round(NewFLine[i][1], DecimalPrecison) };
                    p2 = new double[] { Math.Round(NewFLine[i + 1][0], DecimalPrecison), Math.Round(NewFLine[i + 1][1], DecimalPrecison) };
                    if ((p1[0] != p2[0]) || (p1[1] != p2[1])) {
                        if (InLinePoints.Count > 1) {
                            itest = null;
                            if (InLinePoints.Count > 2) {
                                for (j = 0; j < ((InLinePoints.Count - 1)); j++) {
                                    Gline1 = new double[] { Math.Round(InLinePoints[j][0], DecimalPrecison), Math.Round(InLinePoints[j][1], DecimalPrecison) };
                                    Gline2 = new double[] { Math.Round(InLinePoints[j + 1][0], DecimalPrecison), Math.Round(InLinePoints[j + 1][1], DecimalPrecison) };
                                    if (Math.Round(Gline1[0], DecimalPrecison) != Math.Round(Gline2[0], DecimalPrecison) || Math.Round(Gline1[1], DecimalPrecison) != Math.Round(Gline2[1], DecimalPrecison)) {
                                        if (j != 0 && i != 0)
                                            itest = GetIntersectPointTwoLines2D(p1, p2, Gline1, Gline2, false);
                                        if (itest != null) {
                                            if (Math.Round(Gline1[0], DecimalPrecison) != Math.Round(itest[0], DecimalPrecison) || Math.Round(Gline1[1], DecimalPrecison) != Math.Round(itest[1], DecimalPrecison)) {
                                                break;
                                            }
                                        }
                                    }
                                }
                            } else {
                                // With only two Gline points, its single segment is tested from
                                // the second FLine segment on.
                                if (i != 0) {
                                    j = 1;
                                    Gline1 = new double[] { InLinePoints[0][0], InLinePoints[0][1] };
                                    Gline2 = new double[] { InLinePoints[1][0], InLinePoints[1][1] };
                                    itest = GetIntersectPointTwoLines2D(p1, p2, Gline1, Gline2, false);
                                }
                            }
                            // A crossing closes one region. Its polygon is Gline points j down to
                            // 1, then FLine points 0 to i, then the crossing; the implied closing
                            // edge runs back along Gline to point j. A crossing that coincides
                            // with the next vertex of either line consumes it. Both lines are then
                            // trimmed to start at the crossing, and i restarts at 0.
                            if (itest != null) {
                                for (int h = 0; h <= i; h++) {
                                    Points.Add(new double[] { NewFLine[h][0], NewFLine[h][1] });
                                }
                                if (Math.Round(NewFLine[i + 1][0], DecimalPrecison) == Math.Round(itest[0], DecimalPrecison) && Math.Round(NewFLine[i + 1][1], DecimalPrecison) == Math.Round(itest[1], DecimalPrecison))
                                    i += 1;
                                NewFLine[i] = itest;
                                NewFLine.RemoveRange(0, i);
                                i = -1;
                                if (InLinePoints.Count > 2) {
                                    for (int h = 1; h <= j; h++) {
                                        Points.Insert(0, new double[] { InLinePoints[h][0], InLinePoints[h][1] });
                                    }
                                    if (Math.Round(InLinePoints[j + 1][0], DecimalPrecison) == Math.Round(itest[0], DecimalPrecison) && Math.Round(InLinePoints[j + 1][1], DecimalPrecison) == Math.Round(itest[1], DecimalPrecison))
                                        j += 1;
                                }
                                InLinePoints[j] = itest;
                                InLinePoints.RemoveRange(0, j);
                                j = 1;
                                Points.Add(itest);
                                Sections.Add(new object[] { Points, IsSameline });
                                Points = new List<double[]>();
                            }
                        }
                    }
                } catch {

                }
            }

            // After the last crossing, the remaining stretch forms the final region. Its side
            // comes from comparing the second point of Gline with that of FLine. Its polygon is
            // Gline points Count-2 down to 1, followed by all remaining FLine points.
            try {
                if (InLinePoints.Count > 1 && NewFLine.Count > 1) {
                    Points = new List<double[]>();
                    if (InLinePoints[1][1] > NewFLine[1][1])
                        IsSameline = false;
                    else
                        IsSameline = true;
                    for (int i = 0; i <= (NewFLine.Count - 1); i++) {
                        Points.Add(NewFLine[i]);
                    }
                    for (int i = 1; i <= (InLinePoints.Count - 2); i++) {
                        Points.Insert(0, InLinePoints[i]);
                    }
                    Sections.Add(new object[] { Points, IsSameline });
                }
            } catch {
            }
            double[] Coordinates = null;
            CutArea = 0;
            FillArea = 0;
            // Each section is flattened into one X,Y array. Its area goes to FillArea when
            // IsSameline is true and to CutArea otherwise, and the array is returned in Sections
            // order.
            foreach (object[] objarr in Sections) {
                Points = (List<double[]>)objarr[0];
                List<double> Cordinates1 = new List<double>();
                foreach (double[] temp1Pts in Points) {
                    Cordinates1.Add(temp1Pts[0]);
                    Cordinates1.Add(temp1Pts[1]);
                }
                Coordinates = Cordinates1.ToArray();

                IsSameline = (bool)objarr[1];
                if (IsSameline)
                    FillArea = FillArea + GetAreaOfPolygon2D(Coordinates);
                else
                    CutArea = CutArea + GetAreaOfPolygon2D(Coordinates);
                ConcerenedCoordinates.Add(Coordinates);
            }
            FillArea = Math.Round(FillArea, DecimalPrecison);
            CutArea = Math.Round(CutArea, DecimalPrecison);
            return ConcerenedCoordinates;
        }
        /// <summary>
        /// Reflects SourcePoint across the line through StartPoint and EndPoint in plan, keeping
        /// SourcePoint's Z; SourcePoint needs three elements. The foot F is found, and the point
        /// moves twice its distance to F in F's direction. Line (0,0)-(10,0) with source (3,4,7)
        /// gives foot (3,0), distance 4 at 270 degrees, and the result (3,-4,7).
        /// </summary>
        public static double[] GetMirrorPointWithRespecttoLine(double[] StartPoint, double[] EndPoint, double[] SourcePoint) {

            double[] NewPoint = new double[3];
            double angel = 0;
            NewPoint = GetPerpendicularPointOnLine(StartPoint, EndPoint, SourcePoint);
            double dist = GetDistTwoPts2D(SourcePoint, NewPoint);
            angel = GetSlopeOfLine2D(SourcePoint, NewPoint) * Math.PI / 180;
            NewPoint[0] = SourcePoint[0] + 2 * dist * Math.Cos(angel);
            NewPoint[1] = SourcePoint[1] + 2 * dist * Math.Sin(angel);
            NewPoint[2] = SourcePoint[2];
            return NewPoint;




        }
        /// <summary>
        /// Foot of the perpendicular from SourcePoint: a second point one unit along the line's
        /// direction minus 90 degrees defines the perpendicular, and its extended intersection with
        /// the line is returned. Z comes from StartPoint and EndPoint when both have one, else 0,
        /// never from SourcePoint. Coincident StartPoint and EndPoint make ub zero, so the result
        /// is null.
        /// </summary>
        public static double[] GetPerpendicularPointOnLine(double[] StartPoint, double[] EndPoint, double[] SourcePoint) {
            double[] NewPoint = new double[3];
            double angel1 = GetSlopeOfLine2D(StartPoint, EndPoint) * Math.PI / 180;
            double angel2 = angel1 - Math.PI / 2;
            NewPoint[0] = SourcePoint[0] + Math.Cos(angel2);
            NewPoint[1] = SourcePoint[1] + Math.Sin(angel2);
            NewPoint[2] = SourcePoint[2];
            return GetIntersectPointTwoLines2D(StartPoint, EndPoint, SourcePoint, NewPoint, true);
        }
        /// <summary>
        /// Which ends of FLine get a side slope in CrossSectionsOfTwoLines: Left the first point,
        /// Right the last, Both each. An end without a slope gets a vertical line instead.
        /// </summary>
        public enum CutandFillSlopes { None, Left, Right, Both }
        /// <summary>
        /// Output choice for PolylineSegmentation. Nodes gives only the vertices. Interval gives
        /// the evenly spaced points, plus the end vertex when a remainder is left. NodesInterval
        /// gives both.
        /// </summary>
        public enum PointsMode { Nodes, Interval, NodesInterval };
    }

}
