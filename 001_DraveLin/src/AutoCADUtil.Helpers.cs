using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;

namespace DraveLin
{
    partial class AutoCADUtil
    {
        public const double PI = Math.PI;

        /// <summary>
        /// Running numbers of the architectural, general, slanted and tapered columns added from
        /// the drawing; each names the next column of its kind.
        /// </summary>
        public static int ACount, GCount, SCount, TCount;

        public static AcadLWPolyline ConvertPLineRowToAcadLWPolyline(ref IAcadApplication objACAD, ref BuildingDBase.PLINERow row, double LF, double LT)
        {
            throw new NotImplementedException("ConvertPLineRowToAcadLWPolyline (drawing commands)");
        }

        public static AcadLWPolyline ConvertPLineRowToAcadLWPolylineUnclosed(ref IAcadApplication objACAD, ref BuildingDBase.PLINERow row, double LF, double LT)
        {
            throw new NotImplementedException("ConvertPLineRowToAcadLWPolylineUnclosed (drawing commands)");
        }

        public static AcadArc ConvertARCRowToAcadArc(ref IAcadApplication objACAD, ref BuildingDBase.ARCRow row)
        {
            throw new NotImplementedException("ConvertARCRowToAcadArc (drawing commands)");
        }

        public static void ConvertCirclesToLWPolylines(ref IAcadApplication objACAD, ref AcadSelectionSet SelSet, string LayerName, object TopLeftPoint, object BottomRightPoint)
        {
            throw new NotImplementedException("ConvertCirclesToLWPolylines (drawing commands)");
        }

        public static void SelectEntitiesOnScreen(ref IAcadApplication objACAD, ref AcadSelectionSet SelSet, string SelectionSetName, string FilterName, object TopLeftPoint, object BottomRightPoint)
        {
            throw new NotImplementedException("SelectEntitiesOnScreen (drawing commands)");
        }

        public static void SelectEntitiesOnScreen_MultipleFilter(ref IAcadApplication objACAD, ref AcadSelectionSet SelSet, string SelectionSetName, short[] FilterType, object[] FilterData, object TopLeftPoint, object BottomRightPoint, AcSelect AcadSelectionType)
        {
            throw new NotImplementedException("SelectEntitiesOnScreen_MultipleFilter (drawing commands)");
        }

        public static void SelectEntitiesOnScreen_MultipleFilter(ref IAcadApplication objACAD, ref AcadSelectionSet SelSet, string SelectionSetName, AcadEntity Boundary, short[] FilterType, object[] FilterData, AcSelect AcadSelectionType)
        {
            throw new NotImplementedException("SelectEntitiesOnScreen_MultipleFilter (drawing commands)");
        }

        public static void getEndPtsLine(AcadLine line, out double[] StartPoint, out double[] EndPoint)
        {
            throw new NotImplementedException("getEndPtsLine (drawing commands)");
        }

        public static void regionAddFromWH(ref IAcadApplication objACAD, double Width, double Height, out AcadRegion Region, object InsertionPoint)
        {
            throw new NotImplementedException("regionAddFromWH (drawing commands)");
        }

        public static void regionAddFromRailingPolyLine(ref IAcadApplication objACAD, double Width, double Height, out AcadRegion Region, double[] BasePoint)
        {
            throw new NotImplementedException("regionAddFromRailingPolyLine (drawing commands)");
        }

        public static Acad3DSolid ExtrudeColumn(ref IAcadApplication objACAD, ref BuildingDBase.PLINERow row, double LF, double LT)
        {
            throw new NotImplementedException("ExtrudeColumn (drawing commands)");
        }

        public static Acad3DSolid ExtrudeTaperedFooting(ref IAcadApplication objACAD, AcadLWPolyline Outline, double TaperAngle, double LF, double LT, object TopLeftPoint, object BottomRightPoint)
        {
            throw new NotImplementedException("ExtrudeTaperedFooting (drawing commands)");
        }

        public static ArrayList GetSidesOfColumn(AcadLWPolyline Outline)
        {
            throw new NotImplementedException("GetSidesOfColumn (drawing commands)");
        }

