using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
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

        /// <summary>
        /// The row's outline drawn again as a closed polyline from its ';'-joined vertices and
        /// bulges, lying at LF (LT, the top level, is where the callers extrude it to).
        /// </summary>
        public static AcadLWPolyline ConvertPLineRowToAcadLWPolyline(ref IAcadApplication objACAD, ref BuildingDBase.PLINERow row, double LF, double LT)
        {
            AcadLWPolyline outline = ConvertPLineRowToAcadLWPolylineUnclosed(ref objACAD, ref row, LF, LT);
            outline.Closed = true;
            return outline;
        }

        /// <summary>
        /// The row's vertices and bulges drawn again as an open polyline (a path), lying at LF.
        /// </summary>
        public static AcadLWPolyline ConvertPLineRowToAcadLWPolylineUnclosed(ref IAcadApplication objACAD, ref BuildingDBase.PLINERow row, double LF, double LT)
        {
            string[] vertices = row.Vtx.TrimEnd(';').Split(';');
            string[] bulges = row.Blg.TrimEnd(';').Split(';');
            double[] xy = new double[vertices.Length];
            for (int i = 0; i < xy.Length; i++) xy[i] = Convert.ToDouble(vertices[i]);
            AcadLWPolyline outline = objACAD.ActiveDocument.ModelSpace.AddLightWeightPolyline(xy);
            for (int i = 0; i < xy.Length / 2 && i < bulges.Length; i++)
                if (bulges[i] != "") outline.SetBulge(i, Convert.ToDouble(bulges[i]));
            outline.Elevation = LF;
            return outline;
        }

        /// <summary>
        /// The row's arc drawn again from its centre, radius and start and end angles.
        /// </summary>
        public static AcadArc ConvertARCRowToAcadArc(ref IAcadApplication objACAD, ref BuildingDBase.ARCRow row)
        {
            return objACAD.ActiveDocument.ModelSpace.AddArc(new double[] { row.CX, row.CY, row.CZ }, row.R, row.SA, row.EA);
        }

        /// <summary>
        /// Each circle in the window becomes a closed polyline of two half circles on the layer.
        /// </summary>
        public static void ConvertCirclesToLWPolylines(ref IAcadApplication objACAD, ref AcadSelectionSet SelSet, string LayerName, object TopLeftPoint, object BottomRightPoint)
        {
            SelectEntitiesOnScreen(ref objACAD, ref SelSet, "SELCIRCLES", "Circle", TopLeftPoint, BottomRightPoint);
            foreach (AcadEntity circle in SelSet)
            {
                AcadEntity entity = circle;
                AcadLWPolyline outline = null;
                ConvertCircle_to_PolyLine(ref objACAD, ref outline, ref entity);
                outline.Layer = LayerName;
            }
        }

        public static void SelectEntitiesOnScreen(ref IAcadApplication objACAD, ref AcadSelectionSet SelSet, string SelectionSetName, string FilterName, object TopLeftPoint, object BottomRightPoint)
        {
            TerrainLib.BL.objACAD = (AcadApplication)objACAD;
            TerrainLib.BL.SelectEntitiesOnScreen(ref objACAD, ref SelSet, SelectionSetName, FilterName, TopLeftPoint, BottomRightPoint);
        }

        public static void SelectEntitiesOnScreen_MultipleFilter(ref IAcadApplication objACAD, ref AcadSelectionSet SelSet, string SelectionSetName, short[] FilterType, object[] FilterData, object TopLeftPoint, object BottomRightPoint, AcSelect AcadSelectionType)
        {
            TerrainLib.BL.objACAD = (AcadApplication)objACAD;
            TerrainLib.BL.SelectEntitiesOnScreen_MultipleFilter(ref SelSet, SelectionSetName, FilterType, FilterData, TopLeftPoint, BottomRightPoint, AcadSelectionType);
        }

        /// <summary>
        /// Selects what lies inside or crosses the boundary's outline (a crossing or window
        /// polygon).
        /// </summary>
        public static void SelectEntitiesOnScreen_MultipleFilter(ref IAcadApplication objACAD, ref AcadSelectionSet SelSet, string SelectionSetName, AcadEntity Boundary, short[] FilterType, object[] FilterData, AcSelect AcadSelectionType)
        {
            TerrainLib.BL.objACAD = (AcadApplication)objACAD;
            TerrainLib.BL.SelectEntitiesOnScreen_MultipleFilter(ref SelSet, SelectionSetName, Boundary, FilterType, FilterData,
                AcadSelectionType == AcSelect.acSelectionSetCrossing ? AcSelect.acSelectionSetCrossingPolygon : AcSelect.acSelectionSetWindowPolygon);
        }

        public static void getEndPtsLine(AcadLine line, out double[] StartPoint, out double[] EndPoint)
        {
            StartPoint = (double[])line.StartPoint;
            EndPoint = (double[])line.EndPoint;
        }

        /// <summary>
        /// A Width x Height rectangle region, lying flat with its corner at the insertion point,
        /// for the callers to move, stand up and sweep.
        /// </summary>
        public static void regionAddFromWH(ref IAcadApplication objACAD, double Width, double Height, out AcadRegion Region, object InsertionPoint)
        {
            double[] p = (double[])InsertionPoint;
            Region = RectangleRegion(ref objACAD, p[0], p[1], p[0] + Width, p[1] + Height, p.Length > 2 ? p[2] : 0);
        }

        /// <summary>
        /// A Width x Height profile region standing on the base point: centred on it across, and
        /// rising Height from it once it is turned upright about the base point.
        /// </summary>
        public static void regionAddFromRailingPolyLine(ref IAcadApplication objACAD, double Width, double Height, out AcadRegion Region, double[] BasePoint)
        {
            Region = RectangleRegion(ref objACAD, BasePoint[0] - Width / 2, BasePoint[1], BasePoint[0] + Width / 2, BasePoint[1] + Height, BasePoint[2]);
        }

        private static AcadRegion RectangleRegion(ref IAcadApplication objACAD, double x1, double y1, double x2, double y2, double z)
        {
            AcadLWPolyline outline = objACAD.ActiveDocument.ModelSpace.AddLightWeightPolyline(new double[] { x1, y1, x2, y1, x2, y2, x1, y2 });
            outline.Closed = true;
            outline.Elevation = z;
            AcadRegion region = (AcadRegion)((object[])objACAD.ActiveDocument.ModelSpace.AddRegion(new AcadEntity[] { (AcadEntity)outline }))[0];
            outline.Delete();
            return region;
        }

        /// <summary>
        /// The row's outline extruded from LF up to LT.
        /// </summary>
        public static Acad3DSolid ExtrudeColumn(ref IAcadApplication objACAD, ref BuildingDBase.PLINERow row, double LF, double LT)
        {
            AcadLWPolyline outline = ConvertPLineRowToAcadLWPolyline(ref objACAD, ref row, LF, LT);
            return Extrude(ref objACAD, outline, LT - LF, 0);
        }

        private static Acad3DSolid Extrude(ref IAcadApplication objACAD, AcadLWPolyline outline, double height, double taper)
        {
            AcadRegion region = (AcadRegion)((object[])objACAD.ActiveDocument.ModelSpace.AddRegion(new AcadEntity[] { (AcadEntity)outline }))[0];
            Acad3DSolid solid = objACAD.ActiveDocument.ModelSpace.AddExtrudedSolid(region, height, taper);
            region.Delete();
            outline.Delete();
            return solid;
        }

        /// <summary>
        /// The footing's outline (lying at LF) extruded up to LT, its sides leaning in by the
        /// taper angle in degrees.
        /// </summary>
        public static Acad3DSolid ExtrudeTaperedFooting(ref IAcadApplication objACAD, AcadLWPolyline Outline, double TaperAngle, double LF, double LT, object TopLeftPoint, object BottomRightPoint)
        {
            return Extrude(ref objACAD, Outline, LT - LF, TaperAngle * PI / 180);
        }

        /// <summary>
        /// The lengths of the outline's sides.
        /// </summary>
        public static ArrayList GetSidesOfColumn(AcadLWPolyline Outline)
        {
            ArrayList sides = new ArrayList();
            foreach (object side in (object[])Outline.Explode())
            {
                sides.Add(side is AcadLine ? ((AcadLine)side).Length : ((AcadArc)side).ArcLength);
                ((AcadEntity)side).Delete();
            }
            return sides;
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

        /// <summary>
        /// The reference lines ordered for numbering: across (more horizontal) lines from bottom to
        /// top, then along (more vertical) lines from left to right.
        /// </summary>
        public static void SortRefLineObjects(ref IAcadApplication objACAD, ref AcadSelectionSet SelSet, out ArrayList SortedLines)
        {
            List<AcadLine> lines = new List<AcadLine>();
            foreach (AcadLine line in SelSet) lines.Add(line);
            lines.Sort((a, b) =>
            {
                bool aAcross = Math.Abs(Math.Cos(a.Angle)) >= Math.Abs(Math.Sin(a.Angle)), bAcross = Math.Abs(Math.Cos(b.Angle)) >= Math.Abs(Math.Sin(b.Angle));
                if (aAcross != bAcross) return aAcross ? -1 : 1;
                double[] pa = (double[])a.StartPoint, pb = (double[])b.StartPoint;
                return aAcross ? pa[1].CompareTo(pb[1]) : pa[0].CompareTo(pb[0]);
            });
            SortedLines = new ArrayList(lines);
        }

        /// <summary>
        /// The table's pairs in the order of their keys.
        /// </summary>
        public static List<AEC_AcadSort> AECKeySorting(Hashtable Table)
        {
            List<AEC_AcadSort> sorted = new List<AEC_AcadSort>();
            foreach (DictionaryEntry entry in Table) sorted.Add(new AEC_AcadSort(entry.Key.ToString(), entry.Value.ToString()));
            sorted.Sort((a, b) => string.CompareOrdinal(a.Key, b.Key));
            return sorted;
        }

        /// <summary>
        /// The table's pairs in the order of their keys, the numbers in the keys compared as
        /// numbers: GP-2 comes before GP-10.
        /// </summary>
        public static List<AEC_AcadSort> AECNumberSorting(Hashtable Table)
        {
            List<AEC_AcadSort> sorted = AECKeySorting(Table);
            Func<string, string> padded = key => System.Text.RegularExpressions.Regex.Replace(key, "[0-9]+", m => m.Value.PadLeft(10, '0'));
            sorted.Sort((a, b) => string.CompareOrdinal(padded(a.Key), padded(b.Key)));
            return sorted;
        }

        /// <summary>
        /// Turns the line round when it runs from right to left (or, when upright, downwards), so
        /// that lines drawn either way compare alike.
        /// </summary>
        public static void SetLineVertexToLeftToRight(ref AcadLine line)
        {
            double[] start = (double[])line.StartPoint, end = (double[])line.EndPoint;
            if (Math.Round(start[0], 6) > Math.Round(end[0], 6) || (Math.Round(start[0], 6) == Math.Round(end[0], 6) && start[1] > end[1]))
            {
                line.StartPoint = end;
                line.EndPoint = start;
            }
        }

        public static void PolyLineToCounterClockWise(ref IAcadApplication objACAD, ref AcadLWPolyline PolySource)
        {
            TerrainLib.BL.objACAD = (AcadApplication)objACAD;
            TerrainLib.BL.PolyLineToCounterClockWise(ref PolySource);
        }

        /// <summary>
        /// The wall centre lines that run along this edge of the outer boundary, within a
        /// column's length of it, are outer walls facing Side: they move to ProEST_ExtWallCL and
        /// their LINE rows become "Extwall" rows with that view, which their openings' sunshades
        /// take.
        /// </summary>
        public static void SetDirectionsToSunshade(ref IAcadApplication objACAD, ref AcadLine Edge, ref double ColumnLength, string Side)
        {
            double[] a = (double[])Edge.StartPoint, b = (double[])Edge.EndPoint;
            double reach = ColumnLength + 0.001;
            AcadSelectionSet walls = null;
            SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref walls, "SELSUNSHADE", new short[] { 0 }, new object[] { "LINE" },
                new double[] { Math.Min(a[0], b[0]) - reach, Math.Max(a[1], b[1]) + reach, 0 }, new double[] { Math.Max(a[0], b[0]) + reach, Math.Min(a[1], b[1]) - reach, 0 }, AcSelect.acSelectionSetWindow);
            foreach (AcadLine wall in walls)
            {
                DataRow[] rows = ProESTMDI.ME.dsbuildingDBase.LINE.Select("H='" + wall.Handle + "' and (Cat='Wall' or Cat='Extwall')");
                double[] p = (double[])wall.StartPoint, q = (double[])wall.EndPoint;
                if (rows.Length == 0 || Math.Abs(Math.Sin(wall.Angle - Edge.Angle)) > 0.001) continue;
                if (DistanceToLine(p, a, b) > reach || DistanceToLine(q, a, b) > reach) continue;
                wall.Layer = "ProEST_ExtWallCL";
                foreach (BuildingDBase.LINERow row in rows)
                {
                    row.Cat = "Extwall";
                    row.View = Side;
                }
            }
        }

        private static double DistanceToLine(double[] p, double[] a, double[] b)
        {
            return Math.Abs((b[0] - a[0]) * (a[1] - p[1]) - (a[0] - p[0]) * (b[1] - a[1])) / Math.Sqrt((b[0] - a[0]) * (b[0] - a[0]) + (b[1] - a[1]) * (b[1] - a[1]));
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
            private TextBox txtThickness = new TextBox();
            private RadioButton rbNormal = new RadioButton();
            private RadioButton rbRevolve = new RadioButton();

            public Type()
            {
                Button btnOK = new Button(), btnCancel = new Button();
                Label lblThickness = new Label();
                lblThickness.Text = "Thickness:";
                lblThickness.Location = new System.Drawing.Point(12, 15);
                lblThickness.AutoSize = true;
                txtThickness.Name = "txtThickness";
                txtThickness.Text = "0.1";
                txtThickness.Location = new System.Drawing.Point(90, 12);
                rbNormal.Name = "rbNormal";
                rbNormal.Text = "Normal";
                rbNormal.Checked = true;
                rbNormal.Location = new System.Drawing.Point(12, 42);
                rbRevolve.Name = "rbRevolve";
                rbRevolve.Text = "Revolve";
                rbRevolve.Location = new System.Drawing.Point(120, 42);
                btnOK.Name = "btnOK";
                btnOK.Text = "OK";
                btnOK.Location = new System.Drawing.Point(72, 75);
                btnOK.Click += delegate
                {
                    if (!double.TryParse(txtThickness.Text, out Thickness))
                    {
                        PEWizard.iMsgBox("Invalid data." + Environment.NewLine + "Enter real number.");
                        return;
                    }
                    Normal = rbNormal.Checked;
                    DialogResult = DialogResult.OK;
                };
                btnCancel.Text = "Cancel";
                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.Location = new System.Drawing.Point(153, 75);
                Controls.AddRange(new Control[] { lblThickness, txtThickness, rbNormal, rbRevolve, btnOK, btnCancel });
                AcceptButton = btnOK;
                CancelButton = btnCancel;
                Name = "Type";
                Text = "Railing Profile";
                ClientSize = new System.Drawing.Size(240, 110);
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = MinimizeBox = false;
                StartPosition = FormStartPosition.CenterScreen;
            }
        }
    }
}
