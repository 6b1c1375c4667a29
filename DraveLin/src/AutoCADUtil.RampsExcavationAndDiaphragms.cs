/*
 * Builds AutoCAD geometry through the COM interop API for ramps and a block holding a triangular
 * prism, and records user-drawn excavation areas and diaphragm or retaining walls in the
 * application's data tables. Solids are made by creating a flat region, placing and turning it at
 * the start of a path, then extruding it along the path. Temporary paths and regions are deleted
 * afterwards, and volumes are read from the resulting solids. The interactive methods switch to a
 * layer and show a message that the user keeps open while drawing. They then read polyline
 * vertices and bulges into ";"-separated strings stored in dataset rows. GetAcadStatus is called
 * before most drawing calls.
 */
#region usings

using System;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using System.Windows.Forms;
using TerrainLib;

#endregion

namespace DraveLin
{
    partial class AutoCADUtil
    {
        #region BlockAPI

        /// <summary>
        /// Rebuilds block BlkName as a triangular prism: a right triangle with both legs 1 in the
        /// XY plane becomes a region, is turned by RotRegAbtXYZ_90, and is extruded into the block
        /// along a unit line on X, then coloured BlockColor.
        /// </summary>
        static public void MakeBlock_Step(ref IAcadApplication objACAD,AcadAcCmColor BlockColor,string BlkName)
        {
            AcadBlock objBLOCK = null;
            Acad3DSolid s1 = null;
            AcadRegion reg = null;
            double[] Bpnt = new double[3];
            double[] pfarodSE = new double[3];
            double[] vect1 = new double[9];
            double[] Vcus = new double[3];
            double[] Vcus1 = new double[3];
            double h1 = 1;
            double bf = 1;
            object[] oret = null;
            Acad3DPolyline pf1 = null;
            AcadLine pf2 = null;

            foreach (AcadBlock asp in objACAD.ActiveDocument.Blocks)
            {
                // Deleting a block that is still in use throws; the catch then empties the old
                // definition, so Blocks.Add reuses the name and the new prism replaces the old one.
                try
                {
                    if (asp.Name == BlkName)
                        asp.Delete();
                }
                catch
                {
                    EmptyBlock(asp);
                }
            }

            // The base point sits at x = 0.5, the middle of the 0 to 1 extrusion path drawn below,
            // so an insert is placed by the centre of the prism's length.
            Bpnt[0] = 0.500;
            Bpnt[1] = 0.00;
            Bpnt[2] = 0.00;
            objBLOCK = objACAD.ActiveDocument.Blocks.Add(Bpnt, BlkName);

            pfarodSE[0] = 0.000; pfarodSE[1] = 0.00; pfarodSE[2] = 0.00;

            // Triangle vertices are (0,0,0), (0,bf,0) and (-h1,bf,0); with h1 = bf = 1 this is a
            // right triangle with the right angle at (0,1,0).
            vect1[0] = 0.000; vect1[1] = 0.00; vect1[2] = 0.000;
            vect1[3] = 0.000; vect1[4] = bf; vect1[5] = 0.000;
            vect1[6] = -h1; vect1[7] = bf; vect1[8] = 0.000;

            GetAcadStatus(ref objACAD);
            pf1 = objACAD.ActiveDocument.ModelSpace.Add3DPoly(vect1);
            pf1.Closed = true;
            AcadEntity[] paz = new AcadEntity[1];
            paz[0] = pf1;

            GetAcadStatus(ref objACAD);
            // AddRegion returns an array of regions; with one closed polyline, only the first
            // entry is used, and the polyline is deleted once the region exists.
            oret = (object[])objACAD.ActiveDocument.ModelSpace.AddRegion(paz);

            reg = (AcadRegion)oret[0];
            pf1.Delete();

            Vcus[0] = 0.00; Vcus[1] = 0.00; Vcus[2] = 0.00;
            Vcus1[0] = 1.00; Vcus1[1] = 0.00; Vcus1[2] = 0.00;

            GetAcadStatus(ref objACAD);
            // The line from the origin to (1,0,0) is drawn in model space only to serve as the
            // extrusion path; it and the region are removed after the solid is added to the block,
            // so the block keeps just the solid.
            pf2 = objACAD.ActiveDocument.ModelSpace.AddLine(Vcus, Vcus1);
            RotRegAbtXYZ_90(ref objACAD, Vcus, ref reg, ref pf2);

            GetAcadStatus(ref objACAD);

            s1 = objBLOCK.AddExtrudedSolidAlongPath(reg, pf2);
            pf2.Delete();
            reg.Delete();                   

            s1.TrueColor = BlockColor;
        }

