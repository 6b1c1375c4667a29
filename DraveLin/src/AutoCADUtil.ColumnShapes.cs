/*
 * Lets the user pick column outlines in a running AutoCAD session through the COM interop API,
 * stores them in the building dataset, and later turns the stored outlines into 3D solids whose
 * volumes are written back. Each Draw method loops over prompts until a pick succeeds or the user
 * cancels. It serializes the chosen lightweight polyline's vertices and bulges into
 * semicolon-separated strings and adds a PLINE row, then either adds a COL row (Id 0) or
 * overwrites the COL row with that Id. Circles are first replaced in the drawing by an equivalent
 * two-arc polyline. The ThreeD methods read a COL row's linked PLINE row, rebuild a polyline from
 * it, make a region, revolve or extrude it, store the solid's volume in D5 and delete the
 * temporary entities. New rows are numbered from the shared static counters ACount, TCount, GCount
 * and SCount.
 */
using System;
using System.Windows.Forms;
namespace DraveLin {
    partial class AutoCADUtil {
        #region Drawing Columns on AutoCAD

        /// <summary>
        /// Prompt the user with drawing each column as a polyline 
        /// corresponding elevation of column base and column type
        /// </summary>
        public static bool DrawArchitecturalColumns(ref Autodesk.AutoCAD.Interop.IAcadApplication objACAD, BuildingDBase.FDRow drFd, int Id, string StrId, string CmbItem) {
            // Stays false unless the pick and the row writes succeed; the outer catch swallows any
            // later exception and this value is still returned.
            bool bStatus = false;
            try {
                BuildingDBase.PLINERow drCCpLine = null;
                // Only the first Options row is read, for its RFColumns value; an empty Options
                // table throws here and the method returns false.
                PEDefaults.OptionsRow option = (PEDefaults.OptionsRow)ProESTMDI.ME.dsDefaults.Options.Rows[0];
                //Code pertaining to drawing within AutoCAD
                object obj = null;
                Autodesk.AutoCAD.Interop.Common.AcadLWPolyline acPoly = null;
                double[] holePoint = null;
                double[] point = null;
                double[] p = new double[3];
                double[] vec = new double[3];
                double[] revPoint = new double[3];
                object Val = null;    //Used in drawing 
                object objMSg = "Select architectural veritical half profile on axis of round column polyline";
                bool bLoop = true;

                PEWizard.iMsgBox("Draw architectural veritical half profile on axis of round column polyline.");
                PEWizard.sMsgBox("Do not press OK/Close this message until you edit the drawing." + Environment.NewLine + "Current Step: Architectural Columns.");
                GetAcadStatus(ref objACAD);
                // Repeats until one column is stored or the user presses Cancel in the error
                // dialog; each pass re-prompts from the start.
                do {
                    try{
                        PEWizard.iMsgBox(objMSg.ToString()); //Prompt the user
                        Top_View(ref objACAD);
                        // The counter is raised before the pick so a new row is named with the
                        // next number, and the catch lowers it whenever a pass fails; with ACount
                        // at 2, a successful pick names the row "Architectural Columns3".
                        if (Id == 0) { ACount++; }
                        // GetEntity fills obj with the picked entity; the cast that follows throws
                        // for anything that is not a lightweight polyline, and that exception is
                        // what sends control to the retry dialog below.
                        objACAD.ActiveDocument.Utility.GetEntity(out obj, out Val, objMSg);
                        //Cast as a polyline object
                        acPoly = (Autodesk.AutoCAD.Interop.Common.AcadLWPolyline)(obj);
                        PEWizard.iMsgBox("Select base point of column profile.");
                        // holePoint is the base point of the half profile and is stored with the
                        // PLINE row; ThreeDArchColumns later revolves the profile about an axis
                        // through the row's BX, BY, BZ point.
                        holePoint = (double[])objACAD.ActiveDocument.Utility.GetPoint(Val, "Select base point of profile");
                        PEWizard.iMsgBox("Select column position on plan.");
                        // point is the column's plan position and becomes CX, CY, CZ of the COL
                        // row.
                        point = (double[])objACAD.ActiveDocument.Utility.GetPoint(Val, "Select column position on plan");
                        // A lightweight polyline returns flat x,y pairs, so every even index
                        // starts a new vertex and gets that vertex's bulge; coordinates
                        // 0,0,4,0,4,3 yield "0;0;4;0;4;3;" and three bulge entries for vertices 0,
                        // 1 and 2.
                        double[] poleCoords = (double[])acPoly.Coordinates;
                        string coordStr = "";
                        string bulStr = "";
                        int b = 0;
                        for (int i = 0; i < poleCoords.Length; i++) {
                            coordStr += poleCoords[i] + ";";
                            if (i % 2 == 0) {
                                bulStr += acPoly.GetBulge(b) + ";";
                                b++;
                            }
                        }                       

                        // bLoop is cleared before the rows are written, so if a row write throws,
                        // the loop still ends after the error dialog whatever the user answers,
                        // with bStatus false.
                        bLoop = false;
                        // The PLINE row holds the serialized outline, handle, area and length of
                        // the picked polyline plus holePoint; a fresh one is created for both new
                        // and edited columns.
                        drCCpLine = ProESTMDI.ME.dsbuildingDBase.PLINE.AddPLINERow("Architectural Columns", coordStr, bulStr, acPoly.Handle, acPoly.Area, acPoly.Length, 0, 0, "", "", "", 0, "", holePoint[0], holePoint[1], holePoint[2], 0, 0, false, false, "et", CmbItem ,true);
                        // Id 0 means a new COL row linked to drFd and taking its CLF and CLT
                        // values; any other Id selects an existing row to repoint at the new PLINE
                        // row and overwrite. If FindByID returns no row, the assignments throw and
                        // the retry dialog appears.
                        if (Id == 0)
                            ProESTMDI.ME.dsbuildingDBase.COL.AddCOLRow(drFd, "Architectural Columns" + ACount.ToString(), drFd.CLF, drFd.CLT, drCCpLine.A, coordStr, drCCpLine,
                                point[0], point[1], point[2], 0, "", "", "Architectural", "", "", 0, 0, acPoly.Length, option.RFColumns, 0, false, false, true);
                        else {
                            BuildingDBase.COLRow edtRow = ProESTMDI.ME.dsbuildingDBase.COL.FindByID(Id);
                            edtRow.PLINERow = drCCpLine;
                            edtRow.CX = point[0];
                            edtRow.CY = point[1];
                            edtRow.CZ = point[2];
                            edtRow.Type = "Architectural";
                            edtRow.Coords = coordStr;
                            edtRow.A = drCCpLine.A;
                            edtRow.Cat = "Architectural Columns";
                        }
                            bStatus = true;
                    }
                    catch {
                        if(Id == 0)ACount--;
                        // Any answer other than Cancel leaves bLoop as it was, so the pick is
                        // retried while bLoop is still true.
                        if (PEWizard.ariMsgBox("Selected column is not a polyline.") == DialogResult.Cancel) {
                            bStatus = false;
                            bLoop = false;
                        }
                    }
                } while (bLoop);

                // If the user cancels before any polyline was cast, acPoly is still null here;
                // that exception is swallowed by the outer catch and false is returned. Otherwise
                // the last picked polyline is recoloured and put on the column layer.
                acPoly.color = Autodesk.AutoCAD.Interop.Common.ACAD_COLOR.acCyan;
                acPoly.Layer = "ProEST_Column";
                
            }
            catch {
            }
            return bStatus;
        }

