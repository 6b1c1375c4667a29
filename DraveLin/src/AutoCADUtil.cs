/*
 * Creates beam blocks, beam and wall centrelines, and their label texts in a running AutoCAD
 * drawing through COM interop, then maintains the groups and texts that label them. AddBlockToBeam
 * reads the BEAM table, defines one block for each distinct rounded L+B, and inserts one block for
 * each beam along its LINE row. IdentifyColumnIntersectionPts_AndDrawGap3Dpolies_Beams uses
 * SortColumnObjects to order column polylines by the X+Y of their bounding-box minimum. It then
 * draws the gap between each adjacent pair along a reference line, records two LINE rows for it
 * and places a label. The group methods rewrite label strings from a Hashtable of replacements,
 * build or empty groups, erase matching texts and purge the drawing. Most AutoCAD calls are
 * preceded by a GetAcadStatus call on the same application object.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Management;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using TerrainLib;

namespace DraveLin
{
    partial class AutoCADUtil
    {
        /// <summary>
        /// Works in two passes over the BEAM rows. The first pass keys each row by Math.Round(L+B,
        /// 4) and keeps the ID of the first row for each key; for example, L=0.3 and B=0.23 give
        /// key 0.53, and later rows with the same sum share it. One block named "Beam"+key is made
        /// per key. The second pass inserts the matching block for every row. An exception at any
        /// point ends the method without reaching the caller.
        /// </summary>
        public static void AddBlockToBeam(ref IAcadApplication objACAD)
        {
            List<AEC_String> arrStrBeamPoly;
            Dictionary<double, int> dicBeamPoly;
            BuildingDBase.LINERow  LineRow;
            BuildingDBase.BEAMRow BeamRow;

            try
            {
                arrStrBeamPoly = new List<AEC_String>();
                dicBeamPoly = new Dictionary<double, int>();
                AcadLine CS=null;
                AcadBlock NewBlkref = null;
                double[] insertionpt = new double[3];
                AcadRegion region = null;
                double[] pInsert = new double[3];
              
                double[] StartPt_CL1 = new double[3];
                double[] EndPt_CL1 = null;
                double[] StartPt_Beam = new double[3];
                double[] EndPt_Beam = new double[3];
                double TBeamLen = 0;
                double[] dptEndPoint_RL = new double[] { 0, 0, 0 };
                double dblRefLength = 0;
                foreach (BuildingDBase.BEAMRow rowBeam in ProESTMDI.ME.dsbuildingDBase.BEAM.Rows)
                {
                    // Both passes must round the same way, because the block name is built from
                    // the double's ToString, and the second pass must rebuild exactly the name
                    // made here.
                    dblRefLength = Math.Round((rowBeam.L + rowBeam.B), 4);
                    if (!dicBeamPoly.ContainsKey(dblRefLength)) dicBeamPoly.Add(dblRefLength, rowBeam.ID);
                }
                 foreach(KeyValuePair<double, int> Key in dicBeamPoly)
                  {
                       
                      // The ProgID is built from the part of the Version string before its first
                      // dot. If the string has no dot, IndexOf returns -1, Substring throws, and
                      // the outer catch ends the method.
                      AcadAcCmColor colorobj = (AcadAcCmColor)objACAD.GetInterfaceObject("AutoCAD.AcCmColor." + (objACAD.Version.ToString()).Substring(0, objACAD.Version.ToString().IndexOf(".")));
                      // Every beam block gets the same RGB colour; a fresh colour object is
                      // requested for each key.
                      colorobj.SetRGB(200, 100, 100);
                      MakeBlock(ref objACAD, "Beam" + Key.Key.ToString(),colorobj);
                  }
                   double dblAngle=0;
                foreach (BuildingDBase.BEAMRow rowBeam in ProESTMDI.ME.dsbuildingDBase.BEAM.Rows)
                {
                    // Looks up the LINE row by the beam's RID. If it returns null, the member
                    // access below throws and the remaining beams get no block.
                    LineRow = ProESTMDI.ME.dsbuildingDBase.LINE.FindByID(rowBeam.RID);
                    dblRefLength = Math.Round((rowBeam.L + rowBeam.B), 4);
                    // Vertical extent of the beam, rounded to 3 places. For example, LF=3.0 and
                    // LT=3.45 give 0.45, so pInsert's Z becomes 3.0 + 0.225 = 3.225, the beam's
                    // mid-height.
                    TBeamLen = Math.Round((rowBeam.LT - rowBeam.LF), 3);
                    // insertionpt keeps the line's start with its own Z, while pInsert uses the
                    // same X and Y with the mid-height Z. Both arrays are reused and overwritten
                    // for each row.
                    insertionpt[0] = LineRow.SX;
                    insertionpt[2] = LineRow.SZ;
                    insertionpt[1] = LineRow.SY;
                    StartPt_CL1 = new double[] { LineRow.SX, LineRow.SY, LineRow.SZ };
                    // The slope result is multiplied by PI/180, so it is taken as degrees and
                    // passed on in radians. The same angle is given to both angle parameters of
                    // AddBlocktoBeams.
                    dblAngle = TerrainLib.MathFunctions.GetSlopeOfLine2D(StartPt_CL1, new double[] { LineRow.EX, LineRow.EY, LineRow.EZ }) * PI / 180;
                    pInsert[0] = LineRow.SX;
                    pInsert[1] = LineRow.SY;
                    pInsert[2] = rowBeam.LF + TBeamLen / 2;
                    AddBlocktoBeams(ref objACAD, insertionpt, pInsert, "Beam" + dblRefLength.ToString(), LineRow.L, rowBeam.B, TBeamLen, dblAngle, "", dblAngle);
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Returns through maxDim the larger of the bounding box's X width and Y depth, ignoring Z.
        /// For example, a box from (0,0) to (0.4,0.6) gives 0.6; equal sides give the Y value.
        /// </summary>
        public static void GetColumnDimensions(ref IAcadApplication objACAD, AcadEntity objEntity, out double maxDim)
        {
            double[] dbstartpt=null;
            double[] dbEndPt = null;
            object newvalstart=null;
            object newvalend = null;
            GetAcadStatus(ref objACAD);
            objEntity.GetBoundingBox(out newvalstart, out newvalend);
            dbstartpt = ((double[])newvalstart);
            dbEndPt = ((double[])newvalend);
            double dbX = 0; double dbY = 0;
            dbX = (dbEndPt[0]) - (dbstartpt[0]);
            dbY = (dbEndPt[1]) - (dbstartpt[1]);
            if (dbX > dbY) maxDim = dbX;
            else maxDim = dbY;           
        }

        /// <summary>
        /// For each adjacent pair of sorted columns, takes the crossing on column i with the larger
        /// X+Y and the crossing on column i+1 with the smaller X+Y. It draws that span twice: once
        /// on ProEST_BeamCL, stored as a "Beam" LINE row, and once on ProEST_IntWallCL, stored as a
        /// "Wall" row tagged with xdata. A text joins the names of reference lines crossing each
        /// column. Exceptions end the method without reaching the caller.
        /// </summary>
        public static void IdentifyColumnIntersectionPts_AndDrawGap3Dpolies_Beams(ref IAcadApplication objACAD, AcadLine refLine, ref AcadSelectionSet SelSetColumns, Hashtable htRefLine)
        {
            try
            {
                AcadSelectionSet sset = null;
                AcadSelectionSet sset1 =null;
                ArrayList arrColSort = new ArrayList();
                string CroosRefent = "";
                short[] sFilter = new short[2];
                object[] sData = new object[2];
                short[] resbuftype = new short[2];
                object[] resbuf = new object[2];
                // XData layout in DXF group codes: 1001 carries the registered application name
                // "Ref", and 1071, set later, carries an integer, here the Beam LINE row ID.
                resbuftype[0] = 1001;
                resbuf[0] = "Ref";
                object varResbuftype = resbuftype;
                object varResbufValues = resbuf;
              
                BuildingDBase.LINERow LineRow=null;
                GetAcadStatus(ref objACAD);
                SortColumnObjects(ref objACAD, ref SelSetColumns, out arrColSort);
                double dbStartFirsColumn, dbStartLastColumn;
                double[] EndPt_CL1 = null;
                double[] StartPt_CL2 = null;
                double[] dbIntersectionPoint_CL1 = null;
                double[] dbIntersectionPoint_CL2 = null;
                double[] pInt1 = null;
                AcadLine CS = null;
                AcadLine CStemp = null;
                ArrayList arr = new ArrayList();
                EndPt_CL1 = ((double[])refLine.StartPoint);
                StartPt_CL2 = ((double[])refLine.EndPoint);
                // Orients the reference line so that its start has the smaller X+Y, the same
                // measure used to sort the columns. For example, a start at (10,0) has sum 10 and
                // an end at (0,2) has sum 2, so the two are swapped.
                dbStartFirsColumn = EndPt_CL1[0] + EndPt_CL1[1];
                dbStartLastColumn = StartPt_CL2[0] + StartPt_CL2[1];
                if (dbStartFirsColumn > dbStartLastColumn)
                {
                    refLine.StartPoint = StartPt_CL2;
                    refLine.EndPoint = EndPt_CL1;
                }
                // New arrays are needed here, because the previous ones were just assigned to the
                // line's endpoints and are reused as scratch below.
                EndPt_CL1 = new double[3];
                StartPt_CL2 = new double[3];
                // n columns give n-1 gaps; with zero or one column the loop body never runs.
                for (int i = 0; i < arrColSort.Count - 1; i++)
                {
                    GetAcadStatus(ref objACAD);
                    dbIntersectionPoint_CL1 = ((double[])refLine.IntersectWith((AcadEntity)arrColSort[i], AcExtendOption.acExtendNone));
                    GetAcadStatus(ref objACAD);
                    dbIntersectionPoint_CL2 = ((double[])refLine.IntersectWith((AcadEntity)arrColSort[i + 1], AcExtendOption.acExtendNone));
                    // IntersectWith returns flat x,y,z triples, so more than five values means at
                    // least two crossings per column, where the line enters and leaves the
                    // outline. Otherwise the user is told and the pair is skipped.
                    if (dbIntersectionPoint_CL1.Length > 5 && dbIntersectionPoint_CL2.Length > 5)
                    {
                        // Compares the X+Y of the first and the last crossing triple to pick the
                        // face of column i that lies toward the next column.
                        if (dbIntersectionPoint_CL1[0] + dbIntersectionPoint_CL1[1] > dbIntersectionPoint_CL1[dbIntersectionPoint_CL1.Length - 3] + dbIntersectionPoint_CL1[dbIntersectionPoint_CL1.Length - 2])
                        {
                            EndPt_CL1[0] = dbIntersectionPoint_CL1[0];
                            EndPt_CL1[1] = dbIntersectionPoint_CL1[1];
                            EndPt_CL1[2] = dbIntersectionPoint_CL1[2];
                        }
                        else
                        {
                            EndPt_CL1[0] = dbIntersectionPoint_CL1[dbIntersectionPoint_CL1.Length - 3];
                            EndPt_CL1[1] = dbIntersectionPoint_CL1[dbIntersectionPoint_CL1.Length - 2];
                            EndPt_CL1[2] = dbIntersectionPoint_CL1[dbIntersectionPoint_CL1.Length - 1];
                        }
                        // Takes the opposite choice from column i: the crossing with the smaller
                        // X+Y, the face of column i+1 that lies toward column i.
                        if (dbIntersectionPoint_CL2[0] + dbIntersectionPoint_CL2[1] > dbIntersectionPoint_CL2[dbIntersectionPoint_CL2.Length - 3] + dbIntersectionPoint_CL2[dbIntersectionPoint_CL2.Length - 2])
                        {
                            StartPt_CL2[0] = dbIntersectionPoint_CL2[dbIntersectionPoint_CL2.Length - 3];
                            StartPt_CL2[1] = dbIntersectionPoint_CL2[dbIntersectionPoint_CL2.Length - 2];
                            StartPt_CL2[2] = dbIntersectionPoint_CL2[dbIntersectionPoint_CL2.Length - 1];
                        }
                        else
                        {
                            StartPt_CL2[0] = dbIntersectionPoint_CL2[0];
                            StartPt_CL2[1] = dbIntersectionPoint_CL2[1];
                            StartPt_CL2[2] = dbIntersectionPoint_CL2[2];
                        }
                        GetAcadStatus(ref objACAD);
                        CS = (AcadLine)(objACAD.ActiveDocument.ModelSpace.AddLine(EndPt_CL1, StartPt_CL2));
                        CS.Layer = "ProEST_BeamCL";
                        GetAcadStatus(ref objACAD);
                        CStemp = (AcadLine)(objACAD.ActiveDocument.ModelSpace.AddLine(EndPt_CL1, StartPt_CL2));
                        // If assigning the wall layer throws, ManagerLayer is called with
                        // "IntWallCL" over the program's drawing extents, and the assignment is
                        // repeated once.
                        try
                        {
                            CStemp.Layer = "ProEST_IntWallCL";
                        }
                        catch {
                            GetAcadStatus(ref objACAD);
                            ManagerLayer(ref objACAD, "IntWallCL", AcColor.acWhite, Program.TopLeftPoint, Program.BottomRightPoint);
                            CStemp.Layer = "ProEST_IntWallCL";
                        }
                        // DXF filter codes: 8 matches layer ProEST_RefLines and 0 matches entity
                        // type LINE. A crossing selection around the column then finds the
                        // reference lines that touch it.
                        sFilter[0] = 8;
                        sData[0] = "ProEST_RefLines";
                        sFilter[1] = 0;
                        sData[1] = "LINE";
                        GetAcadStatus(ref objACAD);
                        SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref sset, "SELSETRefName", (AcadEntity)arrColSort[i], sFilter, sData, AcSelect.acSelectionSetCrossing);
                        CroosRefent = "";
                        // Each crossing line's handle is looked up in htRefLine and its name
                        // appended. The label becomes the names at column i, a "-", then the names
                        // at column i+1, for example "A1-A2".
                        foreach (AcadLine CRLine in sset)
                        {
                            CroosRefent +=htRefLine[CRLine.Handle].ToString();
                        }
                        CroosRefent += "-";
                        GetAcadStatus(ref objACAD);
                        SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref sset1, "SELSETRefName", (AcadEntity)arrColSort[i+1], sFilter, sData, AcSelect.acSelectionSetCrossing);
                        foreach (AcadLine CRLine in sset1)
                        {
                            CroosRefent += htRefLine[CRLine.Handle].ToString();
                        }
                        
                        // Only the Beam row is kept in LineRow. Its ID goes into the wall line's
                        // xdata, so the wall centreline points back to the beam record. The Wall
                        // row stores 0 where the Beam row stores CS.Angle.
                        LineRow = ProESTMDI.ME.dsbuildingDBase.LINE.AddLINERow("Beam", EndPt_CL1[0], EndPt_CL1[1], EndPt_CL1[2], StartPt_CL2[0], StartPt_CL2[1], StartPt_CL2[2], "", CroosRefent, CS.Handle,CS.Length,0,0,0,"","","","","",CS.Angle,0,0,0,0,false,false,true);
                        ProESTMDI.ME.dsbuildingDBase.LINE.AddLINERow("Wall", EndPt_CL1[0], EndPt_CL1[1],EndPt_CL1[2], StartPt_CL2[0], StartPt_CL2[1], StartPt_CL2[2], "", CroosRefent, CStemp.Handle,CStemp.Length,0,0,0,"","","","","",0,0,0,0,0,false,false,true);
                        resbuf[1] = (short)LineRow.ID;
                        resbuftype[1] = 1071;
                        varResbuftype = resbuftype;
                        varResbufValues = resbuf;                        
                        CStemp.SetXData(resbuftype, resbuf);
                        // The label sits at the segment midpoint shifted by 0.3 in X and Y, at Z
                        // 0. It is rotated about that point by the beam line's angle, using
                        // TextSize from the first Options row.
                        pInt1 = new double[] { (EndPt_CL1[0] + StartPt_CL2[0]) / 2d + .3, (EndPt_CL1[1] + StartPt_CL2[1]) / 2d + .3, 0 };
                       
                        PEDefaults.OptionsRow optRow = (PEDefaults.OptionsRow)ProESTMDI.ME.dsDefaults.Options.Rows[0];
                        GetAcadStatus(ref objACAD);
                        ((AcadText)objACAD.ActiveDocument.ModelSpace.AddText(CroosRefent,pInt1,optRow.TextSize)).Rotate(pInt1,CS.Angle);
                        // Redraws after each pair so every gap shows as soon as it is added.
                        objACAD.Update();
                    }
                    else
                    {
                        PEWizard.iMsgBox("None/Single Column not intersecting with the reference lines." + Environment.NewLine + "Please check the case and rectify.");
                    }
                }
            }
            catch
            { 
            }
        }
        /// <summary>
        /// Returns in alLWPolies the polylines of SsetR2 in ascending X+Y of their bounding-box
        /// minimum, with duplicates dropped. For example, minima (5,1), (2,2) and (0,7) sum to 6, 4
        /// and 7, giving the order second, first, third. Every member must be an AcadLWPolyline, or
        /// the cast in the foreach throws.
        /// </summary>
        public static void SortColumnObjects(ref IAcadApplication objACAD, ref AcadSelectionSet SsetR2, out ArrayList alLWPolies)
        {
            alLWPolies = new ArrayList();
            DataTable dtColSort = new DataTable();
            dtColSort.Columns.Add(new DataColumn("X", typeof(double)));        
            dtColSort.Columns.Add(new DataColumn("Entity", typeof(Object)));
            object varMin = null;
            object varMax = null;
            double[] dPoint;
            DataRow drColSort = null;
            foreach (AcadLWPolyline poly_Column in SsetR2)
            {
                GetAcadStatus(ref objACAD);
                poly_Column.GetBoundingBox(out varMin, out varMax);
                dPoint = ((double[])varMin);
                drColSort = dtColSort.NewRow();
                // The "X" column holds X+Y, not X alone; this matches the measure used to orient
                // the reference line.
                drColSort["X"] = dPoint[0] + dPoint[1];
                drColSort["Entity"] = poly_Column;
                dtColSort.Rows.Add(drColSort);
            }
            DataView dv = new DataView();
            dv = dtColSort.DefaultView;
            dv.Sort = "X asc";
            foreach (DataRowView drv in dv)
            {
                GetAcadStatus(ref objACAD);
                if (!alLWPolies.Contains(drv["Entity"])) alLWPolies.Add(drv["Entity"]);
            }
            // The table exists only for sorting and is released once the list is filled.
            dtColSort.Clear();
            dtColSort.Dispose();
        }

        /// <summary>
        /// Selects all texts on ProEST_IntWallCL and applies every key-to-value replacement in
        /// alDelGroups to each string. The replacements run in Hashtable enumeration order, so a
        /// value that contains another key may be replaced again.
        /// </summary>
        public static void DelGroup(ref IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint,Hashtable alDelGroups)
        {
            AcadSelectionSet sset = null;
            GetAcadStatus(ref objACAD);
            short[] sFilter = new short[2];
            object[] sData = new object[2];
            sFilter[0] = 8;
            sData[0] = "ProEST_IntWallCL";
            sFilter[1] = 0;
            sData[1] = "Text";
            GetAcadStatus(ref objACAD);
            SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref sset, "SELSET", sFilter, sData, TopLeftPoint, BottomRightPoint, AcSelect.acSelectionSetAll);
            GetAcadStatus(ref objACAD);
            foreach (AcadText txtObj in sset)
            {
                foreach (DictionaryEntry dicEntry in alDelGroups)
                {
                    txtObj.TextString = txtObj.TextString.Replace(dicEntry.Key.ToString(), dicEntry.Value.ToString());
                }
                // The layer stays the same and the colour turns green, which marks the text as
                // processed.
                txtObj.Layer = "ProEST_IntWallCL";
                txtObj.color = ACAD_COLOR.acGreen;
            }
            objACAD.Update();
        }
        public static void DelGroupS(ref IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint, Hashtable alDelGroups)
        {
            try
            {
                AcadSelectionSet sset = null;
                // For every group, the texts whose string equals the group name are renamed, and
                // then the group is deleted. The groups are copied to a list first, so deleting
                // one does not disturb the loop. Any failure is passed on to the caller.
                List<AcadGroup> grpList = new List<AcadGroup>();
                foreach (AcadGroup g in objACAD.ActiveDocument.Groups) grpList.Add(g);
                foreach (AcadGroup grp in grpList)
                {
                    short[] sFilter = new short[2];
                    object[] sData = new object[2];
                    sFilter[0] = 0;
                    sData[0] = "Text";
                    sFilter[1] = 1;
                    sData[1] = grp.Name;
                    GetAcadStatus(ref objACAD);
                    // Filter code 0 matches the entity type and code 1 matches the text string
                    // exactly. Only texts crossing the window between the two points are renamed,
                    // even though every group is deleted.
                    SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref sset, "SELSET", sFilter, sData, TopLeftPoint, BottomRightPoint, AcSelect.acSelectionSetCrossing);
                    foreach (AcadText txtObj in sset)
                    {
                        foreach (DictionaryEntry dicEntry in alDelGroups)
                        {
                            txtObj.TextString = txtObj.TextString.Replace(dicEntry.Key.ToString(), dicEntry.Value.ToString());
                        }
                        txtObj.Layer = "ProEST_IntWallCL";
                        txtObj.color = ACAD_COLOR.acGreen;
                    }

                    grp.Delete();
                }
                // Purges unreferenced definitions once all groups are gone.
                objACAD.ActiveDocument.PurgeAll();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Rebuilds a single group "TxtGrp" holding every text on ProEST_IntWallCL. Items are
        /// appended one at a time through a reused one-element array, passed as object so COM
        /// receives an array variant. Exceptions end the method without reaching the caller.
        /// </summary>
        public static void CreateGroup(ref IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint)
        {
            try
            {
                AcadGroup acGroup = null;
                AcadEntity[] acEnt = new AcadEntity[1];
                string strGrpName = "TxtGrp";
                short[] sFilter = new short[2];
                object[] sData = new object[2];
                sFilter[0] = 8;
                sData[0] = "ProEST_IntWallCL";
                sFilter[1] = 0;
                sData[1] = "Text";
                AcadSelectionSet sset = null;
                GetAcadStatus(ref objACAD);
                SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref sset, "SELSET", sFilter, sData, TopLeftPoint, BottomRightPoint, AcSelect.acSelectionSetAll);

                try
                {
                    // Removes any earlier TxtGrp, because Groups.Add fails on an existing name;
                    // the exception when none exists is ignored.
                    objACAD.ActiveDocument.Groups.Item(strGrpName).Delete();
                }
                catch { }

                acGroup = objACAD.ActiveDocument.Groups.Add(strGrpName);
                AcadEntity objEnt = null;
                foreach (AcadText txtObj in sset)
                {
                    objEnt = (AcadEntity)txtObj;
                    acEnt[0] = objEnt;
                    object objects = acEnt;
                    acGroup.AppendItems(objects);
                }
            }
            catch { }
        }

        /// <summary>
        /// For every group, erases the texts whose string equals the group name inside the crossing
        /// window and then deletes the group. Exceptions are rethrown to the caller.
        /// </summary>
        public static void DeleteGroups(ref IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint)
        {
            try
            {
                AcadSelectionSet sset = null;
                // The groups are copied to a list first, so deleting one does not disturb the loop.
                List<AcadGroup> grpList = new List<AcadGroup>();
                foreach (AcadGroup g in objACAD.ActiveDocument.Groups) grpList.Add(g);
                foreach (AcadGroup grp in grpList)
                {
                    short[] sFilter = new short[2];
                    object[] sData = new object[2];
                    sFilter[0] = 0;
                    sData[0] = "Text";
                    sFilter[1] = 1;
                    sData[1] = grp.Name;
                    GetAcadStatus(ref objACAD);
                    SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref sset, "SELSET", sFilter, sData, TopLeftPoint, BottomRightPoint, AcSelect.acSelectionSetCrossing);
                    // Erase removes the selected entities from the drawing itself, not just from
                    // the selection set.
                    sset.Erase();
                    grp.Delete();
                }
                objACAD.ActiveDocument.PurgeAll();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For each group whose name is a key of alDelGroups, its members are cast to
        /// AcadLWPolyline, turned green and moved to layer "0". The group is shown highlighted in
        /// top view, emptied of its members, and all texts equal to its name are erased. The group
        /// object itself is emptied rather than deleted.
        /// </summary>
        public static void DeleteUnwantedGroups(ref IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint, Hashtable alDelGroups)
        {
            AcadLWPolyline objColumn;
            AcadSelectionSet ssetRemove;
            AcadEntity[] objects;
            AcadSelectionSet sset = null;
            try
            {
                // A selection set with an existing name cannot be added again, so any earlier
                // "RemoveOBJS" is deleted first; the failure when none exists is ignored.
                objACAD.ActiveDocument.SelectionSets.Item("RemoveOBJS").Delete();
            }
            catch { }
            GetAcadStatus(ref objACAD);
            ssetRemove = objACAD.ActiveDocument.SelectionSets.Add("RemoveOBJS");

            foreach (AcadGroup grp in objACAD.ActiveDocument.Groups)
            {
                GetAcadStatus(ref objACAD);
                if (alDelGroups.ContainsKey(grp.Name))
                {
                    
                    // Holds exactly the group's current members, in index order, so RemoveItems
                    // below receives all of them.
                    objects=new AcadEntity[grp.Count];
                    for (int i = 0; i < grp.Count; i++)
                    {

                        objects[i] = grp.Item(i);
                        objColumn = ((AcadLWPolyline)grp.Item(i));
                        objColumn.color = ACAD_COLOR.acGreen;
                        objColumn.Layer = "0";
                    }
                    // Switches to top view, shows AutoCAD and highlights the group, so the user
                    // sees it before its members are removed.
                    Top_View(ref objACAD);
                    objACAD.Visible = true;
                    grp.Highlight(true);
                    string grpName = grp.Name;
                    GetAcadStatus(ref objACAD);
                    // Removal happens after the index loop, because removing items changes
                    // grp.Count.
                    grp.RemoveItems(objects);
                    short[] sFilter = new short[2];
                    object[] sData = new object[2];
                    sFilter[0] = 0;
                    sData[0] = "Text";
                    sFilter[1] = 1;
                    sData[1] = grpName;
                    GetAcadStatus(ref objACAD);
                    // Uses acSelectionSetAll, so texts equal to the group name anywhere are
                    // erased, unlike the crossing window used in DeleteGroups.
                    SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref sset, "SELSET", sFilter, sData, TopLeftPoint, BottomRightPoint, AcSelect.acSelectionSetAll);
                    sset.Erase();
                    
                }
            }
            objACAD.ActiveDocument.PurgeAll();
            objACAD.Update();
            // Regenerates the active viewport so the new colours and layers show.
            objACAD.ActiveDocument.Regen(AcRegenType.acActiveViewport);
        }
        /// <summary>
        /// Applies the same replacement pass as DelGroup, but to texts on ProEST_RefLines. They
        /// stay on that layer, turn green, and are followed by a purge and a screen update.
        /// </summary>
        public static void ReplaceUnwantedGroups(ref IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint, Hashtable alDelGroups)
        {         
            AcadSelectionSet sset = null;
            GetAcadStatus(ref objACAD);
            short[] sFilter = new short[2];
            object[] sData = new object[2];
            sFilter[0] = 8;
            sData[0] = "ProEST_RefLines";
            sFilter[1] = 0;
            sData[1] = "Text";
            GetAcadStatus(ref objACAD);
            SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref sset, "SELSET", sFilter, sData, TopLeftPoint, BottomRightPoint, AcSelect.acSelectionSetAll);
            foreach (AcadText txtObj in sset)
            {
                foreach (DictionaryEntry dicEntry in alDelGroups)
                {
                    txtObj.TextString = txtObj.TextString.Replace(dicEntry.Key.ToString(), dicEntry.Value.ToString());
                }
                txtObj.Layer = "ProEST_RefLines";
                txtObj.color = ACAD_COLOR.acGreen;
            }
                
            objACAD.ActiveDocument.PurgeAll();
            objACAD.Update();
            
        }
    }
}
