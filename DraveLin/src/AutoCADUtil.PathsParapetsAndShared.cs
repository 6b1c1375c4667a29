/*
 * Helpers that drive a running AutoCAD through its COM interop. They draw red edges from a flat
 * coordinate array, place "Railing" block references evenly along each edge of a polyline, and
 * sweep a rectangular region along a stored polyline to make a path solid. They also let the user
 * pick a polyline, which is stored as a "pwall" PLINE row with a linked PWall row. Points travel
 * either as flat x,y arrays or as semicolon strings ending in a semicolon, the form
 * AddPerapateWall writes and vtxTocoordinates and AddPath read. Most drawing methods swallow every
 * exception, so a failure part way leaves any entities already added in model space.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using static DraveLin.BuildingDBase;
using System.Windows.Forms;
using System.Reflection;
using TerrainLib;
namespace DraveLin
{
    partial class AutoCADUtil
    {
        
        //Maintain the Reference Lines
        public static ArrayList alRefLInes = new ArrayList();
        public static Hashtable htRefLine = new Hashtable();

        /// <summary>
        /// Draws four consecutive edges of CoordsR1, read as x,y pairs, as red lines at z = 0 in
        /// the active model space. Pass k runs from pair k to pair k+1, so all four edges need at
        /// least ten values, which a closed rectangle listed with its first corner repeated
        /// provides.
        /// </summary>
        public static void SetLineDistributeRailingOnLine(double[] CoordsR1, double Gap, string BlkName, AcadLWPolyline Line, ref IAcadApplication objAcad)
        {
            int i = 0;
            double[] startPoint = new double[3];
            double[] endPoint = new double[3];

            double Length1, Length2;
            AcadLine HLine=null;
            double[] Vtx= new double[6];

            // Length1 and Length2 are read before the try, so an array with fewer than six values
            // throws to the caller instead of being swallowed.
            Length1 = Math.Sqrt((Math.Pow((CoordsR1[i + 0] - CoordsR1[i + 2]), 2) + Math.Pow((CoordsR1[i + 1] - CoordsR1[i + 3]), 2)));

            Length2 = Math.Sqrt((Math.Pow((CoordsR1[i + 2] - CoordsR1[i + 4]), 2) + Math.Pow((CoordsR1[i + 3] - CoordsR1[i + 5]), 2)));
            int cnt = 0;
            try
            {
                for (int k = 0; k <= 3; k++)
                {
                    if (Length1 < Length2)
                    {
                        startPoint[0] = CoordsR1[i];
                        startPoint[1] = CoordsR1[i + 1];
                        startPoint[2] = 0;
                        endPoint[0] = CoordsR1[i + 2];
                        endPoint[1] = CoordsR1[i + 3];
                        endPoint[2] = 0;
                        double Length = Math.Sqrt((Math.Pow((endPoint[1] - startPoint[1]), 2) + Math.Pow((endPoint[0] - startPoint[0]), 2)));
                        cnt = Convert.ToInt32(Length / Gap) + 1;
                    }
                    else
                    {
                        startPoint[0] = CoordsR1[i];
                        startPoint[1] = CoordsR1[i + 1];
                        startPoint[2] = 0;
                        endPoint[0] = CoordsR1[i + 2];
                        endPoint[1] = CoordsR1[i + 3];
                        endPoint[2] = 0;
                        double Length = Math.Sqrt((Math.Pow((endPoint[1] - startPoint[1]), 2) + Math.Pow((endPoint[0] - startPoint[0]), 2)));
                        cnt = Convert.ToInt32(Length / Gap) + 1;
                    }
                    // With fewer than ten values, a read past the end throws on a later pass, and
                    // the empty catch keeps the lines already drawn.
                    HLine = (AcadLine)((IAcadModelSpace)((IAcadDocument)objAcad.ActiveDocument).ModelSpace).AddLine(startPoint, endPoint);
                     HLine.color = ACAD_COLOR.acRed;
                     // Stepping by two moves to the next x,y pair, so each edge starts where the
                     // previous one ended.
                     i = i + 2;
                      }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Explodes the polyline into separate edge entities. For each straight edge it inserts
        /// "Railing" block references at equal spacing strictly between the edge's ends, all at z =
        /// 0 with unit scale and rotation PI / 2.
        /// </summary>
        public static void DistributeRailingOnLine(AcadLWPolyline BoVaPL, ref IAcadApplication objAcad, double Gap)
        {
            int cnt;

            double[] startPoint = new double[3];
            double[] endPoint = new double[3];
            double[] insertionPoint = new double[3];

            AcadBlockReference objBlockRef;
            object objEntitys = null;
            object[] objLines = null;

            // Explode adds new entities and returns them as an array while the polyline stays in
            // place; the finally below removes each piece.
            objEntitys = BoVaPL.Explode();

            objLines = (object[])objEntitys;

            AcadLine LW = null;
            foreach (object o in objLines)
            {
                // The cast assumes Explode returns only lines. A bulged vertex yields an arc,
                // which fails the cast and that edge is skipped without railings.
                try
                {
                    LW = (AcadLine)o;
                    startPoint = (double[])LW.StartPoint;
                    endPoint = (double[])LW.EndPoint;

                    double Length = Math.Sqrt((Math.Pow((endPoint[1] - startPoint[1]), 2) + Math.Pow((endPoint[0] - startPoint[0]), 2)));
                    // Number of posts on the edge is round(Length / Gap) - 1, where
                    // Convert.ToInt32 rounds halves to even. For example, Length 10 and Gap 2 give
                    // 5 - 1 = 4; a count of zero or less places nothing on that edge.
                    cnt = Convert.ToInt32(Length / Gap) - 1;

                    if (cnt != 1)
                    {
                        for (int i = 1; i <= cnt; i++)
                        {
                            double cnt1 = i;
                            double cnt2 = cnt;
                            // Post i sits at fraction i / (cnt + 1) along the edge. For cnt 4 that
                            // is 1/5 to 4/5, i.e. at 2, 4, 6 and 8 on an edge 10 long, so both
                            // ends stay free.
                            double frf = cnt1 / (cnt2 + 1);
                            insertionPoint[0] = startPoint[0] - ((startPoint[0] - endPoint[0]) * frf);
                            insertionPoint[1] = startPoint[1] - ((startPoint[1] - endPoint[1]) * frf);
                            insertionPoint[2] = 0;
                            // The block name is fixed as "Railing", so that block must be defined
                            // in the drawing. Otherwise the insert throws and the remaining posts
                            // of that edge are skipped.
                            objBlockRef = (AcadBlockReference)((IAcadModelSpace)((IAcadDocument)objAcad.ActiveDocument).ModelSpace).InsertBlock((insertionPoint), "Railing", 1, 1, 1, PI / 2, System.Reflection.Missing.Value);
                        }
                    }
                    else
                    {
                        // A single post goes at the midpoint, the same place the loop's fraction
                        // 1/2 would give.
                        insertionPoint[0] = startPoint[0] - ((startPoint[0] - endPoint[0]) * 0.5);
                        insertionPoint[1] = startPoint[1] - ((startPoint[1] - endPoint[1]) * 0.5);
                        insertionPoint[2] = 0;
                        objBlockRef = (AcadBlockReference)((IAcadModelSpace)((IAcadDocument)objAcad.ActiveDocument).ModelSpace).InsertBlock((insertionPoint), "Railing", 1, 1, 1, PI / 2, System.Reflection.Missing.Value);
                    }
                }
                catch
                {
                }
                finally
                {
                    // The exploded pieces are only needed for their end points.
                    ((AcadEntity)o).Delete();
                }
            }
        }

        /// <summary>
        /// Sweeps a Breadth by (LT - LF) region along the unclosed polyline built from drLine
        /// between LF and LT. Before the sweep, the region's centroid is moved to the first vertex
        /// at mid-height and the region is turned to the direction of the first segment. For
        /// example, LF 3 and LT 6 give a region 3 high centred at z = 4.5.
        /// </summary>
        public static void AddPath(ref IAcadApplication objACAD, PLINERow drLine, double LF, double LT, double Breadth)
        {
            try
            {
                AcadLine line = null;
                AcadRegion Region = null;

                double[] startPoint = new double[3];
                double[] endPoint = new double[3];
                double[] iPoint = null;
                
                double[] insertionSetPoint = new double[3];

                double[] Vtx = new double[3];
                double ExtrudedPathLength;

                // Program.TopLeftPoint is shared static state; resetting it to the origin makes
                // the new region start there before it is moved.
                Program.TopLeftPoint = new double[] { 0, 0, 0 };

                ExtrudedPathLength = 0;

                try
                {
                    ExtrudedPathLength = (LT - LF);
                    regionAddFromWH(ref objACAD, Breadth, ExtrudedPathLength, out Region, Program.TopLeftPoint);

                    AcadLWPolyline extPath = ConvertPLineRowToAcadLWPolylineUnclosed(ref objACAD, ref drLine, LF, LT);

                    string strVTX = drLine.Vtx;
                    // drLine.Vtx holds x;y;x;y... values. Only the first two pairs are read, so
                    // fewer than four numbers throws here and nothing further is added.
                    string[] ss = strVTX.Split(';');

                    insertionSetPoint[0] = Convert.ToDouble(ss[0]); insertionSetPoint[1] = Convert.ToDouble(ss[1]); insertionSetPoint[2] = LF + ExtrudedPathLength/2;

                    startPoint[0] = Convert.ToDouble(ss[0]); startPoint[1] = Convert.ToDouble(ss[1]); startPoint[2] = LF;
                    endPoint[0] = Convert.ToDouble(ss[2]); endPoint[1] = Convert.ToDouble(ss[3]);endPoint[2] = LF;
                    
                  

                    // The centroid is used as the base point of the move, so the region ends up
                    // centred on the first vertex rather than cornered on it.
                    iPoint = (double[])Region.Centroid;
                    Vtx[0] = iPoint[0]; Vtx[1] = iPoint[1]; Vtx[2] = 0;
                    
                    Region.Move(Vtx, insertionSetPoint);

                    GetAcadStatus(ref objACAD); 
                    // A temporary line from the first vertex to the second supplies the segment's
                    // XY angle to RotRegAbtXYZ. It is deleted once the region has been turned.
                    line = (AcadLine)((IAcadModelSpace)((IAcadDocument)objACAD.ActiveDocument).ModelSpace).AddLine(startPoint, endPoint);
                    GetAcadStatus(ref objACAD);
                    RotRegAbtXYZ(ref objACAD, insertionSetPoint, ref Region, line.Angle);
                    GetAcadStatus(ref objACAD);
                    line.Delete();

                    ((IAcadModelSpace)((IAcadDocument)objACAD.ActiveDocument).ModelSpace).AddExtrudedSolidAlongPath(Region, extPath);

                    // Any failure is swallowed by the two catches, so a region or path polyline
                    // made before the failure can remain in the drawing.
                    objACAD.Update();
                }
                catch
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Asks the user to pick a polyline and records its coordinates and per-vertex bulges as
        /// semicolon strings in a new "pwall" PLINE row. A PWall row with fixed values is then
        /// linked to it.
        /// </summary>
        public static void AddPerapateWall(ref IAcadApplication objACAD)
        {
            try
            {

                double totArea = 0;
                double[] Vtx = new double[3];
                bool ValidSelection = true;
                PLINERow dRow = null;

                object errmessage = null;


                object objDwgObject = null;
                object objPickedPoint = null;

                errmessage = "Pickup the Axis Line of Raling in Elevation";
                AcadLWPolyline acadLWpolyline = null;
                AcadLWPolyline drLine = null;
                double[] pnts = null;
                string strXY = "";
                string bulg = "";
                int c = 0;
                double[] Ps = null;
                double[] El = null;
                errmessage = "Get Railing Path Polyline";
                objDwgObject = null;

                PEWizard.iMsgBox("Draw Parapate Wall Polyline.");

                // Repeats until a pick succeeds or the user cancels the message shown after a
                // failed pick. An entity that is not a lightweight polyline fails the cast and
                // lands in the catch.
                while (ValidSelection == true)
                {
                    try
                    {
                        // GetEntity waits for the user; an empty pick or Escape throws and is
                        // handled the same way as a wrong entity.
                        objACAD.ActiveDocument.Utility.GetEntity(out objDwgObject, out objPickedPoint, errmessage);
                        acadLWpolyline = (AcadLWPolyline)objDwgObject;
                        pnts = ((double[])(acadLWpolyline).Coordinates);
                        strXY = "";
                        bulg = "";
                        c = 0;

                        // Coordinates come as x,y pairs, so each even j starts a new vertex. A
                        // three-vertex polyline gives strXY "x0;y0;x1;y1;x2;y2;" and three bulge
                        // values, each string ending in a semicolon.
                        for (int j = 0; j < pnts.Length; j++)
                        {

                            strXY =  strXY + pnts[j] + ";";

                            //To check whether there is any vertext with bulge.
                            if (j % 2 == 0)
                            {
                                bulg = bulg + acadLWpolyline.GetBulge(c) + ";";
                                c++;//GetBulge method takes vertex Array index number as a input parameter
                                //       // so c will increment for every two loops, when j incrementss.
                            }
                        }
                      ValidSelection  = false;
                    }
                    catch
                    {
                        if (PEWizard.ariMsgBox("Selected object is not a polyline.") == DialogResult.Cancel)
                        {
                            ValidSelection = false;  
                        }
                    }
                }

                // If the user cancels before any pick has been assigned, acadLWpolyline is still
                // null. This line then throws, and the outer catch leaves both tables unchanged.
                PLINERow pl = ProESTMDI.ME.dsbuildingDBase.PLINE.AddPLINERow("pwall", strXY , bulg, acadLWpolyline.Handle, acadLWpolyline.Area, 0, acadLWpolyline.Length, 0, "", "", "", 0, "", 0, 0, 0, 0, 0, false, acadLWpolyline.Closed, "et", "", true);

                ProESTMDI.ME.dsbuildingDBase.PWall.AddPWallRow(pl, 3.75, 6, 0.16, 0, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns a new, empty selection set named SelectionName. Item throws when no set has that
        /// name, and the empty catch ignores that. Deleting an existing set first keeps Add from
        /// failing on a duplicate name.
        /// </summary>
        public static AcadSelectionSet CreateSelectionSet(ref IAcadApplication objACAD, string SelectionName)
        {
            try
            {
                // Delete if any previous selection is there.
                ((AcadSelectionSet)((IAcadSelectionSets)((IAcadDocument)objACAD.ActiveDocument).SelectionSets).Item(SelectionName)).Delete();
            }
            catch
            { }
            // Create new Selection.
            return ((IAcadSelectionSets)((IAcadDocument)objACAD.ActiveDocument).SelectionSets).Add(SelectionName);
        }

        /// <summary>
        /// Parses a semicolon string of x,y pairs and passes each pair at z = 0 to
        /// MathFunctions.GetPlaneInnerPoint with BL.TriangleList. It then reads back the Pnt1[2]
        /// that call leaves and returns the lowest of those heights.
        /// </summary>
        public static double vtxTocoordinates(string Vtx)
        {
            string[] Coords = null;
            double[] Pnt = new double[3];
            double[] Pnt1 = new double[3];
            double MaxAltitude = double.MaxValue;
            double[] CoordRef = null;

            Coords = Vtx.Split(';');
            // The last split element is dropped because the strings end with a semicolon:
            // "1;2;3;4;" splits into five parts, the fifth empty, which leaves four numbers.
            CoordRef = new double[Coords.Length - 1];

            for (int i = 0; i < CoordRef.Length; i++)
                CoordRef[i] = Convert.ToDouble(Coords[i]);
            // Values are read two at a time, so an odd count throws on the missing y and the
            // exception reaches the caller.
            for (int i = 0; i <= CoordRef.Length - 1; i = i + 2)
            {
                Pnt1[0] = CoordRef[i];
                Pnt1[1] = CoordRef[i + 1];
                Pnt1[2] = 0;
                MathFunctions.GetPlaneInnerPoint(ref Pnt1, BL.TriangleList, 100);

                // MaxAltitude starts at double.MaxValue and only decreases, so it ends holding the
                // smallest height, or double.MaxValue if the string has no pairs.
                if (Pnt1[2] < MaxAltitude)
                {
                    MaxAltitude = Pnt1[2];
                }
            }
            return MaxAltitude;
        }

        /// <summary>
        /// These counters and collections are static, so every caller shares them and they keep
        /// their values between calls for the life of the process.
        /// </summary>
        public static int SlabCnt = 1;
        public static List<AEC_AcadSlabSolid> DeductPlinthSlab = new List<AEC_AcadSlabSolid>();
        public static string TypeValues="";
        private static int Nr = 0;
        public static int DCount = 1;
        public static Hashtable CountFootings = new Hashtable();
        private static int CountRf = 0;

        public enum DrawOrder
        {
            BringFront = 1,
            SendBack = 2
        }

        /// <summary>
        /// Creates an AcCmColor through Program.objACAD rather than a passed-in application. The
        /// ProgID is built from the part of Version before its first dot, so a Version of "N.M"
        /// gives "AutoCAD.AcCmColor.N". A Version without a dot makes IndexOf return -1, and
        /// Substring then throws to the caller.
        /// </summary>
        public static AcadAcCmColor GetAcadAcCmColor(int Rc, int Gc, int Bc)
        {
            AcadAcCmColor color = (AcadAcCmColor)Program.objACAD.GetInterfaceObject("AutoCAD.AcCmColor." + Program.objACAD.Version.ToString().Substring(0, Program.objACAD.Version.ToString().IndexOf(".")));

            color = (AcadAcCmColor)Program.objACAD.GetInterfaceObject("AutoCAD.AcCmColor." + Program.objACAD.Version.ToString().Substring(0, Program.objACAD.Version.ToString().IndexOf(".")));
            color.SetRGB(Rc, Gc, Bc);
            
            return color;
        }
    }


    /// <summary>
    /// Pairs one bulge value with a vertex array. The Line property reads and writes the bulge. The
    /// array is stored by reference, so later changes to the caller's array show through Vertex.
    /// </summary>
    public class AEC_AcadLine
    {
        double _Bulge = 0;
        double[] _Vtx = null;
        public AEC_AcadLine(double Bulge, double[] Vertex)
        {
            _Bulge = Bulge; _Vtx = Vertex;
        }
        public double Line
        {
            get { return _Bulge; }
            set { _Bulge = value; }
        }

        public double[] Vertex
        {
            get { return _Vtx; }
            set { _Vtx = value; }
        }
    }

    /// <summary>
    /// Pairs a 3D solid with a name; it is the element type of the static DeductPlinthSlab list.
    /// </summary>
    public class AEC_AcadSlabSolid
    {
        string _SolidName = "";
        Acad3DSolid _acSolid = null;
        public AEC_AcadSlabSolid(Acad3DSolid Solid, string SolidName)
        {
            _SolidName = SolidName;
            _acSolid = Solid;
        }
        public string SolidName
        {
            get { return _SolidName; }
            set { _SolidName = value; }
        }

        public Acad3DSolid Solid
        {
            get { return _acSolid; }
            set { _acSolid = value; }
        }
    }

    /// <summary>
    /// Holds a string key and value, both settable after construction.
    /// </summary>
    public class AEC_AcadSort
    {
        string _Key = null;
        string _Value = null;
        public AEC_AcadSort(string key, string value)
        {
            _Key = key;
            _Value = value;
        }
        public string Key
        {
            get
            {
                return _Key;
            }
            set { _Key = value; }
        }
        public string Value
        {
            get
            {
                return _Value;
            }
            set { _Value = value; }
        }
    }

    /// <summary>
    /// Holds start and end point arrays with a name and a side. The LName argument is stored in
    /// _Str, and both arrays are kept by reference rather than copied.
    /// </summary>
    public class AEC_StairCase
    {
        double[] _SVtx = null;
        double[] _EVtx = null;
        string _Str = "";
        string _Side = "";

        public AEC_StairCase(double[] StPnts, double[] EdPnts, string LName, string Side)
        {
            _SVtx = StPnts;
            _EVtx = EdPnts;
            _Str = LName;
            _Side = Side;
        }

        public string LName
        {
            get { return _Str; }
            set { _Str = value; }
        }

        public string Side
        {
            get { return _Side; }
            set { _Side = value; }
        }

        public double[] StPnts
        {
            get { return _SVtx; }
            set { _SVtx = value; }
        }

        public double[] EdPnts
        {
            get { return _EVtx; }
            set { _EVtx = value; }
        }
    }

    /// <summary>
    /// Holds two strings and an integer id, the id exposed as LineId.
    /// </summary>
    public class AEC_String
    {
        string _fst = "";
        string _sec = "";
        int _Id = 0;

        public AEC_String(string Str1, string Str2, int Id)
        {
            _fst = Str1;
            _sec = Str2;
            _Id = Id;
        }

        public int LineId
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string String1
        {
            get { return _fst; }
            set { _fst = value; }
        }

        public string String2
        {
            get { return _sec; }
            set { _sec = value; }
        }
    }

    /// <summary>
    /// Same shape as AEC_StairCase: start and end arrays kept by reference, the name in _Str, and a
    /// side.
    /// </summary>
    public class AEC_StairCaseLanding
    {
        double[] _SVtx = null;
        double[] _EVtx = null;
        string _Side = "";
        string _Str = "";

        public AEC_StairCaseLanding(double[] StPnts, double[] EdPnts, string LName, string Side)
        {
            _SVtx = StPnts;
            _EVtx = EdPnts;
            _Side = Side;
            _Str = LName;
        }

        public string LName
        {
            get { return _Str; }
            set { _Str = value; }
        }

        public string Side
        {
            get { return _Side; }
            set { _Side = value; }
        }

        public double[] StPnts
        {
            get { return _SVtx; }
            set { _SVtx = value; }
        }
        
        public double[] EdPnts
        {
            get { return _EVtx; }
            set { _EVtx = value; }
        }
    }

    /// <summary>
    /// Wraps one point array, kept by reference.
    /// </summary>
    public class AEC_Flights
    {
        double[] _Vtx=null;
        public AEC_Flights(double[] Pnts)
        {
            _Vtx = Pnts;
        }
        public double[] Pnts
        {
            get { return _Vtx; }
            set { _Vtx = value; }
        }
    }
}