        /// <summary>
        /// Length (the longer) and breadth (the shorter) of a column outline, measured along and
        /// across its first side, curved sides included; also the mean of its vertices
        /// ("x;y;z;"), and its vertices and bulges as ';'-joined strings.
        /// </summary>
        public static void AcadPLLengthBreadth(AcadLWPolyline Outline, out string Centroid, out double Length, out double Breadth, out string Coordinates, out string Radii)
        {
            double[] xy = (double[])Outline.Coordinates;
            int n = xy.Length / 2;
            List<double[]> points = new List<double[]>();
            double sumX = 0, sumY = 0;
            Coordinates = "";
            Radii = "";
            for (int i = 0; i < n; i++)
            {
                double[] p = { xy[2 * i], xy[2 * i + 1] }, q = { xy[(2 * i + 2) % xy.Length], xy[(2 * i + 3) % xy.Length] };
                double bulge = Outline.GetBulge(i);
                Coordinates += p[0] + ";" + p[1] + ";";
                Radii += bulge + ";";
                sumX += p[0];
                sumY += p[1];
                points.Add(p);
                // A curved side bulges out by bulge x half its chord, to the right of its direction.
                if (bulge != 0)
                    points.Add(new double[] { (p[0] + q[0]) / 2 + bulge * (q[1] - p[1]) / 2, (p[1] + q[1]) / 2 - bulge * (q[0] - p[0]) / 2 });
            }
            Centroid = sumX / n + ";" + sumY / n + ";" + Outline.Elevation + ";";
            double side = Math.Sqrt(Math.Pow(xy[2] - xy[0], 2) + Math.Pow(xy[3] - xy[1], 2));
            double ux = (xy[2] - xy[0]) / side, uy = (xy[3] - xy[1]) / side;
            double minU = double.MaxValue, maxU = double.MinValue, minV = double.MaxValue, maxV = double.MinValue;
            foreach (double[] p in points)
            {
                double u = p[0] * ux + p[1] * uy, v = -p[0] * uy + p[1] * ux;
                minU = Math.Min(minU, u); maxU = Math.Max(maxU, u);
                minV = Math.Min(minV, v); maxV = Math.Max(maxV, v);
            }
            Length = Math.Max(maxU - minU, maxV - minV);
            Breadth = Math.Min(maxU - minU, maxV - minV);
        }

        public static void SortRefLineObjects(ref IAcadApplication objACAD, ref AcadSelectionSet SelSet, out ArrayList SortedLines)
        {
            throw new NotImplementedException("SortRefLineObjects (drawing commands)");
        }

        public static List<AEC_AcadSort> AECKeySorting(Hashtable Table)
        {
            throw new NotImplementedException("AECKeySorting (drawing commands)");
        }

        public static List<AEC_AcadSort> AECNumberSorting(Hashtable Table)
        {
            throw new NotImplementedException("AECNumberSorting (drawing commands)");
        }

        public static void SetLineVertexToLeftToRight(ref AcadLine line)
        {
            throw new NotImplementedException("SetLineVertexToLeftToRight (drawing commands)");
        }

        public static void PolyLineToCounterClockWise(ref IAcadApplication objACAD, ref AcadLWPolyline PolySource)
        {
            throw new NotImplementedException("PolyLineToCounterClockWise (drawing commands)");
        }

        public static void SetDirectionsToSunshade(ref IAcadApplication objACAD, ref AcadLine Edge, ref double ColumnLength, string Side)
        {
            throw new NotImplementedException("SetDirectionsToSunshade (drawing commands)");
        }

        public static void CreateLineDiagramFile(ref IAcadApplication objACAD, ref object TopLeftPoint, ref object BottomRightPoint)
        {
            throw new NotImplementedException("CreateLineDiagramFile (drawing wizard)");
        }

        public static void SetXLinesThroughClosedPolyLines(ref IAcadApplication objACAD, short[] FilterType, object[] FilterData, object TopLeftPoint, object BottomRightPoint)
        {
            throw new NotImplementedException("SetXLinesThroughClosedPolyLines (drawing wizard)");
        }

        public static void SetReferenceLines(ref IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint)
        {
            throw new NotImplementedException("SetReferenceLines (drawing wizard)");
        }

        public static void PickUp_ReferenceLines_and_DrawBeams_Walls(ref IAcadApplication objACAD, string CurrentFloor, object TopLeftPoint, object BottomRightPoint)
        {
            throw new NotImplementedException("PickUp_ReferenceLines_and_DrawBeams_Walls (drawing wizard)");
        }

        public static void DrawFootings(ref IAcadApplication objACAD, string CurrentFloor, object TopLeftPoint, object BottomRightPoint)
        {
            throw new NotImplementedException("DrawFootings (drawing wizard)");
        }

        public static void DrawExtraBeams(ref IAcadApplication objACAD, string CurrentFloor, object TopLeftPoint, object BottomRightPoint, bool Prompt)
        {
            throw new NotImplementedException("DrawExtraBeams (drawing wizard)");
        }

        public static void OpeningType(ref IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint)
        {
            throw new NotImplementedException("OpeningType (drawing wizard)");
        }

        public static void FindSlab(ref IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint)
        {
            throw new NotImplementedException("FindSlab (drawing wizard)");
        }

        /// <summary>
        /// Asks for the railing profile: its thickness, and whether it is swept along the path
        /// (Normal) or revolved.
        /// </summary>
        internal class Type : Form
        {
            public double Thickness;
            public bool Normal;

            public Type()
            {
                throw new NotImplementedException("the railing profile dialog (drawing commands)");
            }
        }
    }
}