        /// <summary>
        /// Stores a tapered column from a closed polyline or a circle plus a picked bottom centre
        /// point; the outline's length and breadth from AcadPLLengthBreadth are saved on both the
        /// PLINE and COL rows. Returns true once a row is written.
        /// </summary>
        public static bool DrawTaperedColumns(ref Autodesk.AutoCAD.Interop.IAcadApplication objACAD, BuildingDBase.FDRow drFd, int Id, string StrId, string CmbItem) {
            bool bStatus = false;
            try {
                BuildingDBase.PLINERow drCCpLine = null;
                object obj = null;
                Autodesk.AutoCAD.Interop.Common.AcadLWPolyline acPoly = null;
                object Val = null;    //Used in drawing 
                object objMSg = "Select column."; 
                bool bLoop = true;
                Autodesk.AutoCAD.Interop.Common.AcadEntity acEntity = null;
                double[] point = null;
                PEDefaults.OptionsRow option = (PEDefaults.OptionsRow)ProESTMDI.ME.dsDefaults.Options.Rows[0];
                string pStr="";
                string bulds="";
                PEWizard.iMsgBox("Draw column as closed polyline or circle.");
                PEWizard.sMsgBox("Do not press OK/Close this message until you edit the drawing." + Environment.NewLine + "Current Step:Tapered Columns.");

                do {
                    try {
                        PEWizard.iMsgBox(objMSg.ToString()); //Prompt the user
                        Top_View(ref objACAD);
                        // Same numbering scheme as the architectural counter: raised here, lowered
                        // in the catch when a pass fails.
                        if (Id == 0) { TCount++; }
                        objACAD.ActiveDocument.Utility.GetEntity(out obj, out Val, objMSg);
                       acEntity = (Autodesk.AutoCAD.Interop.Common.AcadEntity)(obj);
                       // A circle is swapped in the drawing for a closed two-arc polyline and
                       // acEntity is pointed at it, so the cast below succeeds; other non-polyline
                       // entities make the cast throw.
                       if (acEntity.ObjectName == "AcDbCircle") { ConvertCircle_to_PolyLine(ref objACAD, ref acPoly, ref acEntity); }
                        acPoly = (Autodesk.AutoCAD.Interop.Common.AcadLWPolyline)acEntity;

                        PEWizard.iMsgBox("Select center point at bottom position on plan.");
                        GetAcadStatus(ref objACAD);
                        point = (double[])objACAD.ActiveDocument.Utility.GetPoint(Val, "Select center point at bottom position on plan");
                        // The layer is set as soon as the cast succeeds, so a later failure in
                        // this pass still leaves the entity on the column layer.
                        acPoly.Layer = "ProEST_Column";
                        double[] pCoords = (double[])acPoly.Coordinates;
                        int b = 0;
                        for (int i = 0; i < pCoords.Length; i++) {
                            pStr += pCoords[i] + ";";
                            if (i % 2 == 0) { bulds += acPoly.GetBulge(b) + ";"; b++; }
                        }
                        bLoop = false;                        

                        double length, breath;
                        string pCentroidStr, pCoordStr, pRadStr;
                        
                        // Only length and breath are used from this call; they go into the PLINE
                        // row and into the COL row's L and B.
                        AcadPLLengthBreadth(acPoly, out pCentroidStr, out length, out breath, out pCoordStr, out pRadStr);
                        // No base point is stored for tapered columns: those slots are all zero.
                        drCCpLine = ProESTMDI.ME.dsbuildingDBase.PLINE.AddPLINERow("Tapered Columns", pStr, bulds, acPoly.Handle, acPoly.Area, acPoly.Length, 
                            length,breath, "", "", "", 0, "", 0, 0, 0, 0, 0, false, false,"et","Tapered Columns", true);
                        if(Id ==0)
                        ProESTMDI.ME.dsbuildingDBase.COL.AddCOLRow(drFd, "Tapered Columns"+ TCount.ToString(), drFd.CLF, drFd.CLT, drCCpLine.A, pStr, drCCpLine, 
                            point[0], point[1], point[2], 0, "", "", "Tapered", "", "", length, breath, 0, option.RFColumns, 0, false, false, true);
                        else
                        {
                            BuildingDBase.COLRow edtRow = ProESTMDI.ME.dsbuildingDBase.COL.FindByID(Id);
                            edtRow.PLINERow = drCCpLine;
                            edtRow.CX = point[0];
                            edtRow.CY = point[1];
                            edtRow.CZ = point[2];
                            // An edited row takes StrId as its Type, whereas a new row gets the
                            // fixed text "Tapered".
                            edtRow.Type = StrId;
                            edtRow.Coords = pStr;
                            edtRow.A = drCCpLine.A;
                            edtRow.L = length;
                            edtRow.B = breath;
                        }
                        bStatus = true;

                    }
                    catch {
                        if (Id == 0) TCount--;
                        if (PEWizard.ariMsgBox("Selected column is not a polyline.") == DialogResult.Cancel) {
                            bStatus = false;
                            bLoop = false;
                        }
                    }
                } while (bLoop);

                acPoly.color = Autodesk.AutoCAD.Interop.Common.ACAD_COLOR.acCyan;
                acPoly.Layer = "ProEST_Column";

            }
            catch {
            }
            return bStatus;
        }

