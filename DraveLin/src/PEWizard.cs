/*
 * Drives a step-by-step AutoCAD drawing setup wizard, using the text of btnCommand as the name of
 * the current step. Next and Back rewrite that text, the heading and the instruction panel.
 * Pressing the command button can first run an interactive terrain capture on the UI thread, then
 * starts bgLoad, whose handler switches on the same text and wraps that step's AutoCAD calls in an
 * undo mark. On completion the buttons are re-enabled and the wizard advances by itself, with Next
 * becoming Finish after the last step. Program.objACAD, the on-screen window corners and
 * htAllGroups are the state the steps share.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using System.Reflection;
using TerrainLib;
using copyLock;

namespace DraveLin
{
    public partial class PEWizard : Form
    {
        // Collection of all the group entities in the drawing
        public static Hashtable htAllGroups = null;
        /// <summary>
        /// Holds the layer that the beam and wall steps switch off while the user edits, so the
        /// same object can be switched back on later in that step.
        /// </summary>
        AcadLayer objLayer;
        /// <summary>
        /// Set only by the worker's setup case from the checkbox that Setup creates, and read again
        /// by the floors step; that step therefore depends on the setup step having run first in
        /// this form.
        /// </summary>
        private CheckBox chkTerrain;

        /// <summary>
        /// Set to true by Finish and by a confirmed abort, so that PEWizard_FormClosing stops
        /// asking for confirmation.
        /// </summary>
        private bool IsFinished = false;
        /// <summary>
        /// Set together with IsFinished when the user confirms the abort, and checked in the same
        /// condition as that confirmation.
        /// </summary>
        private bool IsWishToClose = false;

        /// <summary>
        /// Setup must run after InitializeComponent, because it fills pnlContainer and configures
        /// helpProvider1, which only exist once the designer code has created them.
        /// </summary>
        public PEWizard()
        {
            InitializeComponent();
            Setup();
            // Clears the form's cancel button, so the Escape key is not bound to any button;
            // closing goes through PEWizard_FormClosing instead.
            CancelButton = null;
        }
        #region MessageBoxes
        /// <summary>
        /// Each of these helpers shows an XMessageBox captioned with Program.Version and differs
        /// only in its buttons and icon. Callers compare the DialogResult they get back with Yes,
        /// No or OK.
        /// </summary>
        public static DialogResult iMsgBox(string msg)
        {
            return XMessageBox.Show(msg, Program.Version, XMessageBoxButtons.OK, XMessageBoxIcon.Information);
        }
        public static DialogResult wMsgBox(string msg)
        {
            return XMessageBox.Show(msg, Program.Version, XMessageBoxButtons.OK, XMessageBoxIcon.Warning);
        }
        /// <summary>
        /// Offers Retry and Cancel, so the caller can tell whether the user wants to try again.
        /// </summary>
        public static DialogResult ariMsgBox(string msg)
        {
            return XMessageBox.Show(msg, Program.Version, XMessageBoxButtons.RetryCancel, XMessageBoxIcon.Exclamation);
        }
        /// <summary>
        /// The Stop variant is used as a blocking pause: while it is open, the calling code waits
        /// and the user works in AutoCAD.
        /// </summary>
        public static DialogResult sMsgBox(string msg)
        {
            return XMessageBox.Show(msg, Program.Version, XMessageBoxButtons.OK, XMessageBoxIcon.Stop);
        }
        /// <summary>
        /// Yes/No confirmation. Every branch in this form tests for a single value, so closing the
        /// box counts as the other answer.
        /// </summary>
        public static DialogResult cMsgBox(string msg)
        {
            return XMessageBox.Show(msg, Program.Version, XMessageBoxButtons.YesNo, XMessageBoxIcon.Question);
        }
        /// <summary>
        /// Three-way question; the caller has to handle Cancel separately from No.
        /// </summary>
        public static DialogResult yncMsgBox(string msg)
        {
            return XMessageBox.Show(msg, Program.Version, XMessageBoxButtons.YesNoCancel, XMessageBoxIcon.Question);
        }
        #endregion
        /// <summary>
        /// Runs the step named by btnCommand's text. For the setup step with terrain checked, it
        /// first performs the interactive terrain capture synchronously, then hands the rest to
        /// bgLoad. bgLoad_RunWorkerCompleted later restores the form and advances the wizard.
        /// </summary>
        private void btnCommand_Click(object sender, EventArgs e)
        {
            try
            {
                DongleAccess da = new copyLock.DongleAccess();
                // Shrinks the form to a narrow strip at the top of the screen and keeps it above
                // other windows, so AutoCAD stays usable while the step prompts for picks; the
                // completion handler sets the size back to 550x300.
                TopMost = true;
                Program.objACAD.Visible = true;
                Location = new Point(600, 0);
                Size = new Size(550, 150);
                lblStatus.Text = "";

                // A second press, including Enter through AcceptButton, does nothing while a step
                // is still running, so two steps can never overlap.
                if (!bgLoad.IsBusy)
                {
                    // The worker reports no progress, so a marquee bar only shows that something
                    // is running.
                    pgLoad.Style = ProgressBarStyle.Marquee;
                    pgLoad.Visible = true;
                    // The main MDI window stays hidden until Finish or a confirmed abort calls
                    // Show on it again.
                    ProESTMDI.ME.Hide();
                    pgLoad.Show();

                    #region Terrain Modal
                    try
                    {
                        // The terrain part is skipped whenever the AutoCAD status check returns
                        // false, but the worker is still started afterwards.
                        if (AutoCADUtil.GetAcadStatus(ref Program.objACAD))
                        {
                            // The text is lower-cased so that "&Setup" matches "&setup". Only the
                            // setup step has work to do before the worker runs.
                            switch (btnCommand.Text.ToLower())
                            {
                                case "&setup":
                                    {
                                        // Opens an undo group for the terrain edits. When terrain
                                        // is included, the worker's setup case only closes this
                                        // mark, so all of these edits undo as one step.
                                        Program.objACAD.ActiveDocument.StartUndoMark();
                                        try
                                        {
                                            // The checkbox is searched for by name across all
                                            // nested panels, because Setup places it inside a
                                            // child panel. If it is absent, cs[0] throws and the
                                            // surrounding catch skips the terrain work.
                                            Control[] cs = this.pnlContainer.Controls.Find("chkTerrain", true);
                                            CheckBox chkTerrain = (CheckBox)cs[0];

                                            if (chkTerrain.Checked)
                                            {
                                                // Set On Screen Co-ordinates
                                                Program.isSetOnScreenWinPoints = false;
                                                // The flag is cleared before SetONScreenWindow
                                                // receives it and the two corner points by
                                                // reference, and it is cleared again after the
                                                // diagram file and zoom. The worker's later calls
                                                // therefore start from the same cleared state.
                                                AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                                                AutoCADUtil.CreateLineDiagramFile(ref Program.objACAD, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                                                Program.objACAD.ZoomExtents();
                                                Program.isSetOnScreenWinPoints = false;
                                                bool chkReturn = false;
                                                // Repeats until the user either finishes one import
                                                // pass or agrees to skip; chkReturn is reset at the
                                                // top of every pass.
                                                do
                                                {
                                                    AcadSelectionSet objSelection = null;
                                                    chkReturn = false;
                                                    ImportPoints iPoints = new ImportPoints();
                                                    // All of the terrain processing below happens only
                                                    // when the ImportPoints dialog closes with OK.
                                                    if (iPoints.ShowDialog() == DialogResult.OK)
                                                    {
                                                        double AngleOfDxF = 0;
                                                        double AngleOfAEC = 0;
                                                        double[] Pick1Pt = null;
                                                        double[] Pick2Pt = null;
                                                        double[] AECPick1Pt = null;
                                                        double[] AECPick2Pt = null;
                                                        object o1 = null;
                                                        // On Yes the drawing is aligned by two point pairs;
                                                        // on No the user is left to align it by hand.
                                                        if (cMsgBox("Arrange drawing orientation automatically?" + "\n\n" +
                                                                "Note: Automation may be slower than manual.") == DialogResult.Yes)
                                                        {
                                                            iMsgBox("Pickup the two base points on the drawing.");
                                                            // Passing Missing.Value means GetPoint gets no base
                                                            // point. The returned object is cast to a coordinate
                                                            // array.
                                                            Pick1Pt = (double[])Program.objACAD.ActiveDocument.Utility.GetPoint(System.Reflection.Missing.Value, "Pickup first point");
                                                            Pick2Pt = (double[])Program.objACAD.ActiveDocument.Utility.GetPoint(System.Reflection.Missing.Value, "Pickup second point");
                                                            // Each pair of picks gives a line angle in degrees.
                                                            // The difference between the terrain angle and the
                                                            // drawing angle is the rotation that is applied
                                                            // below.
                                                            AngleOfDxF = MathFunctions.GetAngleinDegreesOfLine2D(Pick1Pt, Pick2Pt);
                                                            iMsgBox("Pickup the two base points on the terrain area.");
                                                            AECPick1Pt = (double[])Program.objACAD.ActiveDocument.Utility.GetPoint(System.Reflection.Missing.Value, "Pickup first point");
                                                            AECPick2Pt = (double[])Program.objACAD.ActiveDocument.Utility.GetPoint(System.Reflection.Missing.Value, "Pickup second point");
                                                            AngleOfAEC = MathFunctions.GetAngleinDegreesOfLine2D(AECPick1Pt, AECPick2Pt);

                                                            // select all the entities for translating and rotating the same in accordance
                                                            // to the base points picked before.
                                                            objSelection = AutoCADUtil.CreateSelectionSet(ref Program.objACAD, "SS1");
                                                            // Selects every entity in the drawing into the set
                                                            // named SS1, so that the whole plan can be moved at
                                                            // once.
                                                            objSelection.Select(AcSelect.acSelectionSetAll, Type.Missing, Type.Missing, Type.Missing);

                                                            foreach (AcadEntity objEnti in objSelection)
                                                            {
                                                                // Point and 3D face entities are left in place;
                                                                // every other entity is moved and rotated.
                                                                if (objEnti.ObjectName != "AcDbPoint" && objEnti.ObjectName != "AcDbFace")
                                                                {
                                                                    objEnti.Move(Pick1Pt, AECPick1Pt);
                                                                    // Each entity is moved by the vector from the first
                                                                    // drawing pick to the first terrain pick, then
                                                                    // rotated about that terrain pick. For example, a
                                                                    // drawing line at 30° and a terrain line at 75° give
                                                                    // (75 − 30)·π/180 ≈ 0.785 radians.
                                                                    objEnti.Rotate(AECPick1Pt, ((AngleOfAEC - AngleOfDxF) * Math.PI) / 180);
                                                                }
                                                            }
                                                        }
                                                        else
                                                            sMsgBox("Do not close this dialog untill drawing oreintation done.");

                                                        // Switches to a plan view before the boundary is
                                                        // picked.
                                                        AutoCADUtil.Top_View(ref Program.objACAD);
                                                        AcadLWPolyline lwPol = null;
                                                        object objEntity = null;
                                                        AcadPoint objPoint = null;
                                                        double[] terrainPoint = new double[2];

                                                        // now get the boundary of the terrain area chosen by the user.
                                                        iMsgBox("Draw boundary polyline for retainig the terrain area.");
                                                        // The picked entity is cast to a lightweight
                                                        // polyline. Picking any other type throws an
                                                        // InvalidCastException, which ends this pass through
                                                        // the catch further out.
                                                        Program.objACAD.ActiveDocument.Utility.GetEntity(out objEntity, out o1, "Pickup terrain boudary polyline");
                                                        lwPol = (AcadLWPolyline)objEntity;
                                                        // Passes the boundary's flat x,y vertex array to
                                                        // BL.RemovePointsOnSelectedArea together with
                                                        // BL.PointsList.
                                                        BL.RemovePointsOnSelectedArea(ref BL.PointsList, (double[])lwPol.Coordinates, false, false);

                                                        // calculate the intermideate points after Max distance considerd is two metres
                                                        // at every two meteres on the boundary polyline
                                                        // take the x,y and z  points

                                                        terrainPoint = (double[])lwPol.Coordinates;
                                                        // Three elements so that the z value can be carried
                                                        // along with x and y; the boundary itself provides
                                                        // only x,y pairs.
                                                        double[] sPt = new double[3];
                                                        double[] nPt = new double[3];
                                                        // LastSpace carries the distance left over from one
                                                        // boundary edge into the next, so the 2-unit spacing
                                                        // continues across corners. It starts at 0 for every
                                                        // pass.
                                                        double LastSpace = 0.0;
                                                        double dblSpace = 0.0;
                                                        double curSpace = 0.0;
                                                        // Coordinates is a flat array of x,y pairs, so i
                                                        // steps by 2 and each pass handles the edge that
                                                        // starts at vertex i/2.
                                                        for (int i = 0; i < terrainPoint.Length; i = i + 2)
                                                        {
                                                            // If the polyline repeats its first vertex at the
                                                            // end, the last pair is a duplicate and the loop
                                                            // stops before making a zero-length edge.
                                                            if (i == (terrainPoint.Length - 2) && terrainPoint[0] == terrainPoint[i] && terrainPoint[1] == terrainPoint[i + 1])
                                                                break;
                                                            sPt[0] = terrainPoint[i];
                                                            sPt[1] = terrainPoint[i + 1];
                                                            // For an open last vertex, the edge wraps back to
                                                            // vertex 0, so the boundary is always treated as
                                                            // closed.
                                                            if ((terrainPoint[0] != (terrainPoint[terrainPoint.Length - 2])
                                                                || terrainPoint[1] != (terrainPoint[terrainPoint.Length - 1]))
                                                                && (i == (terrainPoint.Length - 2)))
                                                            {
                                                                nPt[0] = terrainPoint[0];
                                                                nPt[1] = terrainPoint[1];
                                                            }
                                                            else
                                                            {
                                                                nPt[0] = terrainPoint[i + 2];
                                                                nPt[1] = terrainPoint[i + 3];
                                                            }

                                                            // The edge direction is converted from degrees to
                                                            // radians for Math.Cos and Math.Sin.
                                                            double angle = (MathFunctions.GetAngleinDegreesOfLine2D(sPt, nPt) * Math.PI) / 180;
                                                            double LineLength = MathFunctions.GetDistTwoPts2D(sPt, nPt);
                                                            // The leftover from the previous edge is added here.
                                                            // An edge of 3 that follows a leftover of 1 is
                                                            // therefore treated as 4 long.
                                                            LineLength = LineLength + LastSpace;

                                                            // The edge's start vertex is passed by reference
                                                            // with BL.TriangleList and BL.ScanRadius, and its
                                                            // third element is then read as the z value of the
                                                            // point that is added. The boolean result is not
                                                            // checked here.
                                                            TerrainLib.MathFunctions.GetPlaneInnerPoint(ref sPt, BL.TriangleList, BL.ScanRadius);
                                                            BL.AddAECPoint(ref BL.PointsList, sPt[0], sPt[1], sPt[2]);
                                                            // The two arrays are copies, so stepping along the
                                                            // edge never changes sPt.
                                                            double[] prevPoint = { sPt[0], sPt[1], sPt[2] };
                                                            double[] curPoint = { sPt[0], sPt[1], sPt[2] };
                                                            double maxDist = 2;
                                                            // An edge whose length, including the carry, is 2 or
                                                            // less gets no intermediate points, and its whole
                                                            // length becomes the carry.
                                                            if (LineLength > maxDist)
                                                            {
                                                                // Each pass places one candidate at prevPoint and
                                                                // moves one step of maxDist along the edge.
                                                                for (dblSpace = 0.0; dblSpace < LineLength; dblSpace += maxDist)
                                                                {
                                                                    prevPoint[0] = curPoint[0];
                                                                    prevPoint[1] = curPoint[1];
                                                                    prevPoint[2] = curPoint[2];


                                                                    // Only on the first pass is the start offset, so the
                                                                    // first candidate lands where the spacing carried
                                                                    // over from the previous edge says it should.
                                                                    if (dblSpace == 0)
                                                                    {
                                                                        // intial value of space
                                                                        if (i != 0)
                                                                        {
                                                                            // On later edges the first candidate is placed at
                                                                            // maxDist − LastSpace from the vertex. With a carry
                                                                            // of 1 it sits 1 unit in, which is 2 units after the
                                                                            // last point on the previous edge. dblSpace also
                                                                            // counts that step.
                                                                            dblSpace = dblSpace + maxDist;
                                                                            prevPoint[0] = prevPoint[0] + (Math.Cos(angle) * (maxDist - LastSpace));
                                                                            prevPoint[1] = prevPoint[1] + (Math.Sin(angle) * (maxDist - LastSpace));
                                                                        }
                                                                        else
                                                                        {
                                                                            // On the first edge LastSpace is still 0, so the
                                                                            // first candidate is the start vertex itself.
                                                                            prevPoint[0] = prevPoint[0] + (Math.Cos(angle) * LastSpace);
                                                                            prevPoint[1] = prevPoint[1] + (Math.Sin(angle) * LastSpace);
                                                                        }
                                                                    }

                                                                    // Only x and y advance; z keeps the value that was
                                                                    // last filled in for the previous point.
                                                                    curPoint[0] = prevPoint[0] + (Math.Cos(angle) * maxDist);
                                                                    curPoint[1] = prevPoint[1] + (Math.Sin(angle) * maxDist);

                                                                    // The 2D distance between the two points is rounded
                                                                    // to 3 decimals before it is compared with maxDist,
                                                                    // so tiny floating-point error does not reject a
                                                                    // full step.
                                                                    LastSpace = Math.Round(MathFunctions.GetDistTwoPts2D(prevPoint, curPoint), 3);
                                                                    if (LastSpace == maxDist)
                                                                    {
                                                                        // A point is drawn (in green) and stored only when
                                                                        // GetPlaneInnerPoint returns true for it.
                                                                        if (TerrainLib.MathFunctions.GetPlaneInnerPoint(ref prevPoint, BL.TriangleList, BL.ScanRadius))
                                                                        {
                                                                            objPoint = Program.objACAD.ActiveDocument.ModelSpace.AddPoint(prevPoint);
                                                                            objPoint.color = ACAD_COLOR.acGreen;
                                                                            BL.AddAECPoint(ref BL.PointsList, prevPoint[0], prevPoint[1], prevPoint[2]);
                                                                        }

                                                                    }
                                                                    // curSpace remembers how far along the edge the last
                                                                    // step started, which is what the leftover is
                                                                    // computed from.
                                                                    LastSpace = 0.0;
                                                                    curSpace = dblSpace;  //copying previous space to current space

                                                                }

                                                                // Example: on a first edge of length 5, candidates
                                                                // start at 0, 2 and 4, curSpace ends at 4, and the
                                                                // carry becomes 5 − 4 = 1.
                                                                LastSpace = LineLength - curSpace;
                                                            }
                                                            else
                                                            {
                                                                // Short edges pass their whole length, including
                                                                // earlier carry, on to the next edge.
                                                                LastSpace = LineLength;
                                                            }

                                                        }

                                                        // Every point in BL.PointsList is appended as a row,
                                                        // not only the points added in this pass.
                                                        foreach (AEC.DelaunayTriangulator.Point tmpP in BL.PointsList)
                                                        {
                                                            ProESTMDI.ME.dsbuildingDBase.Points.AddPointsRow(2, tmpP.X, tmpP.Y, tmpP.Z, "");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Cancelling the import asks whether to skip.
                                                        // Answering No sets chkReturn, so the ImportPoints
                                                        // dialog is shown again.
                                                        if (cMsgBox("Do you want to skip Terrain Modal?") == DialogResult.No)
                                                        {
                                                            chkReturn = true;
                                                        }
                                                    }
                                                } while (chkReturn);
                                            }
                                        }
                                        catch { }
                                    }
                                    break;
                            }
                        }
                    }
                    catch { }
                    #endregion
                    // The terrain work above has finished by now, because it ran synchronously on
                    // this thread. The worker then repeats the switch on the same button text.
                    bgLoad.RunWorkerAsync();
                    // All three buttons stay disabled until bgLoad_RunWorkerCompleted enables them
                    // again, so the step cannot be changed while it runs.
                    this.btnBack.Enabled = false;
                    this.btnCommand.Enabled = false;
                    this.btnNext.Enabled = false;
                    pgLoad.Visible = true;
                }
                else
                {
                    // the background work is busy hence no calls are diverted elsewhere.
                }
            }
            catch { }
        }

        /// <summary>
        /// Enables the command and Next buttons, which the designer creates disabled, and moves the
        /// form to x = 600 at the top of the screen.
        /// </summary>
        private void PEWizard_Load(object sender, EventArgs e)
        {
            try
            {
                DongleAccess da = new copyLock.DongleAccess();
                this.Location = new Point(600, 0);
                btnCommand.Enabled = true;
                btnNext.Enabled = true;
                StartPosition = FormStartPosition.CenterScreen;
            }
            catch { }
        }

        /// <summary>
        /// Steps back one stage: it maps the current step name to the previous one, restores that
        /// step's heading and rebuilds its instructions in the panel.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.btnNext.Enabled = true;
            // Sets the plain text "Next". After Finish has been shown, this makes btnNext_Click
            // take the normal step path again instead of the finishing path.
            btnNext.Text = "Next";
            switch (btnCommand.Text.ToLower())
            {
                // At the first step there is nothing before it, so the text and heading simply
                // stay on setup.
                case ("&setup"):
                    btnCommand.Text = "&Setup";
                    lblHeading.Text = "AutoCAD Drawing Setup";
                    break;
                case ("identifying columns"):
                    btnCommand.Text = "&Setup";
                    lblHeading.Text = "AutoCAD Drawing Setup";
                    this.btnBack.Enabled = false;
                    // Setup rebuilds the instruction panel and creates a new, unchecked terrain
                    // checkbox, so any earlier choice has to be made again.
                    this.Setup();
                    break;
                case ("delete unchecked groups"):
                    btnCommand.Text = "Identifying Columns";
                    lblHeading.Text = "Identifying Columns…";
                    // Going back from the group list shows the column instructions again. The
                    // group list is rebuilt the next time Next reaches that step.
                    this.IdentifyingColumns();
                    break;
                case ("set column grid"):
                    btnCommand.Text = "Delete Unchecked Groups";
                    lblHeading.Text = "Check to Retain Desired Column Groups…";
                    // Stepping back from the grid step rebuilds the group checkboxes from the
                    // drawing's current groups.
                    this.DeleteUnwantedGroups();
                    break;
                case ("draw reference lines"):
                    btnCommand.Text = "Set Column Grid";
                    lblHeading.Text = "Set Column Grid…";
                    this.SetColumnGrid();
                    break;
                case ("footings and capitals"):
                    btnCommand.Text = "Draw Reference Lines";
                    lblHeading.Text = "Draw Reference Lines…";
                    this.DrawReferenceLines();
                    break;
                case ("beam center lines"):
                    btnCommand.Text = "Footings and Capitals";
                    lblHeading.Text = "Foundation Elements and Capitals…";
                    this.FoundationElementsandCapitals();
                    break;
                case ("wall center lines"):
                    btnCommand.Text = "Beam Center Lines";
                    lblHeading.Text = "Beam Center Lines…";
                    this.BeamCentreLines();
                    break;
                case ("floors, roof and staircases"):
                    btnCommand.Text = "Wall Center Lines";
                    lblHeading.Text = "Wall Center Lines…";
                    this.WallCentreLines();
                    break;
            }
        }

        /// <summary>
        /// Advances the wizard one step: it renames btnCommand to the next step, updates the
        /// heading and shows that step's instructions. It is also called by
        /// bgLoad_RunWorkerCompleted after every step that does not end the wizard.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {

                // close the Wizard and proceed to Level Manager
                if (btnNext.Text == "Finish")
                {
                    // Set before Close, so PEWizard_FormClosing lets the form close without
                    // asking.
                    IsFinished = true;
                    ProESTMDI.ME.Show();

                    //Wizard(s) closed. Proceed to level(s)
                    LevelManager startLevelManager = new LevelManager();
                    // The LevelManager window opens as a child of the main MDI form, which was
                    // made visible again just before.
                    startLevelManager.MdiParent = ProESTMDI.ME;
                    startLevelManager.Show();
                    this.Close();
                }
                // There is no return after Close, so the switch still runs. On the last step it
                // reaches the final case, which leaves the text unchanged.
                btnBack.Enabled = true;
                switch (btnCommand.Text.ToLower())
                {
                    case ("&setup"):
                        btnCommand.Text = "Identifying Columns";
                        lblHeading.Text = "Identifying Columns…";
                        this.IdentifyingColumns();

                        break;
                    case ("identifying columns"):
                        btnCommand.Text = "Delete Unchecked Groups";
                        lblHeading.Text = "Check to Retain Desired Column Groups…";
                        // Enter presses btnCommand again, so the user can run the new step from
                        // the keyboard.
                        AcceptButton = btnCommand;
                        this.DeleteUnwantedGroups();
                        break;
                    case ("delete unchecked groups"):
                        btnCommand.Text = "Set Column Grid";
                        lblHeading.Text = "Set Column Grid…";
                        AcceptButton = btnCommand;
                        this.SetColumnGrid();
                        break;
                    case ("set column grid"):
                        btnCommand.Text = "Draw Reference Lines";
                        lblHeading.Text = "Draw Reference Lines…";
                        this.DrawReferenceLines();
                        break;
                    case ("draw reference lines"):
                        btnCommand.Text = "Footings and Capitals";
                        lblHeading.Text = "Foundation Elements and Capitals…";
                        AcceptButton = btnCommand;
                        this.FoundationElementsandCapitals();
                        break;
                    case ("footings and capitals"):
                        btnCommand.Text = "Beam Center Lines";
                        lblHeading.Text = "Beam Center Lines…";
                        this.BeamCentreLines();
                        break;
                    case ("beam center lines"):
                        btnCommand.Text = "Wall Center Lines";
                        lblHeading.Text = "Wall Center Lines…";
                        AcceptButton = btnCommand;
                        this.WallCentreLines();
                        break;
                    case ("wall center lines"):
                        btnCommand.Text = "Floors, Roof and Staircases";
                        lblHeading.Text = "Floors, Roof and Staircases…";
                        AcceptButton = btnCommand;
                        // Next is disabled on the last step. The completion handler turns it back
                        // on as Finish once the floors step has run.
                        btnNext.Enabled = false;
                        SlabsandStaircases();
                        break;
                    // There is no step after floors, so the text and heading stay the same.
                    case ("floors, roof and staircases"):
                        btnCommand.Text = "Floors, Roof and Staircases";
                        lblHeading.Text = "Floors, Roof and Staircases…";
                        break;

                }
            }
            catch { }
        }

        /// <summary>
        /// Runs the same interactive terrain capture as the setup command: it imports points,
        /// optionally aligns the drawing by two point pairs, picks a boundary and adds points at
        /// 2-unit spacing along it. It makes no undo-mark, on-screen window or diagram calls.
        /// </summary>
        private void TerrainToBuildings()
        {
            try
            {
                if (AutoCADUtil.GetAcadStatus(ref Program.objACAD))
                {
                    bool chkReturn = false;
                    // Loops only while the user cancels the import and then refuses to skip it.
                    do
                    {
                        AcadSelectionSet objSelection = null;
                        chkReturn = false;
                        ImportPoints iPoints = new ImportPoints();
                        if (iPoints.ShowDialog() == DialogResult.OK)
                        {
                            double AngleOfDxF = 0;
                            double AngleOfAEC = 0;
                            double[] Pick1Pt = null;
                            double[] Pick2Pt = null;
                            double[] AECPick1Pt = null;
                            double[] AECPick2Pt = null;
                            object o1 = null;
                            // Yes runs the two-pair alignment; No leaves the alignment to the user
                            // while the stop box below is open.
                            if (cMsgBox("Arrange drawing orientation automatically?" + "\n\n" +
                                    "Note: Automation may be slower than manual.") == DialogResult.Yes)
                            {
                                iMsgBox("Pickup the two base points on the drawing.");
                                Pick1Pt = (double[])Program.objACAD.ActiveDocument.Utility.GetPoint(System.Reflection.Missing.Value, "Pickup first point");
                                Pick2Pt = (double[])Program.objACAD.ActiveDocument.Utility.GetPoint(System.Reflection.Missing.Value, "Pickup second point");
                                AngleOfDxF = MathFunctions.GetAngleinDegreesOfLine2D(Pick1Pt, Pick2Pt);
                                iMsgBox("Pickup the two base points on the terrain area.");
                                AECPick1Pt = (double[])Program.objACAD.ActiveDocument.Utility.GetPoint(System.Reflection.Missing.Value, "Pickup first point");
                                AECPick2Pt = (double[])Program.objACAD.ActiveDocument.Utility.GetPoint(System.Reflection.Missing.Value, "Pickup second point");
                                AngleOfAEC = MathFunctions.GetAngleinDegreesOfLine2D(AECPick1Pt, AECPick2Pt);

                                // select all the entities for translating and rotating the same in accordance
                                // to the base points picked before.
                                objSelection = AutoCADUtil.CreateSelectionSet(ref Program.objACAD, "SS1");
                                // Every entity except points and 3D faces is moved from the first
                                // drawing pick to the first terrain pick and then turned by the
                                // angle difference.
                                objSelection.Select(AcSelect.acSelectionSetAll, Type.Missing, Type.Missing, Type.Missing);

                                foreach (AcadEntity objEnti in objSelection)
                                {
                                    if (objEnti.ObjectName != "AcDbPoint" && objEnti.ObjectName != "AcDbFace")
                                    {
                                        objEnti.Move(Pick1Pt, AECPick1Pt);
                                        objEnti.Rotate(AECPick1Pt, ((AngleOfAEC - AngleOfDxF) * Math.PI) / 180);
                                    }
                                }
                            }
                            else
                                sMsgBox("Do not close this dialog untill drawing oreintation done.");

                            AutoCADUtil.Top_View(ref Program.objACAD);
                            AcadLWPolyline lwPol = null;
                            object objEntity = null;
                            AcadPoint objPoint = null;
                            double[] terrainPoint = new double[2];

                            // now get the boundary of the terrain area chosen by the user.
                            iMsgBox("Draw boundary polyline for retainig the terrain area.");
                            // The prompt waits for one entity pick; anything other than a
                            // lightweight polyline throws at the cast and is caught at the end of
                            // the method.
                            Program.objACAD.ActiveDocument.Utility.GetEntity(out objEntity, out o1, "Pickup terrain boudary polyline");
                            lwPol = (AcadLWPolyline)objEntity;
                            BL.RemovePointsOnSelectedArea(ref BL.PointsList, (double[])lwPol.Coordinates, false, false);

                            // calculate the intermideate points after Max distance considerd is two metres
                            // at every two meteres on the boundary polyline
                            // take the x,y and z  points

                            terrainPoint = (double[])lwPol.Coordinates;
                            double[] sPt = new double[3];
                            double[] nPt = new double[3];
                            double LastSpace = 0.0;
                            double dblSpace = 0.0;
                            double curSpace = 0.0;
                            // Walks the boundary edge by edge over the x,y pairs, wrapping from
                            // the last vertex to the first unless the polyline already repeats it.
                            for (int i = 0; i < terrainPoint.Length; i = i + 2)
                            {
                                if (i == (terrainPoint.Length - 2) && terrainPoint[0] == terrainPoint[i] && terrainPoint[1] == terrainPoint[i + 1])
                                    break;
                                sPt[0] = terrainPoint[i];
                                sPt[1] = terrainPoint[i + 1];
                                if ((terrainPoint[0] != (terrainPoint[terrainPoint.Length - 2])
                                    || terrainPoint[1] != (terrainPoint[terrainPoint.Length - 1]))
                                    && (i == (terrainPoint.Length - 2)))
                                {
                                    nPt[0] = terrainPoint[0];
                                    nPt[1] = terrainPoint[1];
                                }
                                else
                                {
                                    nPt[0] = terrainPoint[i + 2];
                                    nPt[1] = terrainPoint[i + 3];
                                }

                                double angle = (MathFunctions.GetAngleinDegreesOfLine2D(sPt, nPt) * Math.PI) / 180;
                                double LineLength = MathFunctions.GetDistTwoPts2D(sPt, nPt);
                                // Adds the carried remainder to this edge. With leftover 1.5 and
                                // an edge of 4.5, LineLength is 6 and the first new point lands
                                // 0.5 into the edge.
                                LineLength = LineLength + LastSpace;

                                TerrainLib.MathFunctions.GetPlaneInnerPoint(ref sPt, BL.TriangleList, BL.ScanRadius);
                                // Each edge's start vertex is always added to BL.PointsList,
                                // whether or not intermediate points follow.
                                BL.AddAECPoint(ref BL.PointsList, sPt[0], sPt[1], sPt[2]);
                                double[] prevPoint = { sPt[0], sPt[1], sPt[2] };
                                double[] curPoint = { sPt[0], sPt[1], sPt[2] };
                                double maxDist = 2;
                                if (LineLength > maxDist)
                                {
                                    for (dblSpace = 0.0; dblSpace < LineLength; dblSpace += maxDist)
                                    {
                                        prevPoint[0] = curPoint[0];
                                        prevPoint[1] = curPoint[1];
                                        prevPoint[2] = curPoint[2];


                                        if (dblSpace == 0)
                                        {
                                            // intial value of space
                                            if (i != 0)
                                            {
                                                // For a later edge the first step consumes the
                                                // remainder and counts as one full spacing step.
                                                dblSpace = dblSpace + maxDist;
                                                prevPoint[0] = prevPoint[0] + (Math.Cos(angle) * (maxDist - LastSpace));
                                                prevPoint[1] = prevPoint[1] + (Math.Sin(angle) * (maxDist - LastSpace));
                                            }
                                            else
                                            {
                                                prevPoint[0] = prevPoint[0] + (Math.Cos(angle) * LastSpace);
                                                prevPoint[1] = prevPoint[1] + (Math.Sin(angle) * LastSpace);
                                            }
                                        }
                                        curPoint[0] = prevPoint[0] + (Math.Cos(angle) * maxDist);
                                        curPoint[1] = prevPoint[1] + (Math.Sin(angle) * maxDist);

                                        // This rounded distance equals maxDist in practice, so
                                        // each candidate passes on to the GetPlaneInnerPoint test.
                                        LastSpace = Math.Round(MathFunctions.GetDistTwoPts2D(prevPoint, curPoint), 3);
                                        if (LastSpace == maxDist)
                                        {
                                            if (TerrainLib.MathFunctions.GetPlaneInnerPoint(ref prevPoint, BL.TriangleList, BL.ScanRadius))
                                            {
                                                objPoint = Program.objACAD.ActiveDocument.ModelSpace.AddPoint(prevPoint);
                                                objPoint.color = ACAD_COLOR.acGreen;
                                                BL.AddAECPoint(ref BL.PointsList, prevPoint[0], prevPoint[1], prevPoint[2]);
                                            }
                                        }
                                        LastSpace = 0.0;
                                        curSpace = dblSpace;  //copying previous space to current space
                                    }

                                    // The remainder is the part of the edge after the last step
                                    // start. It becomes the next edge's offset.
                                    LastSpace = LineLength - curSpace;
                                }
                                else
                                {
                                    LastSpace = LineLength;
                                }

                            }

                            // Appends the whole point list, including the start vertices added
                            // above, to the dataset's Points table.
                            foreach (AEC.DelaunayTriangulator.Point tmpP in BL.PointsList)
                            {
                                ProESTMDI.ME.dsbuildingDBase.Points.AddPointsRow(2, tmpP.X, tmpP.Y, tmpP.Z, "");
                            }
                        }
                        else
                        {
                            if (cMsgBox("Do you want to skip Terrain Modal?") == DialogResult.No)
                            {
                                chkReturn = true;
                            }
                        }
                    } while (chkReturn);
                }
            }
            catch { }
        }


        /// <summary>
        /// Runs on bgLoad's worker thread and switches on btnCommand's text, which btnNext_Click
        /// set before the press. Each case brackets its AutoCAD calls with StartUndoMark and
        /// EndUndoMark, and places the end after an inner catch so the mark is closed even when a
        /// call throws.
        /// </summary>
        private void bgLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (AutoCADUtil.GetAcadStatus(ref Program.objACAD))
                {
                    // Filled only by the cases that set the Terrain flag on the first row of the
                    // Temp table.
                    BuildingDBase.TempRow trow = null;
                    switch (btnCommand.Text.ToLower())
                    {
                        // The setup case either closes the undo mark that the terrain path opened,
                        // or runs the full setup inside its own mark.
                        case ("&setup"):
                            {
                                Control[] cs = this.pnlContainer.Controls.Find("chkTerrain", true);
                                // Stores the checkbox in the field; the floors case reads this
                                // same field later.
                                chkTerrain = (CheckBox)cs[0];

                                // The terrain path has already set the window and written the
                                // diagram file, so here it only closes the undo mark opened in
                                // btnCommand_Click.
                                if (chkTerrain.Checked)
                                {
                                    Program.objACAD.ActiveDocument.EndUndoMark();
                                    break;
                                }
                                Program.objACAD.ActiveDocument.StartUndoMark();
                                try
                                {
                                    // The flag is cleared so that SetONScreenWindow sets the
                                    // corner points again before ExplodeBlockRef uses them.
                                    Program.isSetOnScreenWinPoints = false;
                                    AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                                    AutoCADUtil.ExplodeBlockRef(ref Program.objACAD, Program.TopLeftPoint, Program.BottomRightPoint);
                                    // Removes any leftover selection set named SS1. The catch
                                    // covers the case where no such set exists.
                                    try
                                    {
                                        ((IAcadSelectionSet)((IAcadSelectionSets)Program.objACAD.ActiveDocument.SelectionSets).Item("SS1")).Delete();
                                    }
                                    catch { }

                                    // diagram spot
                                    AutoCADUtil.CreateLineDiagramFile(ref Program.objACAD, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                                    // After the diagram file is written and the view zoomed, the
                                    // window is set once more with a cleared flag, so later steps
                                    // use corners taken from the zoomed view.
                                    Program.objACAD.ZoomExtents();
                                    Program.isSetOnScreenWinPoints = false;
                                    AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);

                                    if (chkTerrain.Checked)
                                    {
                                        trow = ProESTMDI.ME.dsbuildingDBase.Temp[0];
                                        trow.Terrain = true;
                                    }
                                }
                                catch { }
                                Program.objACAD.ActiveDocument.EndUndoMark();
                                break;
                            }
                        case ("identifying columns"):
                            {
                                // Column identification runs SetONScreenWindow, removes
                                // overlapping polylines on every layer in the window, sets up the
                                // cyan Column layer, and runs SetGroupClosedPolyLines, all inside
                                // one undo mark.
                                Program.objACAD.ActiveDocument.StartUndoMark();
                                try
                                {
                                    AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref  Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                                    AutoCADUtil.DeleteOverLappingPLinesAllLayers(ref Program.objACAD, Program.TopLeftPoint, Program.BottomRightPoint);
                                    AutoCADUtil.ManagerLayer(ref Program.objACAD, "Column", AcColor.acCyan, Program.TopLeftPoint, Program.BottomRightPoint);
                                    AutoCADUtil.SetGroupClosedPolyLines(ref Program.objACAD, Program.TopLeftPoint, Program.BottomRightPoint);
                                    // Refreshes the AutoCAD display so the new groups are visible
                                    // before the user goes on to the group list.
                                    Program.objACAD.Update();
                                }
                                catch { }

                                Program.objACAD.ActiveDocument.EndUndoMark();
                                break;
                            }
                        case ("delete unchecked groups"):
                            {
                                Program.objACAD.ActiveDocument.StartUndoMark();
                                try
                                {
                                    AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref  Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                                    // Maps each unchecked group name to its handle as a string,
                                    // taken from htAllGroups.
                                    Hashtable htSelGrps = new Hashtable();
                                    Control[] cs = this.pnlContainer.Controls.Find("DynChekList", true);
                                    CheckBox objChkBox = null;
                                    // If the list panel is missing, the table stays empty and
                                    // DeleteUnwantedGroups is called with no groups.
                                    if (cs.Length > 0)
                                    {
                                        foreach (Control c in cs[0].Controls)
                                        {
                                            // The list also holds spacer labels, so only controls
                                            // whose exact type is CheckBox are read.
                                            if (c.GetType() == typeof(CheckBox))
                                            {
                                                objChkBox = (CheckBox)c;
                                                if (!objChkBox.Checked)
                                                {
                                                    // Relies on htAllGroups, which DeleteUnwantedGroups
                                                    // filled when the list was built. A name missing
                                                    // from it makes ToString throw, and the catch then
                                                    // skips the deletion.
                                                    htSelGrps.Add(objChkBox.Text, htAllGroups[objChkBox.Text].ToString());
                                                }
                                            }
                                        }
                                    }
                                    AutoCADUtil.DeleteUnwantedGroups(ref Program.objACAD, Program.TopLeftPoint, Program.BottomRightPoint, htSelGrps);
                                }
                                catch { }

                                Program.objACAD.ActiveDocument.EndUndoMark();
                                break;
                            }
                        case ("set column grid"):
                            {
                                Program.objACAD.ActiveDocument.StartUndoMark();
                                try
                                {
                                    AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref  Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                                    // DXF group code 8 filters on layer name and code 0 on entity
                                    // type, so only lightweight polylines on the ProEST_Column
                                    // layer are selected.
                                    short[] dxfCodes = new short[2];
                                    object[] dxfDatas = new object[2];
                                    dxfCodes[0] = 8;
                                    dxfDatas[0] = "ProEST_Column";
                                    dxfCodes[1] = 0;
                                    dxfDatas[1] = "LWPolyLine";
                                    AutoCADUtil.SetXLinesThroughClosedPolyLines(ref Program.objACAD, dxfCodes, dxfDatas, Program.TopLeftPoint, Program.BottomRightPoint);

                                    AutoCADUtil.Top_View(ref Program.objACAD);
                                    // The worker then waits on this warning, while the user
                                    // removes unneeded construction lines in AutoCAD.
                                    wMsgBox("Keep required X-Lines that passes through center lines of beams." + Environment.NewLine +
                                            "Delete that are no more required.");
                                }
                                catch { }
                                Program.objACAD.ActiveDocument.EndUndoMark();
                                break;
                            }
                        case ("draw reference lines"):
                            {
                                Program.objACAD.ActiveDocument.StartUndoMark();
                                try
                                {
                                    AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref  Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);

                                    // The status is checked again between the calls. The result is
                                    // ignored, but the application reference is passed by ref each
                                    // time.
                                    AutoCADUtil.GetAcadStatus(ref Program.objACAD);
                                    AutoCADUtil.SetReferenceLines(ref Program.objACAD, Program.TopLeftPoint, Program.BottomRightPoint);
                                    AutoCADUtil.GetAcadStatus(ref Program.objACAD);
                                    AutoCADUtil.Top_View(ref Program.objACAD);
                                    AutoCADUtil.GetAcadStatus(ref Program.objACAD);

                                    // Receives Program.CurrentFloor and the on-screen window
                                    // corners.
                                    AutoCADUtil.PickUp_ReferenceLines_and_DrawBeams_Walls(ref Program.objACAD, Program.CurrentFloor, Program.TopLeftPoint, Program.BottomRightPoint);
                                }
                                catch { }
                                Program.objACAD.ActiveDocument.EndUndoMark();
                                break;
                            }
                        case ("footings and capitals"):
                            {
                                Program.objACAD.ActiveDocument.StartUndoMark();
                                try
                                {
                                    AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref  Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);

                                    // Receives the current floor and the window corners, and is
                                    // followed by a south-west view so the result can be checked.
                                    AutoCADUtil.DrawFootings(ref Program.objACAD, Program.CurrentFloor, Program.TopLeftPoint, Program.BottomRightPoint);

                                    AutoCADUtil.SW_View(ref Program.objACAD);
                                }
                                catch { }
                                Program.objACAD.ActiveDocument.EndUndoMark();
                                break;
                            }
                        case ("beam center lines"):
                            {
                                Program.objACAD.ActiveDocument.StartUndoMark();
                                try
                                {
                                    // Switches off ProEST_IntWallCL during beam editing. Item
                                    // throws if the layer does not exist, and the catch then skips
                                    // the whole step.
                                    objLayer = (AcadLayer)Program.objACAD.ActiveDocument.Layers.Item("ProEST_IntWallCL");
                                    objLayer.LayerOn = false;

                                    AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref  Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                                    // On Yes, DrawExtraBeams runs for the current floor with false
                                    // as its last argument; on No, only the messages follow.
                                    if (cMsgBox("Click Yes to create additional beams") == DialogResult.Yes)
                                    {

                                        AutoCADUtil.DrawExtraBeams(ref Program.objACAD, Program.CurrentFloor, Program.TopLeftPoint, Program.BottomRightPoint, false);
                                    }
                                    iMsgBox("Move all beam lines to beam center before going to next step.");

                                    // The stop box blocks this worker until the user has finished
                                    // moving beam lines in AutoCAD.
                                    sMsgBox("Do not press OK/Close this Dialogbox until editing your drawing." + Environment.NewLine +
                                         "Current Step: Move all beam lines to beam center.");
                                    AutoCADUtil.GetAcadStatus(ref Program.objACAD);
                                    // The layer is switched on again only if every call since it
                                    // was switched off succeeded; an exception in between leaves
                                    // it off.
                                    objLayer.LayerOn = true;

                                    AutoCADUtil.SW_View(ref Program.objACAD);
                                }
                                catch { }
                                Program.objACAD.ActiveDocument.EndUndoMark();
                                break;
                            }
                        case ("wall center lines"):
                            {
                                Program.objACAD.ActiveDocument.StartUndoMark();
                                try
                                {
                                    // Switches off the beam centre line layer during wall editing.
                                    objLayer = (AcadLayer)Program.objACAD.ActiveDocument.Layers.Item("ProEST_BeamCL");
                                    objLayer.LayerOn = false;
                                    AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref  Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                                    // On No, the layer switched off above stays off, because it is
                                    // only switched back on inside this branch.
                                    if (cMsgBox("Click YES to create additional walls") == DialogResult.Yes)
                                    {

                                        AutoCADUtil.DrawExtraWalls(ref Program.objACAD, Program.CurrentFloor, Program.TopLeftPoint, Program.BottomRightPoint, false);
                                        iMsgBox("Move all wall lines to wall center before going to next step.");

                                        sMsgBox("Do not press OK/Close this Dialogbox until editing your drawing." + Environment.NewLine +
                                                "Current Step: Move all wall lines to wall center.");
                                        AutoCADUtil.GetAcadStatus(ref Program.objACAD);
                                        objLayer.LayerOn = true;
                                    }
                                    // Runs FindExternalWalls and then OpeningType on the window,
                                    // whether or not extra walls were drawn.
                                    AutoCADUtil.FindExternalWalls(ref Program.objACAD, Program.TopLeftPoint, Program.BottomRightPoint);

                                    AutoCADUtil.OpeningType(ref Program.objACAD, Program.TopLeftPoint, Program.BottomRightPoint);

                                    AutoCADUtil.SW_View(ref Program.objACAD);
                                }
                                catch { }
                                Program.objACAD.ActiveDocument.EndUndoMark();
                                break;
                            }
                        case ("floors, roof and staircases"):
                            {
                                Program.objACAD.ActiveDocument.StartUndoMark();
                                try
                                {
                                    // Sets up the red RoofLines layer first, then updates the
                                    // window and runs FindSlab.
                                    AutoCADUtil.ManagerLayer(ref Program.objACAD, "RoofLines", AcColor.acRed, Program.TopLeftPoint, Program.BottomRightPoint);
                                    AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref  Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                                    AutoCADUtil.FindSlab(ref Program.objACAD, Program.TopLeftPoint, Program.BottomRightPoint);
                                    if (cMsgBox("Click Yes to create Roof Structure?") == DialogResult.Yes)
                                    {
                                        // DrawRoof receives a null FD row and the level name
                                        // "Roof".
                                        BuildingDBase.FDRow o1 = null;
                                        string level = "Roof";
                                        AutoCADUtil.DrawRoof(ref Program.objACAD, o1, level);
                                    }
                                    // Uses the field set in the setup case. If that case never ran
                                    // in this form, this throws, and the catch ends the step
                                    // before SW_View runs.
                                    if (chkTerrain.Checked)
                                    {
                                        AutoCADUtil.AddAreaExcavation(ref Program.objACAD, Program.TopLeftPoint, Program.BottomRightPoint);
                                        // Indexing row 0 throws when the Temp table is empty, and
                                        // the catch ends the step.
                                        trow = ProESTMDI.ME.dsbuildingDBase.Temp[0];
                                        trow.Terrain = true;
                                    }
                                    AutoCADUtil.SW_View(ref Program.objACAD);
                                }
                                catch { }
                                Program.objACAD.ActiveDocument.EndUndoMark();
                                break;
                            }

                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs on the UI thread once the worker ends. It records the step just run in lblStatus,
        /// re-enables the buttons, restores the full size and, unless the wizard is ready to
        /// finish, moves to the next step by calling btnNext_Click.
        /// </summary>
        private void bgLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                lblStatus.Text = "Last Action:   " + btnCommand.Text;
                // Only after the floors step does Next become Finish, so the next Next press
                // closes the wizard.
                if (btnCommand.Text == "Floors, Roof and Staircases")
                {
                    btnNext.Enabled = true;
                    btnNext.Text = "Finish";
                }
                this.btnBack.Enabled = true;
                this.btnCommand.Enabled = true;
                this.btnNext.Enabled = true;
                this.pgLoad.Visible = false;
                this.Opacity = 1.0;
                Size = new Size(550, 300);
                // When Next already reads Finish, the automatic advance is skipped and the user
                // decides when to finish.
                if (btnNext.Text != "Finish")
                    btnNext_Click(sender, new EventArgs());

            }
            catch { }
        }
        #region Wizard Instructions
        /// <summary>
        /// Replaces the panel's contents with one bold label per string. Each label docks to the
        /// top, and a label added later sits above earlier ones, so the arrays list their lines
        /// last-to-first to read 1, 2, 3 from the top.
        /// </summary>
        private void AddText2Panel(string[] strHelp)
        {
            pnlContainer.Controls.Clear();//its element description screen, so first clear details screen.
            Label lblHelp = null;
            foreach (string sHelp in strHelp)
            {
                lblHelp = new Label();
                lblHelp.Text = sHelp;
                lblHelp.AutoSize = false;
                lblHelp.Font = new Font("Verdana", 6.5f, FontStyle.Bold);
                // Strings over 50 characters get taller labels: rows = ceil(length / 85), each row
                // being the label's height minus 8. A 200-character string gives ceil(2.35) = 3
                // rows. Shorter strings keep the default size.
                if (sHelp.Length > 50)
                    lblHelp.Size = new Size(pnlContainer.Width, (Convert.ToInt32(Math.Ceiling((Convert.ToDouble(sHelp.Length) / 85.00))) * (lblHelp.Height - 8)));
                lblHelp.Dock = DockStyle.Top;
                pnlContainer.Controls.Add(lblHelp);
            }

        }


        /// <summary>
        /// Builds the first page: the instructions, plus a bottom strip with the "Include Terrain
        /// Modal" checkbox that btnCommand_Click and the worker later find by the name chkTerrain.
        /// </summary>
        private void Setup()
        {
            // Written last-to-first because of the top docking in AddText2Panel.
            string[] strHelp = { "4. Press Setup to proceed…", 
                                     "3. Respond to the dialogs prompted by the Wizard or messages at the AutoCAD command prompt precisely; else you may have to restart the Wizard again.",
                                     "2. You need to setup the input drawing file; the process scales, cleans and scan objects required for the " + Program.Version + " to capture drawing data.",
                                                                          "1. Wait until your Input AutoCAD file is opened."
                               };
            AddText2Panel(strHelp);
            // Docking to the bottom keeps the checkbox strip below the instruction labels.
            Panel popMessage = new Panel();
            popMessage.Height = 25;

            popMessage.Name = "pnlCheck";
            popMessage.Dock = DockStyle.Bottom;
            pnlContainer.Controls.Add(popMessage);

            // This local variable hides the field; the field is only assigned later, when the
            // worker looks the box up by its name.
            CheckBox chkTerrain = new CheckBox();
            chkTerrain.Text = "Include Terrain Modal";
            chkTerrain.Name = "chkTerrain";
            chkTerrain.Font = new Font("Verdana", 6.5f, FontStyle.Bold);
            chkTerrain.Checked = false;
            chkTerrain.Left = 10;
            chkTerrain.Width = 200;
            chkTerrain.Dock = DockStyle.None;
            popMessage.Controls.Add(chkTerrain);

            // F1 on the form opens the matching topic in the help file set on helpProvider1.
            helpProvider1.SetHelpKeyword(this, "dwgSetUpWizard.html");
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
        }

        /// <summary>
        /// Shows only the instructions for column identification; the work itself runs in the
        /// worker when the button is pressed.
        /// </summary>
        private void IdentifyingColumns()
        {
            string[] strHelp = {"2. The Wizard groups similar sized Polylines and reports you to decide whether to retain them as columns. Please note that all the closed polylines shall be read as columns by the " + Program.Version + ".",
                                    "1. Wizard identifies only closed Light Weight Polylines as columns from the Input Drawing.  If you do not have any, you may have to draw them manually and proceed."
                                 };
            AddText2Panel(strHelp);
            helpProvider1.SetHelpKeyword(this, "IdentityCol.html");
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
        }

        /// <summary>
        /// Builds the page on which each AutoCAD group in the drawing gets a checkbox. The worker
        /// deletes the groups left unchecked.
        /// </summary>
        private void DeleteUnwantedGroups()
        {
            try
            {
                string[] strHelp = {
                                       "2. If you wish them to be columns of your project, check them to retain in the list.",
                                       
                                       "1. " + Program.Version + " treats all the groups as different types of columns in your project."
                                       };
                AddText2Panel(strHelp);
                helpProvider1.SetHelpKeyword(this, "RetainedDesig.html");
                helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);

                // Named DynChekList so that the worker and the Check Inverse handler can find it
                // by name.
                Panel dynChkList = new Panel();
                dynChkList.Dock = DockStyle.Bottom;
                dynChkList.BorderStyle = BorderStyle.Fixed3D;
                dynChkList.Name = "DynChekList";
                dynChkList.Size = new Size(pnlContainer.Width, 70);
                dynChkList.AutoScroll = true;

                // Recreated on every visit, so it always holds exactly the groups in the drawing
                // at that moment.
                htAllGroups = new Hashtable();
                CheckBox objChkBox = null;

                // A blank spacer label at the top of the list.
                Label lblHelp = new Label();
                lblHelp.Height = 15;
                lblHelp.Text = " ";
                lblHelp.Dock = DockStyle.Top;
                dynChkList.Controls.Add(lblHelp);

                // Keys are group names and values are handles. Hashtable.Add throws on a repeated
                // name, and the catch then leaves the page only partly built.
                foreach (AcadGroup ag in ((IAcadDocument)Program.objACAD.ActiveDocument).Groups)
                {
                    htAllGroups.Add(ag.Name, ag.Handle);
                }

                //Sorting by AEC number for the Columns
                List<AEC_AcadSort> AEC_Array = new List<AEC_AcadSort>();
                // The checkboxes follow the order returned by AECNumberSorting, not the order of
                // the drawing's group collection.
                AEC_Array = AutoCADUtil.AECNumberSorting(htAllGroups);



                foreach (AEC_AcadSort keys in AEC_Array)
                {
                    objChkBox = new CheckBox();
                    objChkBox.Height = 15;
                    objChkBox.Dock = DockStyle.Top;
                    // The checkbox text is the group name, which is also the key the worker uses
                    // to look up the handle in htAllGroups.
                    objChkBox.Text = keys.Key;
                    dynChkList.Controls.Add(objChkBox);
                }


                // A one-pixel spacer docked at the bottom of the list.
                lblHelp = new Label();
                lblHelp.Height = 1;
                lblHelp.Text = " ";
                lblHelp.Dock = DockStyle.Bottom;
                dynChkList.Controls.Add(lblHelp);

                pnlContainer.Controls.Add(dynChkList);
                // The Check Inverse box sits in pnlContainer, outside the list, so the worker's
                // scan of the list never reads it.
                objChkBox = new CheckBox();
                objChkBox.Height = 15;
                objChkBox.Text = "Check Inverse";
                objChkBox.ForeColor = System.Drawing.Color.Blue;
                // Every change of its state inverts the whole list.
                objChkBox.CheckStateChanged += new EventHandler(chk_CheckStateChanged);
                objChkBox.Dock = DockStyle.Bottom;
                pnlContainer.Controls.Add(objChkBox);

            }
            catch { }
        }

        /// <summary>
        /// Flips each checkbox in the list on its own, whatever the new state of Check Inverse is.
        /// With group A checked and B unchecked, one click leaves A unchecked and B checked.
        /// </summary>
        void chk_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                Control[] cs = this.pnlContainer.Controls.Find("DynChekList", true);
                CheckBox chk = null;
                if (cs.Length > 0)
                {
                    foreach (Control c in cs[0].Controls)
                    {
                        if (c is CheckBox)
                        {
                            chk = (CheckBox)c;
                            // Only direct children of the list panel are flipped; the spacer
                            // labels fail the type test.
                            chk.Checked = !chk.Checked;
                        }
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Shows the column grid instructions; the grid itself is built by the worker's "set column
        /// grid" case.
        /// </summary>
        private void SetColumnGrid()
        {
            string[] strHelp = {
                                        "3. Alternatively you may draw a closed polyline and set the Layer of this item to ProEST_Column.",

                                        "2. You will have clear picture of your column arrangement drawn in the original drawing. If you wish the arrangement is not the one you expected, you may redraw closed polylines and resume Identify Column… step of this wizard by pressing Back button.",

                                        "1. " + Program.Version + " creates automatically a column grid by X-lines passing through C.G. of each column so created from the previous process.",
                                   };
            AddText2Panel(strHelp);
            helpProvider1.SetHelpKeyword(this, "setColGrid.html");
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
        }

        /// <summary>
        /// Instructions only; the "draw reference lines" case of the worker does the drawing.
        /// </summary>
        private void DrawReferenceLines()
        {
            string[] strHelp = {     
                                        "2. Suggest to shift lines if required  at this stage to match the centre lines before pressing Draw Reference Lines.",

                                        "1. If you find some extra reference lines you may erase them."  
                                   };
            AddText2Panel(strHelp);
            helpProvider1.SetHelpKeyword(this, "RefLine.html");
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
        }

        /// <summary>
        /// Instructions for the footing step that DrawFootings runs in the worker.
        /// </summary>
        private void FoundationElementsandCapitals()
        {
            string[] strHelp = {       
                                        "1. " + Program.Version  + " prompts to set parameters to create default plans for foundation Leveling Course, Footings, Pedestals and Column Capitals etc. you may have to edit them to suit your requirement."                
                                   };
            AddText2Panel(strHelp);
            helpProvider1.SetHelpKeyword(this, "nonColFooting.html");
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
        }

        /// <summary>
        /// Instructions for the beam step, whose worker case switches off the internal wall layer
        /// while the user edits.
        /// </summary>
        private void BeamCentreLines()
        {
            string[] strHelp = {   
                                        "3. Additional secondary beams may have to be drawn to append to the beam database. You may add arcs as desired to create curved beams.",

                                         "2. Shift some beam lines so created to suit the desired alignment.", 
                                    
                                        "1. " + Program.Version + " may create unwanted beams where they are not required. Delete them on the drawing."

                                   };
            AddText2Panel(strHelp);
            helpProvider1.SetHelpKeyword(this, "BeamCenter.html");
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
        }

        /// <summary>
        /// Instructions for the wall step, which can add walls and then runs the external wall and
        /// opening checks.
        /// </summary>
        private void WallCentreLines()
        {
            string[] strHelp = {     
                                        "3. Additional partition walls may have to be drawn to append to the wall database. You may add arcs as desired to create curved walls.",

                                         "2. Shift some wall lines so created to suit desired alignment.",
                                    
                                        "1. " + Program.Version + " may create unwanted walls where they are not required. Delete them on the drawing."

                                   };
            AddText2Panel(strHelp);
            helpProvider1.SetHelpKeyword(this, "WallCenter.html");
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
        }

        /// <summary>
        /// Instructions for the final step, after which Next turns into Finish.
        /// </summary>
        private void SlabsandStaircases()
        {
            string[] strHelp = {       "3. Click Finish to store database and return to Quantity Manager.",

                                        "2. If you set a staircase opening, you are prompted to create flights using lines from lower Floor to upper Floor. The drafting direction and order of such lines so created decide alignment, shape and size of the staircase.",

                                         "1. " + Program.Version + " prompts you to draw an outer slab boundary followed by open to sky areas and staircase pits. You may be required to draw them in Closed Polylines. " + Program.Version + " repeats the process for separated sets of Slabs, Pits, Openings and Roof."
                                   };
            AddText2Panel(strHelp);
            helpProvider1.SetHelpKeyword(this, "FloorSlab.html");
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
        }

        #endregion
        /// <summary>
        /// Reads the column and beam polylines inside the on-screen window, converting each
        /// column's vertices and bulges to semicolon-separated text.
        /// </summary>
        private void WriteDataToDB()
        {

            AcadSelectionSet objSSet = null;



            short[] dxfCodes = new short[2];
            object[] dxfDatas = new object[2];
            // Code 8 matches the layer and code 0 the entity type, so only lightweight polylines
            // on ProEST_Column are selected.
            dxfCodes[0] = 8;
            dxfDatas[0] = "ProEST_Column";
            dxfCodes[1] = 0;
            dxfDatas[1] = "LWPolyline";


            string lwCoordinates = "";
            double[] lstCoordn = null;
            string lstBulge = "";
            int pCount = 0;


            // Columns
            AutoCADUtil.SelectEntitiesOnScreen_MultipleFilter(ref Program.objACAD, ref objSSet, "SELSET", dxfCodes, dxfDatas,
                                                            Program.TopLeftPoint, Program.BottomRightPoint, AcSelect.acSelectionSetCrossing);


            // Assumes SelectEntitiesOnScreen_MultipleFilter has set objSSet; if it is still null,
            // reading Count throws and the method has no catch.
            if (objSSet.Count > 0)
            {
                foreach (AcadLWPolyline poly in objSSet)
                {
                    lstCoordn = (double[])poly.Coordinates;  //stores Polyline Coordinates(x,y)in an array of doubles
                    pCount = 0;
                    // The strings grow across all polylines with no separator between them. For
                    // [x0, y0, x1, y1] the coordinates add "x0;y0;x1;y1;" and the bulges of
                    // vertices 0 and 1.
                    for (int Cnt = 0; Cnt < lstCoordn.Length; Cnt++)
                    {
                        lwCoordinates += lstCoordn[Cnt].ToString() + ";";

                        // Every even index starts a new x,y pair, so pCount counts vertices and
                        // selects the bulge of each one.
                        if (Cnt % 2 == 0)  //reads the bulge of each vertex and stores it separately
                        {
                            lstBulge += poly.GetBulge(pCount) + ";";
                            pCount++;
                        }
                    }
                }
            }

            // Beams

            dxfCodes[0] = 8;
            // The same selection set name and objSSet are reused for the beam filter on
            // ProEST_BeamCL.
            dxfDatas[0] = "ProEST_BeamCL";
            dxfCodes[1] = 0;
            dxfDatas[1] = "Polyline";

            AutoCADUtil.SelectEntitiesOnScreen_MultipleFilter(ref Program.objACAD, ref objSSet, "SELSET", dxfCodes, dxfDatas,
                                                            Program.TopLeftPoint, Program.BottomRightPoint, AcSelect.acSelectionSetCrossing);

            if (objSSet.Count > 0)
            {
                // Each selected entity is cast to Acad3DPolyline, so the filter has to return only
                // that type.
                foreach (Acad3DPolyline poly in objSSet)
                {
                    lstCoordn = (double[])poly.Coordinates;  //stores Polyline Coordinates(x,y)in an array of doubles
                }
            }
        }

        /// <summary>
        /// Guards closing: until the wizard is finished, it asks whether to abort. Yes closes the
        /// project in the main form and resets its menus; any other answer cancels the close.
        /// </summary>
        private void PEWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing through Finish sets IsFinished first, so no question is asked.
                if (!IsFinished)
                {
                    // Both flags are set on Yes, so any later close of this form passes without
                    // the question.
                    if (cMsgBox("Are you sure to abort capturing AutoCAD plan drawing data to " + Program.Version + "?") == DialogResult.Yes && !IsWishToClose)
                    {
                        IsWishToClose = true;
                        IsFinished = true;

                        //Wizard closed.Terminate the Project
                        ProESTMDI.ME.Show();
                        ProESTMDI.ME.CloseProject();
                        ProESTMDI.ME.EnableMenuItems(MenuMode.Start);

                    }
                    else
                    {
                        // Cancelling keeps the wizard open at its current step. If an exception is
                        // thrown before this point, the catch lets the close go ahead.
                        e.Cancel = true;
                    }
                }
            }
            catch { }
        }

    }
}