        #endregion BlockAPI
        /// <summary>
        /// Extrudes a rectangular section RW wide and RT thick along a straight line from
        /// (SX,SY,LF) to (EX,EY,LT) and returns the solid's volume; the solid stays in model space,
        /// while the path line and the region are deleted.
        /// </summary>
        static public double DrawRamp(ref IAcadApplication objACAD, BuildingDBase.LINERow drLine, double RW, double RT, double LF, double LT, object TopLeftPoint)
        {
            AcadRegion regCopy = null;
            AcadLine pf1 = null;
       
         
            double[] SP = new double[3];
            double[] EP = new double[3];
            double[] CC = new double[3];
            double vol = 0;

            SP[0] = drLine.SX; SP[1] = drLine.SY; SP[2] = LF;
            EP[0] = drLine.EX; EP[1] = drLine.EY; EP[2] = LT;

            pf1 = objACAD.ActiveDocument.ModelSpace.AddLine(SP, EP);    

            GetAcadStatus(ref objACAD);
            regionAddFromWH(ref objACAD, RW, RT, out regCopy, TopLeftPoint);

            // Only X and Y of the region's centroid are used; Z is set to 0, so the move below
            // takes its height from SP alone.
            object CNTRoid = regCopy.Centroid;
            double[] CNTR1D = (double[])CNTRoid;
            CC[0] = (double)CNTR1D[0]; CC[1] = (double)CNTR1D[1]; CC[2] = 0;

            // The path line was created from SP before this change; lowering SP by half the
            // thickness puts the section centroid at LF - RT/2, e.g. LF = 3 and RT = 0.2 give 2.9.
            // The same lowered point is the base of the rotation.
            SP[2] = SP[2] - RT / 2;
            regCopy.Move(CC, SP);

            GetAcadStatus(ref objACAD);
            // pf1.Angle is the line's direction in plan, used to turn the section so it faces
            // along the path.
            RotRegAbtXYZ(ref objACAD, SP, ref regCopy, pf1.Angle);

            GetAcadStatus(ref objACAD);
            vol = objACAD.ActiveDocument.ModelSpace.AddExtrudedSolidAlongPath(regCopy, pf1).Volume;
            


            pf1.Delete();
            regCopy.Delete();


            return vol;
        }

