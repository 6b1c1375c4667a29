/*
 * Measures the building model held in ProESTMDI.ME.dsbuildingDBase and shows the result in a
 * docked ReportViewer. Reports_Load calls BuildingReporting, which walks the site, foundation,
 * per-floor and sloped-roof tables and adds one BuildingReport row for each measured volume, face
 * or deduction to a fresh ReportSchema. It then appends the IPC_BOQ rows, picks the report, sets
 * its flg parameter and binds the table. BuildingReportingCpdwds walks the same tables but sums
 * them into totals written to IPC_BOQ, each labelled through FindDescription from the static
 * DescArList that Description fills from Cpdwd.xml and TaskSettings. BuildingReportingCpdwds must
 * therefore run before BuildingReporting for its totals to appear. Both passes read the first
 * Options row into drOptions and do nothing while the static Report flag is false.
 */
namespace DraveLin
{
    using DraveLin.Properties;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    using Autodesk.AutoCAD.Interop.Common;
    using Microsoft.Reporting.WinForms;

    /// <summary>
    /// A form whose one control is the docked ReportViewer. The measuring methods fill a
    /// ReportSchema, and the viewer renders it through buildingReportBindingSource. The stair
    /// methods also draw and delete temporary lines in the running AutoCAD document, so a report
    /// with stairs needs that document open.
    /// </summary>
    public class Reports : Form
    {
        /// <summary>
        /// Feeds the viewer's ReportSchema_BuildingReport data source. The designer points it at
        /// reportSchema; BuildingReporting later repoints its DataSource at the BuildingReport
        /// table it has just filled.
        /// </summary>
        private BindingSource buildingReportBindingSource;
        /// <summary>
        /// Designer-created schema that is only the binding source's first data source. The
        /// measuring pass builds its own ReportSchema and does not fill this one.
        /// </summary>
        private ReportSchema reportSchema;
        private ReportViewer reportViewer1;
        private IContainer components = null;
        private HelpProvider helpProvider1;
        /// <summary>
        /// Static switch read by BuildingReporting and BuildingReportingCpdwds. While it is false,
        /// both skip all measuring, and BuildingReporting still appends and binds whatever IPC_BOQ
        /// already holds. Because it is static, it applies to every Reports form at once.
        /// </summary>
        public static bool Report = true;

        public static DataTable dtTemp = new DataTable();
        /// <summary>
        /// First row of the defaults Options table, reloaded at the start of each measuring pass.
        /// It supplies SCD, ExcvStages, Datam, DPC, PCEarth, PCSand, BelowFloorPCCThickness, RFRoof
        /// and StairCase for the formulas below. Both passes need that table to hold at least one
        /// row.
        /// </summary>
        private PEDefaults.OptionsRow drOptions;
        /// <summary>
        /// These texts serve as item names in the detailed report rows and as FindDescription keys
        /// in BuildingReportingCpdwds. A total gets a description only when DescArList holds
        /// exactly the same text; otherwise its IPC_BOQ row is written with an empty description.
        /// </summary>
        private string sExtPlast = "External Plastering";
        private string sIntPlast = "Internal Plastering";
        private string sFloorArea = "Floor Area";
        private string sRoofArea = "Roof Area";
        private string sCeilArea = "Ceiling Area";
        private string sColShut = "Column Shuttering Area";
        private string sBeamShut = "Beam Shuttering Area";
        private string sSlabShut = "Slab Shuttering Area";
        private string sLintelShut = "Lintel Shuttering Area";
        private string sWaistSlabShut = "Waist Slab Shuttering Area";
        private string sLandSlabShut = "StairCase Landing Shuttering Area";
        private string sStaicasePlastering = "StairCase Plastering Area";
        private string sStaicaseTread = "StairCase Tread Area";
        private string sStaicaseRaise = "StairCase Raiser Area";
        /// <summary>
        /// Map from item name to description text. It is static and wrapped by
        /// Hashtable.Synchronized, so all Reports forms share one map. Description clears and
        /// refills it; FindDescription only reads it.
        /// </summary>
        private static Hashtable DescArList = Hashtable.Synchronized(new Hashtable());
        /// <summary>
        /// Written by the excavation loops: to Datam in BuildingReporting and to the row's LT in
        /// BuildingReportingCpdwds. It is read by the plinth column backfill deduction. If no
        /// active Excavation row is seen, it keeps the value from the last pass, which is 0 on a
        /// new form.
        /// </summary>
        private double ExcavationLT = 0;