        /// <summary>
        /// Same flow as DrawTaperedColumns, except the plan point is picked before the entity is
        /// checked, so a non-polyline pick is reported only after the point has been chosen.
        /// </summary>
        public static bool DrawGeneralColumns(ref Autodesk.AutoCAD.Interop.IAcadApplication objACAD, BuildingDBase.FDRow drFd, int Id, string StrId, string CmbItem) {
            bool bStatus = false;
            try {
                BuildingDBase.PLINERow drCCpLine = null;
                object obj = null;
                Autodesk.AutoCAD.Interop.Common.AcadLWPolyline acPoly = null;
                object Val = null;    //Used in drawing 
                object objMSg = "Select column.";
                bool bLoop = true;
                Autodesk.AutoCAD.Interop.Common.AcadEntity acEntity = null;
                double[] point = null;
                PEDefaults.OptionsRow option = (PEDefaults.OptionsRow)ProESTMDI.ME.dsDefaults.Options.Rows[0];
                string pStr = "";   string bulds = "";
                PEWizard.iMsgBox("Draw column as closed polyline or circle.");
                PEWizard.sMsgBox("Do not press OK/Close this message until you edit the drawing." + Environment.NewLine + "Current Step:General Columns.");

                do {
                    try {
                        PEWizard.iMsgBox(objMSg.ToString()); //Prompt the user
                        Top_View(ref objACAD);
                        if (Id == 0) { GCount++; }
                        //Select polyline and get column center coordinates
                        objACAD.ActiveDocument.Utility.GetEntity(out obj, out Val, objMSg);                        
                        PEWizard.iMsgBox("Select center point at bottom position on plan.");
                        GetAcadStatus(ref objACAD);

                        point = (double[])objACAD.ActiveDocument.Utility.GetPoint(Val, "Select center point at bottom position on plan");
                     
                      acEntity = (Autodesk.AutoCAD.Interop.Common.AcadEntity)(obj);
                       if (acEntity.ObjectName == "AcDbCircle") { ConvertCircle_to_PolyLine(ref objACAD, ref acPoly, ref acEntity); }
                        acPoly = (Autodesk.AutoCAD.Interop.Common.AcadLWPolyline)acEntity;
                        acPoly.Layer = "ProEST_Column";
                        double[] pCoords = (double[])acPoly.Coordinates;
                        int b = 0;
                        for (int i = 0; i < pCoords.Length; i++) {
                            pStr += pCoords[i] + ";";
                            if (i % 2 == 0) { bulds += acPoly.GetBulge(b) + ";"; b++; }
                        }
                        double length, breath;
                        string pCentroidStr, pCoordStr, pRadStr;
                        AcadPLLengthBreadth(acPoly, out pCentroidStr, out length, out breath, out pCoordStr, out pRadStr);

                        bLoop = false;
                        drCCpLine = ProESTMDI.ME.dsbuildingDBase.PLINE.AddPLINERow("General Columns", pStr, bulds, acPoly.Handle, acPoly.Area, acPoly.Length, 
                            length, breath, "", "", "", 0, "", 0, 0, 0, 0, 0, false, false, "et", "General Columns",true);
                        if(Id == 0)
                        ProESTMDI.ME.dsbuildingDBase.COL.AddCOLRow(drFd, "General Columns"+ GCount.ToString(), drFd.CLF, drFd.CLT, drCCpLine.A, pStr, drCCpLine,
                            point[0], point[1], point[2], 0, "", "", "General", "", "", length, breath, 0, option.RFColumns, 0, false, false, true);
                        else
                        {
                            BuildingDBase.COLRow edtRow = ProESTMDI.ME.dsbuildingDBase.COL.FindByID(Id);
                            edtRow.PLINERow = drCCpLine;
                            edtRow.CX = point[0];
                            edtRow.CY = point[1];
                            edtRow.CZ = point[2];
                            // Edited rows take StrId as Type; new rows get the fixed text
                            // "General".
                            edtRow.Type = StrId;
                            edtRow.Coords = pStr;
                            edtRow.A = drCCpLine.A;
                            edtRow.L = length;
                            edtRow.B = breath;
                        }
                        bStatus = true;
                    }
                    catch {
                        if (Id == 0) GCount--;
                        if (PEWizard.ariMsgBox("Selected column is not a polyline.") == DialogResult.Cancel) {
                            bStatus = false;
                            bLoop = false;
                        }
                    }
                } while (bLoop);

                acPoly.color = Autodesk.AutoCAD.Interop.Common.ACAD_COLOR.acCyan;
                acPoly.Layer = "ProEST_Column";

            }
            catch {
            }
            return bStatus;
        }

