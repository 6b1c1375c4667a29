/*
 * Draws two views of the building held in ProESTMDI.ME's datasets on two panels of this form. The
 * sectional view on pnlSecnalView stacks the plinth bed, the footing steps and, for each floor
 * row, wall, beam, slab, column, opening, lintel and sunshade blocks from their levels. The plan
 * view on pnlGraphPlanView is drawn by Grid2D and then Painting, which the Paint and
 * grid-selection handlers call in that order only while FlagTreeviewAS is set. Grid2D clears the
 * panel, stores the selected floor in Program.CurrentFloor, sets the Datam scale and draws the
 * element type named by lblTabHeader. Painting then lays dotted white column and beam outlines
 * over it. Plan points map as x = DrawStXPosition + (x - minX) * Datam and y = (y - minY) * Datam,
 * with the minima from SortingGrid. Empty catch blocks swallow errors, so a failure leaves
 * whatever was drawn before it on screen.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DraveLin
{
    public partial class LevelManager : Form
    {
        #region Default structure of LevelManager Values
        /// <summary>
        /// Redraws the whole sectional view from level data. Every vertical value is a stored level
        /// minus OptionsDefaultsrow.Datam, scaled by VarDatam. Where the row's floor name matches
        /// the text of the selected tree node, its parts are filled; other floors are outlined. Any
        /// exception outside the inner try ends drawing at that point.
        /// </summary>
        private void DrawLevelManagerValues()
        {
            try
            {
                // Takes a fresh Graphics from the panel on each call. What is drawn here does not
                // survive the panel being repainted.
                GrSectionalView = pnlSecnalView.CreateGraphics();


                GrSectionalView.Clear(pnlSecnalView.BackColor);
                Pen penAxis = new Pen(Color.Red, 1.0f);
                penAxis.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;


                // Origin marker at objDrawing.OX/OY: a 6 by 6 square centred on the point, and two
                // 15-unit arrows, one along +X and one toward smaller Y.
                GrSectionalView.DrawRectangle(penAxis, objDrawing.OX + -3.0f, objDrawing.OY - 3.0f, 6.0f, 6.0f);
                GrSectionalView.DrawLine(penAxis, 0.0f + objDrawing.OX, objDrawing.OY - 0.0f, 15.0f + objDrawing.OX, objDrawing.OY - 0.0f);
                GrSectionalView.DrawLine(penAxis, 0.0f + objDrawing.OX, objDrawing.OY - 0.0f, 0.0f + objDrawing.OX, objDrawing.OY - 15.0f);
                
                // Scale of 25 drawing units per level unit. For example, a level 3.0 above the
                // datum becomes 75.
                VarDatam = 25;
                // Only the first Options row supplies the datum. With no row this throws, the
                // outer catch takes it, and only the origin marker is left.
                PEDefaults.OptionsRow OptionsDefaultsrow = ((PEDefaults.OptionsRow)((DataTable)ProESTMDI.ME.dsDefaults.Options).Rows[0]);

                float Slab_T = 0.30f;
                float Wall_T = 2.0f;
                float Beam_D = 1.30f;
                // Panel width is an int, so the division is integer. A width of 410 gives 20.
                float ColumnStX = (this.pnlSecnalView.Width / 20);
                float ColumnStY = (this.pnlSecnalView.Height * 2) / 3;
                float BeamWidth = 4.0f;
                float BeamDistbetColumns = 8.0f;
                // Right edge of the frame: ColumnStX plus 8 * 25 = ColumnStX + 200.
                float COl_DistX = ColumnStX + (BeamDistbetColumns * VarDatam);

                Brush SlabBru = new SolidBrush(Color.Silver);
                Brush BeamBru = new SolidBrush(Color.Blue);
                Brush WallBru = new SolidBrush(Color.Blue);
                Brush ColBru = new SolidBrush(Color.Cyan);
                Brush OppBru = new SolidBrush(Color.White);
                Brush FDBru = new SolidBrush(Color.Black); 
                Brush SBru = new SolidBrush(Color.White);
                Brush LBru = new SolidBrush(Color.Red);
                Brush SUBru = new SolidBrush(Color.Green);

                // Hatched brush for filled walls. WtPen uses the same hatch for wall outlines.
                Brush WtDBru = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.HorizontalBrick, Color.DarkGoldenrod, Color.Red);
                Pen WtPen = new Pen(WtDBru);

                Pen PlPen = new Pen(Color.Red);
                // Errors in the plinth or footing part end only that part. The floor loop below
                // still runs.
                try
                {
                    // Only the first PCC row is drawn. With no rows the plinth bed is skipped.
                    if (((DataTable)ProESTMDI.ME.dsbuildingDBase.PCC).Rows.Count > 0)
                    {
                        DataRow PlRow = ((DataTable)ProESTMDI.ME.dsbuildingDBase.PCC).Rows[0];
                        float lt = (float)(Convert.ToDouble(PlRow["LT"]) - OptionsDefaultsrow.Datam);
                        float lf = (float)(Convert.ToDouble(PlRow["LF"]) - OptionsDefaultsrow.Datam);
                        // Bed width is 2.0 * 25 = 50, centred on ColumnStX + 2. Its height is (lt
                        // - lf) * 25; for lt 1.0 and lf 0.9 that is 2.5.
                        float Tb = (Wall_T * VarDatam);
                        // A null selected node throws here and the inner catch ends the footing
                        // drawing.
                        if ("Plinth" == this.tvStorey.TreeView.SelectedNode.Text.Trim())
                        {
                            objDrawing.GSRectangleFill(GrSectionalView, LBru, (float)(ColumnStX + 2.0f - (float)(Tb / 2.0f)), (float)((lt) * VarDatam), (float)(Tb), (float)((lt - lf) * VarDatam));
                        }
                        else
                        {
                            objDrawing.GSRectangle(GrSectionalView, PlPen, (float)(ColumnStX + 2.0f - (float)(Tb / 2.0f)), (float)((lt) * VarDatam), (float)(Tb), (float)((lt - lf) * VarDatam));
                        }
                    }

                    BuildingDBase.TempRow temprow = ProESTMDI.ME.dsbuildingDBase.Temp[0];

                    // The loop runs FC - 1 times. FC = 3 draws steps 1 and 2, and FC of 1 or less
                    // draws no footing.
                    int Foot = temprow.FC - 1;
                    for (int i = 1; i < (Foot + 1); i++)
                    {
                        // The same footing rows are selected again on every step.
                        DataRow[] _builddbdr = ((DataTable)ProESTMDI.ME.dsbuildingDBase.Footings).Select("Cat='Footing'");
                        BuildingDBase.FootingsRow TempRow1 = null;
                        BuildingDBase.FootingsRow TempRow2 = null;
                        BuildingDBase.FootingsRow TempRow3 = null;
                        // Rows are matched by substring of CN, so the last matching row wins for
                        // each slot.
                        foreach (DataRow dr in _builddbdr)
                        {
                            if (dr["CN"].ToString().Contains("Footing 1"))
                            {
                                TempRow1 = (BuildingDBase.FootingsRow)dr;
                            }
                            if (dr["CN"].ToString().Contains("Footing 2"))
                            {
                                TempRow2 = (BuildingDBase.FootingsRow)dr;
                            }
                            // TempRow3 takes the last row whose CN contains "Pedestal" or "Footing
                            // 2".
                            if (dr["CN"].ToString().Contains("Pedestal") || dr["CN"].ToString().Contains("Footing 2"))
                            {
                                TempRow3 = (BuildingDBase.FootingsRow)dr;
                            }
                        }

                        Brush FooterBru = new SolidBrush(Color.Green);
                        Pen FooterPen = new Pen(Color.Green);

                        // Every step starts from the "Footing 1" levels. With no such row this
                        // dereferences null and the inner catch stops the footings.
                        float FootLT = (float)(Convert.ToDouble(TempRow1.LT) - OptionsDefaultsrow.Datam);
                        float FootLF = (float)(Convert.ToDouble(TempRow1.LF) - OptionsDefaultsrow.Datam);
                        // Base width is 1.3 * 25 = 32.5. The narrowed steps use 32.5 / 2 + 2 =
                        // 18.25.
                        float Width = (Beam_D * VarDatam);
                        if (i == 1)
                        {
                            Width = (Beam_D * VarDatam);
                        }
                        else if (i == 2)
                        {
                            if (TempRow2 != null)
                            {
                                // Step 2 narrows only when a "Footing 2" row exists and takes its
                                // levels.
                                Width = (Width / 2) + 2;
                                FootLT = (float)(Convert.ToDouble(TempRow2.LT) - OptionsDefaultsrow.Datam);
                                FootLF = (float)(Convert.ToDouble(TempRow2.LF) - OptionsDefaultsrow.Datam);
                            }
                            // On step 2 the pedestal levels are used only when no "Footing 2"
                            // row exists.
                            else if (TempRow3 != null)
                            {
                                FootLT = (float)(Convert.ToDouble(TempRow3.LT) - OptionsDefaultsrow.Datam);
                                FootLF = (float)(Convert.ToDouble(TempRow3.LF) - OptionsDefaultsrow.Datam);
                            }
                        }
                        else
                        {
                            // Step 3 and later use the TempRow3 levels and the narrow width. When
                            // TempRow3 is null they keep the "Footing 1" levels at full width.
                            if (TempRow3 != null)
                            {
                                Width = (Width / 2) + 2;
                                FootLT = (float)(Convert.ToDouble(TempRow3.LT) - OptionsDefaultsrow.Datam);
                                FootLF = (float)(Convert.ToDouble(TempRow3.LF) - OptionsDefaultsrow.Datam);

                            }
                        }

                        if ("Plinth" == this.tvStorey.TreeView.SelectedNode.Text.Trim())
                        {
                            // Footing steps are centred on ColumnStX + 3, one unit right of the
                            // plinth centre.
                            objDrawing.GSRectangleFill(GrSectionalView, FooterBru, (float)(ColumnStX + 3.0f - (float)(Width / 2.0f)), (float)((FootLT) * VarDatam), (float)(Width), (float)((FootLT - FootLF) * VarDatam));
                        }
                        else
                        {
                            objDrawing.GSRectangle(GrSectionalView, FooterPen, (float)(ColumnStX + 3.0f - (float)(Width / 2.0f)), (float)((FootLT) * VarDatam), (float)(Width), (float)((FootLT - FootLF) * VarDatam));
                        }
                    }
                }
                catch
                {
                }

                // Every floor row is drawn, not only the selected one. Later rows draw over
                // earlier ones where they overlap.
                foreach (BuildingDBase.FDRow r in ((DataTable)ProESTMDI.ME.dsbuildingDBase.FD).Rows)
                {

                    // Only rows that are not the selected floor recreate the pen fields. The
                    // selected floor is drawn with brushes and does not read them.
                    if (r.FN.Trim() == this.tvStorey.TreeView.SelectedNode.Text.Trim())
                    {
                    }
                    else
                    {
                        this.penSlab = new Pen(Color.Silver);
                        this.penBeam = new Pen(Color.Blue);
                        this.penColumn = new Pen(Color.Magenta);
                        this.penOpening = new Pen(Color.Orange);
                        this.penSunshade = new Pen(Color.Green);
                        this.penLintel = new Pen(Color.Violet);
                    }
                    float WLT, WLF, WT;
                    WLT = (float)(Convert.ToDouble(r.WLT) - OptionsDefaultsrow.Datam);
                    WLF = (float)(Convert.ToDouble(r.WLF) - OptionsDefaultsrow.Datam);
                    WT = (float)Convert.ToDouble(r.WT);
                    if (r.FN.Trim() == this.tvStorey.TreeView.SelectedNode.Text.Trim())
                    {
                        // Left wall block starts at ColumnStX + 0.3 * 25 = ColumnStX + 7.5 and is
                        // 4 * 25 = 100 wide. Right block ends at COl_DistX and is WT * 25 wide.
                        objDrawing.GSRectangleFill(GrSectionalView, WtDBru, (float)(ColumnStX + (Slab_T * VarDatam)), (float)(WLT * VarDatam), (float)(BeamWidth * VarDatam), (float)((WLT - WLF) * VarDatam));
                        objDrawing.GSRectangleFill(GrSectionalView, WtDBru, (float)(COl_DistX - (WT * VarDatam)), (float)(WLT * VarDatam), (float)(WT * VarDatam), (float)((WLT - WLF) * VarDatam));
                    }
                    else
                    {
                        objDrawing.GSRectangle(GrSectionalView, WtPen, (float)(ColumnStX + (Slab_T * VarDatam)), (float)(WLT * VarDatam), (float)(BeamWidth * VarDatam), (float)((WLT - WLF) * VarDatam));
                        objDrawing.GSRectangle(GrSectionalView, WtPen, (float)(COl_DistX - (WT * VarDatam)), (float)(WLT * VarDatam), (float)(WT * VarDatam), (float)((WLT - WLF) * VarDatam));
                    }

                    float Beam_BLT = (float)(Convert.ToDouble(r.BLT) - OptionsDefaultsrow.Datam);
                    float Beam_BLF = (float)(Convert.ToDouble(r.BLF) - OptionsDefaultsrow.Datam);
                    float Beam_BT = (float)Convert.ToDouble(r.BT);
                    if (r.FN.Trim() == this.tvStorey.TreeView.SelectedNode.Text.Trim())
                    {
                        // Beams use the same two-block layout as walls: a fixed 100-wide left
                        // block and a right block BT * 25 wide, ending at COl_DistX.
                        objDrawing.GSRectangleFill(GrSectionalView, BeamBru, (float)(ColumnStX + (Slab_T * VarDatam)), (float)(Beam_BLT * VarDatam), (float)(BeamWidth * VarDatam), (float)((Beam_BLT - Beam_BLF) * VarDatam));
                        objDrawing.GSRectangleFill(GrSectionalView, BeamBru, (float)(COl_DistX - (Beam_BT * VarDatam)), (float)(Beam_BLT * VarDatam), (float)(Beam_BT * VarDatam), (float)((Beam_BLT - Beam_BLF) * VarDatam));
                    }
                    else
                    {
                        objDrawing.GSRectangle(GrSectionalView, penBeam, (float)(ColumnStX + (Slab_T * VarDatam)), (float)(Beam_BLT * VarDatam), (float)(BeamWidth * VarDatam), (float)((Beam_BLT - Beam_BLF) * VarDatam));
                        objDrawing.GSRectangle(GrSectionalView, penBeam, (float)(COl_DistX - (Beam_BT * VarDatam)), (float)(Beam_BLT * VarDatam), (float)(Beam_BT * VarDatam), (float)((Beam_BLT - Beam_BLF) * VarDatam));
                    }

                    float Slab_T_LT = (float)(Convert.ToDouble(r.SLT) - OptionsDefaultsrow.Datam);
                    float Slab_T_LF = (float)(Convert.ToDouble(r.SLF) - OptionsDefaultsrow.Datam);
                    if (r.FN.Trim() == this.tvStorey.TreeView.SelectedNode.Text.Trim())
                    {
                        // Slab starts 0.2 * 25 = 5 left of ColumnStX and spans (8 + 0.2) * 25 =
                        // 205.
                        objDrawing.GSRectangleFill(GrSectionalView, SlabBru, (float)(ColumnStX - (0.20f * VarDatam)), (float)(Slab_T_LT * VarDatam), (float)((BeamDistbetColumns + 0.20f) * VarDatam), (float)((Slab_T_LT - Slab_T_LF) * VarDatam));
                    }
                    else
                    {
                        objDrawing.GSRectangle(GrSectionalView, penSlab, (float)(ColumnStX - (0.20f * VarDatam)), (float)(Slab_T_LT * VarDatam), (float)((BeamDistbetColumns + 0.20f) * VarDatam), (float)((Slab_T_LT - Slab_T_LF) * VarDatam));
                    }

                    float Col_CLT = (float)(Convert.ToDouble(r.CLT) - OptionsDefaultsrow.Datam);
                    float Col_CLF = (float)(Convert.ToDouble(r.CLF) - OptionsDefaultsrow.Datam);
                    if (r.FN.Trim() == this.tvStorey.TreeView.SelectedNode.Text.Trim())
                    {
                        // Column strip at ColumnStX is Slab_T * 25 = 7.5 wide.
                        objDrawing.GSRectangleFill(GrSectionalView, ColBru, (float)(ColumnStX), (float)(Col_CLT * VarDatam), (float)(Slab_T * VarDatam), (float)((Col_CLT - Col_CLF) * VarDatam));

                    }
                    else
                    {
                        objDrawing.GSRectangle(GrSectionalView, penColumn, (float)(ColumnStX), (float)(Col_CLT * VarDatam), (float)(Slab_T * VarDatam), (float)((Col_CLT - Col_CLF) * VarDatam));
                    }


                    // This compares the untrimmed FN with "Plinth". Only rows equal to it exactly
                    // skip openings, lintels and sunshades.
                    if (r.FN != "Plinth")
                    {
                        // OX, OY, OW and OH are used in level units and scaled like the levels. OX
                        // is measured from the inner face at ColumnStX + 7.5.
                        float Opening_OX = (float)Convert.ToDouble(r.OX);
                        float Opening_OY = (float)Convert.ToDouble(r.OY);
                        float Opening_OW = (float)Convert.ToDouble(r.OW);
                        float Opening_OH = (float)Convert.ToDouble(r.OH);
                        if (r.FN.Trim() == this.tvStorey.TreeView.SelectedNode.Text.Trim())
                        {
                            // Y is the wall bottom plus OY plus OH, all times 25. WLF 0, OY 1 and
                            // OH 2 give 75. The int casts truncate fractions.
                            objDrawing.GSRectangleFill(GrSectionalView, FDBru, (int)(ColumnStX + (Slab_T + Opening_OX) * VarDatam), (int)(((float)Convert.ToDouble(r.WLF) - OptionsDefaultsrow.Datam) * VarDatam + (Opening_OY) * VarDatam + (Opening_OH) * VarDatam), (int)(Opening_OW * VarDatam), (int)(Opening_OH * VarDatam));

                        }
                        else
                        {
                            objDrawing.GSRectangle(GrSectionalView, penOpening, (int)(ColumnStX + (Slab_T + Opening_OX) * VarDatam), (int)(((float)Convert.ToDouble(r.WLF) - OptionsDefaultsrow.Datam) * VarDatam + (Opening_OY) * VarDatam + (Opening_OH) * VarDatam), (int)(Opening_OW * VarDatam), (int)(Opening_OH * VarDatam));
                        }

                        float Lintel_LLO, Lintel_LRO, Lintel_LH, Lintel_LT;
                        Lintel_LLO = (float)Convert.ToDouble(r.LLO);
                        Lintel_LRO = (float)Convert.ToDouble(r.LRO);
                        Lintel_LH = (float)Convert.ToDouble(r.LH);
                        Lintel_LT = (float)Convert.ToDouble(r.LT);
                        // Lintel Y sits LH * 25 beyond the top of the opening used above.
                        float Lin_Y = (float)(Convert.ToDouble(r.WLF) - OptionsDefaultsrow.Datam) * VarDatam + (float)Convert.ToDouble(r.OY) * VarDatam + (float)Convert.ToDouble(r.OH) * VarDatam + Lintel_LH * VarDatam;
                        if (r.FN.Trim() == this.tvStorey.TreeView.SelectedNode.Text.Trim())
                        {
                            // The lintel runs LLO past the opening's left edge and LRO past its
                            // right, so its width is (OW + LLO + LRO) * 25.
                            objDrawing.GSRectangleFill(GrSectionalView, SUBru, (float)(ColumnStX + (Slab_T + Opening_OX - Lintel_LLO) * VarDatam), (float)(Lin_Y), (float)((Opening_OW + Lintel_LLO + Lintel_LRO) * VarDatam), (float)(Lintel_LH * VarDatam));
                            // A second lintel block of width LT * 25 ends at COl_DistX, the right
                            // wall face.
                            objDrawing.GSRectangleFill(GrSectionalView, SUBru, (float)(COl_DistX - Lintel_LT * VarDatam), (float)(Lin_Y), (float)(Lintel_LT * VarDatam), (float)(Lintel_LH * VarDatam));

                        }
                        else
                        {
                            objDrawing.GSRectangle(GrSectionalView, penLintel, (float)(ColumnStX + (Slab_T + Opening_OX - Lintel_LLO) * VarDatam), (float)(Lin_Y), (float)((Opening_OW + Lintel_LLO + Lintel_LRO) * VarDatam), (float)(Lintel_LH * VarDatam));
                            objDrawing.GSRectangle(GrSectionalView, penLintel, (float)(COl_DistX - Lintel_LT * VarDatam), (float)(Lin_Y), (float)(Lintel_LT * VarDatam), (float)(Lintel_LH * VarDatam));

                        }

                        float Sunshade_SP, Sunshade_SST, Sunshade_SET, Sunshade_WT;

                        Sunshade_SP = (float)Convert.ToDouble(r.SP);
                        Sunshade_SST = (float)Convert.ToDouble(r.SST);
                        Sunshade_SET = (float)Convert.ToDouble(r.SET);
                        Sunshade_WT = (float)Convert.ToDouble(r.WT);


                        // Sunshade starts at the right wall face COl_DistX and projects SP * 25
                        // beyond it.
                        float stx1 = COl_DistX;
                        float stx2 = COl_DistX;
                        float stx3 = COl_DistX + (Sunshade_SP * VarDatam);
                        float stx4 = COl_DistX + (Sunshade_SP * VarDatam);

                        // Lin_Y - (LH - SST) * 25 equals the opening top plus SST * 25, so the
                        // sunshade is measured from the opening top.
                        Lin_Y -= (((float)Convert.ToDouble(r.LH) - (Sunshade_SST)) * VarDatam);
                        float Sun_Y1, Sun_Y2, Sun_Y3, Sun_Y4;
                        Sun_Y1 = Lin_Y;
                        // With base as the opening top: p1 = base + SST * 25 and p2 = base at the
                        // wall. p3 = base and p4 = base + (SST - SET) * 25 at the tip. SST 0.1 and
                        // SET 0.05 give 2.5 at the wall and 1.25 at the tip.
                        Sun_Y2 = Lin_Y - (Sunshade_SST * VarDatam);
                        Sun_Y3 = Sun_Y2;
                        Sun_Y4 = Lin_Y - (Sunshade_SET * VarDatam);

                        PointF p1 = new PointF(stx1, Sun_Y1);
                        PointF p2 = new PointF(stx2, Sun_Y2);
                        PointF p3 = new PointF(stx3, Sun_Y3);
                        PointF p4 = new PointF(stx4, Sun_Y4);


                        // Points go wall bottom, wall top, tip top, tip bottom, which keeps the
                        // quadrilateral from crossing itself.
                        PointF[] theArray =
	{
		p1,
		p2,
		p3,
		p4
	};

                        if (r.FN.Trim() == this.tvStorey.TreeView.SelectedNode.Text.Trim())
                        {
                            objDrawing.GSPolygonFill(GrSectionalView, SBru, theArray);
                        }
                        else
                        {
                            objDrawing.GSPolygon(GrSectionalView, penSunshade, theArray);
                        }
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Marks the sectional panel as the one under the pointer. The two flags are kept opposite,
        /// and focus moves to this panel.
        /// </summary>
        private void pnlSecnalView_MouseHover(object sender, EventArgs e)
        {
            this.FlagS = true;
            FlagG = false;
            pnlSecnalView.Focus();

        }
        #endregion

        #region Managed Floors defineTabs Events
        /// <summary>
        /// Grid2D must run first: it clears the panel and sets GrPlanView, Datam and
        /// Program.CurrentFloor, which Painting and the drawers use.
        /// </summary>
        private void pnlGraphPlanView_Paint(object sender, PaintEventArgs e)
        {
            if (FlagTreeviewAS)
            {
                Grid2D();
                Painting();
            }
        }
        #endregion

        #region DesignTemplate Default Structure
        /// <summary>
        /// Overlays every active column and beam outline with dotted pens. Both pens are white, and
        /// width 0.0 draws one-pixel lines.
        /// </summary>
        private void Painting()
        {
            try
            {
                Pen YellowPen = new Pen(Color.White, 0.0f);
                YellowPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                Pen RedPen = new Pen(Color.White, 0.0f);
                RedPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                // Integer division of the panel width, the same left offset Grid2D uses. A width
                // of 700 gives 100.
                float DrawStXPosition = (this.pnlGraphPlanView.Width / 7);
                double temMinX, temMinY;
                // Minima are recomputed here so the overlay lines up with Grid2D's drawing.
                SortingGrid(out temMinX, out temMinY);

                Columns2Ds(DrawStXPosition, YellowPen, temMinX, temMinY);

                Beams2Ds(DrawStXPosition, RedPen, temMinX, temMinY);
            }
            catch
            {
            }
        }
        #endregion

        #region DesignTemplate DefineTab Events
        /// <summary>
        /// Mirror of the sectional panel's hover handler: sets FlagG, clears FlagS and focuses the
        /// plan panel.
        /// </summary>
        private void pnlGraphPlanView_MouseHover(object sender, EventArgs e)
        {
            this.FlagG = true;
            FlagS = false;
            this.pnlGraphPlanView.Focus();
        }

        /// <summary>
        /// Redraws the plan on grid selection changes, so the selected element's highlight follows
        /// the row chosen.
        /// </summary>
        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            if (FlagTreeviewAS)
            {
                Grid2D();
                Painting();
            }
        }
        #endregion

        #region 2DGridDraw All get dimensions
        /// <summary>
        /// Clears the plan panel, draws the origin marker and draws one element type at Datam = 10
        /// units per plan unit. Any exception ends the drawing at that point.
        /// </summary>
        private void Grid2D()
        {
            try
            {
                GrPlanView = this.pnlGraphPlanView.CreateGraphics();

                // The selected tree node's Name holds the floor ID. If no row matches, the indexer
                // below throws and the panel is left uncleared.
                BuildingDBase.FDRow FDrow = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(this.tvStorey.TreeView.SelectedNode.Name));
                // Beams2D filters beams by this value, so it must be set before the dispatch
                // below.
                Program.CurrentFloor = FDrow["ID"].ToString();
                String FloorName = FDrow["FN"].ToString();
                this.GrPlanView.Clear(this.pnlGraphPlanView.BackColor);
                Pen penAxis = new Pen(Color.Red, 1.0f);
                penAxis.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;

                this.GrPlanView.DrawRectangle(penAxis, objDrawings.OX + -3.0f, objDrawings.OY - 3.0f, 6.0f, 6.0f);
                this.GrPlanView.DrawLine(penAxis, 0.0f + objDrawings.OX, objDrawings.OY - 0.0f, 15.0f + objDrawings.OX, objDrawings.OY - 0.0f);
                this.GrPlanView.DrawLine(penAxis, 0.0f + objDrawings.OX, objDrawings.OY - 0.0f, 0.0f + objDrawings.OX, objDrawings.OY - 15.0f);

                float DrawStXPosition = (this.pnlGraphPlanView.Width / 7);

                Datam = 10.0f;

                Pen ColWPen = new Pen(Color.Yellow, 5.0f);
                Pen Cl = new Pen(Color.Red, 0.0f);
                Pen BeamPen = new Pen(Color.Yellow, 5.0f);
                Pen Op = new Pen(Color.Yellow, 5.0f);
                Brush ColBru = new SolidBrush(Color.Cyan);
                Brush FootBru = new SolidBrush(Color.Cyan);

                double temMinX, temMinY;
                SortingGrid(out temMinX, out temMinY);

                // The tab header text, lower-cased and trimmed, picks the drawer. Unmatched text
                // leaves only the origin marker.
                switch (lblTabHeader.Text.ToLower().Trim())
                {
                    case "columns":
                        Columns2D(DrawStXPosition, ColBru, ColWPen, temMinX, temMinY);
                        break;
                    case "beams":
                        Beams2D(DrawStXPosition, ColBru, Op, temMinX, temMinY);
                        break;
                    case "inner walls":
                        Walls2D(DrawStXPosition, ColBru, BeamPen, temMinX, temMinY);
                        break;
                    case "outer walls":
                        OuterWalls2D(DrawStXPosition, ColBru, BeamPen, temMinX, temMinY);
                        break;
                    case "slab":
                        Slabs2D(DrawStXPosition, ColBru, ColWPen, temMinX, temMinY);
                        break;
                    case "footings":
                        Footings2D(DrawStXPosition, FootBru, ColWPen, temMinX, temMinY);
                        break;
                    case "leveling course":
                        LevelCourse2D(DrawStXPosition, FootBru, ColWPen, temMinX, temMinY);
                        break;
                    case "openings":
                        Openings2D(DrawStXPosition, ColBru, Op, temMinX, temMinY);
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Finds the smallest X and smallest Y over the vertices of active "column" polylines. The
        /// two minima may come from different vertices.
        /// </summary>
        private static void SortingGrid(out double temMinX, out double temMinY)
        {
            DataTable tempDT;
            DataRow objrtdr;
            DataView objTempDV;
            tempDT = new DataTable();
            tempDT.Columns.Add(new DataColumn("X", typeof(Double)));
            tempDT.Columns.Add(new DataColumn("Y", typeof(Double)));
            objrtdr = null;
            objTempDV = null;
            String[] Column_path = null;
            double[] coordinates = null;
            foreach (BuildingDBase.PLINERow r in ((DataTable)ProESTMDI.ME.dsbuildingDBase.PLINE).Rows)
            {
                if (r.ACT && r.Cat.ToLower() == "column")
                {
                    // Vtx is a ';'-separated list of X;Y pairs.
                    Column_path = r.Vtx.Split(';');
                    coordinates = new double[Column_path.Length - 1];

                    // coordinates is sized to only bound the loop. For "1;2;3;4;", 5 parts give
                    // length 4, so i = 0 and 2 read both pairs. Without the trailing ';',
                    // "1;2;3;4" gives length 3, and only the first pair is read.
                    for (int i = 0; i < coordinates.Length - 1; i += 2)
                    {
                        objrtdr = tempDT.NewRow();
                        // A token that is not a number throws FormatException, which reaches the
                        // caller's catch.
                        objrtdr["X"] = Convert.ToDouble(Column_path[i]);
                        objrtdr["Y"] = Convert.ToDouble(Column_path[i + 1]);
                        tempDT.Rows.Add(objrtdr);
                    }
                }
            }

            temMinX = 0;
            temMinY = 0;
            objTempDV = new DataView();
            objTempDV = tempDT.DefaultView;

            // Sorting ascending and reading row 0 gives the minimum. With no column vertices, row
            // 0 does not exist and the call throws.
            objTempDV.Sort = "X asc";
            temMinX = Convert.ToDouble(objTempDV[0][0]);
            objTempDV.Sort = "Y asc";
            temMinY = Convert.ToDouble(objTempDV[0][1]);
        }

        /// <summary>
        /// Draws wall lines that carry openings. The wall of the row chosen in dgvOpening gets a
        /// thick yellow pen, the others OrangeRed. With no selection TempRow stays null and every
        /// wall is OrangeRed.
        /// </summary>
        private void Openings2D(float DrawStXPosition, Brush ColBru, Pen BeamPen, double temMinX, double temMinY)
        {
            // Unlike Beams2D, this loops over all Opening rows without a floor filter. A wall with
            // several openings is drawn once per opening.
            BuildingDBase.LINERow l = null;
            DataGridViewRow TempRow = null;

            Pen BP = new Pen(Color.Yellow, 3.0f);

            try
            {
                // The row of the first selected cell is the highlight target. With no selection
                // the lookup throws and TempRow stays null.
                TempRow = (DataGridViewRow)this.dgvOpening.Rows[this.dgvOpening.SelectedCells[0].RowIndex];
            }
            catch
            {
            }

            foreach (BuildingDBase.OpeningRow o in ((DataTable)ProESTMDI.ME.dsbuildingDBase.Opening).Rows)
            {
                l = o.LINERow;
                double angle1Radians = TerrainLib.MathFunctions.GetSlopeOfLine2D(new double[] { l.SX, l.SY },
                    new double[] { l.EX, l.EY }) * Math.PI / 180;
                switch (l.Cat.ToLower())
                {
                    case "extwall":
                        // Column 0 of the grid row is compared with the line's LN to pick the
                        // highlight.
                        if (TempRow != null && TempRow.Cells[0].Value.ToString() == l.LN)
                        {
                            objDrawings.GSLine(GrPlanView, BP, (float)(DrawStXPosition + ((l.SX - temMinX) * Datam)), (float)((l.SY - temMinY) * Datam), (float)(DrawStXPosition + ((l.EX - temMinX) * Datam)), (float)((l.EY - temMinY) * Datam));
                        }
                        else
                        {
                            objDrawings.GSLine(GrPlanView, Pens.OrangeRed, (float)(DrawStXPosition + ((l.SX - temMinX) * Datam)), (float)((l.SY - temMinY) * Datam), (float)(DrawStXPosition + ((l.EX - temMinX) * Datam)), (float)((l.EY - temMinY) * Datam));
                        }
                        break;
                    // Interior walls follow the same highlight rule as external walls. Lines of
                    // any other category are not drawn.
                    case "wall":
                        if (TempRow != null && TempRow.Cells[0].Value.ToString() == l.LN)
                        {
                            objDrawings.GSLine(GrPlanView, BP, (float)(DrawStXPosition + ((l.SX - temMinX) * Datam)), (float)((l.SY - temMinY) * Datam), (float)(DrawStXPosition + ((l.EX - temMinX) * Datam)), (float)((l.EY - temMinY) * Datam));
                        }
                        else
                        {
                            objDrawings.GSLine(GrPlanView, Pens.OrangeRed, (float)(DrawStXPosition + ((l.SX - temMinX) * Datam)), (float)((l.SY - temMinY) * Datam), (float)(DrawStXPosition + ((l.EX - temMinX) * Datam)), (float)((l.EY - temMinY) * Datam));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Draws the current floor's beams, which point through RID into LINE or ARC depending on
        /// Tbl. With no grid selection all are drawn blue. When a row is selected, a beam matching
        /// it by LN gets BeamPen, an unmatched inactive beam gets red, and an unmatched active one
        /// gets white.
        /// </summary>
        private void Beams2D(float DrawStXPosition, Brush ColBru, Pen BeamPen, double temMinX, double temMinY)
        {
            Pen BP = new Pen(Color.Red, 2.0f);
            BP.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Pen BP1 = new Pen(Color.White, 2.0f);
            BP.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            DataGridViewRow TempRow = null;
            try
            {
                TempRow = (DataGridViewRow)this.dgvBeams.Rows[this.dgvBeams.SelectedCells[0].RowIndex];
            }
            catch
            {
            }

            // Program.CurrentFloor is placed directly into the filter text. It must hold a numeric
            // floor ID, as Grid2D sets it.
            DataRow[] Area = ((DataTable)ProESTMDI.ME.dsbuildingDBase.BEAM).Select("FID = " + Program.CurrentFloor);
            for (int i = 0; i < Area.Length; i++)
            {
                BuildingDBase.BEAMRow a = (BuildingDBase.BEAMRow)Area[i];
                BuildingDBase.LINERow l = ProESTMDI.ME.dsbuildingDBase.LINE.FindByID(a.RID);

                if (a.Tbl == "Line")
                {
                    // A beam whose line is inactive is not drawn at all, whatever its own ACT
                    // flag.
                    if (l.ACT)
                    {
                        if (TempRow != null)
                        {
                            if ((TempRow.Cells[0].Value.ToString() == l.LN) && a.ACT)
                                objDrawings.GSLine(GrPlanView, BeamPen, (float)(DrawStXPosition + ((l.SX - temMinX) * Datam)), (float)((l.SY - temMinY) * Datam), (float)(DrawStXPosition + ((l.EX - temMinX) * Datam)), (float)((l.EY - temMinY) * Datam));
                            else
                                if ((TempRow.Cells[0].Value.ToString() == l.LN) && !a.ACT)
                                    objDrawings.GSLine(GrPlanView, BeamPen, (float)(DrawStXPosition + ((l.SX - temMinX) * Datam)), (float)((l.SY - temMinY) * Datam), (float)(DrawStXPosition + ((l.EX - temMinX) * Datam)), (float)((l.EY - temMinY) * Datam));
                                else
                                    if ((TempRow.Cells[0].Value.ToString() != l.LN) && !a.ACT)
                                        objDrawings.GSLine(GrPlanView, BP, (float)(DrawStXPosition + ((l.SX - temMinX) * Datam)), (float)((l.SY - temMinY) * Datam), (float)(DrawStXPosition + ((l.EX - temMinX) * Datam)), (float)((l.EY - temMinY) * Datam));
                                    else
                                        objDrawings.GSLine(GrPlanView, BP1, (float)(DrawStXPosition + ((l.SX - temMinX) * Datam)), (float)((l.SY - temMinY) * Datam), (float)(DrawStXPosition + ((l.EX - temMinX) * Datam)), (float)((l.EY - temMinY) * Datam));

                        }
                        else
                            objDrawings.GSLine(GrPlanView, Pens.Blue, (float)(DrawStXPosition + ((l.SX - temMinX) * Datam)), (float)((l.SY - temMinY) * Datam), (float)(DrawStXPosition + ((l.EX - temMinX) * Datam)), (float)((l.EY - temMinY) * Datam));
                    }
                }
                else
                {
                    // Any Tbl other than "Line" is read as an ARC row ID.
                    BuildingDBase.ARCRow x = ProESTMDI.ME.dsbuildingDBase.ARC.FindByID(a.RID);
                    if (x.ACT)
                    {
                        switch (x.Cat.ToLower())
                        {
                            case "beam":
                                // Angles are stored in radians. They are turned into degrees and
                                // mirrored as 360 - angle.
                                float sweepAngle1 = (float)(360.0 - (x.SA * 180.0 / Math.PI));
                                float sweepAngle2 = (float)(360.0 - (x.EA * 180.0 / Math.PI));
                                // This always produces a negative sweep. SA 0 and EA π/2 give
                                // start 360 with sweep 270 - 360 = -90. SA π/2 and EA 0 give start
                                // 270 with sweep -270. Equal angles give -360, a full circle.
                                if (sweepAngle1 <= sweepAngle2)
                                {
                                    sweepAngle2 = (sweepAngle2 - sweepAngle1) - 360;
                                }
                                else
                                {
                                    sweepAngle2 = sweepAngle2 - sweepAngle1;
                                }
                                if (TempRow != null)
                                {
                                    // For arcs only the matched, active beam gets BeamPen. A
                                    // matched inactive one falls to the red pen, unlike the line
                                    // case.
                                    if ((TempRow.Cells[0].Value.ToString() == x.LN) && a.ACT)
                                        objDrawings.GSArc(GrPlanView, BeamPen, (float)(DrawStXPosition + ((x.CX - temMinX - x.R) * Datam)), (float)((x.CY - temMinY + x.R) * Datam), (float)((2.0 * x.R) * Datam), (float)((2.0 * x.R) * Datam), sweepAngle1, sweepAngle2);
                                    else
                                        if (!a.ACT)
                                            objDrawings.GSArc(GrPlanView, BP, (float)(DrawStXPosition + ((x.CX - temMinX - x.R) * Datam)), (float)((x.CY - temMinY + x.R) * Datam), (float)((2.0 * x.R) * Datam), (float)((2.0 * x.R) * Datam), sweepAngle1, sweepAngle2);
                                        else
                                            objDrawings.GSArc(GrPlanView, BP1, (float)(DrawStXPosition + ((x.CX - temMinX - x.R) * Datam)), (float)((x.CY - temMinY + x.R) * Datam), (float)((2.0 * x.R) * Datam), (float)((2.0 * x.R) * Datam), sweepAngle1, sweepAngle2);
                                }
                                else
                                    objDrawings.GSArc(GrPlanView, penBeam, (float)(DrawStXPosition + ((x.CX - temMinX - x.R) * Datam)), (float)((x.CY - temMinY + x.R) * Datam), (float)((2.0 * x.R) * Datam), (float)((2.0 * x.R) * Datam), sweepAngle1, sweepAngle2);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overlay for Painting: draws every active "beam" line and arc with the given pen, with no
        /// floor filter.
        /// </summary>
        private void Beams2Ds(float DrawStXPosition, Pen BeamPen, double temMinX, double temMinY)
        {
            foreach (BuildingDBase.LINERow l in ((DataTable)ProESTMDI.ME.dsbuildingDBase.LINE).Rows)
            {
                if (l.ACT)
                {
                    switch (l.Cat.ToLower())
                    {
                        case "beam":
                            objDrawings.GSLine(GrPlanView, BeamPen, (float)(DrawStXPosition + ((l.SX - temMinX) * Datam)), (float)((l.SY - temMinY) * Datam), (float)(DrawStXPosition + ((l.EX - temMinX) * Datam)), (float)((l.EY - temMinY) * Datam));
                            break;
                    }
                }
            }
            foreach (BuildingDBase.ARCRow x in ((DataTable)ProESTMDI.ME.dsbuildingDBase.ARC).Rows)
            {
                if (x.ACT)
                {
                    switch (x.Cat.ToLower())
                    {
                        case "beam":
                            // Uses the same angle mirroring and negative sweep as Beams2D.
                            float sweepAngle1 = (float)(360.0 - (x.SA * 180.0 / Math.PI));
                            float sweepAngle2 = (float)(360.0 - (x.EA * 180.0 / Math.PI));
                            if (sweepAngle1 <= sweepAngle2)
                            {
                                sweepAngle2 = (sweepAngle2 - sweepAngle1) - 360;
                            }
                            else
                            {
                                sweepAngle2 = sweepAngle2 - sweepAngle1;
                            }
                            objDrawings.GSArc(GrPlanView, BeamPen, (float)(DrawStXPosition + ((x.CX - temMinX - x.R) * Datam)), (float)((x.CY - temMinY + x.R) * Datam), (float)((2.0 * x.R) * Datam), (float)((2.0 * x.R) * Datam), sweepAngle1, sweepAngle2);
                            break;
                    }
                }
            }
        }
        #endregion
    }
}