        /// <summary>
        /// Builds a curved ramp as a series of short arc pieces, each extruded from a fresh copy of
        /// a FlightWidth by Thickness section and raised in equal steps toward LT, and returns the
        /// summed volume of the pieces.
        /// </summary>
        static public double DrawRamp(ref IAcadApplication objACAD, BuildingDBase.ARCRow drArc, double FlightWidth, double TreadPerMeter, double Thickness, double LF, double LT, double Raizer, double OverlappingDist, object TopLeftPoint)
        {
            AcadRegion regInitial = null;
            AcadRegion regCopy = null;
            AcadEntity[] acs = new AcadEntity[1];
            AcadArc arc =null;
            AcadArc arcInt = null;
            AcadArc arcExt = null;
            AcadArc arcHid = null;
            double[] CP = new double[3];
            double vol = 0;
            double[] bp = new double[3];
            // The working arc sits at the ramp centre, rounded to 5 decimals, at level LF -
            // Thickness.
            bp[0] = Math.Round((drArc.CX), 5); bp[1] = Math.Round((drArc.CY), 5); bp[2] = Math.Round((LF - Thickness), 5);

            double[] SP1 = new double[3];
            // SP1 is the ramp's B point; it is compared below with the arc start to decide from
            // which end the pieces are laid.
            SP1[0] = drArc.BX; SP1[1] = drArc.BY; SP1[2] = drArc.BZ;

            
            CP[0] = 0; CP[1] = 0; CP[2] = 0;
            arc = objACAD.ActiveDocument.ModelSpace.AddArc(bp, Math.Round(drArc.R,5), Math.Round(drArc.SA,5), Math.Round(drArc.EA,5));     
            arcHid = (AcadArc)arc.Copy();
            int noOfSegments;
            double zOffset;
            double LDiff = LT - LF;
            // Convert.ToInt16 rounds to the nearest integer, with ties going to even; L = 5.3 with
            // 2 treads per metre gives 10.6, so 11 pieces.
            noOfSegments = Convert.ToInt16((drArc.L) * TreadPerMeter);
            zOffset = drArc.L / (noOfSegments);

            // Rise per piece: LF = 0 and LT = 3 with 11 pieces give about 0.273.
            zOffset = LDiff / noOfSegments;
            double angOff;
            object[] api;
            api = (object[])arcHid.Offset(FlightWidth / 2);
            arcInt = (AcadArc)api[0];

            api = (object[])arcHid.Offset(-FlightWidth / 2);
            arcExt = (AcadArc)api[0];  
            // The angle, in radians, whose arc length on the centreline equals OverlappingDist;
            // e.g. 0.05 on radius 5 gives 0.01, so each piece reaches 0.05 into its neighbour.
            double errorAng = OverlappingDist/arc.Radius;
            // Equal angular share per piece; e.g. a quarter circle (π/2) split into 11 pieces
            // gives about 0.143 rad each.
            angOff = (Math.Abs(arc.TotalAngle)) /noOfSegments;
         
            regionAddFromWH(ref objACAD, FlightWidth, Thickness, out regInitial, TopLeftPoint);           
            for (int i = 0; i < noOfSegments; i++)
            {
                AcadArc arcU;
                double[] SP2 = (double[])arc.StartPoint;
                double[] EP1 = (double[])arc.EndPoint;
                // When SP1 is the start point, piece i runs from SA + i·angOff upward; otherwise
                // pieces are counted down from the end angle SA + TotA, so piece 0 lies at the SP1
                // end when SP1 is an end of the arc.
                if ((Math.Round(SP1[0],5) == Math.Round(SP2[0],5) && Math.Round(SP1[1],5) == Math.Round(SP2[1],5)))
                {
                    // Both cases use the centreline radius and extend one end by errorAng.
                    arcU = (AcadArc)objACAD.ActiveDocument.ModelSpace.AddArc(arc.Center, drArc.R, drArc.SA +  (angOff *i), drArc.SA + (angOff *(i+1)) + errorAng);
                }
                else
                {                   
                    arcU = (AcadArc)objACAD.ActiveDocument.ModelSpace.AddArc(arc.Center, drArc.R, drArc.SA + ((drArc.TotA-(angOff * (i+1)))-errorAng), drArc.SA + ((drArc.TotA) -(angOff *(i))));
                }
                // Each piece is lifted by zOffset·(i-1) from the working arc level; with zOffset
                // 0.25, piece 0 moves down 0.25, piece 1 stays, and piece 3 goes up 0.5.
                CP = (double[])arcU.Center;
                CP[2] = CP[2] + (zOffset * (i-1));

               
                arcU.Move(arcU.Center, CP);               

                // Extrusion uses a copy, so regInitial stays in its original place for the next
                // piece; the previous copy is deleted before the new one is made.
                if (regCopy != null) regCopy.Delete();
                regCopy = (AcadRegion)regInitial.Copy();
                // The extruded piece stays in model space; only its volume is added to the total.
                vol += ExtrudeArcs(ref objACAD , regCopy, arcU, FlightWidth, Thickness, 0).Volume;

               
                arcU.Delete();

            }
            arcInt.Delete();
            arcExt.Delete();
            arc.Delete();
            arcHid.Delete();
            regInitial.Delete();
            // The last copy is deleted here; earlier copies are deleted before the next is made.
            regCopy.Delete();
            return vol;
        }

        /// <summary>
        /// Stands the region at the start of the arc via RotRegAbtXYZ_forArc and extrudes it along
        /// the arc, returning the new model-space solid; the region and arc are left for the caller
        /// to delete.
        /// </summary>
        static public Acad3DSolid ExtrudeArcs(ref IAcadApplication objACAD, AcadRegion reg, AcadArc Arc, double tBreadth, double tHeight, double lvlFrom)
        {

            Acad3DSolid sOut = null;
            GetAcadStatus(ref objACAD);
            RotRegAbtXYZ_forArc(ref objACAD, ref reg, ref Arc, lvlFrom, tHeight);
            GetAcadStatus(ref objACAD);
            sOut = objACAD.ActiveDocument.ModelSpace.AddExtrudedSolidAlongPath(reg, Arc);

            return sOut;
        }