        /// <summary>
        /// Draw slanted columns as polylines
        /// </summary>
        public static bool DrawSlantedColumns(ref Autodesk.AutoCAD.Interop.IAcadApplication objACAD, BuildingDBase.FDRow drFd, int Id, string StrId, string CmbItem) {
            // Stores a slanted column from its cross-section outline and two plan points, bottom
            // centre and top centre, so that ThreeDSlantedColumns can sweep the section between
            // them.
            bool bStatus = false;
            try {
                BuildingDBase.PLINERow drCCpLine = null;
                object obj = null;
                double[] point = null;
                double[] point2 = null;
                object Val = null;
                object objMSg = "Select column.";
                bool bLoop = true;
                PEDefaults.OptionsRow option = (PEDefaults.OptionsRow)ProESTMDI.ME.dsDefaults.Options.Rows[0];

                Autodesk.AutoCAD.Interop.Common.AcadLWPolyline acPoly = null;
                string pStr = ""; string bulds = "";
                PEWizard.iMsgBox("Draw column as closed polyline or circle.");
                PEWizard.sMsgBox("Do not press OK/Close this message until you edit the drawing." + Environment.NewLine + "Current Step: SlantedColumns.");

                do {
                    try {
                        PEWizard.iMsgBox(objMSg.ToString()); //Prompt the user
                        Top_View(ref objACAD);
                        if (Id == 0) { SCount++; }
                        // The strings are cleared at the start of every attempt so a failed pass
                        // leaves no vertices behind.
                        pStr = ""; bulds = "";

                        objACAD.ActiveDocument.Utility.GetEntity(out obj, out Val, objMSg);
                        GetAcadStatus(ref objACAD);


                       Autodesk.AutoCAD.Interop.Common.AcadEntity acEntity = (Autodesk.AutoCAD.Interop.Common.AcadEntity)(obj);
                       if (acEntity.ObjectName == "AcDbCircle") { ConvertCircle_to_PolyLine(ref objACAD, ref acPoly, ref acEntity);}
                        acPoly = (Autodesk.AutoCAD.Interop.Common.AcadLWPolyline)acEntity;
                        double[] pRoundCoords = (double[])acPoly.Coordinates;
                        int b = 0;
                        for (int i = 0; i < pRoundCoords.Length; i++) {
                            pStr += pRoundCoords[i] + ";";
                            if (i % 2 == 0) { bulds += acPoly.GetBulge(b) + ";"; b++; }
                        }
                        PEWizard.iMsgBox("Select center point at bottom position of column on the plan.");
                        // point is the bottom centre and is stored as CX, CY, CZ; point2, the top
                        // centre, goes into the PLINE row's base-point slots. ThreeDSlantedColumns
                        // later draws its path from CX, CY at LF to the row's BX, BY at LT.
                        point = (double[])objACAD.ActiveDocument.Utility.GetPoint(Val, "Select point at top position of column on the plan");
                       PEWizard.iMsgBox("Select center point at top position of column on the plan.");
                        point2 = (double[])objACAD.ActiveDocument.Utility.GetPoint(Val, "Select centre point at top position of column on the plan");
                         bLoop = false;  
                        drCCpLine = ProESTMDI.ME.dsbuildingDBase.PLINE.AddPLINERow("Slanted Columns", pStr, bulds, acPoly.Handle, acPoly.Area, acPoly.Length, 
                            0, 0, "", "", "", 0, "", point2[0], point2[1], point2[2], 0, 0, false, false, "et", "SlantedColumns", true);
                        if (Id == 0)
                            ProESTMDI.ME.dsbuildingDBase.COL.AddCOLRow(drFd, "Slanted Columns" + SCount.ToString(), drFd.CLF, drFd.CLT, drCCpLine.A, pStr, drCCpLine,
                            point[0], point[1], point[2], 0, "", "", "Slanted", "", "", 0, 0, 0, option.RFColumns, 0, false, false, true);
                        else
                        {
                            BuildingDBase.COLRow edtRow = ProESTMDI.ME.dsbuildingDBase.COL.FindByID(Id);
                            edtRow.PLINERow = drCCpLine;
                            edtRow.CX = point[0];
                            edtRow.CY = point[1];
                            edtRow.CZ = point[2];
                            // Edited rows get the fixed Type "Slanted", and neither new nor edited
                            // rows get a length or breadth.
                            edtRow.Type = "Slanted";
                            edtRow.Coords = pStr;
                            edtRow.A = drCCpLine.A;
                        }
                            bStatus = true;
                    }
                    catch {
                        if (Id == 0) SCount--;
                        if (PEWizard.ariMsgBox("Selected column is not a polyline.") == DialogResult.Cancel) {
                            bStatus = false;
                            bLoop = false;
                        }
                    }

                } while (bLoop);

                acPoly.color = Autodesk.AutoCAD.Interop.Common.ACAD_COLOR.acCyan;
                acPoly.Layer = "ProEST_Column";                
               
            }
            catch {
            }
            return bStatus;
        }

