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
        /// Deletes every entity of the block. A block still inserted can't be deleted, so one that
        /// is rebuilt under the same name is emptied instead, and its new contents replace the old.
        /// </summary>
        public static void EmptyBlock(AcadBlock block)
        {
            for (int k = block.Count - 1; k >= 0; k--)
                block.Item(k).Delete();
        }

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

        /// <summary>
        /// Setup's diagram spot: the plan inside the window is reduced to its line diagram. Text,
        /// dimensions, hatches and everything else but lines, arcs, circles and polylines are
        /// erased, so that the later steps read only the outlines and centre lines.
        /// </summary>
        public static void CreateLineDiagramFile(ref IAcadApplication objACAD, ref object TopLeftPoint, ref object BottomRightPoint)
        {
            AcadSelectionSet plan = CreateSelectionSet(ref objACAD, "SELDIAGRAM");
            plan.Select(AcSelect.acSelectionSetCrossing, TopLeftPoint, BottomRightPoint);
            List<AcadEntity> notLines = new List<AcadEntity>();
            foreach (AcadEntity entity in plan)
                if (Array.IndexOf(new string[] { "AcDbLine", "AcDbArc", "AcDbCircle", "AcDbPolyline" }, entity.ObjectName) < 0)
                    notLines.Add(entity);
            foreach (AcadEntity entity in notLines)
                entity.Delete();
        }

        /// <summary>
        /// Set Column Grid: a horizontal and a vertical X-line through the centre of each column
        /// outline the filter selects, one X-line for columns that line up, on ProEST_XLines.
        /// </summary>
        public static void SetXLinesThroughClosedPolyLines(ref IAcadApplication objACAD, short[] FilterType, object[] FilterData, object TopLeftPoint, object BottomRightPoint)
        {
            ManagerLayer(ref objACAD, "XLines", AcColor.acRed, TopLeftPoint, BottomRightPoint);
            AcadSelectionSet columns = null;
            SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref columns, "SELXLINES", FilterType, FilterData, TopLeftPoint, BottomRightPoint, AcSelect.acSelectionSetCrossing);
            List<double> xs = new List<double>(), ys = new List<double>();
            foreach (AcadLWPolyline column in columns)
            {
                object min, max;
                column.GetBoundingBox(out min, out max);
                double x = Math.Round((((double[])min)[0] + ((double[])max)[0]) / 2, 4), y = Math.Round((((double[])min)[1] + ((double[])max)[1]) / 2, 4);
                if (!xs.Contains(x))
                {
                    xs.Add(x);
                    objACAD.ActiveDocument.ModelSpace.AddXline(new double[] { x, y, 0 }, new double[] { x, y + 1, 0 }).Layer = "ProEST_XLines";
                }
                if (!ys.Contains(y))
                {
                    ys.Add(y);
                    objACAD.ActiveDocument.ModelSpace.AddXline(new double[] { x, y, 0 }, new double[] { x + 1, y, 0 }).Layer = "ProEST_XLines";
                }
            }
        }

        /// <summary>
        /// Draw Reference Lines: each X-line kept on ProEST_XLines becomes a line across the window
        /// on ProEST_RefLines, numbered R1, R2 … and named from ReferenceNames (changeSetXData).
        /// </summary>
        public static void SetReferenceLines(ref IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint)
        {
            ManagerLayer(ref objACAD, "RefLines", AcColor.acYellow, TopLeftPoint, BottomRightPoint);
            double[] tl = (double[])TopLeftPoint, br = (double[])BottomRightPoint;
            AcadLWPolyline window = objACAD.ActiveDocument.ModelSpace.AddLightWeightPolyline(new double[] { tl[0], tl[1], br[0], tl[1], br[0], br[1], tl[0], br[1] });
            window.Closed = true;
            AcadSelectionSet xlines = CreateSelectionSet(ref objACAD, "SELXLINES");
            xlines.Select(AcSelect.acSelectionSetAll, System.Reflection.Missing.Value, System.Reflection.Missing.Value, new short[] { 8, 0 }, new object[] { "ProEST_XLines", "XLINE" });
            List<AcadEntity> kept = new List<AcadEntity>();
            foreach (AcadEntity xline in xlines) kept.Add(xline);
            foreach (AcadEntity xline in kept)
            {
                double[] ends = (double[])xline.IntersectWith(window, AcExtendOption.acExtendNone);
                if (ends.Length >= 6)
                    objACAD.ActiveDocument.ModelSpace.AddLine(new double[] { ends[0], ends[1], 0 }, new double[] { ends[ends.Length - 3], ends[ends.Length - 2], 0 }).Layer = "ProEST_RefLines";
                xline.Delete();
            }
            window.Delete();
            changeSetXData(ref objACAD, ReferenceNames.htRefLines, TopLeftPoint, BottomRightPoint);
        }

        /// <summary>
        /// The beam and wall centre lines between the columns along each reference line
        /// (IdentifyColumnIntersectionPts_AndDrawGap3Dpolies_Beams), with their LINE rows; the
        /// storeys' BEAM and WALL rows are made from these when the storeys are created.
        /// </summary>
        public static void PickUp_ReferenceLines_and_DrawBeams_Walls(ref IAcadApplication objACAD, string CurrentFloor, object TopLeftPoint, object BottomRightPoint)
        {
            ManagerLayer(ref objACAD, "BeamCL", AcColor.acCyan, TopLeftPoint, BottomRightPoint);
            ManagerLayer(ref objACAD, "IntWallCL", AcColor.acWhite, TopLeftPoint, BottomRightPoint);
            AcadSelectionSet refLines = null;
            SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref refLines, "SELREFLINES", new short[] { 8, 0 }, new object[] { "ProEST_RefLines", "LINE" }, TopLeftPoint, BottomRightPoint, AcSelect.acSelectionSetCrossing);
            List<AcadLine> lines = new List<AcadLine>();
            foreach (AcadLine line in refLines) lines.Add(line);
            foreach (AcadLine line in lines)
            {
                double[] s = (double[])line.StartPoint, e = (double[])line.EndPoint;
                AcadSelectionSet columns = CreateSelectionSet(ref objACAD, "SELCOLUMNS");
                columns.SelectByPolygon(AcSelect.acSelectionSetFence, new double[] { s[0], s[1], 0, e[0], e[1], 0 }, new short[] { 8, 0 }, new object[] { "ProEST_Column", "LWPOLYLINE" });
                IdentifyColumnIntersectionPts_AndDrawGap3Dpolies_Beams(ref objACAD, line, ref columns, htRefLine);
            }
        }

        /// <summary>
        /// Footings and Capitals: each column outline on ProEST_Column becomes a "Column" PLINE row
        /// named from the reference lines crossing it, and gets a footing, a levelling course
        /// (PCC) and an excavation, each its own offset (FOfset) wider than the one above, at the
        /// project defaults' foundation levels below the datum. The storeys' columns and capitals
        /// are made from the column rows when the storeys are created.
        /// </summary>
        public static void DrawFootings(ref IAcadApplication objACAD, string CurrentFloor, object TopLeftPoint, object BottomRightPoint)
        {
            PEDefaults.DefaultsRow drDef = ProESTMDI.ME.dsDefaults.Defaults[0];
            PEDefaults.OptionsRow drOpt = ProESTMDI.ME.dsDefaults.Options[0];
            ManagerLayer(ref objACAD, "Footings", AcColor.acGreen, TopLeftPoint, BottomRightPoint);
            ManagerLayer(ref objACAD, "PCC", AcColor.acWhite, TopLeftPoint, BottomRightPoint);
            ManagerLayer(ref objACAD, "Excavation", AcColor.acRed, TopLeftPoint, BottomRightPoint);
            double footingTop = drOpt.Datam - drDef.FLvl, footingBottom = footingTop - drDef.FHt, pccBottom = footingBottom - drDef.PCCHt;
            AcadSelectionSet columns = null;
            SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref columns, "SELCOLUMNS", new short[] { 8, 0 }, new object[] { "ProEST_Column", "LWPOLYLINE" }, TopLeftPoint, BottomRightPoint, AcSelect.acSelectionSetCrossing);
            List<AcadLWPolyline> outlines = new List<AcadLWPolyline>();
            foreach (AcadLWPolyline column in columns) outlines.Add(column);
            int number = 0;
            foreach (AcadLWPolyline column in outlines)
            {
                number++;
                AcadSelectionSet crossing = null;
                SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref crossing, "SELSETRefName", (AcadEntity)column, new short[] { 8, 0 }, new object[] { "ProEST_RefLines", "LINE" }, AcSelect.acSelectionSetCrossing);
                string name = "";
                foreach (AcadLine refLine in crossing)
                    if (htRefLine.ContainsKey(refLine.Handle)) name += htRefLine[refLine.Handle].ToString();
                if (name == "") name = "C" + number;
                string centroid, coordinates, radii;
                double length, breadth;
                AcadPLLengthBreadth(column, out centroid, out length, out breadth, out coordinates, out radii);
                OutlineRow("Column", column, length, breadth, name);
                AcadLWPolyline footing = Wider(column, drDef.FOfset, "ProEST_Footings");
                BuildingDBase.PLINERow drFooting = OutlineRow("Footing", footing, 0, 0, name + " Footing 1");
                ProESTMDI.ME.dsbuildingDBase.Footings.AddFootingsRow(name + " Footing 1", "Footing", footing.Area, footingBottom, footingTop, 0, drOpt.RFSlab, 0, drFooting, true);
                AcadLWPolyline pcc = Wider(footing, drDef.FOfset, "ProEST_PCC");
                ProESTMDI.ME.dsbuildingDBase.PCC.AddPCCRow(name, pcc.Area, pccBottom, footingBottom, OutlineRow("PCC", pcc, 0, 0, name), true);
                AcadLWPolyline excavation = Wider(pcc, drDef.FOfset, "ProEST_Excavation");
                ProESTMDI.ME.dsbuildingDBase.Excavation.AddExcavationRow(name, excavation.Area, drOpt.Datam - pccBottom, drOpt.Datam, 0, true, OutlineRow("Excavation", excavation, 0, 0, name));
            }
        }

        /// <summary>A copy of the outline the distance wider on every side, on the layer.</summary>
        private static AcadLWPolyline Wider(AcadLWPolyline outline, double distance, string layer)
        {
            AcadLWPolyline wider = (AcadLWPolyline)((object[])outline.Offset(distance))[0];
            if (wider.Area < outline.Area)
            {
                wider.Delete();
                wider = (AcadLWPolyline)((object[])outline.Offset(-distance))[0];
            }
            wider.Layer = layer;
            return wider;
        }

        /// <summary>The outline's PLINE row: its vertices and bulges, area and perimeter.</summary>
        private static BuildingDBase.PLINERow OutlineRow(string category, AcadLWPolyline outline, double length, double breadth, string name)
        {
            double[] xy = (double[])outline.Coordinates;
            string vertices = "", bulges = "";
            for (int i = 0; i < xy.Length; i++)
            {
                vertices += xy[i] + ";";
                if (i % 2 == 0) bulges += outline.GetBulge(i / 2) + ";";
            }
            return ProESTMDI.ME.dsbuildingDBase.PLINE.AddPLINERow(category, vertices, bulges, outline.Handle, outline.Area, outline.Length, length, breadth,
                "", "", "", 0, "", 0, 0, 0, 0, 0, false, true, "G1", name, true);
        }

        /// <summary>
        /// The counterpart of DrawExtraWalls for beams: every line and arc drawn on the scratch pad
        /// inside the window becomes a beam centre line "Ex.Beam N" on ProEST_BeamCL, with its
        /// LINE or ARC row and a label; with ExternalCall, also the BEAM row of the storey whose ID
        /// is CurrentFloor.
        /// </summary>
        public static void DrawExtraBeams(ref IAcadApplication objACAD, string CurrentFloor, object TopLeftPoint, object BottomRightPoint, bool ExternalCall)
        {
            try
            {
                Top_View(ref objACAD);
                ManagerLayer(ref objACAD, "ScratchPad", AcColor.acMagenta, TopLeftPoint, BottomRightPoint);
                objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("ProEST_ScratchPad");
                PEDefaults.OptionsRow drOptions = ProESTMDI.ME.dsDefaults.Options[0];
                BuildingDBase.FDRow drFD = ExternalCall ? ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(CurrentFloor)) : null;
                PEWizard.iMsgBox("Draw Line(s).");
                PEWizard.sMsgBox("Do not press OK/Close this Dialogbox until editing your drawing." + Environment.NewLine
                    + "Current Step: Draw extra beam lines.");
                AcadSelectionSet SelSet = null;
                SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref SelSet, "SELSETTemp", new short[] { 8 }, new object[] { "ProEST_ScratchPad" },
                    TopLeftPoint, BottomRightPoint, AcSelect.acSelectionSetCrossing);
                int iLastBeamNo = 0;
                foreach (BuildingDBase.LINERow dr in ProESTMDI.ME.dsbuildingDBase.LINE.Rows)
                    if (dr.LN.StartsWith("Ex.Beam ")) iLastBeamNo = Math.Max(iLastBeamNo, Convert.ToInt32(dr.LN.Replace("Ex.Beam ", "")));
                foreach (BuildingDBase.ARCRow dr in ProESTMDI.ME.dsbuildingDBase.ARC.Rows)
                    if (dr.LN.StartsWith("Ex.Beam ")) iLastBeamNo = Math.Max(iLastBeamNo, Convert.ToInt32(dr.LN.Replace("Ex.Beam ", "")));
                foreach (AcadEntity objAcadEnt in SelSet)
                {
                    string strBeamName = "Ex.Beam " + (iLastBeamNo + 1);
                    double[] start, end;
                    int id;
                    string table;
                    double length, angle;
                    if (objAcadEnt.ObjectName == "AcDbLine")
                    {
                        AcadLine objAcadLine = (AcadLine)objAcadEnt;
                        getEndPtsLine(objAcadLine, out start, out end);
                        id = ProESTMDI.ME.dsbuildingDBase.LINE.AddLINERow("Beam", start[0], start[1], start[2], end[0], end[1], end[2], "", strBeamName,
                            objAcadLine.Handle, objAcadLine.Length, 0, 0, 0, "", "", "", "", "", objAcadLine.Angle, 0, 0, 0, 0, false, false, true).ID;
                        table = "Line";
                        length = objAcadLine.Length;
                        angle = objAcadLine.Angle;
                    }
                    else if (objAcadEnt.ObjectName == "AcDbArc")
                    {
                        AcadArc objAcadArc = (AcadArc)objAcadEnt;
                        double[] center = (double[])objAcadArc.Center;
                        start = (double[])objAcadArc.StartPoint;
                        end = (double[])objAcadArc.EndPoint;
                        id = ProESTMDI.ME.dsbuildingDBase.ARC.AddARCRow("Beam", objAcadArc.StartAngle, objAcadArc.EndAngle, objAcadArc.Radius, center[0], center[1], center[2], "", strBeamName,
                            objAcadArc.Handle, objAcadArc.ArcLength, 0, 0, 0, "", "", "", "", "", 0, 0, 0, 0, 0, false, false, true).ID;
                        table = "Arc";
                        length = objAcadArc.ArcLength;
                        angle = objAcadArc.StartAngle;
                    }
                    else continue;
                    iLastBeamNo++;
                    objAcadEnt.Layer = "ProEST_BeamCL";
                    objAcadEnt.SetXData(new short[] { 1001, 1071 }, new object[] { "Line", (short)id });
                    if (ExternalCall)
                        ProESTMDI.ME.dsbuildingDBase.BEAM.AddBEAMRow(drFD, strBeamName, table, id, length, drFD.BT, drFD.BLF, drFD.BLT, 0, drOptions.RFBeams, true);
                    double[] label = { (start[0] + end[0]) / 2 + 0.3, (start[1] + end[1]) / 2 + 0.3, 0 };
                    objACAD.ActiveDocument.ModelSpace.AddText(strBeamName, label, drOptions.TextSize).Rotate(label, angle);
                }
            }
            catch { }
        }

        /// <summary>
        /// The openings of the walls, by type: lines the user draws across the wall centre lines
        /// mark doors (sill at the floor, as high as a window's head) and windows (the project
        /// defaults' sill and height); DrawOpenings records them as Opening rows.
        /// </summary>
        public static void OpeningType(ref IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint)
        {
            PEDefaults.DefaultsRow drDef = ProESTMDI.ME.dsDefaults.Defaults[0];
            if (PEWizard.cMsgBox("Click Yes to mark door openings on the walls.") == DialogResult.Yes)
                DrawOpenings(ref objACAD, TopLeftPoint, BottomRightPoint, drDef.OY + drDef.OH, "Door", 0);
            if (PEWizard.cMsgBox("Click Yes to mark window openings on the walls.") == DialogResult.Yes)
                DrawOpenings(ref objACAD, TopLeftPoint, BottomRightPoint, drDef.OH, "Window", drDef.OY);
        }

        /// <summary>
        /// Floors: the closed polylines the user draws on the scratch pad become the slab outlines
        /// ("Slab" PLINE rows), and those lying inside an outline its sky openings and staircase
        /// pits ("SKO" rows tied to it, with their area negated), on ProEST_SlabLines. The
        /// storeys' SLAB rows are made from them when the storeys are created.
        /// </summary>
        public static void FindSlab(ref IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint)
        {
            ManagerLayer(ref objACAD, "ScratchPad", AcColor.acMagenta, TopLeftPoint, BottomRightPoint);
            ManagerLayer(ref objACAD, "SlabLines", AcColor.acRed, TopLeftPoint, BottomRightPoint);
            objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("ProEST_ScratchPad");
            PEWizard.iMsgBox("Draw closed polylines for the slab boundary, then for its sky openings and staircase pits.");
            Top_View(ref objACAD);
            PEWizard.sMsgBox("Do not press OK/Close this message until you edit the drawing." + Environment.NewLine + "Current Step: Draw Slab boundary.");
            AcadSelectionSet drawn = null;
            SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref drawn, "SELSETTemp", new short[] { 8, 0 }, new object[] { "ProEST_ScratchPad", "LWPOLYLINE" }, TopLeftPoint, BottomRightPoint, AcSelect.acSelectionSetCrossing);
            List<AcadLWPolyline> outlines = new List<AcadLWPolyline>();
            foreach (AcadLWPolyline outline in drawn) outlines.Add(outline);
            outlines.Sort((a, b) => b.Area.CompareTo(a.Area));
            List<KeyValuePair<AcadLWPolyline, BuildingDBase.PLINERow>> slabs = new List<KeyValuePair<AcadLWPolyline, BuildingDBase.PLINERow>>();
            foreach (AcadLWPolyline outline in outlines)
            {
                outline.Closed = true;
                outline.Layer = "ProEST_SlabLines";
                BuildingDBase.PLINERow slab = slabs.Find(s => Inside(outline, s.Key)).Value;
                if (slab == null)
                {
                    BuildingDBase.PLINERow row = OutlineRow("Slab", outline, 0, 0, "Slab" + SlabCnt);
                    row.Type = "Slab" + SlabCnt++;
                    slabs.Add(new KeyValuePair<AcadLWPolyline, BuildingDBase.PLINERow>(outline, row));
                }
                else
                {
                    int openings = ProESTMDI.ME.dsbuildingDBase.PLINE.Select("Self=" + slab.ID).Length + 1;
                    BuildingDBase.PLINERow row = OutlineRow("SKO", outline, 0, 0, slab.Type + "-SkyOpen " + openings);
                    row.A = -row.A;
                    row.Self = slab.ID;
                    row.Type = row.PN;
                }
            }
        }

        /// <summary>Whether the outline's bounding box lies within the other's.</summary>
        private static bool Inside(AcadLWPolyline outline, AcadLWPolyline other)
        {
            object min, max, otherMin, otherMax;
            outline.GetBoundingBox(out min, out max);
            other.GetBoundingBox(out otherMin, out otherMax);
            double[] a = (double[])min, b = (double[])max, c = (double[])otherMin, d = (double[])otherMax;
            return a[0] >= c[0] && a[1] >= c[1] && b[0] <= d[0] && b[1] <= d[1];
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