        /// <summary>
        /// Places a section region drawn about the origin at the start of an arc path, turns it
        /// square to the path, then raises it by lvlFrom.
        /// </summary>
        static public void RotRegAbtXYZ_forArcSunshade(ref IAcadApplication objACAD, ref AcadRegion regCopy, ref AcadArc ArcPath , double lvlFrom, double BeamHeight) 
        {
            double[] bp = new double[3];
            double[] CP = new double[3];
            double[] SP1 = new double[3];
            double[] EP1 = new double[3];

            double[] XAb = new double[3];
            double[] YAb = new double[3];
            double[] potSP = new double[3];

            object pnto = null;
            AcadLine pf1 = null;          
      
            SP1 = (double[])ArcPath.StartPoint;
            EP1 = (double[])ArcPath.EndPoint;
          
            bp[0] = 0; bp[1] = 0; bp[2] = 0;
            // Moving from the origin to the start point keeps the region's placement relative to
            // SP1.
            regCopy.Move(bp, SP1);
            XAb[0] = SP1[0] + 1; XAb[1] = SP1[1]; XAb[2] = SP1[2];  // could be any point     
            // A quarter turn about an axis parallel to X through SP1 tips the region out of the XY
            // plane into an upright plane facing along Y.
            regCopy.Rotate3D(SP1, XAb, (Math.PI) / 2);

            CP[0] = (SP1[0]);
            CP[1] = (SP1[1]);
            CP[2] = (SP1[2]);
            AcadCircle acc = null;

            GetAcadStatus(ref objACAD);
            // The arc's crossing with a circle of radius 0.01 around its start gives a point just
            // along the path, and the line to it approximates the tangent direction at the start.
            acc =  objACAD.ActiveDocument.ModelSpace.AddCircle(CP, 0.01);

            GetAcadStatus(ref objACAD);
            pnto = (object)(ArcPath.IntersectWith(acc, AcExtendOption.acExtendNone));

             potSP = (double[])pnto;

            GetAcadStatus(ref objACAD);
            pf1 = objACAD.ActiveDocument.ModelSpace.AddLine(CP, potSP);
                                  
            YAb[0] = SP1[0]; YAb[1] = SP1[1]; YAb[2] = SP1[2]+1;

            GetAcadStatus(ref objACAD);
            // Turning about the vertical axis through SP1 by the tangent angle minus π/2 brings
            // the upright plane square to the path; e.g. a path heading along +Y (angle π/2) needs
            // no turn.
            regCopy.Rotate3D(SP1, YAb , (pf1.Angle) - ((Math.PI) / 2));

            bp[0] = SP1[0]; bp[1] = SP1[1]; bp[2] = SP1[2] + lvlFrom;

            GetAcadStatus(ref objACAD);
            // Lifts the section by lvlFrom in Z; the helper line and circle are deleted
            // afterwards.
            regCopy.Move(SP1, bp); // set A
            
            pf1.Delete();
            acc.Delete();
        }