        /// <summary>
        /// Replaces a circle with a closed lightweight polyline of two semicircular arcs and
        /// deletes the circle; on return both acPoly and acEntity refer to the new polyline.
        /// </summary>
        private static void ConvertCircle_to_PolyLine(ref Autodesk.AutoCAD.Interop.IAcadApplication objACAD, ref Autodesk.AutoCAD.Interop.Common.AcadLWPolyline acPoly, ref Autodesk.AutoCAD.Interop.Common.AcadEntity acEntity) {
            Autodesk.AutoCAD.Interop.Common.AcadCircle acCircle = (Autodesk.AutoCAD.Interop.Common.AcadCircle)acEntity;
            double[] centPoint = (double[])acCircle.Center;
            // Three vertices in x,y pairs: top of the circle, bottom, and top again. For centre
            // (5,5) and radius 2 this gives (5,7), (5,3), (5,7).
            double[] point = { centPoint[0], centPoint[1] + acCircle.Radius, centPoint[0], centPoint[1] + acCircle.Radius - 2*acCircle.Radius, centPoint[0], centPoint[1] + acCircle.Radius };
            GetAcadStatus(ref objACAD); //varify is AutoCAD is open 
            acPoly = objACAD.ActiveDocument.ModelSpace.AddLightWeightPolyline(point);
            // A bulge is the tangent of a quarter of the arc's angle, so a bulge of 1 makes
            // segments 0 and 1 each a half circle between their ends; together they trace the full
            // circle.
            acPoly.SetBulge(0, 1);    //Set the bulge to 1 so it creates an arc for the polyline
            acPoly.SetBulge(1, 1);
            // Closing adds a segment from the last vertex back to the first, and those two
            // vertices coincide.
            acPoly.Closed = true;
            // The circle is removed from the drawing, so only the polyline remains to be
            // recoloured and stored by the caller.
            acCircle.Delete();
            acEntity = (Autodesk.AutoCAD.Interop.Common.AcadEntity)acPoly;
        }