        public Reports()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container, which owns the binding source, before the base form
        /// cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It chains reportSchema to the binding source and on to a viewer data
        /// source named ReportSchema_BuildingReport; that name must match the dataset name inside
        /// the RDLC for the viewer to find its rows. It also sets the help topic and hooks Load to
        /// start measuring.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Reports));
            this.buildingReportBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reportSchema = new DraveLin.ReportSchema();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.buildingReportBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportSchema)).BeginInit();
            this.SuspendLayout();
            // 
            // buildingReportBindingSource
            // 
            this.buildingReportBindingSource.DataMember = "BuildingReport";
            this.buildingReportBindingSource.DataSource = this.reportSchema;
            // 
            // reportSchema
            // 
            this.reportSchema.DataSetName = "ReportSchema";
            this.reportSchema.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.DocumentMapCollapsed = true;
            this.reportViewer1.IsDocumentMapWidthFixed = true;
            reportDataSource1.Name = "ReportSchema_BuildingReport";
            reportDataSource1.Value = this.buildingReportBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "DraveLin.AreaBasedItems.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(811, 482);
            this.reportViewer1.TabIndex = 0;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "ProEST.chm";
            // 
            // Reports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(811, 482);
            this.Controls.Add(this.reportViewer1);
            this.helpProvider1.SetHelpKeyword(this, "Report1.html");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Reports";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "Reports";
            this.Load += new System.EventHandler(this.Reports_Load);
            ((System.ComponentModel.ISupportInitialize)(this.buildingReportBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportSchema)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Measuring starts on Load rather than in the constructor, so it happens once the viewer
        /// exists. An exception thrown before BuildingReporting's own try blocks, such as an empty
        /// Options or Temp table, surfaces from this handler.
        /// </summary>
        private void Reports_Load(object sender, EventArgs e)
        {
            BuildingReporting();
        }

        private void ReportCpdwdItems(ReportSchema rptSch)
        {
            if (!(dtTemp.Columns.Count > 0))
            {
                dtTemp.Columns.Add("Volume", typeof(string));
                dtTemp.Columns.Add("Temp", typeof(string));
            }
            DataRow drNew = null;
            dtTemp.Rows.Clear();
            foreach (DataRow dr in rptSch.Tables[0].Rows)
            {
                drNew = dtTemp.NewRow();
                drNew["Volume"] = dr["E"].ToString();
                drNew["Temp"] = dr["ST"].ToString();
                dtTemp.Rows.Add(drNew);
            }
        }

        /// <summary>
        /// Classifies a polyline from its stored text. Vtx and Blg are each split on ';'. The last
        /// Vtx piece is dropped, which is the empty piece when the text ends with ';', and the rest
        /// become doubles. Eight numbers give Rectangle, six give Triangle, and any other count
        /// stays Non Geometry. Circle replaces either result when every Blg piece except the last
        /// two parses as +1 or -1. Example: Vtx "0;0;4;0;4;3;0;3;" splits into 9 pieces and keeps 8
        /// numbers.
        /// </summary>
        private string GetShape(BuildingDBase.PLINERow PLINERow)
        {
            string strShape = "Non Geometry";
            bool isCircle = true;
            char[] point_del = new char[] { ';' };
            // There is no try around this parse. A Vtx piece that is not a number throws
            // FormatException out of GetShape, and in the measuring passes that lands in the outer
            // catch, which stops all further measuring.
            string[] vertex_points = PLINERow.Vtx.Split(point_del);
            double[] coords = new double[vertex_points.Length - 1];
            for (int i = 0; i < coords.Length; i++)
                coords[i] = System.Convert.ToDouble(vertex_points[i]);
            string[] bulges = PLINERow.Blg.Split(point_del);
            // A Blg piece that fails to parse ends the scan silently. isCircle then keeps whatever
            // the pieces read before it decided.
            try
            {
                // The final two Blg pieces are never tested. With two or fewer pieces the loop
                // body does not run, so isCircle stays true and the row reports Circle whatever
                // its vertex count.
                for (int i = 0; i < bulges.Length - 2; i++)
                {
                    if (System.Convert.ToDouble(bulges[i]) != -1 && System.Convert.ToDouble(bulges[i]) != 1)
                        isCircle = false;
                }
            }
            catch
            {
            }
            // Counts numbers, not points: 8 numbers are four x,y pairs and 6 are three.
            switch (coords.Length)
            {
                case 8:
                    strShape = "Rectangle";
                    break;
                case 6:
                    strShape = "Triangle";
                    break;
            }
            // Tested after the switch, so a Circle verdict overrides Rectangle or Triangle.
            if (isCircle)
                strShape = "Circle";
            return strShape;
        }

        /// <summary>
        /// Rebuilds the detailed report from scratch on each call. The order is: site, foundation
        /// excavation, leveling course, footings, piles, diaphragm, parapet, helical, then for each
        /// FD row its columns, beams, caps, walls, exterior walls, stairs, ramps and slabs, and
        /// finally sloped roofs. One outer try wraps all of it, and the IPC_BOQ and viewer block
        /// runs afterwards in its own try.
        /// </summary>
        public void BuildingReporting()
        {

            // A new schema on every call, so repeated loads do not pile up rows. It reaches the
            // viewer only when the binding source is repointed at its BuildingReport table near
            // the end.
            ReportSchema rptSch = new ReportSchema();
            BuildingDBase.COLRow crow = null;
            BuildingDBase.BEAMRow brow = null;
            BuildingDBase.WALLRow wrow = null;
            BuildingDBase.ExtWallRow ewrow = null;
            BuildingDBase.OpensRow orow = null;
            BuildingDBase.SLABRow srow = null;
            BuildingDBase.TempRow trow = null;
            DataRow[] drT = null;
            DataRow[] drT1 = null;
            string excav = "Foundation Backfilling";
            // Options.Rows[0] and Temp[0] are read outside any try. An empty Options or Temp table
            // therefore throws out of this method before anything is measured.
            this.drOptions = (PEDefaults.OptionsRow)ProESTMDI.ME.dsDefaults.Options.Rows[0];
            trow = ProESTMDI.ME.dsbuildingDBase.Temp[0];
            // With Report false the measuring is skipped and the report shows only the appended
            // IPC_BOQ rows.
            if (Report == true)
            {
                // Any exception below ends the measuring for every remaining item and floor, and
                // says so. Rows added before it stay in rptSch, and the IPC_BOQ rows and viewer
                // setup further down still run.
                try
                {
                    #region Site Clearance/Levelling
                    //Site Levelling
                    foreach (DraveLin.BuildingDBase.AreaExcavationRow arow4 in ProESTMDI.ME.dsbuildingDBase.AreaExcavation.Rows)
                    {
                        string strShapeArea = "Non Geometry";
                        // Terrain volumes are used only when all three flags hold. A row that
                        // fails any one of them, including a row whose ACT is false, takes the
                        // else branch and is measured from A, D and SCD.
                        if (arow4.ACT == true && trow.Terrain == true && arow4.TACT == true)
                        {
                            // Cut and fill come straight from the stored CVol and FVol. Both rows
                            // are written even when one of the volumes is zero.
                            rptSch.BuildingReport.AddBuildingReportRow("Site Levelling", "Cutting", "Quantity", "From Terrain", arow4.CN, "", 1, 1, arow4.CVol, 1, 1, arow4.CVol, 0);
                            rptSch.BuildingReport.AddBuildingReportRow("Site Levelling", "Filling", "Quantity", "From Terrain", arow4.CN, "", 1, 1, arow4.FVol, 1, 1, arow4.FVol, 0);
                        }
                        else
                        {
                            // The clearing volume is A × SCD. Example: A = 100 and SCD = 0.15 give
                            // 15.
                            rptSch.BuildingReport.AddBuildingReportRow("Site Clearance", "Clearing&Grubbing", "Quantity", "", arow4.CN, "", 1, arow4.A, this.drOptions.SCD, 1, arow4.A, (arow4.A * this.drOptions.SCD), 0);
                            // A positive D is cut to depth D − SCD; otherwise the row is filled to
                            // |D| + SCD. With A = 100 and SCD = 0.15, D = 0.5 cuts 100 × 0.35 =
                            // 35, and D = −0.2 fills 100 × 0.35 = 35. D of exactly zero counts as
                            // filling, giving A × SCD.
                            if (arow4.D > 0)
                                rptSch.BuildingReport.AddBuildingReportRow("Site Levelling", "Cutting", "Quantity", "", arow4.CN, "", 1, arow4.A, (arow4.D - this.drOptions.SCD), 1, (arow4.A), (arow4.A) * (arow4.D - this.drOptions.SCD), 0);
                            else
                                rptSch.BuildingReport.AddBuildingReportRow("Site Levelling", "Filling", "Quantity", "", arow4.CN, "", 1, arow4.A, (System.Math.Abs(arow4.D) + this.drOptions.SCD), 1, arow4.A, arow4.A * (System.Math.Abs(arow4.D) + this.drOptions.SCD), 0);

                        }
                    }
                    #endregion

                    #region Foundation Excavation

                    //Excavation
                    foreach (DraveLin.BuildingDBase.ExcavationRow erow in ProESTMDI.ME.dsbuildingDBase.Excavation.Rows)
                    {
                        // Only ACT rows are measured. GetShape runs after this test, so the
                        // polyline text of inactive rows is never parsed.
                        if (erow.ACT == true)
                        {
                            string strShapeExcv = GetShape(erow.PLINERow);
                            double Depth = erow.LF;
                            // Datam is kept for the plinth column backfill deduction further down.
                            // It is rewritten for each active row, always with the same option
                            // value.
                            ExcavationLT = this.drOptions.Datam;
                            double stages = 0;
                            // Cuts LF into bands of ExcvStages, one report row per band, with
                            // stages holding the top of the current band. Example: LF = 3.2 and
                            // ExcvStages = 1.5 give "0 to 1.5" (1.5A), "1.5 to 3" (1.5A) and a
                            // last row labelled "3 to 0.2" holding 0.2A. The loop relies on
                            // ExcvStages being positive to bring Depth down to zero.
                            do
                            {
                                if (Depth > drOptions.ExcvStages)
                                {
                                    rptSch.BuildingReport.AddBuildingReportRow("Foundation", "Excavation in Foundation " + stages.ToString() + " to " + (stages + this.drOptions.ExcvStages).ToString(), "Quantity", "", erow.CN, strShapeExcv, 1, erow.A, this.drOptions.ExcvStages, 0, erow.A, (erow.A * this.drOptions.ExcvStages), 0);
                                    Depth = Depth - drOptions.ExcvStages;
                                }
                                else
                                {
                                    // The last band's label ends with |LF − stages|, the leftover
                                    // thickness, while its volume uses the signed LF − stages.
                                    // With LF at or below zero, the single pass writes A × LF as
                                    // one row.
                                    rptSch.BuildingReport.AddBuildingReportRow("Foundation", "Excavation in Foundation " + stages.ToString() + " to " + System.Math.Abs(erow.LF - stages).ToString(), "Quantity", "", erow.CN, strShapeExcv, 1, erow.A, (erow.LF - stages), 0, erow.A, (erow.A * (erow.LF - stages)), 0);
                                    Depth = 0;
                                }
                                stages = stages + drOptions.ExcvStages;
                            } while (Depth > 0);
                            // The anti-termite area is the excavation polyline's P × |LT − LF|.
                            rptSch.BuildingReport.AddBuildingReportRow("Foundation", "Anti-Termite to Excavation", "Area", "All Sides", erow.CN, strShapeExcv, 1, erow.PLINERow.P, System.Math.Abs(erow.LT - erow.LF), 0, erow.A, erow.PLINERow.P * System.Math.Abs(erow.LT - erow.LF), 0);
                            // This is the one positive row under the backfill item, A × LF. The
                            // leveling course, footing and plinth column rows add negative rows
                            // under the same item, so in the report it nets to the excavated
                            // volume less what is placed in it.
                            rptSch.BuildingReport.AddBuildingReportRow("Foundation", excav, "Quantity", "Total Excavation Qty.", erow.CN, strShapeExcv, 1, erow.A, System.Math.Abs(erow.LF), 0, erow.A, (erow.A * erow.LF), 0);
                            // DPC appears twice per excavation: once on the bottom as A × DPC, and
                            // once on the sides below as P × |LF| × DPC.
                            rptSch.BuildingReport.AddBuildingReportRow("Foundation", "Damp Proof Course", "Quantity", "Bottom Side", erow.CN, strShapeExcv, 1, erow.A, this.drOptions.DPC, 0, erow.A, (erow.A * this.drOptions.DPC), 0);
                            rptSch.BuildingReport.AddBuildingReportRow("Foundation", "Damp Proof Course", "Quantity", "All Sides", erow.CN, strShapeExcv, erow.PLINERow.P, System.Math.Abs(erow.LF), this.drOptions.DPC, 0, erow.A, (erow.PLINERow.P * System.Math.Abs(erow.LF) * this.drOptions.DPC), 0);
                        }
                    }

                    //Leveling Course
                    foreach (DraveLin.BuildingDBase.PCCRow prow in ProESTMDI.ME.dsbuildingDBase.PCC.Rows)
                    {

                        if (prow.ACT == true)
                        {
                            string strShapePcc = GetShape(prow.PLINERow);
                            // The leveling course volume is A × |LT − LF|. The next row takes the
                            // same amount off the backfill item.
                            rptSch.BuildingReport.AddBuildingReportRow("Foundation", "Leveling Course", "Quantity", "Leveling Course Qty", prow.CN, strShapePcc, 1, prow.A, System.Math.Abs(prow.LT - prow.LF), 0, prow.A, (prow.A * System.Math.Abs(prow.LT - prow.LF)), 0);
                            rptSch.BuildingReport.AddBuildingReportRow("Foundation", excav, "Quantity ", "deduct Lvl Course Qty.", prow.CN + " Leveling Course", strShapePcc, 1, prow.A, System.Math.Abs(prow.LT - prow.LF), 0, prow.A, -(prow.A * System.Math.Abs(prow.LT - prow.LF)), 0);

                        }
                    }
                    #endregion
                    #region Footings

                    //Footings
                    foreach (DraveLin.BuildingDBase.FootingsRow frow in ProESTMDI.ME.dsbuildingDBase.Footings.Rows)
                    {
                        if (frow.ACT == true)
                        {
                            string strShapeFoot = GetShape(frow.PLINERow);
                            // A failure in either concrete row is swallowed here, and the
                            // shuttering faces below are still measured.
                            try
                            {
                                // When TA is zero the footing is measured as a prism, A × |LT −
                                // LF|. Otherwise the stored Vol is taken as it is. Both paths add
                                // a negative backfill row of the same volume.
                                if (frow.TA == 0)
                                {
                                    if (strShapeFoot == "Circle")
                                    {
                                        // Writes 1 into L and B of the footing's PLINERow in the
                                        // shared dataset. The circle's dimension columns read 1 ×
                                        // 1 here, and anything that reads those fields later sees
                                        // the 1s too.
                                        frow.PLINERow.L = 1;
                                        frow.PLINERow.B = 1;
                                    }
                                    rptSch.BuildingReport.AddBuildingReportRow("Foundation", "Footing Concrete", "Quantity", "Footing Concrete", frow.CN, strShapeFoot, frow.PLINERow.L, frow.PLINERow.B, System.Math.Abs(frow.LT - frow.LF), 0, frow.A, frow.A * System.Math.Abs(frow.LT - frow.LF), frow.A * System.Math.Abs(frow.LT - frow.LF) * frow.RF);
                                    // This is the footing's share of the backfill netting
                                    // described at the excavation rows.
                                    rptSch.BuildingReport.AddBuildingReportRow("Foundation", excav, "Quantity", "Deduct Footing Quantity", frow.CN, strShapeFoot, frow.PLINERow.L, frow.PLINERow.B, System.Math.Abs(frow.LT - frow.LF), 0, frow.A, -(frow.A * System.Math.Abs(frow.LT - frow.LF)), 0);
                                }
                                else
                                {

                                    if (strShapeFoot == "Circle")
                                    {
                                        frow.PLINERow.L = 1;
                                        frow.PLINERow.B = 1;
                                    }
                                    // With TA set, the stored Vol and Vol × RF replace the prism
                                    // product in the concrete row.
                                    rptSch.BuildingReport.AddBuildingReportRow("Foundation", "Footing Concrete", "Quantity", "Footing Concrete", frow.CN, strShapeFoot, frow.PLINERow.L, frow.PLINERow.B, System.Math.Abs(frow.LT - frow.LF), 0, frow.A, frow.Vol, frow.Vol * frow.RF);
                                    rptSch.BuildingReport.AddBuildingReportRow("Foundation", excav, "Quantity", "Deduct Footing Quantity", frow.CN, strShapeFoot, frow.PLINERow.L, frow.PLINERow.B, System.Math.Abs(frow.LT - frow.LF), 0, frow.A, -frow.Vol, -frow.Vol * frow.RF);

                                }
                            }
                            catch
                            {
                            }


                            double x2 = 0;
                            double y2 = 0;
                            double x3 = 0;
                            double y3 = 0;
                            double side = 0;
                            // h1 is LT − LF without Abs, so a footing whose LT lies below LF gives
                            // negative face areas.
                            double h1 = frow.LT - frow.LF;
                            char[] point_del = new char[] { ';' };
                            string[] vertex_points = frow.PLINERow.Vtx.Split(point_del);
                            // The face path follows GetShape's verdict. A Blg that passes the
                            // Circle test therefore sends the footing to the circumference
                            // formula, whatever its vertex count.
                            if (strShapeFoot != "Circle")
                            {
                                int strRow = 0;
                                // Walks consecutive x,y pairs as polygon edges, each ending at the
                                // next pair. Past the last pair, either the empty piece after a
                                // trailing ';' or an index past the end lands in the catch, which
                                // closes the polygon back to the first pair. Example:
                                // "0;0;4;0;4;3;0;3;" has 9 pieces, strCol runs 0, 2, 4, 6, and the
                                // faces are 4, 3, 4 and 3, each multiplied by h1.
                                for (int strCol = 0; strCol < vertex_points.Length - 2; strCol = strCol + 2)
                                {
                                    x2 = System.Convert.ToDouble(vertex_points[strCol]);
                                    y2 = System.Convert.ToDouble(vertex_points[strCol + 1]);
                                    try
                                    {
                                        x3 = System.Convert.ToDouble(vertex_points[strCol + 2]);
                                        y3 = System.Convert.ToDouble(vertex_points[strCol + 3]);
                                    }
                                    catch
                                    {
                                        x3 = System.Convert.ToDouble(vertex_points[0]);
                                        y3 = System.Convert.ToDouble(vertex_points[1]);
                                    }
                                    // Edge length is the plain 2D distance; z is not part of Vtx.
                                    side = System.Math.Sqrt(System.Math.Pow((x2 - x3), 2) + System.Math.Pow((y2 - y3), 2));
                                    strRow++;
                                    rptSch.BuildingReport.AddBuildingReportRow("Foundation", "Footing Shuttering", "Footing", "Face" + strRow.ToString(), frow.CN, strShapeFoot, side, 1, h1, 1, side * h1, 1, 0);
                                }

                            }
                            else
                            {
                                // For a circle, the first two x,y pairs give side, which is used
                                // as a diameter, and the face is the circumference × h1. Example:
                                // points (0,0) and (1,0) with h1 = 2 give 2π × 0.5 × 2 ≈ 6.283.
                                x2 = System.Convert.ToDouble(vertex_points[0]);
                                y2 = System.Convert.ToDouble(vertex_points[1]);
                                x3 = System.Convert.ToDouble(vertex_points[2]);
                                y3 = System.Convert.ToDouble(vertex_points[3]);
                                side = System.Math.Sqrt(System.Math.Pow((x2 - x3), 2) + System.Math.Pow((y2 - y3), 2));
                                // The label text shows 3.14, while the value is computed with
                                // Math.PI.
                                rptSch.BuildingReport.AddBuildingReportRow("Foundation", "Footing Shuttering", "Footing", "(2 * 3.14 × ( " + side.ToString() + " ÷ 2 ) ) * " + h1.ToString(), frow.CN, strShapeFoot, side, 1, h1, 1, (2 * System.Math.PI) * (side / 2) * h1, 1, 0);

                            }

                        }
                    }
                    #endregion Footings
                    #region Piles

                    //Piles
                    foreach (DraveLin.BuildingDBase.PilesRow pirow in ProESTMDI.ME.dsbuildingDBase.Piles.Rows)
                    {
                        if (pirow.ACT == true)
                        {
                            string strShapePile = GetShape(pirow.PLINERow);
                            // A pile's volume is |LT − LF| × PLINERow.A, and the last figure
                            // multiplies that by RF. The first dimension is PLINERow.P ÷ π,
                            // rounded to 3 places.
                            rptSch.BuildingReport.AddBuildingReportRow("Piles", "Piles", "Quantity", "", pirow.CN, strShapePile, System.Math.Round(pirow.PLINERow.P / System.Math.PI, 3), System.Math.Round(pirow.PLINERow.A, 3), System.Math.Abs(pirow.LT - pirow.LF), 0, pirow.PLINERow.A, System.Math.Abs(pirow.LT - pirow.LF) * pirow.PLINERow.A, System.Math.Abs(pirow.LT - pirow.LF) * pirow.PLINERow.A * pirow.RF);

                        }
                    }
                    #endregion Piles
                    #region DiaPhragm

                    //DiaPhragm
                    foreach (DraveLin.BuildingDBase.DiaphragmRow drow2 in ProESTMDI.ME.dsbuildingDBase.Diaphragm.Rows)
                    {
                        // Diaphragm rows are gated by Required rather than ACT.
                        if (drow2.Required == true)
                        {
                            string strShapeDiaPhragm = GetShape(drow2.PLINERow);
                            // The volume is |LT − LF| × Thick × the polyline's P, and the last
                            // figure also multiplies by RF.
                            rptSch.BuildingReport.AddBuildingReportRow("DiaPhragm", "DiaPhragm", "Quantity", "", drow2.Name, strShapeDiaPhragm, drow2.PLINERow.P, drow2.Thick, System.Math.Abs(drow2.LT - drow2.LF), drow2.PLINERow.P, drow2.PLINERow.A, System.Math.Abs(drow2.LT - drow2.LF) * drow2.Thick * drow2.PLINERow.P, System.Math.Abs(drow2.LT - drow2.LF) * drow2.Thick * drow2.PLINERow.P * drow2.RF);

                        }
                    }
                    #endregion DiaPhragm
                    #region ParaPate wall

                    //ParaPate wall
                    foreach (DraveLin.BuildingDBase.PWallRow prow2 in ProESTMDI.ME.dsbuildingDBase.PWall.Rows)
                    {
                        if (prow2.Act == true)
                        {
                            string strShapePara = GetShape(prow2.PLINERow);
                            // The parapet quantity is taken from the stored Ext field with no
                            // product. The row's name argument is left empty.
                            rptSch.BuildingReport.AddBuildingReportRow("ParaPateWall", "ParaPateWall", "Quantity", "", "", strShapePara, prow2.PLINERow.P, prow2.Th, System.Math.Abs(prow2.LT - prow2.LF), prow2.PLINERow.P, prow2.PLINERow.A, prow2.Ext, 0);

                        }
                    }
                    #endregion ParaPate wall
                    #region Helical

                    //Helical
                    foreach (DraveLin.BuildingDBase.SpecialRow sprow in ProESTMDI.ME.dsbuildingDBase.Special.Rows)
                    {
                        if (sprow.ACT == true)
                        {
                            // Helical rows use the stored Vol, and Vol × RF in the last figure.
                            // Their shape is written as ARC without parsing any polyline.
                            rptSch.BuildingReport.AddBuildingReportRow("Helical", "Helical", "Quantity", "", sprow.Cat, "ARC", 1, 1, System.Math.Abs(sprow.LT - sprow.LF), 1, 1, sprow.Vol, sprow.Vol * sprow.RF);
                        }
                    }
                    #endregion Helical
                    #region Foundation

                    //Foundation
                    foreach (DraveLin.BuildingDBase.FDRow fdrow in ProESTMDI.ME.dsbuildingDBase.FD.Rows)
                    {
                        // Every FD row is measured as a floor. Its FN text drives the branching
                        // below: the literal "Plinth" turns floor, ceiling and internal plaster
                        // rows off and turns the plinth filling deductions on.
                        drT = null;
                        BuildingDBase.PLINERow prowcl = null;
                        //Columns
                        drT = ProESTMDI.ME.dsbuildingDBase.COL.Select("FID='" + fdrow.ID + "'");
                        foreach (System.Data.DataRow drrow3 in drT)
                        {
                            DataRow dr = drrow3;
                            crow = (BuildingDBase.COLRow)dr;
                            if (crow.ACT == true)
                            {
                                string strShapeCol = GetShape(crow.PLINERow);
                                string Tapered = crow.Type;
                                // Architectural, Tapered and Slanted columns write one row from
                                // the stored D5 and continue to the next column. They therefore
                                // get no deductions, shuttering or plastering. General falls
                                // through to those steps, and any other Type is skipped entirely.
                                switch (Tapered)
                                {
                                    case "Architectural":
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, "Architectural Columns", "Quantity", "", crow.CN, strShapeCol, System.Math.Round(crow.PLINERow.P / System.Math.PI, 3), crow.PLINERow.A, System.Math.Abs(crow.LT - crow.LF), crow.PLINERow.P, crow.PLINERow.A, crow.D5, crow.D5 * crow.RF);

                                        continue;
                                    case "Tapered":
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, "Tapered Columns", "Quantity", "", crow.CN, strShapeCol, System.Math.Round(crow.PLINERow.P / System.Math.PI, 3), crow.PLINERow.A, System.Math.Abs(crow.LT - crow.LF), crow.PLINERow.P, crow.PLINERow.A, crow.D5, crow.D5 * crow.RF);

                                        continue;
                                    case "Slanted":
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, "Slanted Columns", "Quantity", "", crow.CN, strShapeCol, System.Math.Round(crow.PLINERow.P / System.Math.PI, 3), crow.PLINERow.A, System.Math.Abs(crow.LT - crow.LF), crow.PLINERow.P, crow.PLINERow.A, crow.D5, crow.D5 * crow.RF);
                                        continue;
                                    case "General":
                                        // A General column that GetShape calls Circle takes its
                                        // dimensions and area from its PLINERow. Any other General
                                        // column uses the column's own L, B, P and A.
                                        if (strShapeCol == "Circle")
                                        {
                                            rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, "Columns", "Quantity", "", crow.CN, strShapeCol, System.Math.Round(crow.PLINERow.P / System.Math.PI, 3), crow.PLINERow.A, System.Math.Abs(crow.LT - crow.LF), crow.PLINERow.P, crow.PLINERow.A, crow.PLINERow.A * System.Math.Abs(crow.LT - crow.LF), crow.PLINERow.A * System.Math.Abs(crow.LT - crow.LF) * crow.RF);
                                            break;
                                        }
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, "Columns", "Quantity", "", crow.CN, strShapeCol, crow.L, crow.B, System.Math.Abs(crow.LT - crow.LF), crow.P, crow.A, crow.A * System.Math.Abs(crow.LT - crow.LF), crow.A * System.Math.Abs(crow.LT - crow.LF) * crow.RF);
                                        break;
                                    default:
                                        continue;
                                }



                                // Above the plinth, a column removes its footprint A from floor
                                // area, ceiling area and slab shuttering through rows whose area
                                // argument is negated.
                                if (fdrow.FN != "Plinth")
                                {
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sFloorArea, "Column", "Bottom", crow.CN, strShapeCol, crow.L, crow.B, 1, crow.P, -crow.A, 1, 0);
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sCeilArea, "Column", "Top", crow.CN, strShapeCol, crow.L, crow.B, 1, crow.P, -crow.A, 1, 0);
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sSlabShut, "Column", "Top", crow.CN, strShapeCol, crow.L, crow.B, 1, crow.P, -crow.A, 1, 0);

                                }
                                else
                                {
                                    // On the plinth, a column displaces the filling layers: earth,
                                    // sand, PCC and DPC each lose A × the matching Options value.
                                    // These negatives offset the positive plinth slab rows further
                                    // down.
                                    rptSch.BuildingReport.AddBuildingReportRow("Plinth Composition", "Earth Filling", "Quantity", "Earth Filling", fdrow.FN, strShapeCol, 1, crow.A, this.drOptions.PCEarth, crow.P, crow.A, -(crow.A * this.drOptions.PCEarth), -(crow.A * this.drOptions.PCEarth) * crow.RF);
                                    rptSch.BuildingReport.AddBuildingReportRow("Plinth Composition", "Sand Filling", "Quantity", "Sand Filling", fdrow.FN, strShapeCol, 1, crow.A, this.drOptions.PCSand, crow.P, crow.A, -(crow.A * this.drOptions.PCSand), -(crow.A * this.drOptions.PCSand) * crow.RF);
                                    rptSch.BuildingReport.AddBuildingReportRow("Plinth Composition", "PCC Filling", "Quantity", "PCC", fdrow.FN, strShapeCol, 1, crow.A, this.drOptions.BelowFloorPCCThickness, crow.P, crow.A, -(crow.A * this.drOptions.BelowFloorPCCThickness), -(crow.A * this.drOptions.BelowFloorPCCThickness) * crow.RF);
                                    rptSch.BuildingReport.AddBuildingReportRow("Plinth Composition", "Damp Proof Course", "Quantity", "deduct col bottom qty.", fdrow.FN, strShapeCol, 1, crow.A, this.drOptions.DPC, crow.P, crow.A, -(crow.A * this.drOptions.DPC), -(crow.A * this.drOptions.DPC) * crow.RF);
                                    // The column's backfill deduction uses ExcavationLT, the Datam
                                    // value stored by the excavation loop, rather than the
                                    // column's LT.
                                    rptSch.BuildingReport.AddBuildingReportRow("Foundation", excav, "Quantity", "Deduct col qty", crow.CN, strShapeCol, 1, crow.A, System.Math.Abs(ExcavationLT - crow.LF), 0, crow.A, -(crow.A * System.Math.Abs(ExcavationLT - crow.LF)), -(crow.A * System.Math.Abs(ExcavationLT - crow.LF)) * crow.RF);
                                }
                                // The column's polyline is fetched again by PID for shuttering and
                                // for the Side switch. FindByID returns null when no row matches,
                                // and the next line would then end measuring through the outer
                                // catch.
                                prowcl = ProESTMDI.ME.dsbuildingDBase.PLINE.FindByID(crow.PID);
                                double x2 = 0;
                                double y2 = 0;
                                double x3 = 0;
                                double y3 = 0;
                                double side = 0;
                                double h1 = crow.LT - crow.LF;


                                char[] point_del = new char[] { ';' };
                                string[] vertex_points = prowcl.Vtx.Split(point_del);

                                // Here the face path tests the stored crow.Shape, not strShapeCol.
                                if (crow.Shape != "Circle")
                                {
                                    int strRow = 0;
                                    // The same edge walk as for footings: one Column Shuttering
                                    // row per polygon edge, edge length × h1, with the last edge
                                    // closed back to the first point.
                                    for (int strCol = 0; strCol < vertex_points.Length - 2; strCol = strCol + 2)
                                    {
                                        x2 = System.Convert.ToDouble(vertex_points[strCol]);
                                        y2 = System.Convert.ToDouble(vertex_points[strCol + 1]);
                                        try
                                        {
                                            x3 = System.Convert.ToDouble(vertex_points[strCol + 2]);
                                            y3 = System.Convert.ToDouble(vertex_points[strCol + 3]);
                                        }
                                        catch
                                        {
                                            x3 = System.Convert.ToDouble(vertex_points[0]);
                                            y3 = System.Convert.ToDouble(vertex_points[1]);
                                        }

                                        side = System.Math.Sqrt(System.Math.Pow((x2 - x3), 2) + System.Math.Pow((y2 - y3), 2));
                                        strRow++;
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sColShut, "Column", "Face" + strRow.ToString(), crow.CN, strShapeCol, side, 1, h1, 1, side * h1, 1, 0);
                                    }

                                }
                                else
                                {
                                    x2 = System.Convert.ToDouble(vertex_points[0]);
                                    y2 = System.Convert.ToDouble(vertex_points[1]);
                                    x3 = System.Convert.ToDouble(vertex_points[2]);
                                    y3 = System.Convert.ToDouble(vertex_points[3]);
                                    side = System.Math.Sqrt(System.Math.Pow((x2 - x3), 2) + System.Math.Pow((y2 - y3), 2));
                                    // A circular column's shuttering is the circumference through
                                    // the first two points times h1, with the same 3.14 label and
                                    // Math.PI value as for footings.
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sColShut, "Column", "(2 * 3.14 × ( " + side.ToString() + " ÷ 2 ) ) * " + h1.ToString(), crow.CN, strShapeCol, side, 1, h1, 1, (2 * System.Math.PI) * (side / 2) * h1, 1, 0);

                                }

                                // external plastering
                                if (crow.Cat == "Ex") // external column
                                {
                                    // The Side of the column's polyline picks the exposed faces: H
                                    // exposes the L face, V the B face, and C both. Above the
                                    // plinth each case also adds a slab strip of the same width ×
                                    // |SLT − SLF| to external plaster, and the inner faces to
                                    // internal plaster. A Side outside these three adds no plaster
                                    // rows, but the roof deduction below still runs.
                                    switch (prowcl.Side)
                                    {

                                        case "H":

                                            // front
                                            rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sExtPlast, "Column", "Ext.Col Fr/Ba face", crow.CN, crow.Shape, crow.L, 1, crow.LT - crow.LF, 2 * (crow.L + System.Math.Abs(crow.LT - crow.LF)), crow.L * System.Math.Abs(crow.LT - crow.LF), 0, 0);  //ext
                                            // bottom
                                            if (fdrow.FN != "Plinth")
                                            {
                                                // Example for H with L = 0.3, B = 0.23, column
                                                // height 3 and SLT − SLF = 0.15: external 0.9 plus a
                                                // 0.045 strip, internal 0.9 + 0.69 + 0.69 = 2.28.
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sExtPlast, "Slab", "Ext.Col Fr/Ba face - Slab Strip", crow.CN, "Rectangle", crow.L, 1, System.Math.Abs(fdrow.SLT - fdrow.SLF), 2 * (crow.L + System.Math.Abs(fdrow.SLT - fdrow.SLF)), crow.L * System.Math.Abs(fdrow.SLT - fdrow.SLF), 0, 0);  //ext slab

                                                //interior plastering  
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Column", "Ext.Col Fr/Ba face", crow.CN, crow.Shape, crow.L, 1, System.Math.Abs(crow.LT - crow.LF), 2 * (crow.L + System.Math.Abs(crow.LT - crow.LF)), crow.L * System.Math.Abs(crow.LT - crow.LF), 0, 0);  //int
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Column", "Ext.Col Left face", crow.CN, crow.Shape, 1, crow.B, System.Math.Abs(crow.LT - crow.LF), 2 * (crow.B + System.Math.Abs(crow.LT - crow.LF)), crow.B * System.Math.Abs(crow.LT - crow.LF), 0, 0);  //int
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Column", "Ext.Col Right face", crow.CN, crow.Shape, 1, crow.B, System.Math.Abs(crow.LT - crow.LF), 2 * (crow.B + System.Math.Abs(crow.LT - crow.LF)), crow.B * System.Math.Abs(crow.LT - crow.LF), 0, 0); //int
                                            }
                                            break;
                                        case "V":
                                            // left, right
                                            rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sExtPlast, "Column", "Ext.Col Lt/Rt face", crow.CN, crow.Shape, 1, crow.B, System.Math.Abs(crow.LT - crow.LF), 2 * (crow.B + System.Math.Abs(crow.LT - crow.LF)), crow.B * System.Math.Abs(crow.LT - crow.LF), 0, 0);  //ext
                                            // bottom
                                            if (fdrow.FN != "Plinth")
                                            {
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sExtPlast, "Slab", "Ext.Col Lt/Rt face - Slab Strip", crow.CN, "Rectangle", 1, crow.B, System.Math.Abs(fdrow.SLT - fdrow.SLF), 2 * (crow.B + System.Math.Abs(fdrow.SLT - fdrow.SLF)), crow.B * System.Math.Abs(fdrow.SLT - fdrow.SLF), 0, 0);  //ext slab

                                                // interior plastering
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Column", "Ext.Col Front face", crow.CN, crow.Shape, crow.L, 1, System.Math.Abs(crow.LT - crow.LF), 2 * (crow.L + System.Math.Abs(crow.LT - crow.LF)), crow.L * System.Math.Abs(crow.LT - crow.LF), 0, 0);  //int
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Column", "Ext.Col Back face", crow.CN, crow.Shape, crow.L, 1, System.Math.Abs(crow.LT - crow.LF), 2 * (crow.L + System.Math.Abs(crow.LT - crow.LF)), crow.L * System.Math.Abs(crow.LT - crow.LF), 0, 0);  //int
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Column", "Ext.Col Lt/Rt face", crow.CN, crow.Shape, 1, crow.B, System.Math.Abs(crow.LT - crow.LF), 2 * (crow.B + System.Math.Abs(crow.LT - crow.LF)), crow.B * System.Math.Abs(crow.LT - crow.LF), 0, 0);  //int
                                            }
                                            break;
                                        case "C":
                                            // left, right, front
                                            rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sExtPlast, "Column", "Ext.Col Lt/Rt face", crow.CN, crow.Shape, 1, crow.B, System.Math.Abs(crow.LT - crow.LF), 2 * (crow.B + System.Math.Abs(crow.LT - crow.LF)), crow.B * System.Math.Abs(crow.LT - crow.LF), 0, 0);  //ext
                                            rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sExtPlast, "Column", "Ext.Col Fr/Ba face", crow.CN, crow.Shape, prowcl.L, 1, System.Math.Abs(crow.LT - crow.LF), 2 * (crow.L + System.Math.Abs(crow.LT - crow.LF)), crow.L * System.Math.Abs(crow.LT - crow.LF), 0, 0);  //ext
                                            // bottom
                                            if (fdrow.FN != "Plinth")
                                            {
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sExtPlast, "Slab", "Ext.Col Lt/Rt face - Slab Strip", crow.CN, "Rectangle", 1, crow.B, System.Math.Abs(fdrow.SLT - fdrow.SLF), 2 * (crow.B + System.Math.Abs(fdrow.SLT - fdrow.SLF)), crow.B * System.Math.Abs(fdrow.SLT - fdrow.SLF), 0, 0);  //ext slab
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sExtPlast, "Slab", "Ext.Col Fr/Ba face - Slab Strip", crow.CN, "Rectangle", crow.L, 1, System.Math.Abs(fdrow.SLT - fdrow.SLF), 2 * (crow.L + System.Math.Abs(fdrow.SLT - fdrow.SLF)), crow.L * System.Math.Abs(fdrow.SLT - fdrow.SLF), 0, 0);  //ext slab
                                                // interior plastering
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Column", "Ext.Col Fr/Ba face", crow.CN, crow.Shape, crow.L, 1, System.Math.Abs(crow.LT - crow.LF), 2 * (crow.L + System.Math.Abs(crow.LT - crow.LF)), crow.L * System.Math.Abs(crow.LT - crow.LF), 0, 0);  //int
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Column", "Ext.Col Lt/Rt face", crow.CN, crow.Shape, 1, crow.B, System.Math.Abs(crow.LT - crow.LF), 2 * (crow.B + System.Math.Abs(crow.LT - crow.LF)), crow.B * System.Math.Abs(crow.LT - crow.LF), 0, 0);  //int
                                            }
                                            break;
                                    }

                                    // external plastering
                                    // roof
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sRoofArea, "Column", "Ext.Column Area", crow.CN, crow.Shape, prowcl.L, prowcl.B, 1, prowcl.P, -prowcl.A, 0, 0);  //ext roof
                                }
                                else // Not external Column
                                {
                                    // interior plastering
                                    if (fdrow.FN != "Plinth")
                                    {
                                        // An inner column is plastered on all four faces, 2 × L ×
                                        // h + 2 × B × h. Example: L = 0.3, B = 0.23 and h = 3 give
                                        // 1.8 + 1.38 = 3.18. Nothing is added on the plinth.
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Column", "Ext.Col Front", crow.CN, crow.Shape, crow.L, 1, System.Math.Abs(crow.LT - crow.LF), 2 * (crow.L + System.Math.Abs(crow.LT - crow.LF)), crow.L * System.Math.Abs(crow.LT - crow.LF), 0, 0);  //int
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Column", "Ext.Col Back", crow.CN, crow.Shape, crow.L, 1, System.Math.Abs(crow.LT - crow.LF), 2 * (crow.L + System.Math.Abs(crow.LT - crow.LF)), crow.L * System.Math.Abs(crow.LT - crow.LF), 0, 0);  //int
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Column", "Ext.Col Left", crow.CN, crow.Shape, 1, crow.B, System.Math.Abs(crow.LT - crow.LF), 2 * (crow.B + System.Math.Abs(crow.LT - crow.LF)), crow.B * System.Math.Abs(crow.LT - crow.LF), 0, 0);  //int
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Column", "Ext.Col Right", crow.CN, crow.Shape, 1, crow.B, System.Math.Abs(crow.LT - crow.LF), 2 * (crow.B + System.Math.Abs(crow.LT - crow.LF)), crow.B * System.Math.Abs(crow.LT - crow.LF), 0, 0);  //int
                                    }
                                }

                            }
                        }

                        //BEAMS
                        drT = ProESTMDI.ME.dsbuildingDBase.BEAM.Select("FID='" + fdrow.ID + "'");
                        foreach (DataRow drrow4 in drT)
                        {

                            DataRow dr = drrow4;
                            brow = (BuildingDBase.BEAMRow)dr;
                            if (brow.ACT == true)
                            {
                                if (fdrow.FN != "Plinth")
                                {
                                    // Above the plinth, the beam's top L × B comes off slab
                                    // shuttering, so the slab is not shuttered where the beam
                                    // sits.
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sSlabShut, "Beam", "Top", brow.BN, "Rectangle", brow.L, brow.B, 1, brow.P, -(brow.L * brow.B), 1, 0);

                                }
                                // The beam's concrete is L × B × |LT − LF|. Example: L = 4, B =
                                // 0.23 and depth 0.45 give 0.414.
                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, "Beams", "Quantity", "Concrete", brow.BN, "Rectangle", brow.L, brow.B, System.Math.Abs(brow.LT - brow.LF), 2 * (brow.L + brow.B), brow.L * brow.B, brow.L * brow.B * System.Math.Abs(brow.LT - brow.LF), brow.L * brow.B * System.Math.Abs(brow.LT - brow.LF) * brow.RF);

                                // Beam shuttering is written on every floor: the bottom L × B plus
                                // two sides L × depth. With the numbers above that is 0.92 + 1.8 +
                                // 1.8 = 4.52.
                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sBeamShut, "Beam", "Bottom", brow.BN, "Rectangle", brow.L, brow.B, 1, brow.P, brow.L * brow.B, 1, 0);
                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sBeamShut, "Beam", "Side1", brow.BN, "Rectangle", brow.L, 1, System.Math.Abs(brow.LT - brow.LF), brow.P, brow.L * System.Math.Abs(brow.LT - brow.LF), 1, 0);
                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sBeamShut, "Beam", "Side2", brow.BN, "Rectangle", brow.L, 1, System.Math.Abs(brow.LT - brow.LF), brow.P, brow.L * System.Math.Abs(brow.LT - brow.LF), 1, 0);


                                // Plinth beams displace the filling layers the same way plinth
                                // columns do, by L × B × the matching Options value.
                                if (brow.FDRow.FN == "Plinth")
                                {
                                    rptSch.BuildingReport.AddBuildingReportRow("Plinth Composition", "Earth Filling", "Quantity", "Earth Filling", fdrow.FN, "Rectangle", brow.L, brow.B, this.drOptions.PCEarth, 0, brow.L * brow.B, -(brow.L * brow.B * this.drOptions.PCEarth), -(brow.L * brow.B * this.drOptions.PCEarth) * brow.RF);
                                    rptSch.BuildingReport.AddBuildingReportRow("Plinth Composition", "Sand Filling", "Quantity", "Sand Filling", fdrow.FN, "Rectangle", brow.L, brow.B, this.drOptions.PCSand, 0, brow.L * brow.B, -(brow.L * brow.B * this.drOptions.PCSand), -(brow.L * brow.B * this.drOptions.PCSand) * brow.RF);
                                    rptSch.BuildingReport.AddBuildingReportRow("Plinth Composition", "PCC Filling", "Quantity", "PCC", fdrow.FN, "Rectangle", brow.L, brow.B, this.drOptions.BelowFloorPCCThickness, 0, brow.L * brow.B, -(brow.L * brow.B * this.drOptions.BelowFloorPCCThickness), -(brow.L * brow.B * this.drOptions.BelowFloorPCCThickness) * brow.RF);
                                    //Deduct the Beam btm qty to leave no plaster painting area
                                    rptSch.BuildingReport.AddBuildingReportRow("Plinth Composition", "Damp Proof Course", "Quantity", "Deduct beam bottom qty", fdrow.FN, "Rectangle", brow.L, brow.B, this.drOptions.DPC, 0, brow.L * brow.B, -(brow.L * brow.B * this.drOptions.DPC), -(brow.L * brow.B * this.drOptions.DPC) * brow.RF);
                                }
                            }
                        }

                        //Caps
                        drT = ProESTMDI.ME.dsbuildingDBase.CAPS.Select("FID='" + fdrow.ID + "'");
                        foreach (DataRow drrow8 in drT)
                        {

                            DataRow dr = drrow8;
                            BuildingDBase.CAPSRow caprow = (BuildingDBase.CAPSRow)dr;
                            if (caprow.ACT == true)
                            {
                                string strShapeCapss = GetShape(caprow.PLINERow);

                                // A cap's volume uses its polyline area × |LT − LF|. The perimeter
                                // figure comes from the cap's own L and B.
                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, "Column Caps", "Quantity", "Concrete", caprow.CN, strShapeCapss, 1, caprow.PLINERow.A, System.Math.Abs(caprow.LT - caprow.LF), 2 * (caprow.L + caprow.B), caprow.PLINERow.A, caprow.PLINERow.A * System.Math.Abs(caprow.LT - caprow.LF), caprow.PLINERow.A * System.Math.Abs(caprow.LT - caprow.LF) * caprow.RF);
                            }
                        }

                        //Walls
                        drT = ProESTMDI.ME.dsbuildingDBase.WALL.Select("FID='" + fdrow.ID + "'");
                        foreach (DataRow drrow9 in drT)
                        {

                            DataRow dr = drrow9;
                            wrow = (BuildingDBase.WALLRow)dr;
                            if (wrow.ACT == true)
                            {
                                // A wall's concrete is L × B × |LT − LF|, before any opening
                                // deductions.
                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, "Wall", "Quantity", "Wall", wrow.WN, wrow.Shape, wrow.L, wrow.B, System.Math.Abs(wrow.LT - wrow.LF), 2 * (wrow.L + wrow.B), wrow.L * wrow.B, wrow.L * wrow.B * System.Math.Abs(wrow.LT - wrow.LF), wrow.L * wrow.B * System.Math.Abs(wrow.LT - wrow.LF) * wrow.RF);

                                //interior and floor plastering 
                                if (fdrow.FN != "Plinth")
                                {
                                    // Above the plinth, a wall takes its footprint L × B off floor
                                    // and ceiling area. Its internal plaster is the two long faces
                                    // less the two ends and the top, 2Lh − 2Bh − LB. Example: L =
                                    // 5, B = 0.2 and h = 3 give 30 − 1.2 − 1.0 = 27.8.
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sFloorArea, "Wall", "Bottom", wrow.WN, "Rectangle", wrow.L, wrow.B, 1, 2 * (wrow.L + wrow.B), -(wrow.L * wrow.B), 0, 0);// floor
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sCeilArea, "Wall", "Top", wrow.WN, "Rectangle", wrow.L, wrow.B, 1, 2 * (wrow.L + wrow.B), -(wrow.L * wrow.B), 0, 0); // ceiling
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Wall", "Left", wrow.WN, "Rectangle", 1, wrow.B, System.Math.Abs(wrow.LT - wrow.LF), 2 * (wrow.B + System.Math.Abs(wrow.LT - wrow.LF)), -wrow.B * System.Math.Abs(wrow.LT - wrow.LF), 0, 0);
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Wall", "Right", wrow.WN, "Rectangle", 1, wrow.B, System.Math.Abs(wrow.LT - wrow.LF), 2 * (wrow.B + System.Math.Abs(wrow.LT - wrow.LF)), -wrow.B * System.Math.Abs(wrow.LT - wrow.LF), 0, 0);
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Wall", "Front", wrow.WN, "Rectangle", wrow.L, 1, System.Math.Abs(wrow.LT - wrow.LF), 2 * (wrow.L + System.Math.Abs(wrow.LT - wrow.LF)), wrow.L * System.Math.Abs(wrow.LT - wrow.LF), 0, 0);
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Wall", "Back", wrow.WN, "Rectangle", wrow.L, 1, System.Math.Abs(wrow.LT - wrow.LF), 2 * (wrow.L + System.Math.Abs(wrow.LT - wrow.LF)), wrow.L * System.Math.Abs(wrow.LT - wrow.LF), 0, 0);
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Wall", "Top", wrow.WN, "Rectangle", wrow.L, wrow.B, 1, 2 * (wrow.B + wrow.L), -wrow.B * wrow.L, 0, 0);
                                }

                                // Openings belong to a wall through WID, and inactive ones are
                                // skipped.
                                drT1 = ProESTMDI.ME.dsbuildingDBase.Opens.Select("WID='" + wrow.ID + "'");
                                foreach (DataRow drrow10 in drT1)
                                {

                                    DataRow dr1 = drrow10;
                                    orow = (BuildingDBase.OpensRow)dr1;
                                    if (orow.ACT == true)
                                    {
                                        // The opening W × H × B and its lintel (W + LO + RO) × LH
                                        // × B both come off the wall volume. Example: W = 1, H =
                                        // 2, B = 0.2, LO = RO = 0.15 and LH = 0.15 remove 0.4 and
                                        // 0.039.
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, "Wall", "Quantity", "Open Quantity", wrow.WN, "Rectangle", orow.W, wrow.B, orow.H, 0, wrow.B * orow.W, -(orow.W * orow.H * wrow.B), 0);
                                        //Lintel
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, "Wall", "Quantity", "Lintel Quantity", wrow.WN, "Rectangle", orow.W + orow.LO + orow.RO, wrow.B, orow.LH, 0, (orow.W + orow.LO + orow.RO) * orow.LH, -((orow.W + orow.LO + orow.RO) * orow.LH * wrow.B), 0);


                                        //interior and floor plastering 
                                        if (fdrow.FN != "Plinth")
                                        {
                                            // Internal plaster loses W × H on both wall faces and
                                            // gains the two jambs, B × H each.
                                            rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Open", "Front openg", wrow.WN, "Rectangle", orow.W, 1, orow.H, 2 * (orow.W + orow.H), -(orow.W * orow.H), 0, 0);
                                            rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Open", "Ext.wall Back openg", wrow.WN, "Rectangle", orow.W, 1, orow.H, 2 * (orow.W + orow.H), -(orow.W * orow.H), 0, 0);
                                            rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Open", "Left Jamb openg", wrow.WN, "Rectangle", 1, wrow.B, orow.H, 2 * (wrow.B + orow.H), wrow.B * orow.H, 0, 0);
                                            rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Open", "Right Jamb openg", wrow.WN, "Rectangle", 1, wrow.B, orow.H, 2 * (wrow.B + orow.H), wrow.B * orow.H, 0, 0);
                                        }
                                        // A Y of zero is handled as an opening down to the floor:
                                        // its W × B goes to floor area and one sill goes to
                                        // plaster. Any other Y gives two sill rows to plaster.
                                        if (orow.Y == 0)
                                        {
                                            if (fdrow.FN != "Plinth")
                                            {
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sFloorArea, "Open", "Bottom sill", wrow.WN, "Rectangle", orow.W, wrow.B, 1, 2 * (orow.W + wrow.B), orow.W * wrow.B, 0, 0);
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Open", "Top sill", wrow.WN, "Rectangle", orow.W, wrow.B, 1, 2 * (wrow.B + orow.W), wrow.B * orow.W, 0, 0);
                                            }
                                        }
                                        else
                                        {
                                            if (fdrow.FN != "Plinth")
                                            {
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Open", "Top Sill", wrow.WN, "Rectangle", orow.W, wrow.B, 1, 2 * (wrow.B + orow.W), wrow.B * orow.W, 0, 0);
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Open", "Down Sill", wrow.WN, "Rectangle", orow.W, wrow.B, 1, 2 * (wrow.B + orow.W), wrow.B * orow.W, 0, 0);
                                            }
                                        }

                                        // Lintel shuttering is written for every active opening,
                                        // plinth included: the bottom W × B and two sides B × (W +
                                        // LO + RO).
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sLintelShut, "Lintel", "Bottom", wrow.WN, "Rectangle", orow.W, wrow.B, 1, 2 * (wrow.B + orow.W), wrow.B * orow.W, 0, 0);// Lintel Bottom
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sLintelShut, "Lintel", "Side1", wrow.WN, "Rectangle", orow.W + orow.LO + orow.RO, wrow.B, 1, 2 * (wrow.B + (orow.W + orow.LO + orow.RO)), wrow.B * (orow.W + orow.LO + orow.RO), 0, 0);// Lintel Side1
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sLintelShut, "Lintel", "Side2", wrow.WN, "Rectangle", orow.W + orow.LO + orow.RO, wrow.B, 1, 2 * (wrow.B + (orow.W + orow.LO + orow.RO)), wrow.B * (orow.W + orow.LO + orow.RO), 0, 0);// Lintel Side2

                                    }
                                }


                                // Beams are tied to a wall by name, a BN equal to the wall's WN on
                                // the same floor. Above the plinth, such beams add front, back and
                                // bottom faces to internal plaster.
                                drT1 = ProESTMDI.ME.dsbuildingDBase.BEAM.Select("BN='" + wrow.WN + "' and FID='" + fdrow.ID + "'");
                                foreach (DataRow drrow in drT1)
                                {

                                    DataRow dr1 = drrow;
                                    brow = (BuildingDBase.BEAMRow)dr1;
                                    if (fdrow.FN != "Plinth" && brow.ACT == true)
                                    {
                                        // Each face row carries |LT − LF| of the beam, not of the
                                        // wall, so a beam deeper than the lintels is plastered at
                                        // its own depth.
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Beam", "Front", brow.BN, "Rectangle", brow.L, 1, System.Math.Abs(brow.LT - brow.LF), 2 * (brow.L + System.Math.Abs(brow.LT - brow.LF)), brow.L * System.Math.Abs(brow.LT - brow.LF), 0, 0);
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Beam", "Back", brow.BN, "Rectangle", brow.L, 1, System.Math.Abs(brow.LT - brow.LF), 2 * (brow.L + System.Math.Abs(brow.LT - brow.LF)), brow.L * System.Math.Abs(brow.LT - brow.LF), 0, 0);
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Beam", "Bottom", brow.BN, "Rectangle", brow.L, brow.B, 1, 2 * (brow.L + brow.B), brow.L * brow.B, 0, 0);
                                    }
                                }
                            }
                        }

                        //Exterior Walls
                        drT = ProESTMDI.ME.dsbuildingDBase.ExtWall.Select("FID='" + fdrow.ID + "'");
                        foreach (DataRow drrow in drT)
                        {

                            DataRow dr = drrow;
                            ewrow = (BuildingDBase.ExtWallRow)dr;
                            if (ewrow.ACT == true)
                            {
                                if (fdrow.FN != "Plinth")
                                {
                                    // Above the plinth, an exterior wall takes L × B off floor,
                                    // ceiling and roof area.
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sFloorArea, "Outer Wall", "Bottom", ewrow.WN, "Rectangle", ewrow.L, ewrow.B, 1, 2 * (ewrow.L + ewrow.B), -(ewrow.L * ewrow.B), 0, 0);
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sCeilArea, "Outer Wall", "Top", ewrow.WN, "Rectangle", ewrow.L, ewrow.B, 1, 2 * (ewrow.L + ewrow.B), -(ewrow.L * ewrow.B), 0, 0);
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sRoofArea, "Outer Wall", "Bottom", ewrow.WN, "Rectangle", ewrow.L, ewrow.B, 1, 2 * (ewrow.L + ewrow.B), -(ewrow.L * ewrow.B), 0, 0);
                                }
                                // External plaster of the outer face, L × |LT − LF|, is written on
                                // every floor, plinth included.
                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sExtPlast, "Outer Wall", "Outer", ewrow.WN, "Rectangle", ewrow.L, 1, System.Math.Abs(ewrow.LT - ewrow.LF), 2 * (ewrow.L + System.Math.Abs(ewrow.LT - ewrow.LF)), ewrow.L * System.Math.Abs(ewrow.LT - ewrow.LF), 0, 0);


                                if (fdrow.FN != "Plinth")
                                {
                                    // Internal plaster follows the inner-wall formula 2Lh − 2Bh −
                                    // LB, above the plinth only.
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Outer Wall", "Left", ewrow.WN, "Rectangle", 1, ewrow.B, System.Math.Abs(ewrow.LT - ewrow.LF), 2 * (ewrow.B + System.Math.Abs(ewrow.LT - ewrow.LF)), -ewrow.B * System.Math.Abs(ewrow.LT - ewrow.LF), 0, 0);
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Outer Wall", "Right", ewrow.WN, "Rectangle", 1, ewrow.B, System.Math.Abs(ewrow.LT - ewrow.LF), 2 * (ewrow.B + System.Math.Abs(ewrow.LT - ewrow.LF)), -ewrow.B * System.Math.Abs(ewrow.LT - ewrow.LF), 0, 0);
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Outer Wall", "Front", ewrow.WN, "Rectangle", ewrow.L, 1, System.Math.Abs(ewrow.LT - ewrow.LF), 2 * (ewrow.L + System.Math.Abs(ewrow.LT - ewrow.LF)), ewrow.L * System.Math.Abs(ewrow.LT - ewrow.LF), 0, 0);
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Outer Wall", "Back", ewrow.WN, "Rectangle", ewrow.L, 1, System.Math.Abs(ewrow.LT - ewrow.LF), 2 * (ewrow.L + System.Math.Abs(ewrow.LT - ewrow.LF)), ewrow.L * System.Math.Abs(ewrow.LT - ewrow.LF), 0, 0);
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Outer Wall", "Top", ewrow.WN, "Rectangle", ewrow.L, ewrow.B, 1, 2 * (ewrow.B + ewrow.L), -ewrow.B * ewrow.L, 0, 0);
                                }
                                // Exterior openings are found by EWID. The wall's concrete row is
                                // written before them so that the opening deductions follow it in
                                // the table.
                                drT1 = ProESTMDI.ME.dsbuildingDBase.Opens.Select("EWID='" + ewrow.ID + "'");

                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, "Outer Wall", "Quantity", "Outer Wall", ewrow.WN, "Rectangle", ewrow.L, ewrow.B, System.Math.Abs(ewrow.LT - ewrow.LF), 2 * (ewrow.L + ewrow.B), ewrow.L * ewrow.B, ewrow.L * ewrow.B * System.Math.Abs(ewrow.LT - ewrow.LF), ewrow.L * ewrow.B * System.Math.Abs(ewrow.LT - ewrow.LF) * ewrow.RF);

                                foreach (DataRow drrow2 in drT1)
                                {

                                    DataRow dr2 = drrow2;
                                    orow = (BuildingDBase.OpensRow)dr2;
                                    if (orow.ACT == true)
                                    {
                                        // Unlike those of inner walls, the exterior opening and
                                        // lintel deductions also carry the RF product in their
                                        // last figure.
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, "Outer Wall", "Quantity", "Open Quantity", ewrow.WN, "Rectangle", orow.W, ewrow.B, orow.H, 0, ewrow.B * orow.W, -(orow.W * orow.H * ewrow.B), -(orow.W * orow.H * ewrow.B) * ewrow.RF);
                                        //Lintel
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, "Outer Wall", "Quantity", "Lintel Quantity", ewrow.WN, "Rectangle", orow.W + orow.LO + orow.RO, ewrow.B, orow.LH, 0, (orow.W + orow.LO + orow.RO) * ewrow.B, -((orow.W + orow.LO + orow.RO) * orow.LH * ewrow.B), -((orow.W + orow.LO + orow.RO) * orow.LH * ewrow.B) * ewrow.RF);

                                        // LenSST is the hypotenuse of SP and the drop SST − SET,
                                        // and it is used as the width of the sunshade's top face.
                                        // Example: SP = 0.6, SST = 0.1 and SET = 0.075 give
                                        // √(0.000625 + 0.36) ≈ 0.6005.
                                        double LenSST = System.Math.Sqrt(System.Math.Pow(orow.SST - orow.SET, 2) + System.Math.Pow(fdrow.SP, 2));
                                        // External plaster loses the opening's W × H on the outer
                                        // face.
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sExtPlast, "Open", "Ext.wall openg", ewrow.WN, "Rectangle", orow.W, 1, orow.H, 2 * (orow.W + orow.H), -(orow.W * orow.H), 0, 0);
                                        // Each sunshade side is a trapezoid, SP × (SST + SET) ÷ 2.
                                        // With the numbers above that is 0.6 × 0.175 ÷ 2 = 0.0525.
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sExtPlast, "Sunshade", "Side1 " + fdrow.SP + "x(" + orow.SST + "+" + orow.SET + ")/2", ewrow.WN, "Trapezoid ", fdrow.SP, orow.SST, orow.SET, 0, fdrow.SP * (orow.SST + orow.SET) / 2, 0, 0);
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sExtPlast, "Sunshade", "Side2 " + fdrow.SP + "x(" + orow.SST + "+" + orow.SET + ")/2", ewrow.WN, "Trapezoid ", fdrow.SP, orow.SST, orow.SET, 0, fdrow.SP * (orow.SST + orow.SET) / 2, 0, 0);
                                        // The bottom, top and front faces span W + LO + RO, and
                                        // their depths are SP, LenSST and SET. The back face, SST
                                        // deep, is entered negative.
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sExtPlast, "Sunshade", "Bottom ", ewrow.WN, "Rectangle", orow.LO + orow.RO + orow.W, fdrow.SP, 1, 0, (orow.LO + orow.RO + orow.W) * fdrow.SP, 0, 0);
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sExtPlast, "Sunshade", "Top", ewrow.WN, "Rectangle", orow.LO + orow.RO + orow.W, LenSST, 1, 0, (orow.LO + orow.RO + orow.W) * LenSST, 0, 0);
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sExtPlast, "Sunshade", "Front", ewrow.WN, "Rectangle", orow.LO + orow.RO + orow.W, orow.SET, 1, 0, (orow.LO + orow.RO + orow.W) * orow.SET, 0, 0);
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sExtPlast, "Sunshade", "Back", ewrow.WN, "Rectangle", orow.LO + orow.RO + orow.W, orow.SST, 1, 0, -(orow.LO + orow.RO + orow.W) * orow.SST, 0, 0);





                                        // Inside, one opening face is deducted and the two jambs B
                                        // × H are added; the outer face was already taken from
                                        // external plaster.
                                        if (fdrow.FN != "Plinth")
                                        {
                                            rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Open", "InnerSide", ewrow.WN, "Rectangle", orow.W, 1, orow.H, 2 * (orow.W + orow.H), -(orow.W * orow.H), 0, 0);
                                            rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Open", "Left Jamb", ewrow.WN, "Rectangle", 1, ewrow.B, orow.H, 2 * (ewrow.B + orow.H), ewrow.B * orow.H, 0, 0);
                                            rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Open", "Right Jamb", ewrow.WN, "Rectangle", 1, ewrow.B, orow.H, 2 * (ewrow.B + orow.H), ewrow.B * orow.H, 0, 0);
                                        }


                                        if (fdrow.FN != "Plinth")
                                        {
                                            // The sill rule matches inner walls: a Y of zero sends
                                            // W × B to floor area plus one sill to plaster, and
                                            // any other Y sends two sills to plaster.
                                            if (orow.Y == 0)
                                            {
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sFloorArea, "Open", "Bottom Sill", ewrow.WN, "Rectangle", orow.W, ewrow.B, 1, 2 * (orow.W + ewrow.B), orow.W * ewrow.B, 0, 0);
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Open", "Top Sill", ewrow.WN, "Rectangle", orow.W, ewrow.B, 1, 2 * (ewrow.B + orow.W), ewrow.B * orow.W, 0, 0);
                                            }
                                            else
                                            {
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Open", "Top Sill", ewrow.WN, "Rectangle", orow.W, ewrow.B, 1, 2 * (ewrow.B + orow.W), ewrow.B * orow.W, 0, 0);
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Open", "Bottom Sill", ewrow.WN, "Rectangle", orow.W, ewrow.B, 1, 2 * (ewrow.B + orow.W), ewrow.B * orow.W, 0, 0);
                                            }
                                        }

                                        // Lintel shuttering for exterior openings is written on
                                        // every floor, the same as for inner walls.
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sLintelShut, "Ext.Lintel", "Bottom", ewrow.WN, "Rectangle", orow.W, ewrow.B, 1, 2 * (ewrow.B + orow.W), ewrow.B * orow.W, 0, 0);// ext lintel
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sLintelShut, "Ext.Lintel", "Side1", ewrow.WN, "Rectangle", orow.W + orow.LO + orow.RO, ewrow.B, 1, 2 * (ewrow.B + (orow.W + orow.LO + orow.RO)), ewrow.B * (orow.W + orow.LO + orow.RO), 0, 0);// ext lintel
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sLintelShut, "Ext.Lintel", "Side2", ewrow.WN, "Rectangle", orow.W + orow.LO + orow.RO, ewrow.B, 1, 2 * (ewrow.B + (orow.W + orow.LO + orow.RO)), ewrow.B * (orow.W + orow.LO + orow.RO), 0, 0);// ext lintel

                                    }
                                }

                                // Beams named after the exterior wall on the same floor put their
                                // outer face into external plaster on every floor.
                                drT1 = ProESTMDI.ME.dsbuildingDBase.BEAM.Select("BN='" + ewrow.WN + "' and FID='" + fdrow.ID + "'");
                                foreach (DataRow drrow4 in drT1)
                                {
                                    DataRow dr4 = drrow4;
                                    brow = (BuildingDBase.BEAMRow)dr4;
                                    if (brow.ACT == true)
                                    {
                                        rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sExtPlast, "Ext.Beam", "Outer", brow.BN, "Rectangle", brow.L, 1, System.Math.Abs(brow.LT - brow.LF), 2 * (brow.L + System.Math.Abs(brow.LT - brow.LF)), brow.L * System.Math.Abs(brow.LT - brow.LF), 0, 0);
                                        if (fdrow.FN != "Plinth")
                                        {
                                            // Above the plinth the beam also adds a slab strip to
                                            // external plaster, and its inner face and bottom to
                                            // internal plaster.
                                            rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sExtPlast, "Slab", "Ext.Beam Outer-Slab Strip", brow.BN, "Rectangle", brow.L, 1, System.Math.Abs(fdrow.SLT - fdrow.SLF), 2 * (brow.L + System.Math.Abs(fdrow.SLT - fdrow.SLF)), brow.L * System.Math.Abs(fdrow.SLT - fdrow.SLF), 0, 0);
                                            rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Ext.Beam", "Inner", brow.BN, "Rectangle", brow.L, 1, System.Math.Abs(brow.LT - brow.LF), 2 * (brow.L + System.Math.Abs(brow.LT - brow.LF)), brow.L * System.Math.Abs(brow.LT - brow.LF), 0, 0);
                                            rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sIntPlast, "Ext.Beam", "Bottom", brow.BN, "Rectangle", brow.L, brow.B, 1, 2 * (brow.L + brow.B), brow.L * brow.B, 0, 0);
                                        }
                                    }
                                }
                            }
                        }

                        //StairCase
                        this.StairCase(ref rptSch, fdrow.ID);

                        //Ramp
                        drT = ProESTMDI.ME.dsbuildingDBase.Ramp.Select("FID='" + fdrow.ID + "'");
                        foreach (DataRow drrow11 in drT)
                        {
                            DataRow dr = drrow11;
                            BuildingDBase.RampRow rprow = (BuildingDBase.RampRow)dr;
                            if (rprow.Required == true)
                            {
                                // A ramp is measured along its LINERow when it has one, and
                                // otherwise along its ARCRow: L × RW × RT, with RF in the last
                                // figure.
                                if (rprow.LINERow != null)
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, "Ramp", "Quantity", "", rprow.Name, "Line", rprow.LINERow.L, rprow.RW, rprow.RT, 0, rprow.LINERow.L * rprow.RW, rprow.LINERow.L * rprow.RW * rprow.RT, rprow.LINERow.L * rprow.RW * rprow.RT * rprow.RF);
                                else
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, "Ramp", "Quantity", "", rprow.Name, "Arc", rprow.ARCRow.L, rprow.RW, rprow.RT, 0, rprow.ARCRow.L * rprow.RW, rprow.ARCRow.L * rprow.RW * rprow.RT, rprow.ARCRow.L * rprow.RW * rprow.RT * rprow.RF);
                            }
                        }

                        //Slabs
                        drT = ProESTMDI.ME.dsbuildingDBase.SLAB.Select("FID='" + fdrow.ID + "'");
                        foreach (DataRow drrow12 in drT)
                        {
                            DataRow dr = drrow12;
                            srow = (BuildingDBase.SLABRow)dr;
                            // The slab's polyline is fetched and GetShape runs before the ACT
                            // test, so every slab row on the floor, inactive ones included, needs
                            // a parsable Vtx.
                            BuildingDBase.PLINERow prow = ProESTMDI.ME.dsbuildingDBase.PLINE.FindByID(srow.PID);
                            string strShapeSlab = GetShape(prow);

                            if (srow.ACT == true && srow.FDRow.FN != "Plinth")
                            {
                                // The polyline's Cat decides the slab kind. Slab adds concrete,
                                // plus floor, ceiling, roof and slab shuttering rows of area A.
                                // SKO and SCO add only a slab row and a shuttering row, with A
                                // negated in the second dimension argument.
                                if (prow.Cat == "Slab")
                                {
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, "Slab", "Quantity", srow.SN, fdrow.FN, strShapeSlab, 1, srow.A, System.Math.Abs(srow.LT - srow.LF), srow.P, srow.A, srow.A * System.Math.Abs(srow.LT - srow.LF), srow.A * System.Math.Abs(srow.LT - srow.LF) * srow.RF);
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sFloorArea, "Slab", "Top", fdrow.FN, strShapeSlab, 1, srow.A, 1, srow.P, srow.A, 0, 0);

                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sCeilArea, "Slab", "Bottom", fdrow.FN, strShapeSlab, 1, srow.A, 1, srow.P, srow.A, 0, 0);

                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sRoofArea, "Slab", "Slab", fdrow.FN, strShapeSlab, 1, srow.A, 1, srow.P, srow.A, 0, 0);

                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sSlabShut, "Slab", srow.SN, fdrow.FN, strShapeSlab, 1, srow.A, 1, srow.P, srow.A, 0, 0);

                                    // Edge shuttering runs over the slab's own polyline and over
                                    // each active PLINE row whose Self holds its ID. Each edge
                                    // gives length × |LT − LF|, using the same closing wrap as the
                                    // other edge walks. There is no circle branch here.
                                    drT1 = ProESTMDI.ME.dsbuildingDBase.PLINE.Select("Self='" + prow.ID + "' or ID='" + prow.ID + "'");
                                    foreach (DataRow drrow2 in drT1)
                                    {
                                        DataRow dr2 = drrow2;
                                        BuildingDBase.PLINERow prow2 = (BuildingDBase.PLINERow)dr2;
                                        if (prow2.ACT == true)
                                        {
                                            double x2 = 0;
                                            double y2 = 0;
                                            double x3 = 0;
                                            double y3 = 0;
                                            double side = 0;
                                            double h1 = srow.LT - srow.LF;


                                            char[] point_del = new char[] { ';' };
                                            string[] vertex_points = prow2.Vtx.Split(point_del);

                                            int strRow = 0;
                                            for (int strCol = 0; strCol < vertex_points.Length - 2; strCol = strCol + 2)
                                            {
                                                x2 = System.Convert.ToDouble(vertex_points[strCol]);
                                                y2 = System.Convert.ToDouble(vertex_points[strCol + 1]);
                                                try
                                                {
                                                    x3 = System.Convert.ToDouble(vertex_points[strCol + 2]);
                                                    y3 = System.Convert.ToDouble(vertex_points[strCol + 3]);
                                                }
                                                catch
                                                {
                                                    x3 = System.Convert.ToDouble(vertex_points[0]);
                                                    y3 = System.Convert.ToDouble(vertex_points[1]);
                                                }

                                                side = System.Math.Sqrt(System.Math.Pow((x2 - x3), 2) + System.Math.Pow((y2 - y3), 2));
                                                strRow++;
                                                // Each row is labelled with the polyline's PN and a
                                                // running side number, so sides of different
                                                // polylines under one slab are numbered separately.
                                                rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sSlabShut, "Slab", prow2.PN + " Side" + strRow.ToString(), fdrow.FN, "Rectangle", side, System.Math.Abs(srow.LT - srow.LF), 1, side, System.Math.Abs(srow.LT - srow.LF) * side, 0, 0);
                                            }
                                        }
                                    }
                                }
                                else if (prow.Cat == "SKO" || prow.Cat == "SCO")
                                {
                                    // The concrete volume stays A × |LT − LF| as a positive figure
                                    // here; only the second dimension argument is negated.
                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, "Slab", "Quantity", srow.SN, fdrow.FN, strShapeSlab, 1, -srow.A, System.Math.Abs(srow.LT - srow.LF), srow.P, srow.A, srow.A * System.Math.Abs(srow.LT - srow.LF), srow.A * System.Math.Abs(srow.LT - srow.LF) * srow.RF);

                                    rptSch.BuildingReport.AddBuildingReportRow(fdrow.FN, sSlabShut, "Slab", srow.SN, fdrow.FN, strShapeSlab, 1, -srow.A, 0, srow.P, srow.A, 0, 0);
                                }
                            }
                            else
                            {
                                // Plinth slabs carry the positive filling layers: A × PCEarth,
                                // PCSand, BelowFloorPCCThickness and DPC. The plinth column and
                                // beam rows subtract their footprints from the same items.
                                // Example: A = 50 with one 0.3 × 0.3 column and PCEarth = 0.3 nets
                                // earth filling to 15 − 0.027 = 14.973.
                                if (srow.FDRow.FN == "Plinth" && prow.Cat == "Slab" && srow.ACT==true)
                                {
                                    rptSch.BuildingReport.AddBuildingReportRow("Plinth Composition", "Earth Filling", "Quantity", "", fdrow.FN, "Non Geometry", 1, srow.A, this.drOptions.PCEarth, srow.P, srow.A, (srow.A * this.drOptions.PCEarth), (srow.A * this.drOptions.PCEarth) * srow.RF);
                                    rptSch.BuildingReport.AddBuildingReportRow("Plinth Composition", "Sand Filling", "Quantity", "", fdrow.FN, "Non Geometry", 1, srow.A, this.drOptions.PCSand, srow.P, srow.A, (srow.A * this.drOptions.PCSand), (srow.A * this.drOptions.PCSand) * srow.RF);
                                    rptSch.BuildingReport.AddBuildingReportRow("Plinth Composition", "PCC Filling", "Quantity", "", fdrow.FN, "Non Geometry", 1, srow.A, this.drOptions.BelowFloorPCCThickness, srow.P, srow.A, (srow.A * this.drOptions.BelowFloorPCCThickness), (srow.A * this.drOptions.BelowFloorPCCThickness) * srow.RF);
                                    rptSch.BuildingReport.AddBuildingReportRow("Plinth Composition", "Damp Proof Course", "Quantity", "DPC Quantity", fdrow.FN, "Non Geometry", 1, srow.A, this.drOptions.DPC, srow.P, srow.A, (srow.A * this.drOptions.DPC), (srow.A * this.drOptions.DPC) * srow.RF);

                                }
                            }
                        }
                    }
                    #endregion Foundation

                    //Roof Sloped
                    if (ProESTMDI.ME.dsbuildingDBase.RoofVally.Rows.Count > 0)
                        RoofSloped_ByTriangulation(ref rptSch);

                }
                catch
                {
                    // One message covers the whole pass. The caught exception itself is neither
                    // shown nor logged.
                    PEWizard.wMsgBox(Program.Version + " finds it difficult to measure every item, so this report is not complete.");
                }
            }


            // Runs whether measuring ran, was skipped or failed. A failure anywhere in this block
            // is swallowed, and the steps after it, such as binding and refreshing, are skipped.
            try
            {
                // Each IPC_BOQ row becomes a report row with Activity as the group, Desc as the
                // item and Quantity as the amount, with every dimension set to 1.
                foreach (BuildingDBase.IPC_BOQRow Item in ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.Rows)
                    rptSch.BuildingReport.AddBuildingReportRow(Item.Activity.ToString(), Item.Desc.ToString(), "", "", "", "", 1, 1, 1, 1, 1, Item.Quantity, 0);
                // Replaces the design-time AreaBasedItems report with ProESTMDI.ME.CurrentReport.
                // That must name an embedded RDLC that declares the ReportSchema_BuildingReport
                // data source and the flg parameter set below.
                reportViewer1.LocalReport.ReportEmbeddedResource = ProESTMDI.ME.CurrentReport;
                ReportParameter[] _Params = new ReportParameter[1];
                ReportParameter _rptParam = null;
                // Standard sets flg to false. Academic sets it to true and also hides the viewer's
                // export and print buttons. Enterprise leaves the parameter null.
                switch (Program.VersionType)
                {
                    case PEVersionType.Standard:
                        {
                            _rptParam = new ReportParameter("flg", "false");
                            break;
                        }

                    case PEVersionType.Enterprise:
                        {
                            break;
                        }

                    case PEVersionType.Acedamic:
                        {
                            _rptParam = new ReportParameter("flg", "true");
                            reportViewer1.ShowExportButton = false;
                            reportViewer1.ShowPrintButton = false;
                            break;
                        }
                }

                _Params[0] = _rptParam;
                reportViewer1.LocalReport.SetParameters(_Params);
                // Binding comes after the parameters and before RefreshReport, which renders the
                // report with the new table.
                buildingReportBindingSource.DataSource = rptSch.BuildingReport;
                reportViewer1.RefreshReport();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes per-item totals to IPC_BOQ instead of report rows. It clears IPC_BOQ, reloads
        /// descriptions, sums each section over active rows and adds one IPC_BOQ row per total,
        /// with a unit text of Cum. or Sqm. The site, excavation, leveling, footing, pile,
        /// diaphragm and helical sections write only when their table has rows. The floor sections
        /// write once per FD row, zero totals included.
        /// </summary>
        public void BuildingReportingCpdwds()
        {
            BuildingDBase.COLRow crow = null;
            BuildingDBase.BEAMRow brow = null;
            BuildingDBase.WALLRow wrow = null;
            BuildingDBase.ExtWallRow ewrow = null;
            BuildingDBase.OpensRow orow = null;
            BuildingDBase.SLABRow srow = null;
            DataRow[] drT = null;
            DataRow[] drT1 = null;
            string excav = "Foundation Backfilling";
            string strShape;
            string desc = "";
            // IPC_BOQ is emptied first, so totals do not accumulate across calls.
            // BuildingReporting later appends whatever this method leaves there.
            ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.Rows.Clear();
            try
            {
                // A failure in Description, such as a missing Cpdwd.xml or a duplicate key, is
                // ignored. FindDescription then returns an empty string for any key that was not
                // loaded, and the totals are still written.
                Description();
            }
            catch
            {
            }
            // Like BuildingReporting, this needs at least one Options row; the read sits outside
            // the measuring try.
            this.drOptions = (PEDefaults.OptionsRow)ProESTMDI.ME.dsDefaults.Options.Rows[0];
            if (Report == true)
            {
                try
                {
                    // Scratch totals are reused from section to section. Each section zeroes the
                    // ones it uses before summing, so a variable's meaning changes from section to
                    // section.
                    double sumArea = 0;
                    double sumShut = 0;
                    double sumQty = 0;
                    double sumQty2 = 0;
                    double sumQty3 = 0;

                    #region Site Clearance/Levelling
                    // Uses the non-terrain formulas for every ACT row. The stored terrain volumes
                    // CVol and FVol are not used in these totals.
                    if (ProESTMDI.ME.dsbuildingDBase.AreaExcavation.Rows.Count > 0)
                    {
                        foreach (BuildingDBase.AreaExcavationRow arow in ProESTMDI.ME.dsbuildingDBase.AreaExcavation.Rows)
                        {
                            if (arow.ACT == true)
                            {
                                sumQty += arow.A * this.drOptions.SCD;
                                if (arow.D > 0)
                                    sumQty2 += arow.A * (arow.D - this.drOptions.SCD);
                                else
                                    sumQty3 += arow.A * (Math.Abs(arow.D) + this.drOptions.SCD);
                            }
                        }
                        desc = FindDescription("Clearing&Grubbing");
                        // Cut and fill are written under one description, the one found for Site
                        // Levelling, and differ only by their activity text.
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Site Clearance", desc, "", "Cum.", sumQty);
                        desc = FindDescription("Site Levelling");
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Cutting", desc, "", "Cum.", sumQty2);
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Filling", desc, "", "Cum.", sumQty3);
                    }
                    #endregion

                    #region Foundation Excavation
                    sumQty = 0;
                    sumArea = 0;
                    sumQty2 = 0;
                    sumQty3 = 0;
                    if (ProESTMDI.ME.dsbuildingDBase.Excavation.Rows.Count > 0)
                    {
                        foreach (BuildingDBase.ExcavationRow erow in ProESTMDI.ME.dsbuildingDBase.Excavation.Rows)
                        {
                            if (erow.ACT == true)
                            {
                                // Depth is LF, as in the report. For a positive depth the staged
                                // sum equals A × LF: 2.5 in bands of 1.5 gives 1.5A + 1.0A = 2.5A.
                                double Depth = erow.LF;
                                ExcavationLT = erow.LT;
                                double stages = 0;
                                do
                                {
                                    if (Depth > this.drOptions.ExcvStages)
                                    {
                                        sumQty += erow.A * this.drOptions.ExcvStages;
                                        Depth = Depth - this.drOptions.ExcvStages;
                                    }
                                    else
                                    {
                                        sumQty += erow.A * (erow.LF - stages);
                                        Depth = 0;
                                    }
                                    stages = stages + this.drOptions.ExcvStages;
                                } while (Depth > 0);
                                // sumArea adds each A and is written as the anti-termite total in
                                // Sqm.
                                sumArea += erow.A;
                                // sumQty3 is the positive backfill, A × LF. The leveling course
                                // and footing deductions are written as separate backfill rows by
                                // later sections rather than being netted here.
                                sumQty3 += erow.A * erow.LF;
                                // DPC total is the bottom A × DPC plus the sides P × |LF| × DPC.
                                sumQty2 += erow.A * this.drOptions.DPC + erow.PLINERow.P * Math.Abs(erow.LF) * this.drOptions.DPC;
                            }
                        }
                        desc = FindDescription("Anti-Termite to Excavation");
                        // The four foundation totals are written in a fixed order: anti-termite,
                        // staged excavation, DPC, backfill.
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Sqm.", sumArea);
                        desc = FindDescription("Excavation in Foundation");
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Cum.", sumQty);
                        desc = FindDescription("Damp Proof Course");
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Cum.", sumQty2);
                        desc = FindDescription(excav);
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Cum.", sumQty3);
                    }

                    //Leveling Course
                    sumQty = 0;
                    sumArea = 0;
                    sumQty2 = 0;
                    sumQty3 = 0;
                    sumShut = 0;
                    if (ProESTMDI.ME.dsbuildingDBase.PCC.Rows.Count > 0)
                    {
                        foreach (BuildingDBase.PCCRow prow in ProESTMDI.ME.dsbuildingDBase.PCC.Rows)
                        {
                            if (prow.ACT == true)
                            {
                                // The leveling volume and its negation are written as two rows,
                                // the second under the backfill description.
                                sumQty += prow.A * Math.Abs(prow.LT - prow.LF);
                                sumQty2 += -(prow.A * Math.Abs(prow.LT - prow.LF));
                            }
                        }
                        desc = FindDescription("Leveling Course");
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Cum.", sumQty);
                        desc = FindDescription(excav);
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Cum.", sumQty2);
                    }
                    #endregion

                    #region Footings
                    sumQty = 0;
                    sumArea = 0;
                    sumQty2 = 0;
                    sumQty3 = 0;
                    sumShut = 0;
                    if (ProESTMDI.ME.dsbuildingDBase.Footings.Rows.Count > 0)
                    {
                        foreach (BuildingDBase.FootingsRow frow in ProESTMDI.ME.dsbuildingDBase.Footings.Rows)
                        {
                            if (frow.ACT == true)
                            {
                                strShape = GetShape(frow.PLINERow);
                                try
                                {
                                    sumQty3 = frow.TA;
                                    // A TA of zero gives the prism A × |LT − LF|; otherwise the
                                    // stored Vol is used, as in the detailed report. The try only
                                    // guards these reads.
                                    if (frow.TA == 0)
                                        sumQty += frow.A * Math.Abs(frow.LT - frow.LF);
                                    else
                                        sumQty += frow.Vol;
                                }
                                catch
                                {
                                }
                                double x2 = 0;
                                double y2 = 0;
                                double x3 = 0;
                                double y3 = 0;
                                double side = 0;
                                double h1 = frow.LT - frow.LF;
                                char[] point_del = new char[] { ';' };
                                string[] vertex_points = frow.PLINERow.Vtx.Split(point_del);
                                // The face path here tests the stored PLINERow.Shape, not the
                                // GetShape result in strShape.
                                if (frow.PLINERow.Shape != "Circle")
                                {
                                    int strRow = 0;
                                    for (int strCol = 0; strCol < vertex_points.Length - 2; strCol = strCol + 2)
                                    {
                                        x2 = Convert.ToDouble(vertex_points[strCol]);
                                        y2 = Convert.ToDouble(vertex_points[strCol + 1]);
                                        try
                                        {
                                            x3 = Convert.ToDouble(vertex_points[strCol + 2]);
                                            y3 = Convert.ToDouble(vertex_points[strCol + 3]);
                                        }
                                        catch
                                        {
                                            x3 = Convert.ToDouble(vertex_points[0]);
                                            y3 = Convert.ToDouble(vertex_points[1]);
                                        }
                                        side = Math.Sqrt(Math.Pow((x2 - x3), 2) + Math.Pow((y2 - y3), 2));
                                        strRow++;
                                        // Edge lengths × h1 are summed into sumArea, which is
                                        // written as the footing shuttering total. The edges wrap
                                        // to the first point, as in the report.
                                        sumArea += side * h1;
                                    }
                                }
                                else
                                {
                                    x2 = Convert.ToDouble(vertex_points[0]);
                                    y2 = Convert.ToDouble(vertex_points[1]);
                                    x3 = Convert.ToDouble(vertex_points[2]);
                                    y3 = Convert.ToDouble(vertex_points[3]);
                                    side = Math.Sqrt(Math.Pow((x2 - x3), 2) + Math.Pow((y2 - y3), 2));
                                    // A circular footing adds its circumference through the first
                                    // two points × h1.
                                    sumArea += (2 * Math.PI) * (side / 2) * h1;
                                }
                            }
                        }
                        // Decided on the TA left by the last active footing. Both branches write
                        // the same concrete and shuttering totals.
                        if (sumQty3 == 0)
                        {
                            desc = FindDescription("Footing Concrete");
                            ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Cum.", sumQty);
                            desc = FindDescription("Footing Shuttering");
                            ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Sqm.", sumArea);
                        }
                        else
                        {
                            desc = FindDescription("Footing Concrete");
                            ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Cum.", sumQty);
                            desc = FindDescription("Footing Shuttering");
                            ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Sqm.", sumArea);
                        }
                    }
                    #endregion Footings

                    #region Piles
                    sumQty = 0;
                    sumArea = 0;
                    sumQty2 = 0;
                    sumQty3 = 0;
                    sumShut = 0;
                    if (ProESTMDI.ME.dsbuildingDBase.Piles.Rows.Count > 0)
                    {
                        foreach (BuildingDBase.PilesRow pirow in ProESTMDI.ME.dsbuildingDBase.Piles.Rows)
                        {
                            // The pile total is |LT − LF| × PLINERow.A, the detailed row's volume
                            // without RF.
                            if (pirow.ACT == true)
                                sumQty += Math.Abs(pirow.LT - pirow.LF) * pirow.PLINERow.A;
                        }
                        desc = FindDescription("Piles");
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation Piles", desc, "", "Cum.", sumQty);
                    }
                    #endregion Piles

                    #region DiaPhragm
                    sumQty = 0;
                    sumArea = 0;
                    sumQty2 = 0;
                    sumQty3 = 0;
                    sumShut = 0;
                    if (ProESTMDI.ME.dsbuildingDBase.Diaphragm.Rows.Count > 0)
                    {
                        foreach (BuildingDBase.DiaphragmRow drow2 in ProESTMDI.ME.dsbuildingDBase.Diaphragm.Rows)
                        {
                            if (drow2.Required == true)
                                sumQty += Math.Abs(drow2.LT - drow2.LF) * drow2.Thick * drow2.PLINERow.P;
                        }
                        desc = FindDescription("DiaPhargm");
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation DiaPhragm", desc, "", "Cum.", sumQty);
                    }
                    #endregion DiaPhragm

                    #region Helical
                    sumQty = 0;
                    sumArea = 0;
                    sumQty2 = 0;
                    sumQty3 = 0;
                    sumShut = 0;
                    if (ProESTMDI.ME.dsbuildingDBase.Special.Rows.Count > 0)
                    {
                        foreach (BuildingDBase.SpecialRow sprow in ProESTMDI.ME.dsbuildingDBase.Special.Rows)
                        {
                            if (sprow.ACT == true)
                                sumQty += sprow.Vol;
                        }
                        desc = FindDescription("Helical");
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation Helical", desc, "", "Cum.", sumQty);
                    }
                    #endregion Helical

                    #region Foundation
                    // For each floor, the columns feed several totals: sumQty, sumQty2 and sumQty3
                    // for the D5 of Architectural, Tapered and Slanted columns, sumQty4 for
                    // General volume, plus sumShut, sumExtPlast and sumIntPlast.
                    foreach (BuildingDBase.FDRow fdrow in ProESTMDI.ME.dsbuildingDBase.FD.Rows)
                    {
                        drT = null;
                        BuildingDBase.PLINERow prowcl = null;
                        //Columns
                        drT = ProESTMDI.ME.dsbuildingDBase.COL.Select("FID='" + fdrow.ID + "'");
                        double sumQty4 = 0;
                        double sumQty5 = 0;
                        double sumExtPlast = 0;
                        double sumIntPlast = 0;
                        sumQty = 0;
                        sumArea = 0;
                        sumQty2 = 0;
                        sumQty3 = 0;
                        sumShut = 0;
                        foreach (DataRow drrow3 in drT)
                        {
                            DataRow dr = drrow3;
                            crow = (BuildingDBase.COLRow)dr;
                            if (crow.ACT == true)
                            {
                                strShape = GetShape(crow.PLINERow);
                                string Tapered = crow.Type;
                                switch (Tapered)
                                {
                                    // As in the report, continue sends the special column types
                                    // straight to the next column, so they add nothing to
                                    // shuttering or plaster; break lets General columns on to
                                    // those sums.
                                    case "Architectural":
                                        sumQty += crow.D5;
                                        continue;
                                    case "Tapered":
                                        sumQty2 += crow.D5;
                                        continue;
                                    case "Slanted":
                                        sumQty3 += crow.D5;
                                        continue;
                                    case "General":
                                        if (strShape == "Circle")
                                        {
                                            sumQty4 += crow.PLINERow.A * Math.Abs(crow.LT - crow.LF);
                                            break;
                                        }
                                        sumQty4 += crow.A * Math.Abs(crow.LT - crow.LF);
                                        break;
                                    default:
                                        continue;
                                }

                                // FindByID returns null when PID matches no PLINE row, and the
                                // next line's Vtx read then ends the whole pass through the outer
                                // catch.
                                prowcl = ProESTMDI.ME.dsbuildingDBase.PLINE.FindByID(crow.PID);
                                double x2 = 0;
                                double y2 = 0;
                                double x3 = 0;
                                double y3 = 0;
                                double side = 0;
                                double h1 = crow.LT - crow.LF;
                                char[] point_del = new char[] { ';' };
                                string[] vertex_points = prowcl.Vtx.Split(point_del);
                                if (crow.Shape != "Circle")
                                {
                                    int strRow = 0;
                                    for (int strCol = 0; strCol < vertex_points.Length - 2; strCol = strCol + 2)
                                    {
                                        x2 = Convert.ToDouble(vertex_points[strCol]);
                                        y2 = Convert.ToDouble(vertex_points[strCol + 1]);
                                        try
                                        {
                                            x3 = Convert.ToDouble(vertex_points[strCol + 2]);
                                            y3 = Convert.ToDouble(vertex_points[strCol + 3]);
                                        }
                                        catch
                                        {
                                            x3 = Convert.ToDouble(vertex_points[0]);
                                            y3 = Convert.ToDouble(vertex_points[1]);
                                        }
                                        side = Math.Sqrt(Math.Pow((x2 - x3), 2) + Math.Pow((y2 - y3), 2));
                                        strRow++;
                                        sumShut += side * h1;
                                    }
                                }
                                else
                                {
                                    x2 = Convert.ToDouble(vertex_points[0]);
                                    y2 = Convert.ToDouble(vertex_points[1]);
                                    x3 = Convert.ToDouble(vertex_points[2]);
                                    y3 = Convert.ToDouble(vertex_points[3]);
                                    side = Math.Sqrt(Math.Pow((x2 - x3), 2) + Math.Pow((y2 - y3), 2));
                                    sumShut += (2 * Math.PI) * (side / 2) * h1;
                                }

                                // external plastering
                                if (crow.Cat == "Ex")
                                {
                                    // Internal plaster by Side, above the plinth only: H adds L·h
                                    // + 2B·h, V adds 2L·h + B·h, and C adds L·h + B·h. External
                                    // plaster adds the exposed faces plus their slab strips.
                                    // Example for H with L = 0.3, B = 0.23 and h = 3: internal 0.9
                                    // + 1.38 = 2.28. A Side outside H, V and C adds nothing.
                                    switch (prowcl.Side)
                                    {
                                        case "H":
                                            sumExtPlast += crow.L * Math.Abs(crow.LT - crow.LF);
                                            if (fdrow.FN != "Plinth")
                                            {
                                                sumExtPlast += crow.L * Math.Abs(fdrow.SLT - fdrow.SLF);
                                                sumIntPlast += crow.L * Math.Abs(crow.LT - crow.LF) + crow.B * Math.Abs(crow.LT - crow.LF) + crow.B * Math.Abs(crow.LT - crow.LF);
                                            }
                                            break;
                                        case "V":
                                            sumExtPlast += crow.B * Math.Abs(crow.LT - crow.LF);
                                            if (fdrow.FN != "Plinth")
                                            {
                                                sumExtPlast += crow.B * Math.Abs(fdrow.SLT - fdrow.SLF);
                                                sumIntPlast += crow.L * Math.Abs(crow.LT - crow.LF) + crow.L * Math.Abs(crow.LT - crow.LF) + crow.B * Math.Abs(crow.LT - crow.LF);
                                            }
                                            break;
                                        case "C":
                                            sumExtPlast += crow.B * Math.Abs(crow.LT - crow.LF) + crow.L * Math.Abs(crow.LT - crow.LF);
                                            if (fdrow.FN != "Plinth")
                                            {
                                                sumExtPlast += crow.B * Math.Abs(fdrow.SLT - fdrow.SLF) + crow.L * Math.Abs(fdrow.SLT - fdrow.SLF);
                                                sumIntPlast += crow.L * Math.Abs(crow.LT - crow.LF) + crow.B * Math.Abs(crow.LT - crow.LF);
                                            }
                                            break;
                                    }
                                }
                                else
                                {
                                    // An inner column above the plinth adds all four faces, 2L·h +
                                    // 2B·h.
                                    if (fdrow.FN != "Plinth")
                                        sumIntPlast += crow.L * Math.Abs(crow.LT - crow.LF) + crow.L * Math.Abs(crow.LT - crow.LF) + crow.B * Math.Abs(crow.LT - crow.LF) + crow.B * Math.Abs(crow.LT - crow.LF);
                                }
                            }
                        }
                        // The special column types get a row only when their sum is positive. The
                        // Columns, shuttering and two plaster totals are written for every floor,
                        // zero included.
                        if (sumQty > 0)
                        {
                            desc = FindDescription("Architectural Columns");
                            ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Cum.", sumQty);
                        }
                        if (sumQty2 > 0)
                        {
                            desc = FindDescription("Tapered Columns");
                            ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Cum.", sumQty2);
                        }
                        if (sumQty3 > 0)
                        {
                            desc = FindDescription("Slanted Columns");
                            ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Cum.", sumQty3);
                        }
                        desc = FindDescription("Columns");
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Cum.", sumQty4);
                        desc = FindDescription(sColShut);
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Sqm.", sumShut);
                        desc = FindDescription(sExtPlast);
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Sqm.", sumExtPlast);
                        desc = FindDescription(sIntPlast);
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Sqm.", sumIntPlast);

                        //BEAMS
                        sumQty = 0;
                        sumArea = 0;
                        sumQty2 = 0;
                        sumQty3 = 0;
                        sumQty4 = 0;
                        sumShut = 0;
                        drT = ProESTMDI.ME.dsbuildingDBase.BEAM.Select("FID='" + fdrow.ID + "'");
                        foreach (DataRow drrow4 in drT)
                        {
                            DataRow dr = drrow4;
                            brow = (BuildingDBase.BEAMRow)dr;
                            if (brow.ACT == true)
                            {
                                sumQty += brow.L * brow.B * Math.Abs(brow.LT - brow.LF);
                                // Beam shuttering per beam is L × B + 2 × L × |LT − LF|, matching
                                // the bottom and two side rows of the detailed report.
                                sumShut += brow.L * brow.B + brow.L * Math.Abs(brow.LT - brow.LF) + brow.L * Math.Abs(brow.LT - brow.LF);
                                // sumQty5 is still zero at this point: it was set before the
                                // column loop, which does not touch it.
                                if (brow.FDRow.FN == "Plinth")
                                {
                                    sumQty2 += -(brow.L * brow.B * this.drOptions.PCEarth);
                                    sumQty3 += -(brow.L * brow.B * this.drOptions.PCSand);
                                    sumQty4 += -(brow.L * brow.B * this.drOptions.BelowFloorPCCThickness);
                                    sumQty5 += -(brow.L * brow.B * this.drOptions.DPC);
                                }
                            }
                        }

                        //Caps
                        double sumCaps = 0;
                        drT = ProESTMDI.ME.dsbuildingDBase.CAPS.Select("FID='" + fdrow.ID + "'");
                        foreach (DataRow drrow8 in drT)
                        {
                            DataRow dr = drrow8;
                            BuildingDBase.CAPSRow caprow = (BuildingDBase.CAPSRow)dr;
                            if (caprow.ACT == true)
                                sumCaps += caprow.PLINERow.A * Math.Abs(caprow.LT - caprow.LF);
                        }
                        // The earth, sand, PCC and DPC totals are written for every floor, so
                        // floors other than the plinth give zero rows for them.
                        desc = FindDescription("Beams");
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Cum.", sumQty);
                        desc = FindDescription("Earth Filling");
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Cum.", sumQty2);
                        desc = FindDescription("Sand Filling");
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Cum.", sumQty3);
                        desc = FindDescription("PCC Filling");
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Cum.", sumQty4);
                        desc = FindDescription("Damp Proof Course");
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Cum.", sumQty5);
                        desc = FindDescription(sBeamShut);
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Sqm.", sumShut);
                        // Caps are written only when their total is positive.
                        if (sumCaps > 0)
                        {
                            desc = FindDescription("Column Caps");
                            ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Cum.", sumCaps);
                        }

                        //Walls
                        drT = ProESTMDI.ME.dsbuildingDBase.WALL.Select("FID='" + fdrow.ID + "'");
                        sumQty = 0;
                        sumArea = 0;
                        sumQty2 = 0;
                        sumQty3 = 0;
                        sumQty4 = 0;
                        sumQty5 = 0;
                        sumShut = 0;
                        foreach (DataRow drrow9 in drT)
                        {
                            DataRow dr = drrow9;
                            wrow = (BuildingDBase.WALLRow)dr;
                            if (wrow.ACT == true)
                            {
                                sumQty += wrow.L * wrow.B * Math.Abs(wrow.LT - wrow.LF);
                                // A wall's internal plaster is 2Lh − 2Bh − BL, the same net as the
                                // detailed rows. Example: L = 5, B = 0.2 and h = 3 give 27.8.
                                if (fdrow.FN != "Plinth")
                                    sumArea += wrow.L * Math.Abs(wrow.LT - wrow.LF) + wrow.L * Math.Abs(wrow.LT - wrow.LF) + -wrow.B * Math.Abs(wrow.LT - wrow.LF) + -wrow.B * Math.Abs(wrow.LT - wrow.LF) + -wrow.B * wrow.L;

                                drT1 = ProESTMDI.ME.dsbuildingDBase.Opens.Select("WID='" + wrow.ID + "'");
                                foreach (DataRow drrow10 in drT1)
                                {
                                    DataRow dr1 = drrow10;
                                    orow = (BuildingDBase.OpensRow)dr1;
                                    if (orow.ACT == true)
                                    {
                                        // Each active opening takes its own volume and its lintel
                                        // volume off the wall total, as in the detailed report.
                                        sumQty += -(orow.W * orow.H * wrow.B) + -((orow.W + orow.LO + orow.RO) * orow.LH) * wrow.B;
                                        // For each opening, plaster gains two jambs and loses two
                                        // faces: 2BH − 2WH.
                                        if (fdrow.FN != "Plinth")
                                            sumArea += wrow.B * orow.H + wrow.B * orow.H + -(orow.W * orow.H) + -(orow.W * orow.H);
                                        if (orow.Y == 0)
                                        {
                                            if (fdrow.FN != "Plinth")
                                            {
                                                // For a Y of zero, sumShut carries the W × B floor
                                                // area and is written under the floor-area
                                                // description, not under shuttering.
                                                sumShut += orow.W * wrow.B;
                                                sumArea += wrow.B * orow.W;
                                            }
                                        }
                                        else
                                        {
                                            if (fdrow.FN != "Plinth")
                                                sumArea += wrow.B * orow.W + wrow.B * orow.W;
                                        }
                                        // Lintel shuttering per opening is the bottom B × W plus
                                        // two sides B × (W + LO + RO). It is summed on every
                                        // floor, plinth included.
                                        sumQty5 += wrow.B * orow.W + wrow.B * (orow.W + orow.LO + orow.RO) + wrow.B * (orow.W + orow.LO + orow.RO);
                                    }
                                }

                                drT1 = ProESTMDI.ME.dsbuildingDBase.BEAM.Select("BN='" + wrow.WN + "' and FID='" + fdrow.ID + "'");
                                foreach (DataRow drrow in drT1)
                                {
                                    DataRow dr1 = drrow;
                                    brow = (BuildingDBase.BEAMRow)dr1;
                                    // Beams named after the wall on the same floor add 2L·h + L·B
                                    // to internal plaster above the plinth.
                                    if (fdrow.FN != "Plinth" && brow.ACT == true)
                                        sumArea += brow.L * Math.Abs(brow.LT - brow.LF) + brow.L * Math.Abs(brow.LT - brow.LF) + brow.L * brow.B;
                                }
                            }
                        }
                        desc = FindDescription("Wall");
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Cum.", sumQty);
                        desc = FindDescription(sIntPlast);
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Sqm.", sumArea);
                        desc = FindDescription(sFloorArea);
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Sqm.", sumShut);
                        desc = FindDescription(sLintelShut);
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Sqm.", sumQty5);

                        //Exterior Walls
                        drT = ProESTMDI.ME.dsbuildingDBase.ExtWall.Select("FID='" + fdrow.ID + "'");
                        sumQty = 0;
                        sumArea = 0;
                        sumQty2 = 0;
                        sumQty3 = 0;
                        sumQty4 = 0;
                        sumQty5 = 0;
                        sumShut = 0;
                        foreach (DataRow drrow in drT)
                        {
                            DataRow dr = drrow;
                            ewrow = (BuildingDBase.ExtWallRow)dr;
                            if (ewrow.ACT == true)
                            {
                                // sumShut gathers external plaster here: the outer faces, the
                                // sunshade faces, and the outer faces of beams named after the
                                // wall, together with their slab strips.
                                sumShut += ewrow.L * Math.Abs(ewrow.LT - ewrow.LF);
                                if (fdrow.FN != "Plinth")
                                    sumArea += ewrow.L * Math.Abs(ewrow.LT - ewrow.LF) + ewrow.L * Math.Abs(ewrow.LT - ewrow.LF) + -ewrow.B * Math.Abs(ewrow.LT - ewrow.LF) + -ewrow.B * Math.Abs(ewrow.LT - ewrow.LF) + -ewrow.B * ewrow.L;
                                drT1 = ProESTMDI.ME.dsbuildingDBase.Opens.Select("EWID='" + ewrow.ID + "'");
                                sumQty += ewrow.L * ewrow.B * Math.Abs(ewrow.LT - ewrow.LF);
                                foreach (DataRow drrow2 in drT1)
                                {
                                    DataRow dr2 = drrow2;
                                    orow = (BuildingDBase.OpensRow)dr2;
                                    if (orow.ACT == true)
                                    {
                                        sumQty += -(orow.W * orow.H * ewrow.B) + -((orow.W + orow.LO + orow.RO) * orow.LH) * ewrow.B;
                                        double LenSST = Math.Sqrt(Math.Pow(orow.SST - orow.SET, 2) + Math.Pow(fdrow.SP, 2));
                                        // The sunshade faces are summed as in the detailed rows:
                                        // two trapezoid sides, the bottom, the top across LenSST
                                        // and the front, less the back.
                                        sumShut += fdrow.SP * (orow.SST + orow.SET) / 2 + fdrow.SP * (orow.SST + orow.SET) / 2 + (orow.LO + orow.RO + orow.W) * fdrow.SP + (orow.LO + orow.RO + orow.W) * LenSST + (orow.LO + orow.RO + orow.W) * orow.SET + -(orow.LO + orow.RO + orow.W) * orow.SST;
                                        // Only one opening face comes off internal plaster here;
                                        // the other face is on the outside.
                                        if (fdrow.FN != "Plinth")
                                            sumArea += ewrow.B * orow.H + ewrow.B * orow.H + -(orow.W * orow.H);
                                        if (fdrow.FN != "Plinth")
                                        {
                                            if (orow.Y == 0)
                                            {
                                                // For a Y of zero, sumQty3 takes W × B for the
                                                // floor-area total.
                                                sumQty3 += orow.W * ewrow.B;
                                                sumArea += ewrow.B * orow.W;
                                            }
                                            else
                                            {
                                                sumArea += ewrow.B * orow.W + ewrow.B * orow.W;
                                            }
                                        }
                                        // Lintel shuttering for exterior openings is summed on
                                        // every floor, the same as for inner walls.
                                        sumQty4 += ewrow.B * orow.W + ewrow.B * (orow.W + orow.LO + orow.RO) + ewrow.B * (orow.W + orow.LO + orow.RO);
                                    }
                                }

                                drT1 = ProESTMDI.ME.dsbuildingDBase.BEAM.Select("BN='" + ewrow.WN + "' and FID='" + fdrow.ID + "'");
                                foreach (DataRow drrow4 in drT1)
                                {
                                    DataRow dr4 = drrow4;
                                    brow = (BuildingDBase.BEAMRow)dr4;
                                    if (brow.ACT == true)
                                    {
                                        // The beam's outer face is added to external plaster on
                                        // every floor. Above the plinth its slab strip is added as
                                        // well, and its inner face and bottom go to internal
                                        // plaster.
                                        sumShut += brow.L * Math.Abs(brow.LT - brow.LF);
                                        if (fdrow.FN != "Plinth")
                                        {
                                            sumShut += brow.L * Math.Abs(fdrow.SLT - fdrow.SLF);
                                            sumArea += brow.L * Math.Abs(brow.LT - brow.LF) + brow.L * brow.B;
                                        }
                                    }
                                }
                            }
                        }
                        desc = FindDescription("Outer Wall");
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Cum.", sumQty);
                        desc = FindDescription(sIntPlast);
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Sqm.", sumArea);
                        desc = FindDescription(sFloorArea);
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Sqm.", sumQty3);
                        desc = FindDescription(sLintelShut);
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Sqm.", sumQty4);
                        desc = FindDescription(sExtPlast);
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow(fdrow.FN, desc, "", "Sqm.", sumShut);

                        //StairCase
                        this.StairCase(fdrow.ID);

                        //Ramp
                        drT = ProESTMDI.ME.dsbuildingDBase.Ramp.Select("FID='" + fdrow.ID + "'");
                        sumQty = 0;
                        sumArea = 0;
                        sumQty2 = 0;
                        sumQty3 = 0;
                        // The ramp total is written only when the floor has Ramp rows, and each
                        // such floor writes its own row, all with the activity Foundation Ramp.
                        if (drT.Length != 0)
                        {
                            foreach (DataRow drrow11 in drT)
                            {
                                DataRow dr = drrow11;
                                BuildingDBase.RampRow rprow = (BuildingDBase.RampRow)dr;
                                if (rprow.Required == true)
                                {
                                    if (rprow.LINERow != null)
                                        sumQty += rprow.LINERow.L * rprow.RW * rprow.RT;
                                    else
                                        sumQty += rprow.ARCRow.L * rprow.RW * rprow.RT;
                                }
                            }
                            desc = FindDescription("Ramp");
                            ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation Ramp", desc, "", "Cum.", sumQty);
                        }

                        //Slabs
                        sumQty = 0;
                        sumQty2 = 0;
                        sumQty3 = 0;
                        sumQty4 = 0;
                        sumQty5 = 0;
                        sumArea = 0;
                        sumShut = 0;
                        double sumRoof = 0;
                        double sumSlabShut = 0;
                        drT = ProESTMDI.ME.dsbuildingDBase.SLAB.Select("FID='" + fdrow.ID + "'");
                        foreach (DataRow drrow12 in drT)
                        {
                            DataRow dr = drrow12;
                            srow = (BuildingDBase.SLABRow)dr;
                            BuildingDBase.PLINERow prow = ProESTMDI.ME.dsbuildingDBase.PLINE.FindByID(srow.PID);
                            // For a non-plinth Slab, A goes into four separate area totals and the
                            // slab volume into sumQty. The edge walk below also adds the side
                            // faces to sumSlabShut.
                            if (srow.ACT == true && srow.FDRow.FN != "Plinth")
                            {
                                if (prow.Cat == "Slab")
                                {
                                    sumQty += srow.A * Math.Abs(srow.LT - srow.LF);
                                    sumArea += srow.A;
                                    sumShut += srow.A;
                                    sumRoof += srow.A;
                                    sumSlabShut += srow.A;
                                    // The edges come from the slab's own polyline and from each
                                    // active PLINE row whose Self holds its ID, each edge × |LT −
                                    // LF|.
                                    drT1 = ProESTMDI.ME.dsbuildingDBase.PLINE.Select("Self='" + prow.ID + "' or ID='" + prow.ID + "'");
                                    foreach (DataRow drrow2 in drT1)
                                    {
                                        DataRow dr2 = drrow2;
                                        BuildingDBase.PLINERow prow2 = (BuildingDBase.PLINERow)dr2;
                                        if (prow2.ACT == true)
                                        {
                                            double x2 = 0;
                                            double y2 = 0;
                                            double x3 = 0;
                                            double y3 = 0;
                                            double side = 0;
                                            char[] point_del = new char[] { ';' };
                                            string[] vertex_points = prow2.Vtx.Split(point_del);
                                            int strRow = 0;
                                            for (int strCol = 0; strCol < vertex_points.Length - 2; strCol = strCol + 2)
                                            {
                                                x2 = Convert.ToDouble(vertex_points[strCol]);
                                                y2 = Convert.ToDouble(vertex_points[strCol + 1]);
                                                try
                                                {
                                                    x3 = Convert.ToDouble(vertex_points[strCol + 2]);
                                                    y3 = Convert.ToDouble(vertex_points[strCol + 3]);
                                                }
                                                catch
                                                {
                                                    x3 = Convert.ToDouble(vertex_points[0]);
                                                    y3 = Convert.ToDouble(vertex_points[1]);
                                                }
                                                side = Math.Sqrt(Math.Pow((x2 - x3), 2) + Math.Pow((y2 - y3), 2));
                                                strRow++;
                                                sumSlabShut += Math.Abs(srow.LT - srow.LF) * side;
                                            }
                                        }
                                    }
                                }
                                else if (prow.Cat == "SKO" || prow.Cat == "SCO")
                                {
                                    // SKO and SCO slabs add their volume to sumQty and their A to
                                    // slab shuttering.
                                    sumQty += srow.A * Math.Abs(srow.LT - srow.LF);
                                    sumSlabShut += srow.A;
                                }
                            }
                            else if (srow.FDRow.FN == "Plinth" && prow.Cat == "Slab" && srow.ACT == true)
                            {
                                // The plinth fillings use crossed variables: sumQty5 holds PCC and
                                // sumQty4 holds DPC. The writes below keep the same pairing.
                                sumQty2 += srow.A * this.drOptions.PCEarth;
                                sumQty3 += srow.A * this.drOptions.PCSand;
                                sumQty5 += srow.A * this.drOptions.BelowFloorPCCThickness;
                                sumQty4 += srow.A * this.drOptions.DPC;
                            }
                        }
                        // The Slab total is written for every floor, under activity Slab.
                        desc = FindDescription("Slab");
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Slab", desc, "", "Cum.", sumQty);
                        // The filling, DPC and four area totals are written only on the floor
                        // whose FN is Plinth.
                        if (fdrow.FN == "Plinth")
                        {
                            desc = FindDescription("Earth Filling");
                            ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Cum.", sumQty2);
                            desc = FindDescription("Sand Filling");
                            ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Cum.", sumQty3);
                            desc = FindDescription("PCC Filling");
                            ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Cum.", sumQty5);
                            desc = FindDescription("Damp Proof Course");
                            ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Cum.", sumQty4);
                            desc = FindDescription(sFloorArea);
                            ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Sqm.", sumArea);
                            desc = FindDescription(sCeilArea);
                            ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Sqm.", sumShut);
                            desc = FindDescription(sRoofArea);
                            ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Sqm.", sumRoof);
                            desc = FindDescription(sSlabShut);
                            ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Sqm.", sumSlabShut);
                        }
                    }
                    #endregion Foundation

                    //Roof
                    if (ProESTMDI.ME.dsbuildingDBase.RoofVally.Rows.Count > 0)
                    {
                        // Roof volume is the sum of the stored V over active RoofVally rows. This
                        // section runs whenever RoofVally has any row, as the triangulated report
                        // rows do.
                        sumQty = 0;
                        sumArea = 0;
                        foreach (BuildingDBase.RoofVallyRow roofVallyRow in ProESTMDI.ME.dsbuildingDBase.RoofVally.Rows)
                        {
                            if (roofVallyRow.ACT == true)
                                sumQty += roofVallyRow.V;
                        }
                        desc = FindDescription("Roof");
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Cum.", sumQty);
                    }
                }
                catch
                {
                    PEWizard.wMsgBox(Program.Version + " finds it difficult to measure every item, so this report is not complete.");
                }
            }
        }

        public void NewRoofSloped_ByTriangulation(ref ReportSchema rptSch)
        {
            AcadEntity pEnt = null;
            double[] newPoint = null;
            double[] newPoint2 = null;
            object[] objRegion = null;
            object objR = null;
            AcadLWPolyline pONE = null;
            ArrayList Ridges = null;
            int decimals = 0;
            double[] Point1SloRidge = null;
            double[] Point2SloRidge = null;
            double[] Point1NewRidge = null;
            double[] Point2NewRidge = null;
            double[] TempPoint1 = null;
            double[] TempPoint2 = null;
            double[] MaxPoint1 = null;
            ArrayList TmpLines = null;
            double RidgeHeight = 0;

            foreach (BuildingDBase.RoofVallyRow roofVallyRow in ProESTMDI.ME.dsbuildingDBase.RoofVally.Rows)
            {
                if (roofVallyRow.ACT == true)
                {
                    pEnt = null;
                    newPoint = new double[3];
                    newPoint2 = new double[3];
                    objRegion = null;
                    objR = null;
                    pONE = null;
                    Ridges = new ArrayList();
                    decimals = (int)ProESTMDI.ME.dsDefaults.Options[0].Decimals;
                    Point1SloRidge = null;
                    Point2SloRidge = null;
                    Point1NewRidge = null;
                    Point2NewRidge = null;
                    TempPoint1 = null;
                    TempPoint2 = null;
                    MaxPoint1 = new double[3];
                    TmpLines = new ArrayList();
                    RidgeHeight = 0;

                    DataRow[] drrRidges = ProESTMDI.ME.dsbuildingDBase.LINE.Select("Cat='Ridge' and SID='" + roofVallyRow.PLINERow.ID + "'");
                    foreach (DataRow dr in drrRidges)
                    {
                        DataRow drRidge = dr;
                        newPoint[0] = Convert.ToDouble(drRidge["SX"]);
                        newPoint[1] = Convert.ToDouble(drRidge["SY"]);
                        newPoint[2] = roofVallyRow.LF + Convert.ToDouble(drRidge["D4"]);
                        if (RidgeHeight < Convert.ToDouble(drRidge["D4"]))
                            RidgeHeight = Convert.ToDouble(drRidge["D4"]);

                        newPoint2[0] = Convert.ToDouble(drRidge["EX"]);
                        newPoint2[1] = Convert.ToDouble(drRidge["EY"]);
                        newPoint2[2] = roofVallyRow.LF + Convert.ToDouble(drRidge["D4"]);

                    }

                    DataRow[] drrSlopes = ProESTMDI.ME.dsbuildingDBase.LINE.Select("Cat='Slope' and SID='" + roofVallyRow.PLINERow.ID + "'");
                    TmpLines.Clear();
                    foreach (DataRow dr in drrSlopes)
                    {
                        DataRow drSlope = dr;
                        newPoint[0] = Convert.ToDouble(drSlope["SX"]);
                        newPoint[1] = Convert.ToDouble(drSlope["SY"]);
                        newPoint[2] = roofVallyRow.LF;

                        newPoint2[0] = Convert.ToDouble(drSlope["EX"]);
                        newPoint2[1] = Convert.ToDouble(drSlope["EY"]);
                        newPoint2[2] = roofVallyRow.LF;

                    }
                    foreach (AcadLine p1 in TmpLines)
                    {

                        Point1SloRidge = new double[3];
                        Point2SloRidge = new double[3];

                        Point1SloRidge = (double[])p1.StartPoint;
                        Point2SloRidge = (double[])p1.EndPoint;


                        Point1SloRidge[2] = roofVallyRow.LF;

                        foreach (AcadLine p12 in Ridges)
                        {

                            TempPoint1 = (double[])p12.StartPoint;
                            TempPoint2 = (double[])p12.EndPoint;
                            if ((System.Math.Round(TempPoint2[0], decimals) == System.Math.Round(Point2SloRidge[0], decimals) &&
                                System.Math.Round(TempPoint2[1], decimals) == System.Math.Round(Point2SloRidge[1], decimals)) ||
                               (System.Math.Round(TempPoint1[0], decimals) == System.Math.Round(Point2SloRidge[0], decimals) &&
                                System.Math.Round(TempPoint1[1], decimals) == System.Math.Round(Point2SloRidge[1], decimals)))
                            {
                                if (System.Math.Round(TempPoint2[0], decimals) == System.Math.Round(Point2SloRidge[0], decimals) &&
                                    System.Math.Round(TempPoint2[1], decimals) == System.Math.Round(Point2SloRidge[1], decimals))
                                {
                                    Point2SloRidge[0] = TempPoint2[0];
                                    Point2SloRidge[1] = TempPoint2[1];
                                    Point2SloRidge[2] = TempPoint2[2];
                                    break;
                                }
                                else if (System.Math.Round(TempPoint1[0], decimals) == System.Math.Round(Point2SloRidge[0], decimals) &&
                                    System.Math.Round(TempPoint1[1], decimals) == System.Math.Round(Point2SloRidge[1], decimals))
                                {
                                    Point2SloRidge[0] = TempPoint1[0];
                                    Point2SloRidge[1] = TempPoint1[1];
                                    Point2SloRidge[2] = TempPoint1[2];
                                    break;
                                }

                            }

                        }
                        p1.StartPoint = (object)Point1SloRidge;
                        p1.EndPoint = (object)Point2SloRidge;
                    }

                    BuildingDBase.PLINERow PLINERow = roofVallyRow.PLINERow;

                    pONE.Elevation = roofVallyRow.LF;

                    objR = pONE.Explode();
                    objRegion = (object[])objR;

                    try
                    {

                        ArrayList Totalines = new ArrayList();
                        ArrayList temparr = new ArrayList();
                        AcadLine[] lines = new AcadLine[3];
                        AcadLine Eline = null;
                        object pInter = null;
                        object[] values = null;
                        ArrayList finalarry = new ArrayList();
                        foreach (object item in objRegion)
                        {
                            Totalines = new ArrayList();
                            temparr = new ArrayList();
                            Eline = (AcadLine)item;

                            Point1SloRidge[0] = System.Math.Round(Point1SloRidge[0], decimals);
                            Point2SloRidge[0] = System.Math.Round(Point2SloRidge[0], decimals);
                            Point1SloRidge[1] = System.Math.Round(Point1SloRidge[1], decimals);
                            Point2SloRidge[1] = System.Math.Round(Point2SloRidge[1], decimals);
                            Point1SloRidge[2] = System.Math.Round(Point1SloRidge[2], decimals);
                            Point2SloRidge[2] = System.Math.Round(Point2SloRidge[2], decimals);
                            Eline.StartPoint = (object)Point1SloRidge;
                            Eline.EndPoint = (object)Point2SloRidge;



                            Totalines.Add(Eline);

                            foreach (AcadLine line in TmpLines)
                            {
                                Point1NewRidge[0] = System.Math.Round(Point1NewRidge[0], decimals);
                                Point2NewRidge[0] = System.Math.Round(Point2NewRidge[0], decimals);
                                Point1NewRidge[1] = System.Math.Round(Point1NewRidge[1], decimals);
                                Point2NewRidge[1] = System.Math.Round(Point2NewRidge[1], decimals);
                                Point1NewRidge[2] = System.Math.Round(Point1NewRidge[2], decimals);
                                Point2NewRidge[2] = System.Math.Round(Point2NewRidge[2], decimals);

                                line.StartPoint = (object)Point1NewRidge;
                                line.EndPoint = (object)Point2NewRidge;
                                if ((System.Math.Round(Point1SloRidge[0], decimals) == System.Math.Round(Point1NewRidge[0], decimals)
                                    && System.Math.Round(Point1SloRidge[1], decimals) == System.Math.Round(Point1NewRidge[1], decimals)
                                    && System.Math.Round(Point1SloRidge[2], decimals) == System.Math.Round(Point1NewRidge[2], decimals))
                                || (System.Math.Round(Point2SloRidge[0], decimals) == System.Math.Round(Point1NewRidge[0], decimals)
                                    && System.Math.Round(Point2SloRidge[1], decimals) == System.Math.Round(Point1NewRidge[1], decimals)
                                    && System.Math.Round(Point2SloRidge[2], decimals) == System.Math.Round(Point1NewRidge[2], decimals)))
                                {
                                    temparr.Add(line);
                                }
                            }


                            if (temparr.Count == 2)
                            {
                                Totalines.Add(temparr[0]);
                                Totalines.Add(temparr[1]);
                            }
                            else if (temparr.Count > 2)
                            {
                                for (int i = 0; i < temparr.Count - 1; i++)
                                {
                                    AcadLine l1 = null;
                                    AcadLine l2 = null;
                                    l1 = (AcadLine)temparr[i];
                                    Point1SloRidge = (double[])l1.StartPoint;
                                    Point2SloRidge = (double[])l1.EndPoint;
                                    for (int j = i + 1; j < temparr.Count; j++)
                                    {

                                        l2 = (AcadLine)temparr[j];
                                        TempPoint1 = (double[])l2.StartPoint;
                                        TempPoint2 = (double[])l2.EndPoint;


                                        if (System.Math.Round(TempPoint1[0], decimals) != System.Math.Round(Point1SloRidge[0], decimals) ||
                                            System.Math.Round(TempPoint1[1], decimals) != System.Math.Round(Point1SloRidge[1], decimals))
                                        {
                                            if (System.Math.Round(Point2SloRidge[2], decimals) == System.Math.Round(TempPoint2[2], decimals))
                                            {

                                                if (Totalines.Count == 3)
                                                {
                                                    Totalines.RemoveAt(1);
                                                    Totalines.RemoveAt(1);
                                                }

                                                Totalines.Add(l1);

                                                Totalines.Add(l2);

                                            }

                                        }

                                    }
                                    l1 = null;
                                    l2 = null;
                                }
                                if (Totalines.Count < 2)
                                {
                                    ArrayList Filled1 = new ArrayList();
                                    ArrayList Filled2 = new ArrayList();
                                    AcadLine MaxLine1 = null;
                                    AcadLine MaxLine1Temp = null;
                                    AcadLine MaxLine2 = null;
                                    AcadLine MaxLine2Temp = null;

                                    foreach (AcadLine l3 in temparr)
                                    {
                                        Point1NewRidge = (double[])Eline.StartPoint;
                                        Point2NewRidge = (double[])Eline.EndPoint;
                                        TempPoint1 = (double[])l3.StartPoint;
                                        TempPoint2 = (double[])l3.EndPoint;


                                        if (System.Math.Round(Point1NewRidge[0], decimals) == System.Math.Round(TempPoint1[0], decimals)
                                            && System.Math.Round(Point1NewRidge[1], decimals) == System.Math.Round(TempPoint1[1], decimals))
                                        {
                                            if (MaxLine1 != null)
                                            {
                                                if (System.Math.Round(MaxPoint1[2], decimals) < System.Math.Round(TempPoint2[2], decimals))
                                                {
                                                    MaxLine1Temp = MaxLine1;
                                                    MaxLine1 = l3;
                                                    MaxPoint1 = (double[])l3.EndPoint;
                                                }
                                            }
                                            else
                                            {
                                                MaxLine1 = l3;
                                                MaxPoint1 = (double[])l3.EndPoint;
                                            }
                                            Filled1.Add(l3);
                                        }
                                        else if (System.Math.Round(Point2NewRidge[0], decimals) == System.Math.Round(TempPoint1[0], decimals)
                                            && System.Math.Round(Point2NewRidge[1], decimals) == System.Math.Round(TempPoint1[1], decimals))
                                        {
                                            if (MaxLine2 != null)
                                            {
                                                if (System.Math.Round(newPoint2[2], decimals) < System.Math.Round(TempPoint2[2], decimals))
                                                {
                                                    MaxLine2Temp = MaxLine1;
                                                    MaxLine2 = l3;
                                                    newPoint2 = (double[])l3.EndPoint;
                                                }
                                            }
                                            else
                                            {
                                                MaxLine2 = l3;
                                                newPoint2 = (double[])l3.EndPoint;
                                            }
                                            Filled2.Add(l3);
                                        }


                                    }
                                    if (Filled1.Count >= 1 && Filled2.Count >= 1)
                                    {
                                        Totalines.Add(MaxLine1);
                                        Totalines.Add(MaxLine2);
                                    }
                                    try
                                    {
                                        if (Filled1.Count > 1)
                                        {
                                            lines[0] = Eline;
                                            lines[1] = MaxLine1;
                                            lines[2] = MaxLine1Temp;
                                            values = (object[])pInter;

                                            pEnt = (AcadEntity)values[0];
                                            pEnt.color = ACAD_COLOR.acRed;
                                            finalarry.Add(pEnt);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        if (Filled2.Count > 1)
                                        {
                                            lines[0] = Eline;
                                            lines[1] = MaxLine2;
                                            lines[2] = MaxLine2Temp;
                                            values = (object[])pInter;

                                            pEnt = (AcadEntity)values[0];
                                            pEnt.color = ACAD_COLOR.acRed;
                                            finalarry.Add(pEnt);
                                        }
                                    }
                                    catch
                                    {
                                    }

                                }
                            }
                            try
                            {
                                if (System.Math.Round(Point2NewRidge[0], decimals) == System.Math.Round(TempPoint2[0], decimals) &&
                                    System.Math.Round(Point2NewRidge[1], decimals) == System.Math.Round(TempPoint2[1], decimals) &&
                                    System.Math.Round(Point2NewRidge[2], decimals) == System.Math.Round(TempPoint2[2], decimals))
                                {
                                    try
                                    {
                                        lines[0] = (AcadLine)Totalines[0];
                                        lines[1] = (AcadLine)Totalines[1];
                                        lines[2] = (AcadLine)Totalines[2];

                                        values = (object[])pInter;

                                        pEnt = (AcadEntity)values[0];
                                        pEnt.color = ACAD_COLOR.acRed;
                                        finalarry.Add(pEnt);
                                    }
                                    catch
                                    {
                                    }
                                }
                                else if (System.Math.Round(Point1SloRidge[0], decimals) == System.Math.Round(Point1NewRidge[0], decimals) &&
                                    System.Math.Round(Point1SloRidge[1], decimals) == System.Math.Round(Point1NewRidge[1], decimals) &&
                                    System.Math.Round(Point1SloRidge[2], decimals) == System.Math.Round(Point1NewRidge[2], decimals))
                                {
                                    lines[0] = (AcadLine)Totalines[0];
                                    lines[1] = (AcadLine)Totalines[2];

                                    values = (object[])pInter;
                                    pEnt = (AcadEntity)values[0];
                                    pEnt.color = ACAD_COLOR.acRed;
                                    finalarry.Add(pEnt);
                                    lines[1] = (AcadLine)Totalines[1];

                                    values = (object[])pInter;
                                    pEnt = (AcadEntity)values[0];
                                    pEnt.color = ACAD_COLOR.acRed;
                                    finalarry.Add(pEnt);
                                    lines[0].Delete();
                                    lines[2].Delete();
                                }
                                else
                                {
                                    lines[0] = (AcadLine)Totalines[0];
                                    lines[1] = (AcadLine)Totalines[1];

                                    values = (object[])pInter;

                                    pEnt = (AcadEntity)values[0];
                                    pEnt.color = ACAD_COLOR.acRed;
                                    finalarry.Add(pEnt);
                                    lines[1] = (AcadLine)Totalines[2];

                                    values = (object[])pInter;

                                    pEnt = (AcadEntity)values[0];
                                    pEnt.color = ACAD_COLOR.acRed;
                                    finalarry.Add(pEnt);
                                    lines[0].Delete();
                                    lines[2].Delete();
                                }
                            }
                            catch
                            {
                            }

                        }
                        double roofarea = 0;
                        double roofvol = 0;
                        AcadLine newLine = null;
                        Acad3DSolid partSolid = null;
                        Acad3DSolid Roofsolids = null;
                        Point1SloRidge[2] = Point1SloRidge[2] + RidgeHeight + 5;
                        Point2SloRidge[0] = Point1SloRidge[0];
                        Point2SloRidge[1] = Point1SloRidge[1];
                        Point2SloRidge[2] = Point1SloRidge[2] + roofVallyRow.T;
                        foreach (AcadRegion partRegion in finalarry)
                        {
                            System.GC.Collect();
                            try
                            {
                                roofarea = roofarea + partRegion.Area;

                                partSolid.color = ACAD_COLOR.acRed;

                                roofvol = roofvol + partSolid.Volume;
                                if (Roofsolids != null)
                                {
                                    try
                                    {
                                        Roofsolids.Boolean(AcBooleanType.acUnion, partSolid);
                                    }
                                    catch
                                    {
                                        Roofsolids = null;
                                    }
                                }
                                else
                                {
                                    Roofsolids = partSolid;
                                }
                            }
                            catch
                            {
                            }
                            partRegion.Delete();


                        }

                        roofVallyRow.V = roofvol;
                        roofVallyRow.A = roofarea;
                        newLine.Delete();
                    }
                    catch
                    {
                    }
                }

            }
        }


        /// <summary>
        /// For each active RoofVally row, adds an eaves row, a volume row and three rows per
        /// triangulated face. The caller runs this only when RoofVally holds a row.
        /// Each face is built from one base edge and the RoofSlope lines that start at its end
        /// points.
        /// </summary>
        public void RoofSloped_ByTriangulation(ref ReportSchema rptSch)
        {
            peLine[] PeLs1 = null;
            peLine[] PeLs2 = null;
            double Height = 0;
            double BaseH = 0;
            ArrayList Intersects = new ArrayList();
            ArrayList TmpLines = new ArrayList();
            string[] points2 = null;
            string[] sides2 = null;
            double[] coords2 = null;
            double[] filledCoords = new double[3];
            double[] Spoints = new double[3];
            double[] Epoints = new double[3];
            double TriArea = 0;
            string Desc = "";

            #region Ridges and Slopes
            try
            {
                int i, j;
                foreach (BuildingDBase.RoofVallyRow roofVallyRow in ProESTMDI.ME.dsbuildingDBase.RoofVally.Rows)
                {
                    if (roofVallyRow.ACT == true)
                    {
                        // The eaves area is the base polyline's P × T.
                        rptSch.BuildingReport.AddBuildingReportRow("Roof", "Roof Plastering", "Eaves Area", "Eaves Area", roofVallyRow.RN, Desc, roofVallyRow.PLINERow.P, 1, roofVallyRow.T, roofVallyRow.PLINERow.P, roofVallyRow.PLINERow.P * roofVallyRow.T, roofVallyRow.PLINERow.P * roofVallyRow.T, 0);
                        // One roof volume row per RoofVally row, from its stored A and V, with V ×
                        // RFRoof in the last figure. This method does not recompute those two
                        // fields.
                        rptSch.BuildingReport.AddBuildingReportRow("Roof", "Roof", "Quantity", "", "", "Triangle", 1, roofVallyRow.A, roofVallyRow.T, roofVallyRow.PLINERow.P, roofVallyRow.A, roofVallyRow.V, roofVallyRow.V * drOptions.RFRoof);

                        char[] delimiterss = { ';' };

                        // Vtx is parsed as in GetShape: split on ';', with the last piece dropped.
                        points2 = roofVallyRow.PLINERow.Vtx.Split(delimiterss);
                        coords2 = new double[points2.Length - 1];
                        for (i = 0; i < coords2.Length; i++)
                        {
                            coords2[i] = Convert.ToDouble(points2[i]);

                        }

                        char[] delimiterss1 = { ';' };

                        sides2 = roofVallyRow.PLINERow.Blg.Split(delimiterss1);

                        // Builds one edge per x,y pair, and the last pair closes back to the
                        // first, all at elevation LF. Example: 8 numbers give 4 edges,
                        // (0,1)-(2,3), (2,3)-(4,5), (4,5)-(6,7) and (6,7)-(0,1).
                        PeLs1 = new peLine[(coords2.Length + 1) / 2];

                        for (i = 0, j = 0; i < coords2.Length - 1; i = i + 2)
                        {
                            if (i != coords2.Length - 2)
                            {
                                PeLs1[j++] = new peLine(Convert.ToDouble(coords2[i]),
                                  Convert.ToDouble(coords2[i + 1]),
                                  roofVallyRow.LF,
                                  Convert.ToDouble(coords2[i + 2]),
                                  Convert.ToDouble(coords2[i + 3]),
                                  roofVallyRow.LF);
                            }
                            else
                            {
                                PeLs1[j++] = new peLine(Convert.ToDouble(coords2[i]),
                                 Convert.ToDouble(coords2[i + 1]),
                                 roofVallyRow.LF,
                                 Convert.ToDouble(coords2[0]),
                                 Convert.ToDouble(coords2[1]),
                                 roofVallyRow.LF);
                            }
                        }

                        Height = (Convert.ToDouble(Math.Round(roofVallyRow.LT - roofVallyRow.LF, 3)));
                        BaseH = Convert.ToDouble(roofVallyRow.T);

                        // RoofSlope rows are picked by an ID equal to the RoofVally ID. Each
                        // becomes a line rising from (SX, SY, LF) to (EX, EY, LT) of its LINERow.
                        DataRow[] rowsRoofSlope = ProESTMDI.ME.dsbuildingDBase.RoofSlope.Select("ID='" + roofVallyRow.ID + "'");
                        BuildingDBase.RoofSlopeRow roofSlopeRow = null;
                        PeLs2 = new peLine[rowsRoofSlope.Length];
                        i = 0;
                        foreach (DataRow dr in rowsRoofSlope)
                        {

                            roofSlopeRow = (BuildingDBase.RoofSlopeRow)dr;
                            PeLs2[i] = new peLine(roofSlopeRow.LINERow.SX, roofSlopeRow.LINERow.SY, roofVallyRow.LF, roofSlopeRow.LINERow.EX, roofSlopeRow.LINERow.EY, roofVallyRow.LT);
                            i++;
                        }
                        ArrayList pL = new ArrayList();
                        peLine[] line = new peLine[3];
                        ArrayList Templ = new ArrayList();
                        // For each base edge, pL starts with the edge and then gathers the slopes
                        // whose start equals either end of the edge.
                        foreach (peLine PeL1 in PeLs1)
                        {
                            pL = new ArrayList();

                            try
                            {
                                pL.Add(PeL1);
                                foreach (peLine PeL2 in PeLs2)
                                {
                                    // The points are compared as exact doubles with no rounding,
                                    // so a slope's start must equal the edge's end point exactly,
                                    // z included. Both are built from LF, so z matches; x and y
                                    // must be stored identically.
                                    if (PeL1.spX == PeL2.spX && PeL1.spY == PeL2.spY && PeL1.spZ == PeL2.spZ ||
                                        PeL1.epX == PeL2.spX && PeL1.epY == PeL2.spY && PeL1.epZ == PeL2.spZ)
                                    {
                                        pL.Add(PeL2);
                                    }
                                }

                                // With fewer than two matching slopes, pL[1] or pL[2] throws and
                                // the catch skips the edge without writing a row. A third or later
                                // match is ignored.
                                peLine p2 = (peLine)pL[1];
                                peLine p3 = (peLine)pL[2];
                                // Two slopes meeting at one top point close a single triangle,
                                // made of the edge and the two slopes. Its area is rounded to 3
                                // places, which the two-triangle branches do not do.
                                if (p2.epX == p3.epX && p2.epY == p3.epY && p2.epZ == p3.epZ)
                                {
                                    try
                                    {
                                        line[0] = (peLine)pL[0];
                                        line[1] = (peLine)pL[1];
                                        line[2] = (peLine)pL[2];
                                        TriArea = Math.Round(getTriangleArea(line[0].Length, line[1].Length, line[2].Length), 3);
                                        // Each triangle gives a volume row, TriArea × T with
                                        // RFRoof, and two equal area rows: one under Ceiling Area
                                        // and one under Roof Area. The perimeter figure is the sum
                                        // of the three line lengths.
                                        rptSch.BuildingReport.AddBuildingReportRow("Roof", "Roof", "Quantity", "", roofVallyRow.RN, "Triangle", 1, TriArea, roofVallyRow.T, roofVallyRow.PLINERow.P, TriArea, TriArea * roofVallyRow.T, TriArea * roofVallyRow.T * drOptions.RFRoof);
                                        rptSch.BuildingReport.AddBuildingReportRow("Roof", "Roof Plastering", "Ceiling Area", "Bottom Area", roofVallyRow.RN, "Triangle", 1, TriArea, 1, line[0].Length + line[1].Length + line[2].Length, TriArea, TriArea, 0);
                                        rptSch.BuildingReport.AddBuildingReportRow("Roof", "Roof Plastering", "Roof Area", "Roof Top Area", roofVallyRow.RN, "Triangle", 1, TriArea, 1, line[0].Length + line[1].Length + line[2].Length, TriArea, TriArea, 0);
                                    }
                                    catch
                                    {
                                    }
                                }
                                else if ((PeL1.spX == p3.spX) && (PeL1.spY == p3.spY) && (PeL1.spZ == p3.spZ))
                                {


                                    // When the slopes do not meet, the face is split into two
                                    // triangles. This branch handles the case where the second
                                    // matched slope, p3, starts at the edge's start; the first
                                    // triangle uses the edge, p3 and a new line from the edge's
                                    // start to p3's top.
                                    line[0] = (peLine)pL[0];
                                    line[1] = (peLine)pL[2];
                                    line[2] = new peLine(PeL1.spX, PeL1.spY, PeL1.spZ, p3.epX, p3.epY, p3.epZ);
                                    TriArea = getTriangleArea(line[0].Length, line[1].Length, line[2].Length);
                                    rptSch.BuildingReport.AddBuildingReportRow("Roof", "Roof", "Quantity", "", roofVallyRow.RN, "Triangle", 1, TriArea, roofVallyRow.T, roofVallyRow.PLINERow.P, TriArea, TriArea * roofVallyRow.T, TriArea * roofVallyRow.T * drOptions.RFRoof);
                                    rptSch.BuildingReport.AddBuildingReportRow("Roof", "Roof Plastering", "Ceiling Area", "Bottom Area", roofVallyRow.RN, "Triangle", 1, TriArea, 1, line[0].Length + line[1].Length + line[2].Length, TriArea, TriArea, 0);
                                    rptSch.BuildingReport.AddBuildingReportRow("Roof", "Roof Plastering", "Roof Area", "Roof Top Area", roofVallyRow.RN, "Triangle", 1, TriArea, 1, line[0].Length + line[1].Length + line[2].Length, TriArea, TriArea, 0);
                                    // The second triangle takes the segment between the two slope
                                    // tops and the other slope, p2, and keeps line[2] from the
                                    // first triangle as its third side.
                                    line[0] = new peLine(p2.epX, p2.epY, p2.epZ, p3.epX, p3.epY, p3.epZ);
                                    line[1] = (peLine)pL[1];
                                    TriArea = getTriangleArea(line[0].Length, line[1].Length, line[2].Length);
                                    rptSch.BuildingReport.AddBuildingReportRow("Roof", "Roof", "Quantity", "", roofVallyRow.RN, "Triangle", 1, TriArea, roofVallyRow.T, roofVallyRow.PLINERow.P, TriArea, TriArea * roofVallyRow.T, TriArea * roofVallyRow.T * drOptions.RFRoof);
                                    rptSch.BuildingReport.AddBuildingReportRow("Roof", "Roof Plastering", "Ceiling Area", "Bottom Area", roofVallyRow.RN, "Triangle", 1, TriArea, 1, line[0].Length + line[1].Length + line[2].Length, TriArea, TriArea, 0);
                                    rptSch.BuildingReport.AddBuildingReportRow("Roof", "Roof Plastering", "Roof Area", "Roof Top Area", roofVallyRow.RN, "Triangle", 1, TriArea, 1, line[0].Length + line[1].Length + line[2].Length, TriArea, TriArea, 0);
                                }
                                else
                                {

                                    // This branch handles the case where p2 starts at the edge's
                                    // start; the first triangle uses the edge, p2 and a new line
                                    // from the edge's start to p2's top.
                                    line[0] = (peLine)pL[0];
                                    line[1] = (peLine)pL[1];
                                    line[2] = new peLine(PeL1.spX, PeL1.spY, PeL1.spZ, p2.epX, p2.epY, p2.epZ);
                                    TriArea = getTriangleArea(line[0].Length, line[1].Length, line[2].Length);
                                    rptSch.BuildingReport.AddBuildingReportRow("Roof", "Roof", "Quantity", "", roofVallyRow.RN, "Triangle", 1, TriArea, roofVallyRow.T, roofVallyRow.PLINERow.P, TriArea, TriArea * roofVallyRow.T, TriArea * roofVallyRow.T * drOptions.RFRoof);
                                    rptSch.BuildingReport.AddBuildingReportRow("Roof", "Roof Plastering", "Ceiling Area", "Bottom Area", roofVallyRow.RN, "Triangle", 1, TriArea, 1, line[0].Length + line[1].Length + line[2].Length, TriArea, TriArea, 0);
                                    rptSch.BuildingReport.AddBuildingReportRow("Roof", "Roof Plastering", "Roof Area", "Roof Top Area", roofVallyRow.RN, "Triangle", 1, TriArea, 1, line[0].Length + line[1].Length + line[2].Length, TriArea, TriArea, 0);
                                    // The second triangle takes the segment between the slope tops
                                    // and p3, again keeping line[2] from the first triangle.
                                    line[0] = new peLine(p2.epX, p2.epY, p2.epZ, p3.epX, p3.epY, p3.epZ);
                                    line[1] = (peLine)pL[2];
                                    TriArea = getTriangleArea(line[0].Length, line[1].Length, line[2].Length);
                                    rptSch.BuildingReport.AddBuildingReportRow("Roof", "Roof", "Quantity", "", roofVallyRow.RN, "Triangle", 1, TriArea, roofVallyRow.T, roofVallyRow.PLINERow.P, TriArea, TriArea * roofVallyRow.T, TriArea * roofVallyRow.T * drOptions.RFRoof);
                                    rptSch.BuildingReport.AddBuildingReportRow("Roof", "Roof Plastering", "Ceiling Area", "Bottom Area", roofVallyRow.RN, "Triangle", 1, TriArea, 1, line[0].Length + line[1].Length + line[2].Length, TriArea, TriArea, 0);
                                    rptSch.BuildingReport.AddBuildingReportRow("Roof", "Roof Plastering", "Roof Area", "Roof Top Area", roofVallyRow.RN, "Triangle", 1, TriArea, 1, line[0].Length + line[1].Length + line[2].Length, TriArea, TriArea, 0);
                                }

                            }
                            catch
                            { }
                        }
                    }

                }
            }
            catch
            { }
            #endregion
        }
        /// <summary>
        /// Heron's formula from three side lengths. Example: sides 3, 4 and 5 give s = 6 and √(6 ×
        /// 3 × 2 × 1) = 6. Collinear sides give 0. Lengths that cannot form a triangle make the
        /// product negative, and Math.Sqrt then returns NaN.
        /// </summary>
        private double getTriangleArea(double a, double b, double c)
        {
            double s = (a + b + c) / 2;
            return Math.Sqrt(s * (s - a) * (s - b) * (s - c));
        }

        /// <summary>
        /// Writes the stair rows for one floor. Groups are the trimmed GP values of rows with WReq
        /// set. Within a group, the floor's flights are taken in Select order, and each flight is
        /// paired with the next one to measure the landing between them. R and T are recomputed and
        /// written back into each StairCase row. Any failure ends this floor's stair rows silently.
        /// </summary>
        private void StairCase(ref ReportSchema rptSch, int CurrentFloor)
        {
            try
            {
                AcadLine tempLine = null;
                AcadLine tempLine2 = null;
                BuildingDBase.StairCaseRow rowN = null;
                BuildingDBase.StairCaseRow rowNothing = null;
                double[] Sloffset1 = new double[5];
                double[] tempPoint1 = new double[3];
                double[] tempPoint2 = new double[3];
                double[] tempPoint3 = new double[3];
                double[] tempPoint4 = new double[3];
                double[] Spoint = new double[3];
                double[] Epoint = new double[3];
                double[] Ipoint = null;
                double StepCount = 0;
                double ThickRestingPoints = 0;

                // FD is used only for its FN, the group text of every row written here.
                BuildingDBase.FDRow FD = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(CurrentFloor);
                ArrayList gpArr = new ArrayList();
                foreach (BuildingDBase.StairCaseRow rows in ProESTMDI.ME.dsbuildingDBase.StairCase.Rows)
                {

                    if (rows.WReq)
                    {
                        // gpArr keeps each trimmed GP once, in first-seen order across all floors.
                        // A group with no flight on this floor gives an empty Select and writes
                        // nothing.
                        if (!gpArr.Contains(rows.GP.Trim()))
                            gpArr.Add(rows.GP.Trim());
                    }
                }
                foreach (string GP in gpArr)
                {

                    // The filter tests GP and FID only, not WReq, so every flight on this floor
                    // that shares a collected GP is measured.
                    DataRow[] rowsStairs = ProESTMDI.ME.dsbuildingDBase.StairCase.Select("GP='" + GP + "' and FID='" + CurrentFloor + "'");
                    for (int i = 0; i < rowsStairs.Length; i++)
                    {

                        rowN = (BuildingDBase.StairCaseRow)rowsStairs[i];
                        try
                        {
                            rowNothing = null;
                            // Reading past the end throws, and the catch marks the last flight of
                            // the group. Only that flight adds the RailingPost and Railing rows
                            // from VolPost and Vol, and its rowNothing stays null, so it gets no
                            // landing.
                            rowNothing = (BuildingDBase.StairCaseRow)rowsStairs[i + 1];
                        }
                        catch
                        {
                            rptSch.BuildingReport.AddBuildingReportRow(FD.FN, "StairCase", "Quantity", "RailingPost", rowN.SCN, "", 1, 1, 1, 0, 1, rowN.VolPost, rowN.VolPost * drOptions.StairCase);
                            rptSch.BuildingReport.AddBuildingReportRow(FD.FN, "StairCase", "Quantity", "Railing", rowN.SCN, "", 1, 1, 1, 0, 1, rowN.Vol, rowN.Vol * drOptions.StairCase);

                        }
                        // R is the height divided by (round(height ÷ RZR) + 1), rounded to 5
                        // places, with RZR read from the first DT row. Example: a height of 3 and
                        // RZR = 0.15 give 3 ÷ 21 = 0.14286. R is stored back into the row.
                        rowN.R = Math.Round((rowN.LT - rowN.LF) / (Math.Round((rowN.LT - rowN.LF) / Convert.ToDouble(ProESTMDI.ME.dsbuildingDBase.DT.Rows[0]["RZR"]), 0) + 1), 5);
                        // StepCount is the height ÷ R, about 20.9996 in the example.
                        // Convert.ToInt32 rounds it to 21 for the step loop, while T = FL ÷
                        // StepCount uses the unrounded value.
                        ThickRestingPoints = (rowN.LT - rowN.LF) / rowN.R;
                        StepCount = ThickRestingPoints;
                        rowN.T = rowN.FL / StepCount;
                        tempPoint1[0] = rowN.LINERow.SX;
                        tempPoint1[1] = rowN.LINERow.SY;
                        tempPoint1[2] = rowN.LF;
                        tempPoint2[0] = rowN.LINERow.EX;
                        tempPoint2[1] = rowN.LINERow.EY;
                        tempPoint2[2] = rowN.LT;
                        // tmp is the sloped length √(L² + rise²), from the LINERow's L and LT −
                        // LF. Example: L = 4 and a rise of 3 give 5.
                        double tmp = Math.Sqrt(Math.Pow((rowN.LINERow.L), 2) + Math.Pow((rowN.LT - rowN.LF), 2));
                        // The waist slab's concrete is tmp × WSW × WST. The following rows give
                        // its shuttering and plaster: a bottom of tmp × WSW and two sides of tmp ×
                        // WST.
                        rptSch.BuildingReport.AddBuildingReportRow(FD.FN, "StairCase", "Quantity", "Waist Slab", rowN.SCN, "Rectangle", tmp, rowN.WSW, rowN.WST, 0, tmp * rowN.WSW, tmp * rowN.WSW * rowN.WST, tmp * rowN.WSW * rowN.WST * drOptions.StairCase);
                        rptSch.BuildingReport.AddBuildingReportRow(FD.FN, sWaistSlabShut, "Waist Slab", "Bottom", rowN.SCN, "Rectangle", tmp, rowN.WSW, 1, 0, tmp * rowN.WSW, tmp * rowN.WSW, 0);
                        rptSch.BuildingReport.AddBuildingReportRow(FD.FN, sWaistSlabShut, "Waist Slab", "Side 1", rowN.SCN, "Rectangle", tmp, 1, rowN.WST, 0, tmp * rowN.WST, tmp * rowN.WST, 0);
                        rptSch.BuildingReport.AddBuildingReportRow(FD.FN, sWaistSlabShut, "Waist Slab", "Side 2", rowN.SCN, "Rectangle", tmp, 1, rowN.WST, 0, tmp * rowN.WST, tmp * rowN.WST, 0);
                        rptSch.BuildingReport.AddBuildingReportRow(FD.FN, sStaicasePlastering, "Waist Slab", "Bottom", rowN.SCN, "Rectangle", tmp, rowN.WSW, 1, 0, tmp * rowN.WSW, tmp * rowN.WSW, 0);
                        rptSch.BuildingReport.AddBuildingReportRow(FD.FN, sStaicasePlastering, "Waist Slab", "Side 1", rowN.SCN, "Rectangle", tmp, 1, rowN.WST, 0, tmp * rowN.WST, tmp * rowN.WST, 0);
                        rptSch.BuildingReport.AddBuildingReportRow(FD.FN, sStaicasePlastering, "Waist Slab", "Side 2", rowN.SCN, "Rectangle", tmp, 1, rowN.WST, 0, tmp * rowN.WST, tmp * rowN.WST, 0);
                        // Each step is measured as a triangle, R × T ÷ 2 rounded to 3 places,
                        // times FW.
                        double halftr = Math.Round((rowN.R * rowN.T) / 2 , 3);
                        for (int k = 0; k < Convert.ToInt32(StepCount); k++ )
                        {
                            // For each step, one concrete row, a tread FW × T, a riser FW × R, and
                            // two side triangles R × T ÷ 2 to plaster.
                            rptSch.BuildingReport.AddBuildingReportRow(FD.FN, "StairCase", "Quantity", rowN.SCN + " Step" + (k + 1), rowN.SCN, "Triangle", rowN.FW, halftr, 1, 0, halftr, halftr * rowN.FW, halftr * rowN.FW * drOptions.StairCase);
                            rptSch.BuildingReport.AddBuildingReportRow(FD.FN, sStaicaseTread, "Steps", rowN.SCN + " Step" + (k + 1) + " Tread", rowN.SCN, "Rectangle", rowN.FW, rowN.T, 1, 0, rowN.FW * rowN.T, rowN.FW * rowN.T, 0);
                            rptSch.BuildingReport.AddBuildingReportRow(FD.FN, sStaicaseRaise, "Steps", rowN.SCN + " Step" + (k + 1) + " Raiser", rowN.SCN, "Rectangle", rowN.FW, 1, rowN.R, 0, rowN.FW * rowN.R, rowN.FW * rowN.R, 0);
                            rptSch.BuildingReport.AddBuildingReportRow(FD.FN, sStaicasePlastering, "Steps", rowN.SCN + " Step" + (k + 1) + " Side1", rowN.SCN, "Triangle", 1, rowN.T, rowN.R, 0, 0.5 * (rowN.R * rowN.T), 0.5 * (rowN.R * rowN.T), 0);
                            rptSch.BuildingReport.AddBuildingReportRow(FD.FN, sStaicasePlastering, "Steps", rowN.SCN + " Step" + (k + 1) + " Side2", rowN.SCN, "Triangle", 1, rowN.T, rowN.R, 0, 0.5 * (rowN.R * rowN.T), 0.5 * (rowN.R * rowN.T), 0);

                        }

                        if (rowNothing != null)
                        {


                            tempPoint1[0] = rowN.LINERow.SX;
                            tempPoint1[1] = rowN.LINERow.SY;
                            tempPoint1[2] = 0;
                            tempPoint2[0] = rowN.LINERow.EX;
                            tempPoint2[1] = rowN.LINERow.EY;
                            tempPoint2[2] = 0;
                            // Both flights are drawn as temporary lines at z = 0 in the active
                            // document's ModelSpace, so that AutoCAD's IntersectWith with
                            // acExtendBoth can find where their extensions cross.
                            tempLine = ((Autodesk.AutoCAD.Interop.Common.AcadLine)Program.objACAD.ActiveDocument.ModelSpace.AddLine(tempPoint1, tempPoint2));
                            tempPoint3[0] = rowNothing.LINERow.SX;
                            tempPoint3[1] = rowNothing.LINERow.SY;
                            tempPoint3[2] = 0;
                            tempPoint4[0] = rowNothing.LINERow.EX;
                            tempPoint4[1] = rowNothing.LINERow.EY;
                            tempPoint4[2] = 0;
                            tempLine2 = ((Autodesk.AutoCAD.Interop.Common.AcadLine)Program.objACAD.ActiveDocument.ModelSpace.AddLine(tempPoint3, tempPoint4));
                            // The lines are deleted right after the intersection, so they do not
                            // stay in the drawing. An exception before the deletes would leave
                            // them in the drawing.
                            Ipoint = (double[])tempLine.IntersectWith(tempLine2, Autodesk.AutoCAD.Interop.Common.AcExtendOption.acExtendBoth);
                            tempLine.Delete();
                            tempLine2.Delete();
                            double V2 = 0;
                            // V2 stays 0 when there is no crossing. The x + y sums check that,
                            // going from the start to the end of this flight, the crossing lies
                            // beyond its end; V2 is then the distance from the end to the
                            // crossing.
                            if (Ipoint.Length > 0)
                            {
                                double po11 = 0;
                                double po12 = 0;
                                double po13 = 0;
                                po11 = tempPoint1[0] + tempPoint1[1];
                                po12 = tempPoint2[0] + tempPoint2[1];
                                po13 = Ipoint[0] + Ipoint[1];
                                if ((po11 < po12 && po12 < po13) || (po12 < po11 && po12 > po13))
                                    V2 = Math.Sqrt(Math.Pow((tempPoint2[0] - Ipoint[0]), 2) + Math.Pow((tempPoint2[1] - Ipoint[1]), 2));
                            }
                            double tmp2 = 0;
                            // Landing length: with no usable crossing, or one at least the flight
                            // length away, it is half of each flight's FW plus the gap from this
                            // end to the next start; otherwise it runs end → crossing → next
                            // start. Example: flights (0,0)-(4,0) and (5,1)-(5,5) cross at (5,0),
                            // V2 = 1 < 4, so the length is 1 + 1 = 2.
                            if (V2 == 0.0 || V2 >= rowN.LINERow.L)
                            {
                                tmp2 = rowN.FW / 2 + rowNothing.FW / 2 + Math.Sqrt(Math.Pow((rowN.LINERow.EX - rowNothing.LINERow.SX), 2) + Math.Pow((rowN.LINERow.EY - rowNothing.LINERow.SY), 2));
                            }
                            else
                            {
                                tmp2 = Math.Sqrt(Math.Pow((rowN.LINERow.EX - Ipoint[0]), 2) + Math.Pow((rowN.LINERow.EY - Ipoint[1]), 2)) + Math.Sqrt(Math.Pow((Ipoint[0] - rowNothing.LINERow.SX), 2) + Math.Pow((Ipoint[1] - rowNothing.LINERow.SY), 2));
                            }

                            // The landing concrete is tmp2 × LW × WST, with this flight's RF in
                            // the last figure, while the steps use drOptions.StairCase.
                            // Shuttering, floor and plaster rows follow.
                            rptSch.BuildingReport.AddBuildingReportRow(FD.FN, "StairCase", "Quantity", "Landing Slab", rowN.SCN, "Rectangle", tmp2, rowN.LW, rowN.WST, 0, rowN.LW * tmp2, tmp2 * rowN.LW * rowN.WST, tmp2 * rowN.LW * rowN.WST * rowN.RF);
                            rptSch.BuildingReport.AddBuildingReportRow(FD.FN, sLandSlabShut, "Landing Slab", "Bottom", rowN.SCN, "Rectangle", tmp2, rowN.LW, 1, 0, tmp2 * rowN.LW, tmp2 * rowN.LW, 0);
                            rptSch.BuildingReport.AddBuildingReportRow(FD.FN, sLandSlabShut, "Landing Slab", "Side 1", rowN.SCN, "Rectangle", tmp2, 1, rowN.WST, 0, tmp2 * rowN.WST, tmp2 * rowN.WST, 0);
                            rptSch.BuildingReport.AddBuildingReportRow(FD.FN, sLandSlabShut, "Landing Slab", "Side 2", rowN.SCN, "Rectangle", tmp2, 1, rowN.WST, 0, tmp2 * rowN.WST, tmp2 * rowN.WST, 0);
                            rptSch.BuildingReport.AddBuildingReportRow(FD.FN, "Staircase Landing Floor", "Landing Slab", "Top", rowN.SCN, "Rectangle", tmp2, rowN.LW, 1, 0, tmp2 * rowN.LW, tmp2 * rowN.LW, 0);
                            rptSch.BuildingReport.AddBuildingReportRow(FD.FN, sStaicasePlastering, "Landing Slab", "Bottom", rowN.SCN, "Rectangle", tmp2, rowN.LW, 1, 0, tmp2 * rowN.LW, tmp2 * rowN.LW, 0);
                            rptSch.BuildingReport.AddBuildingReportRow(FD.FN, sStaicasePlastering, "Landing Slab", "Side 1", rowN.SCN, "Rectangle", tmp2, 1, rowN.WST, 0, tmp2 * rowN.WST, tmp2 * rowN.WST, 0);
                            rptSch.BuildingReport.AddBuildingReportRow(FD.FN, sStaicasePlastering, "Landing Slab", "Side 2", rowN.SCN, "Rectangle", tmp2, 1, rowN.WST, 0, tmp2 * rowN.WST, tmp2 * rowN.WST, 0);

                        }


                    }

                }
            }
            catch 
            {

            }
        }

        /// <summary>
        /// Sums one floor's stairs using the same grouping, step and landing geometry as the report
        /// overload, and also writes R and T back into each row. It sums no railing quantities.
        /// </summary>
        private void StairCase(int CurrentFloor)
        {
            try
            {
                double WaistShut = 0;
                double StairQty = 0;
                double StairPlast = 0;
                double TreadArea = 0;
                double RaiserArea = 0;
                double LandShut = 0;
                double LandFloor = 0;
                string desc = "";
                AcadLine tempLine = null;
                AcadLine tempLine2 = null;
                BuildingDBase.StairCaseRow rowN = null;
                BuildingDBase.StairCaseRow rowNothing = null;
                double[] tempPoint1 = new double[3];
                double[] tempPoint2 = new double[3];
                double[] tempPoint3 = new double[3];
                double[] tempPoint4 = new double[3];
                double[] Ipoint = null;
                double StepCount = 0;
                double ThickRestingPoints = 0;

                BuildingDBase.FDRow FD = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(CurrentFloor);
                // The StairCase total below is written once per floor call whenever the StairCase
                // table has any rows, zero included.
                if (ProESTMDI.ME.dsbuildingDBase.StairCase.Rows.Count > 0)
                {
                    ArrayList gpArr = new ArrayList();
                    foreach (BuildingDBase.StairCaseRow rows in ProESTMDI.ME.dsbuildingDBase.StairCase.Rows)
                    {
                        if (rows.WReq)
                        {
                            if (!gpArr.Contains(rows.GP.Trim()))
                                gpArr.Add(rows.GP.Trim());
                        }
                    }
                    foreach (string GP in gpArr)
                    {
                        DataRow[] rowsStairs = ProESTMDI.ME.dsbuildingDBase.StairCase.Select("GP='" + GP + "' and FID='" + CurrentFloor + "'");
                        for (int i = 0; i < rowsStairs.Length; i++)
                        {
                            rowN = (BuildingDBase.StairCaseRow)rowsStairs[i];
                            try
                            {
                                rowNothing = null;
                                // The last flight's missing neighbour is caught and ignored, which
                                // leaves rowNothing null so that flight gets no landing.
                                rowNothing = (BuildingDBase.StairCaseRow)rowsStairs[i + 1];
                            }
                            catch
                            {
                            }
                            rowN.R = Math.Round((rowN.LT - rowN.LF) / (Math.Round((rowN.LT - rowN.LF) / Convert.ToDouble(ProESTMDI.ME.dsbuildingDBase.DT.Rows[0]["RZR"]), 0) + 1), 5);
                            ThickRestingPoints = (rowN.LT - rowN.LF) / rowN.R;
                            StepCount = ThickRestingPoints;
                            rowN.T = rowN.FL / StepCount;
                            tempPoint1[0] = rowN.LINERow.SX;
                            tempPoint1[1] = rowN.LINERow.SY;
                            tempPoint1[2] = rowN.LF;
                            tempPoint2[0] = rowN.LINERow.EX;
                            tempPoint2[1] = rowN.LINERow.EY;
                            tempPoint2[2] = rowN.LT;
                            double tmp = Math.Sqrt(Math.Pow((rowN.LINERow.L), 2) + Math.Pow((rowN.LT - rowN.LF), 2));
                            // For each flight, the waist volume is tmp × WSW × WST, and waist
                            // shuttering and plaster each add tmp × (WSW + 2 × WST).
                            StairQty += tmp * rowN.WSW * rowN.WST;
                            WaistShut += tmp * rowN.WSW + tmp * rowN.WST + tmp * rowN.WST;
                            StairPlast += tmp * rowN.WSW + tmp * rowN.WST + tmp * rowN.WST;
                            double halftr = Math.Round((rowN.R * rowN.T) / 2, 3);
                            for (int k = 0; k < Convert.ToInt32(StepCount); k++)
                            {
                                // For each step: volume halftr × FW, tread FW × T, riser FW × R,
                                // and two side triangles R × T ÷ 2 to plaster.
                                StairQty += halftr * rowN.FW;
                                TreadArea += rowN.FW * rowN.T;
                                RaiserArea += rowN.FW * rowN.R;
                                StairPlast += 0.5 * (rowN.R * rowN.T) + 0.5 * (rowN.R * rowN.T);
                            }

                            if (rowNothing != null)
                            {
                                tempPoint1[0] = rowN.LINERow.SX;
                                tempPoint1[1] = rowN.LINERow.SY;
                                tempPoint1[2] = 0;
                                tempPoint2[0] = rowN.LINERow.EX;
                                tempPoint2[1] = rowN.LINERow.EY;
                                tempPoint2[2] = 0;
                                tempLine = ((Autodesk.AutoCAD.Interop.Common.AcadLine)Program.objACAD.ActiveDocument.ModelSpace.AddLine(tempPoint1, tempPoint2));
                                tempPoint3[0] = rowNothing.LINERow.SX;
                                tempPoint3[1] = rowNothing.LINERow.SY;
                                tempPoint3[2] = 0;
                                tempPoint4[0] = rowNothing.LINERow.EX;
                                tempPoint4[1] = rowNothing.LINERow.EY;
                                tempPoint4[2] = 0;
                                tempLine2 = ((Autodesk.AutoCAD.Interop.Common.AcadLine)Program.objACAD.ActiveDocument.ModelSpace.AddLine(tempPoint3, tempPoint4));
                                Ipoint = (double[])tempLine.IntersectWith(tempLine2, Autodesk.AutoCAD.Interop.Common.AcExtendOption.acExtendBoth);
                                tempLine.Delete();
                                tempLine2.Delete();
                                double V2 = 0;
                                if (Ipoint.Length > 0)
                                {
                                    double po11 = 0;
                                    double po12 = 0;
                                    double po13 = 0;
                                    po11 = tempPoint1[0] + tempPoint1[1];
                                    po12 = tempPoint2[0] + tempPoint2[1];
                                    po13 = Ipoint[0] + Ipoint[1];
                                    if ((po11 < po12 && po12 < po13) || (po12 < po11 && po12 > po13))
                                        V2 = Math.Sqrt(Math.Pow((tempPoint2[0] - Ipoint[0]), 2) + Math.Pow((tempPoint2[1] - Ipoint[1]), 2));
                                }
                                double tmp2 = 0;
                                if (V2 == 0.0 || V2 >= rowN.LINERow.L)
                                {
                                    tmp2 = rowN.FW / 2 + rowNothing.FW / 2 + Math.Sqrt(Math.Pow((rowN.LINERow.EX - rowNothing.LINERow.SX), 2) + Math.Pow((rowN.LINERow.EY - rowNothing.LINERow.SY), 2));
                                }
                                else
                                {
                                    tmp2 = Math.Sqrt(Math.Pow((rowN.LINERow.EX - Ipoint[0]), 2) + Math.Pow((rowN.LINERow.EY - Ipoint[1]), 2)) + Math.Sqrt(Math.Pow((Ipoint[0] - rowNothing.LINERow.SX), 2) + Math.Pow((Ipoint[1] - rowNothing.LINERow.SY), 2));
                                }
                                // The landing adds tmp2 × LW × WST to the stair volume. Shuttering
                                // adds the bottom and two sides, and LandFloor adds the top.
                                StairQty += tmp2 * rowN.LW * rowN.WST;
                                LandShut += tmp2 * rowN.LW + tmp2 * rowN.WST + tmp2 * rowN.WST;
                                // Plaster counts both landing faces and both sides: 2 × tmp2 × LW
                                // + 2 × tmp2 × WST.
                                StairPlast += tmp2 * rowN.LW + tmp2 * rowN.LW + tmp2 * rowN.WST + tmp2 * rowN.WST;
                                LandFloor += tmp2 * rowN.LW;
                            }
                        }
                    }
                    desc = FindDescription("StairCase");
                    ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("StairCase", desc, "", "Cum.", StairQty);
                    // The area totals are written only when this floor's FN is Plinth, all under
                    // activity Foundation.
                    if (FD.FN == "Plinth")
                    {
                        desc = FindDescription("Staircase Landing Floor");
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Sqm.", LandFloor);
                        desc = FindDescription(sWaistSlabShut);
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Sqm.", WaistShut);
                        desc = FindDescription(sStaicasePlastering);
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Sqm.", StairPlast);
                        desc = FindDescription(sStaicaseTread);
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Sqm.", TreadArea);
                        desc = FindDescription(sStaicaseRaise);
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Sqm.", RaiserArea);
                        desc = FindDescription(sLandSlabShut);
                        ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.AddIPC_BOQRow("Foundation", desc, "", "Sqm.", LandShut);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Scans DescArList for the key whose text equals Desc and returns its value, or "" when
        /// nothing matches. Hashtable keys are unique, so at most one entry can match.
        /// </summary>
        public string FindDescription(string Desc)
        {
            string strDesc = "";
            foreach (DictionaryEntry entry in DescArList)
            {
                // The scan continues past a match; the single possible match sets strDesc once.
                if (Desc.ToString() == entry.Key.ToString())
                    strDesc = entry.Value.ToString();
            }
            return strDesc;
        }

        /// <summary>
        /// Rebuilds DescArList from Cpdwd.xml in the application folder and from the TaskSettings
        /// rows. For each row of the XML's first table, a task whose AbsId text equals the row's
        /// SNo text adds an entry with the task's Desc as key and the row's task text as value.
        /// </summary>
        public void Description()
        {
            DataSet dsCpdwd = new DataSet();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            // The reader ignores DTDs and has no resolver, so nothing outside the file is fetched.
            // XmlReader.Create throws if the file is missing, and the caller ignores that.
            using (XmlReader reader = XmlReader.Create(Application.StartupPath + "\\Cpdwd.xml", settings))
            {
                dsCpdwd.ReadXml(reader);
            }
            List<AEC_Report> taskList = new List<AEC_Report>();
            taskList.Clear();
            // Cleared only after the XML has loaded, so a missing or unreadable file leaves the
            // previous map in place.
            DescArList.Clear();
            foreach (PEDefaults.TaskSettingsRow taskRow in ProESTMDI.ME.dsDefaults.TaskSettings.Rows)
            {
                // One AEC_Report is built per TaskSettings row, from AbsId and Item as strings.
                // The matching below reads its AbsId and Desc.
                taskList.Add(new AEC_Report(taskRow.AbsId.ToString(), taskRow.Item.ToString()));
            }
            // Every XML row is compared with every task, so the work grows with the XML row count
            // times the task count.
            foreach (DataRow dr in dsCpdwd.Tables[0].Rows)
            {
                foreach (AEC_Report item in taskList)
                {
                    // Hashtable.Add throws on a duplicate key, so a second match for the same Desc
                    // stops the rebuild part way. The caller ignores the error and keeps the
                    // partial map.
                    if (item.AbsId.ToString() == dr["SNo"].ToString())
                        DescArList.Add(item.Desc.ToString(), dr["task"].ToString());
                }
            }
        }
    }
}