        /// <summary>
        /// Lets the user draw closed polylines on the ProEST_ScratchPad layer and records each as
        /// an AreaExcavation row with its vertex and bulge strings, its area and its lowest terrain
        /// level, labelling it "Region n" in the drawing.
        /// </summary>
        static public void AddAreaExcavation(ref IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint)
        {

            try
            {
                ManagerLayer(ref objACAD, "ScratchPad", AcColor.acMagenta, TopLeftPoint, BottomRightPoint);

                ((AcadDocument)objACAD.ActiveDocument).ActiveLayer = ((AcadLayers)((AcadDocument)objACAD.ActiveDocument).Layers).Item("ProEST_ScratchPad");
                AcadSelectionSet AcadExcavationSel = null;
                
                PEWizard.iMsgBox("Draw your Open Area Excavation lines in closed Polylines as many as you require.");
                bool creAgain = true;
                do
                {
                    
                    Top_View(ref objACAD);
                    // The message stays open while the user draws; closing it moves on to the
                    // selection.
                    PEWizard.sMsgBox("Do not press OK/Close this message until editing your drawing." + Environment.NewLine + "Current Step: Open Area Excavation.");

                    short[] Dxfs = new short[2];
                    object[] DataValues = new object[2];

                    Dxfs[0] = (short)AcDxfCode.acDxfCodeLayerName; DataValues[0] = "ProEST_ScratchPad";
                    Dxfs[1] = (short)AcDxfCode.acDxfCodeEntityType; DataValues[1] = "LWPolyline";
                    GetAcadStatus(ref objACAD);

                    // A crossing selection between the two corner points, limited to LWPolyline
                    // entities on ProEST_ScratchPad, so other layers and entity types are ignored.
                    SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref AcadExcavationSel, "SELSETTemp", Dxfs, DataValues, TopLeftPoint, BottomRightPoint, AcSelect.acSelectionSetCrossing);
                    double[] sPoint;
                    double[] innP = new double[3];
                    // datam is reset for each polyline, so each row stores the lowest terrain
                    // level found at its own vertices, or 0 if no terrain point is found.
                    double datam = double.MaxValue;
                    if (AcadExcavationSel.Count > 0)
                    {
                        creAgain = false;
                        foreach (AcadLWPolyline objPline in AcadExcavationSel)
                        {
                            datam = double.MaxValue;
                            sPoint = (double[])objPline.Coordinates;
                            string pnts = "";
                            string blgs = "";

                            // Coordinates is a flat x,y list: every value goes into pnts, while
                            // each even index marks a vertex whose terrain level is looked up and
                            // whose bulge is read, with j counting vertices. E.g. vertices (0,0),
                            // (10,0), (10,5) give pnts "0;0;10;0;10;5;" and three bulges.
                            for (int i = 0, j = 0; i < sPoint.Length; i++)
                            {
                                pnts += (sPoint[i].ToString() + ";");
                                if (i % 2 == 0 )
                                {
                                    innP[0] = sPoint[i]; innP[1] = sPoint[i + 1]; innP[2] = 0;
                                    TerrainLib.MathFunctions.GetPlaneInnerPoint(ref innP, TerrainLib.BL.TriangleList , TerrainLib.BL.ScanRadius );
                                    // A level of exactly 0 is treated as no terrain point and
                                    // skipped.
                                    if (innP[2] < datam && innP[2] != 0) datam = innP[2];
                                    blgs += objPline.GetBulge(j) + ";";
                                    j++;
                                }
                            }

                            if (datam == double.MaxValue) datam = 0;
                            // The row name and the label text below share the same incremented
                            // number.
                            ProESTMDI.ME.dsbuildingDBase.AreaExcavation.AddAreaExcavationRow("Region " + (Nr = Nr + 1).ToString(), datam, 0.3, objPline.Area, pnts, blgs, 1, 2, true, true, 0, 0);
                            sPoint = (double[])objPline.Coordinates;
                            innP = new double[3];
                            // The label is placed 0.3 right of and 0.3 above the first vertex.
                            innP[0] = sPoint[0] + 0.3; innP[1] = sPoint[1] + 0.3; innP[2] = 0;
                            PEDefaults.OptionsRow drOptions = (PEDefaults.OptionsRow)ProESTMDI.ME.dsDefaults.Options.Rows[0];
                            // The options Datam is overwritten for each polyline, so after the
                            // loop it holds the last polyline's level, rounded to 3 decimals.
                            drOptions.Datam = Math.Round(datam,3);
                            GetAcadStatus(ref objACAD);
                            AcadText mText = objACAD.ActiveDocument.ModelSpace.AddText("Region " + Nr.ToString(), innP, drOptions.TextSize);
                            mText.Rotate(innP, 0);                            
                        }
                    }
                    else
                    {
                        // With nothing selected, the user may go back to drawing; any other answer
                        // ends the step without adding rows.
                        if (PEWizard.cMsgBox("No Excavation closed polylines are found." + Environment.NewLine + "Click Yes to create Excavation lines?") == DialogResult.Yes)
                            creAgain = true;
                        else
                            creAgain = false;
                    }
                } while (creAgain);
            }
            catch 
            {  
            }
        }