        #endregion

        #region Exporting Columns to ProSTRUCT 3D

        /// <summary>
        /// Spin profile about cylindrical axis and exports columns to 3D Project
        /// </summary>
        /// <param name="drFd">Column Item</param>
        public static void ThreeDArchColumns(ref Autodesk.AutoCAD.Interop.IAcadApplication objACAD, BuildingDBase.FDRow drFd, BuildingDBase.COLRow drCol, int Id) {
            // Revolves the stored half profile a full turn into a solid, saves its volume in D5,
            // then stands the solid upright and moves it to the column's plan position at the
            // bottom level LF. Works on the PLINE row linked to drCol, which
            // DrawArchitecturalColumns sets.
            BuildingDBase.PLINERow drPLRow = drCol.PLINERow;  
            try{
                double[] holePoint = new double[3];     //Center Coordinates of the vase shape
                double[] point = new double[3];         //Column 3D Point
                double[] vect = new double[3]; 
                double[] axisVec = new double[3];
                //Used in drawing 
                GetAcadStatus(ref objACAD);
                Autodesk.AutoCAD.Interop.Common.AcadLWPolyline rcCPoly = null;
                Autodesk.AutoCAD.Interop.Common.AcadRegion col3dRegion = null;
                Autodesk.AutoCAD.Interop.Common.AcadRegion regionObj = null;
                Object[] varRegion = null;
                //Create a region from the profile polyline
                rcCPoly = ConvertPLineRowToAcadLWPolyline(ref objACAD, ref drPLRow, drPLRow.BZ, drCol.LT);
                // The rebuilt polyline is the only boundary of the region; AddRegion returns an
                // array and its first element is taken.
                Autodesk.AutoCAD.Interop.Common.AcadEntity[] entities = { (Autodesk.AutoCAD.Interop.Common.AcadEntity)rcCPoly };
                varRegion = (Object[])objACAD.ActiveDocument.ModelSpace.AddRegion(entities);                
                
                col3dRegion = (Autodesk.AutoCAD.Interop.Common.AcadRegion)varRegion[0];
                vect[0] = 0; vect[1] =  0; vect[2] = 0;
                // The revolve axis is parallel to Y through the profile's base point, so the
                // profile's extent along Y becomes the length of the solid's axis.
                axisVec[0] = 0; axisVec[1] = 1; axisVec[2] = 0;
                Autodesk.AutoCAD.Interop.Common.Acad3DSolid revcol3d = null;

                double[] dispVec = new double[3];
                double[] dispVec2 = new double[3];
                double[] dispVec3 = new double[3];
                // dispVec2 is the stored base point and dispVec3 lies one unit from it along X;
                // Rotate3D below turns the solid a quarter turn about that X-parallel line, so the
                // axis that lay along Y ends up along Z.
                dispVec3[0] = drPLRow.BX + 1; dispVec3[1] = drPLRow.BY; dispVec3[2] = drPLRow.BZ;
                // dispVec is the target position: plan position CX, CY at the bottom level LF.
                dispVec[0] = drCol.CX; dispVec[1] = drCol.CY; dispVec[2] = drCol.LF;
                dispVec2[0] = drPLRow.BX; dispVec2[1] = drPLRow.BY; dispVec2[2] = drPLRow.BZ;

                col3dRegion.Delete();
                varRegion = (Object[])objACAD.ActiveDocument.ModelSpace.AddRegion(entities);
                col3dRegion = (Autodesk.AutoCAD.Interop.Common.AcadRegion)varRegion[0];


                // A copy of the region is revolved; the region and the copy are both deleted
                // afterwards.
                regionObj = (Autodesk.AutoCAD.Interop.Common.AcadRegion)col3dRegion.Copy();
                // An angle of 2π sweeps the full 360 degrees, giving a closed solid of revolution.
                revcol3d = objACAD.ActiveDocument.ModelSpace.AddRevolvedSolid(regionObj, dispVec2, axisVec, 2 * Math.PI);
                // The volume is read before rotating and moving; neither changes it.
                drCol.D5 = revcol3d.Volume;        //Update its volume in the database
            
                //Move the 3D Object
                //3D Rotation about the base point
                revcol3d.Rotate3D((object)dispVec2,(object)dispVec3, Math.PI /2);
                // Rotation about a line through dispVec2 keeps that point fixed, so moving from
                // dispVec2 to dispVec puts the profile's base at the column position.
                revcol3d.Move((object)dispVec2, (object)dispVec); //works with inital drawing.
                regionObj.Delete();
                col3dRegion.Delete();
                // After this only the revolved solid remains. Any exception is swallowed, so
                // entities created before it stay in the drawing and D5 may keep its old value.
                rcCPoly.Delete();

            }
            catch {
            }
        }

        /// <summary>
        /// Function to get slanted polyline visually
        /// Generic for all AutoCAD Columns
        /// Get points of edges and compare elevations
        /// Get individual points of base and cover and check which one is largest/smallest
        /// </summary>
        /// <param name="drCol">Column Item</param>
        public static void ThreeDSlantedColumns(ref Autodesk.AutoCAD.Interop.IAcadApplication objACAD, BuildingDBase.FDRow drFd, BuildingDBase.COLRow drCol, int Id) {
            // Sweeps the stored cross-section along a straight line from the column's bottom
            // centre to its top centre and stores the solid's volume in D5; the temporary entities
            // are deleted afterwards.
            try{
                 BuildingDBase.PLINERow drPLRow = drCol.PLINERow;     
                 Autodesk.AutoCAD.Interop.Common.Acad3DSolid revcol3d = null;
                 Autodesk.AutoCAD.Interop.Common.AcadLWPolyline rcCPoly = null;
                 double[] insPoint = new double[3];
                 double[] topPoint = new double[3];
                 double[] centerPoint = new double[3];
                 Autodesk.AutoCAD.Interop.Common.AcadEntity edgePath = null;                 
                 centerPoint[0] = 0; centerPoint[1] = 0; centerPoint[2] = 0;
                 // insPoint is the bottom centre (CX, CY at LF) and topPoint takes the PLINE row's
                 // BX, BY at LT. With CX=0, CY=0, LF=0, BX=1, BY=0 and LT=3, the path runs from
                 // (0,0,0) to (1,0,3), about 3.16 long.
                 insPoint[0] = drCol.CX; insPoint[1] = drCol.CY; insPoint[2] = drCol.LF;
                 topPoint[0] = drPLRow.BX; topPoint[1] = drPLRow.BY; topPoint[2] = drCol.LT;
                 //Code pertaining to drawing within AutoCAD
                 GetAcadStatus(ref objACAD); 
                 Autodesk.AutoCAD.Interop.Common.AcadRegion col3dRegion = null;
                 Autodesk.AutoCAD.Interop.Common.AcadRegion rCopyCol3DRegion = null;
                 Object[] varRegion = null;

                 //Create a region from the column polyline
                 rcCPoly = ConvertPLineRowToAcadLWPolyline(ref objACAD, ref drPLRow, drCol.LF, drCol.LT);
                 // The polyline is rebuilt with LF and LT, unlike the BZ used for the
                 // architectural profile, and becomes the sole boundary of the region.
                 Autodesk.AutoCAD.Interop.Common.AcadEntity[] entities = { (Autodesk.AutoCAD.Interop.Common.AcadEntity)rcCPoly };
                 varRegion = (Object[])objACAD.ActiveDocument.ModelSpace.AddRegion(entities);
                 col3dRegion = (Autodesk.AutoCAD.Interop.Common.AcadRegion)varRegion[0];

                 //Define 3D Path to follow the extrusion
                edgePath = (Autodesk.AutoCAD.Interop.Common.AcadEntity)objACAD.ActiveDocument.ModelSpace.AddLine(insPoint, topPoint);

                 //Copy the original region prior to moving it to the path
                 rCopyCol3DRegion = (Autodesk.AutoCAD.Interop.Common.AcadRegion)col3dRegion.Copy();

                 //Moving the region to the path
                 //Check that the region is in the middle of the polyline
                 //Get the centroid of the region
                 double[] centroid = (double[])col3dRegion.Centroid;
                 // The region's centroid gives x and y of the section's centre and the polyline's
                 // elevation gives z, so the move below carries the section's centre onto the
                 // start of the path.
                 centerPoint[0] = centroid[0]; centerPoint[1] = centroid[1];
                 centerPoint[2] = rcCPoly.Elevation;
                 // Only the copy is moved and extruded; the original region is deleted with the
                 // other temporaries.
                 rCopyCol3DRegion.Move(centerPoint, insPoint);

                 // The copied region is swept along the line, so the solid leans from the bottom
                 // centre to the top centre.
                 revcol3d = objACAD.ActiveDocument.ModelSpace.AddExtrudedSolidAlongPath(rCopyCol3DRegion, edgePath);
                 // The volume is read right after extrusion. If anything before this throws, the
                 // catch swallows it, D5 is left as it was, and the temporary polyline, line and
                 // regions stay in the drawing.
                 drCol.D5 = revcol3d.Volume;        //Update its volume in the database

                 //Cleanup the Polyline used to generate the Solid
                 rcCPoly.Delete(); edgePath.Delete(); col3dRegion.Delete(); rCopyCol3DRegion.Delete();

            }
            catch {
            }
        }
        #endregion
    }
}