        /// <summary>
        /// Asks for a wall name, then lets the user pick one polyline and stores it as a PLINE row
        /// plus a Diaphragm row linked to it, with the name written at the pick point; a wrong
        /// entity or failed pick offers a retry until the user cancels.
        /// </summary>
        static public void AddDiaphram(ref IAcadApplication objACAD, string sType, object TopLeftPoint, object BottomRightPoint)
        {
            bool looping = true; 
            try
            {
                BuildingDBase.PLINERow drPline = null;
                InputBoxResult rText = null;

                // Item throws when the layer does not exist; the catch then creates it as a
                // continuous yellow layer and makes it active.
                try
                {                
                    ((AcadDocument)objACAD.ActiveDocument).ActiveLayer = ((AcadLayers)((AcadDocument)objACAD.ActiveDocument).Layers).Item("ProEST_Diaphragm");
                }
                catch
                {
                    AcadLayer objLayer;
                    objLayer = (AcadLayer)((AcadLayers)((AcadDocument)objACAD.ActiveDocument).Layers).Add("ProEST_Diaphragm");
                    objLayer.Linetype = "CONTINUOUS";
                    objLayer.color = AcColor.acYellow;
                    objLayer.Lineweight = ACAD_LWEIGHT.acLnWt000;
                    ((AcadDocument)objACAD.ActiveDocument).ActiveLayer = objLayer;
                }

                AcadLWPolyline AcadLWpol = null;

                // all object for user prompting
                Object stText = "";
                Object ObjPoint = null;
                Object ObjEntity = null;
                AcadEntity objEntity = null;
                PEDefaults.OptionsRow drOptions = ProESTMDI.ME.dsDefaults.Options[0];

                Top_View(ref objACAD);
                PEWizard.iMsgBox("Draw your diaphragm wall line in unclosed polyline.");
                // The name is asked once, before the pick loop, so every retry stores the same
                // name; the default carries the current DCount.
                rText = InputBox.Show("Enter name of diaphragm wall.", Program.Version, "Diaphragm Wall" + DCount.ToString());
                PEWizard.sMsgBox("Do not press OK/Close this message until you edit the drawing." + Environment.NewLine + "Current Step: add  diaphragm wall.");                  

                GetAcadStatus(ref objACAD);

                do
                {
                        PEWizard.iMsgBox("Select Diaphragm boundary.");
                        stText = "Select Diaphragm boundary";
                        try
                        {
                            // GetEntity waits for a pick in the drawing; if it or the cast throws,
                            // the catch below gives the same retry prompt as a wrong entity.
                            objACAD.ActiveDocument.Utility.GetEntity(out ObjEntity, out ObjPoint, stText);

                            objEntity = (AcadEntity)ObjEntity;

                            // "AcDbPolyline" is the lightweight polyline and the only type
                            // accepted; one valid pick ends the loop.
                            if (objEntity.ObjectName == "AcDbPolyline")
                            {
                                double[] insetPoint = new double[3];
                                looping = false;
                                AcadLWpol = (AcadLWPolyline)objEntity;

                                double[] sPoint = (double[])AcadLWpol.Coordinates;
                                string pnts = "";
                                string blgs = "";

                                // The same flat x,y walk as in AddAreaExcavation, without the
                                // terrain lookup: one bulge is read per vertex.
                                for (int blg = 0, i = 0; i < sPoint.Length; i++)
                                {
                                    pnts += (sPoint[i].ToString() + ";");
                                    if (i % 2 == 0)
                                    {
                                        blgs += AcadLWpol.GetBulge(blg) + ";";
                                        blg++;
                                    }
                                }
                                ((AcadModelSpace)objACAD.ActiveDocument.ModelSpace).AddText(rText.Text, ObjPoint, Convert.ToDouble(drOptions.TextSize));

                                // The PLINE row keeps the polyline's handle, area and length; the
                                // Diaphragm row then references that row, with fixed values 1.5
                                // and -2 and the options' RFHBWall.
                                drPline = ProESTMDI.ME.dsbuildingDBase.PLINE.AddPLINERow("Ret", pnts, blgs, AcadLWpol.Handle, AcadLWpol.Area, AcadLWpol.Length, 0, 0, "", "", "", 0, "", 0, 0, 0, 0, 0, false, false, "et", rText.Text, true);
                                DCount++;
                                ProESTMDI.ME.dsbuildingDBase.Diaphragm.AddDiaphragmRow(rText.Text, 1.5, -2, 0, drPline, true,0,0,drOptions.RFHBWall);
                            }

                            else
                            {
                                if (PEWizard.ariMsgBox("Draw your  diaphragm wall line in unclosed polyline.") == DialogResult.Cancel) 
                                {
                                    looping = false;
                                    // Cancelling lowers DCount by one.
                                    DCount--;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            if (PEWizard.ariMsgBox("Draw your  diaphragm wall line in unclosed polyline.") == DialogResult.Cancel) 
                            {
                                looping = false;
                                DCount--;
                            }
                        }
                } while (looping );

            }
            catch 
            {  
            }
        }

        /// <summary>
        /// Stores one user-picked polyline as a retaining wall, adding the same PLINE and Diaphragm
        /// rows as AddDiaphram but on layer ProEST_Retain; exceptions are passed on to the caller
        /// rather than swallowed.
        /// </summary>
        public static void AddDiaphramRetain(ref IAcadApplication objACAD, string sType, System.Object TopLeftPoint, System.Object BottomRightPoint)
        {
            try
            {
                BuildingDBase.PLINERow drPline = null;

                try
                {               
                    ((AcadDocument)objACAD.ActiveDocument).ActiveLayer = ((AcadLayers)((AcadDocument)objACAD.ActiveDocument).Layers).Item("ProEST_Retain");
                }
                catch
                {
                    AcadLayer objLayer;
                    objLayer = (AcadLayer)((AcadLayers)((AcadDocument)objACAD.ActiveDocument).Layers).Add("ProEST_Retain");
                    objLayer.Linetype = "CONTINUOUS";
                    objLayer.color = AcColor.acYellow;
                    objLayer.Lineweight = ACAD_LWEIGHT.acLnWt000;
                    ((AcadDocument)objACAD.ActiveDocument).ActiveLayer = objLayer;
                }

                AcadLWPolyline AcadLWpol = null;
                bool looping = true;
                InputBoxResult rText = null;
                // all object for user prompting
                Object stText = "";
                Object ObjPoint = null;
                Object ObjEntity = null;
                AcadEntity objEntity = null;
                int numDiapt = 1;
                PEDefaults.OptionsRow drOptions = ProESTMDI.ME.dsDefaults.Options[0];
                do
                {
                    Top_View(ref objACAD);
                    // numDiapt is raised before the name prompt, so the first default name ends in
                    // 2.
                    numDiapt++;
                    PEWizard.iMsgBox("Draw your  retaining wall line in unclosed polyline.");
                    rText = InputBox.Show("Enter name of retaining wall", Program.Version, "Diaphragm Wall" + numDiapt.ToString());
                    PEWizard.sMsgBox("Do not press OK/Close this message until you edit the drawing." + Environment.NewLine + "Current Step: add  retaining wall.");
                       
                    GetAcadStatus(ref objACAD);
                    PEWizard.iMsgBox("Select retaining boundary");
                    stText = "Select retaining boundary";
                    objACAD.ActiveDocument.Utility.GetEntity(out ObjEntity, out ObjPoint, stText);

                    objEntity = (AcadEntity)ObjEntity;
                    // looping is cleared before the type check, so the body runs once whether or
                    // not a polyline was picked; the else branch only shows a message.
                    looping = false;
                    if (objEntity.ObjectName == "AcDbPolyline")
                    {
                        double[] insetPoint = new double[3];

                        AcadLWpol = (AcadLWPolyline)objEntity;

                        double[] sPoint = (double[])AcadLWpol.Coordinates;
                        string pnts = "";
                        string blgs = "";

                        for (int blg = 0, i = 0; i < sPoint.Length; i++)
                        {
                            pnts += (sPoint[i].ToString() + ";");
                            if (i % 2 == 0)
                            {
                                blgs += AcadLWpol.GetBulge(blg) + ";";
                                blg++;
                            }
                        }
                        ((AcadModelSpace)objACAD.ActiveDocument.ModelSpace).AddText(rText.Text, ObjPoint, Convert.ToDouble(drOptions.TextSize));

                        drPline = ProESTMDI.ME.dsbuildingDBase.PLINE.AddPLINERow("Ret", pnts, blgs, AcadLWpol.Handle, AcadLWpol.Area, AcadLWpol.Length, 0, 0, "", "", "", 0, "", 0, 0, 0, 0, 0, false, false, "et", rText.Text, true);

                        ProESTMDI.ME.dsbuildingDBase.Diaphragm.AddDiaphragmRow(rText.Text, 1.5, -2, 0, drPline, true,0,0,drOptions.RFHBWall);
                    }
                    else
                    {
                        PEWizard.iMsgBox("Draw your  retaining wall line in unclosed polyline.");
                        numDiapt--;
                    }
                } while (looping );

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
