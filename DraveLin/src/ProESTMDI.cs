/*
 * Main MDI window of an estimating program that drives AutoCAD through COM and keeps the open
 * project in a typed dataset. On load, bgFormLoad starts AutoCAD and reads the defaults XML. When
 * it finishes, bgTerrian hands AutoCAD to the terrain library, and the program either opens a
 * project named on the command line or enters Start mode. OpenFile, CloseProject and SaveProject
 * keep dsbuildingDBase, SavePath and Program.ExistingProject in step, and EnableMenuItems switches
 * the menus between Start and project modes. Most drawing handlers set the on-screen window, look
 * up the active storey from Program.CurrentFloor, call AutoCADUtil and swallow any exception.
 * Report items set CurrentReport behind a dongle login check.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using copyLock;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;

namespace DraveLin
{
    public partial class ProESTMDI : Form
    {
        /// <summary>
        /// The main window; set when it is created.
        /// </summary>
        public static ProESTMDI ME;

        /// <summary>
        /// The open project's building data.
        /// </summary>
        public BuildingDBase dsbuildingDBase = new BuildingDBase();

        /// <summary>
        /// The application defaults: the file SaveAppData writes, else the ones shipped beside
        /// the program.
        /// </summary>
        public PEDefaults dsDefaults = new PEDefaults();

        /// <summary>
        /// Manifest name of the report definition the next Reports form shows.
        /// </summary>
        public string CurrentReport = "DraveLin.AreaBasedItems.rdlc";

        /// <summary>
        /// File the open project is saved to. While it is empty, SaveProject asks for a path and
        /// the CPWD export prompts for a file. OpenFile, SaveProject and the billing export each
        /// set it, so a later Save writes to the file set last.
        /// </summary>
        private string SavePath = "";
        // No dongle key has been issued for this copy.
        private string DongleKey = "";
        /// <summary>
        /// When true, the report menu items open their report even if the dongle login does not
        /// return the exact success string.
        /// </summary>
        private bool UserLoginCk = false;
        /// <summary>
        /// Set true once the form loads. FormClosing shows the trial feedback dialog only while
        /// this is true and then clears it, so a second close attempt does not show the dialog
        /// again.
        /// </summary>
        private bool FlgClose = false;
        /// <summary>
        /// Start page form, created on first show and then hidden and shown again rather than
        /// recreated, so its state survives toggling.
        /// </summary>
        private StartUp objStartUp;

        /// <summary>
        /// Per-user defaults file under the roaming application-data folder. SaveAppData writes it,
        /// and bgFormLoad_DoWork reads it ahead of the copy shipped beside the executable.
        /// </summary>
        internal static readonly string AppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DraveLin", "PEDefaults.xml");

        /// <summary>
        /// Other forms reach this window through the static ME, which stays null until the first
        /// instance is constructed; each new instance replaces it.
        /// </summary>
        public ProESTMDI()
        {
            InitializeComponent();
            ME = this;
        }

        /// <summary>
        /// AutoCAD start-up and the defaults read run on bgFormLoad so the window can paint first;
        /// start-up continues in bgFormLoad_RunWorkerCompleted.
        /// </summary>
        private void ProESTMDI_Load(object sender, EventArgs e)
        {
            FlgClose = true;
            lblStatus.Text = "Connecting to AutoCAD...";
            bgFormLoad.RunWorkerAsync();
        }

        /// <summary>
        /// Connects to AutoCAD and loads the application defaults.
        /// </summary>
        private void bgFormLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            // Starts an AutoCAD instance through COM and keeps it in Program.objACAD, the object
            // every drawing handler here passes by ref. This runs on the worker thread. If it
            // throws, the error lands in the completed event's arguments, which
            // bgFormLoad_RunWorkerCompleted does not read, so start-up carries on.
            Program.objACAD = new AcadApplicationClass();
            Program.objACAD.Visible = true;
            // The per-user file wins whenever it exists. If neither file exists, File.OpenRead
            // throws FileNotFoundException on the worker thread and dsDefaults keeps its empty
            // initial dataset.
            string path = File.Exists(AppDataPath) ? AppDataPath : Path.Combine(Application.StartupPath, "PEDefaults.xml");
            using (FileStream file = File.OpenRead(path))
            {
                // The file holds a ProESTDefaults wrapper, not the dataset itself, so the dataset
                // is taken from its Data property. The result replaces the instance created at
                // field initialisation.
                dsDefaults = ((ProESTDefaults)new XmlSerializer(typeof(ProESTDefaults)).Deserialize(file)).Data;
            }
        }

        /// <summary>
        /// Writes the application defaults for the next start.
        /// </summary>
        public void SaveAppData()
        {
            // Wrapping in ProESTDefaults makes the written file match what bgFormLoad_DoWork
            // deserialises.
            ProESTDefaults defaults = new ProESTDefaults();
            defaults.Data = dsDefaults;
            // Creates the DraveLin folder on first save; it does nothing if the folder already
            // exists.
            Directory.CreateDirectory(Path.GetDirectoryName(AppDataPath));
            // File.Create truncates an existing file, so each save fully replaces the previous
            // defaults.
            using (FileStream file = File.Create(AppDataPath))
            {
                new XmlSerializer(typeof(ProESTDefaults)).Serialize(file, defaults);
            }
        }

        /// <summary>
        /// Without a project only File, View, Tools, Window and Help apply; with one (new, open,
        /// updated or saved) the project's commands and toolbars are enabled too.
        /// </summary>
        public void EnableMenuItems(MenuMode mode)
        {
            // Every mode except Start counts as having a project. For example, Open, New, Save and
            // Update all enable the same items.
            bool project = mode != MenuMode.Start;
            // These nine items are the project-only commands; File, View, Tools, Window and Help
            // stay as they are in every mode.
            foreach (ToolStripItem item in new ToolStripItem[] { saveToolStripMenuItem, saveAsToolStripMenuItem, closeToolStripMenuItem, editToolStripMenuItem, storeyToolStripMenuItem, addToolStripMenuItem, threeDToolStripMenuItem, estimateToolStripMenuItem, reportsToolStripMenuItem })
                item.Enabled = project;
            tbStoreyData.Enabled = project;
            tbDraw3D.Enabled = project;
            // Clears any leftover status, such as the "Connecting to AutoCAD..." text set at load.
            lblStatus.Text = "";
            // The start page belongs to Start mode.
            if (project == startUpToolStripMenuItem.Checked)
                startUpToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reads a project file into dsbuildingDBase and opens it in the quantity manager; a file
        /// that can't be read as a project is shown as an error and leaves Start mode.
        /// </summary>
        public void OpenFile(string path)
        {
            try
            {
                // A fresh dataset keeps rows of an earlier project from merging into the one being
                // read.
                dsbuildingDBase = new BuildingDBase();
                // IgnoreSchema reads the data into the typed dataset's own tables and skips the
                // inline schema SaveProject writes. Elements that match no table or column are
                // dropped.
                dsbuildingDBase.ReadXml(path, XmlReadMode.IgnoreSchema);
                SavePath = path;
                Program.ExistingProject = true;
                // The quantity manager opens as an MDI child of this window and works on
                // dsbuildingDBase through ME.
                LevelManager levelManager = new LevelManager();
                levelManager.MdiParent = this;
                levelManager.Show();
                // Menus switch to project mode before the terrain rebuild, so a failure there
                // still reaches the catch, which resets them to Start.
                EnableMenuItems(MenuMode.Open);
                // The terrain the wizard saved goes back to the terrain library: its points and their triangles.
                TerrainLib.BL.PointsList = new System.Collections.Generic.List<AEC.DelaunayTriangulator.Point>();
                foreach (BuildingDBase.PointsRow drPt in dsbuildingDBase.Points.Rows)
                    TerrainLib.BL.AddAECPoint(ref TerrainLib.BL.PointsList, drPt.X, drPt.Y, drPt.Z);
                // Triangulates every restored point. The string argument is passed through
                // unchanged.
                TerrainLib.BL.TriangleList = new AEC.DelaunayTriangulator.DelaunayTriangulation2d().Triangulate(TerrainLib.BL.PointsList, "202019042007");
            }
            catch (Exception ex) { CloseProject(); EnableMenuItems(MenuMode.Start); PEWizard.iMsgBox(ex.Message); }
        }

        /// <summary>
        /// Closes the project's windows and empties the project; the callers then set Start mode.
        /// </summary>
        public void CloseProject()
        {
            // The start page is skipped because its menu item shows and hides it rather than
            // recreating it. MdiChildren returns an array, so closing children does not disturb
            // the loop.
            foreach (Form child in MdiChildren)
                if (child.Name != "StartUp") child.Close();
            dsbuildingDBase = new BuildingDBase();
            SavePath = "";
            Program.ExistingProject = false;
        }

        /// <summary>
        /// A new, empty project, captured from the drawing by the wizard, which ends in the
        /// quantity manager.
        /// </summary>
        internal void NewProject()
        {
            // The current project is closed before New mode is set, so the wizard always starts
            // from an empty dataset and no open windows.
            CloseProject();
            EnableMenuItems(MenuMode.New);
            // The wizard is shown modelessly; this method returns while it is still open.
            new PEWizard().Show();
        }

        internal void OpenProject()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Projects (*.xml)|*.xml|All files (*.*)|*.*";
                // Cancelling leaves the current project open and untouched; it is closed only
                // after a file is chosen.
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                CloseProject();
                OpenFile(dialog.FileName);
            }
        }

        /// <summary>
        /// Writes the project, with its schema, to SavePath; asks for a path when there is none.
        /// </summary>
        private void SaveProject(bool askPath)
        {
            // Save on a project that has a path writes straight to it. Save As, or Save with no
            // path yet, shows the dialog prefilled with the current path.
            if (askPath || SavePath == "")
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = "Projects (*.xml)|*.xml";
                    dialog.FileName = SavePath;
                    // Cancelling returns before anything is written, and SavePath keeps its
                    // previous value.
                    if (dialog.ShowDialog(this) != DialogResult.OK) return;
                    SavePath = dialog.FileName;
                }
            }
            // The inline schema makes the file self-describing; OpenFile ignores it and reads into
            // the typed tables.
            dsbuildingDBase.WriteXml(SavePath, XmlWriteMode.WriteSchema);
            Program.ExistingProject = true;
            // Save mode still counts as a project, so this only refreshes the menus and hides the
            // start page if it is showing.
            EnableMenuItems(MenuMode.Save);
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenProject();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveProject(false);
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveProject(true);
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CloseProject leaves menu state to its callers, so Start mode is set here.
            CloseProject();
            EnableMenuItems(MenuMode.Start);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing goes through ProESTMDI_FormClosing, which may show the trial feedback
            // dialog.
            Close();
        }

        /// <summary>
        /// Progress from the bgFootings worker, which footingExcavationToolStripMenuItem_Click
        /// hands to the terrain library.
        /// </summary>
        private void bgFootings_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The user state becomes the status text; anything that is not a string shows as
            // empty.
            lblStatus.Text = e.UserState as string;
            // The percentage is clamped to the bar's range. For example, 120 shows as 100 and -5
            // as 0.
            pgStatus.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
            // The bar hides once progress reaches 100 and shows again for any lower value.
            pgStatus.Visible = e.ProgressPercentage < 100;
        }

        /// <summary>
        /// Also reached from the Tutorials menu item, which opens the same help file.
        /// </summary>
        private void helpToolStripButton_Click(object sender, EventArgs e)
        {
            // The help file is expected in the same folder as the executable.
            string help = Path.Combine(Application.StartupPath, "ProEST.chm");
            // Mono would try to run the file itself, so on Unix the desktop's opener shows it.
            if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + help + "\"");
            else Process.Start(help);
        }

        /// <summary>
        /// The feedback dialog appears only for trial copies and only on the first close while
        /// FlgClose is set. Any exception is swallowed so the window still closes.
        /// </summary>
        private void ProESTMDI_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (Program.is_trial && FlgClose)
                {
                    Feedback frmFdb = new Feedback();
                    // An OK result sets Cancel to false; any other result leaves Cancel as it was.
                    if (frmFdb.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        e.Cancel = false;
                    // Cleared whatever the dialog returns, so the dialog is not shown again.
                    FlgClose = false;
                }
            }
            catch { }
        }

        private void standardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toolbar visibility mirrors the menu item's Checked state at the time of the click;
            // the two handlers below do the same for their toolbars.
            tbProject.Visible = standardToolStripMenuItem.Checked;
        }

        private void storeyDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tbStoreyData.Visible = storeyDataToolStripMenuItem.Checked;
        }

        private void draw3DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tbDraw3D.Visible = draw3DToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Extrudes column capitals for each storey row in turn, identified by its ID. With no
        /// storeys, only a message is shown.
        /// </summary>
        private void allStoreysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The shared window corners and flag are passed by ref so the call can set them;
                // later drawing calls read Program.TopLeftPoint and BottomRightPoint.
                AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                // Switches AutoCAD to top view before anything is drawn.
                AutoCADUtil.Top_View(ref Program.objACAD);
                if (ME.dsbuildingDBase.FD.Rows.Count > 0)
                {

                    foreach (BuildingDBase.FDRow dr_Storey in ME.dsbuildingDBase.FD.Rows)
                    {
                        AutoCADUtil.Draw3DCaps(ref Program.objACAD, dr_Storey.ID);
                    }
                    BuildingDBase.FDRow dr_StoreyActive = ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Program.CurrentFloor));
                    PEWizard.iMsgBox(Program.Version + " extrudes all column capitals on AutoCAD drawing editor for all storey.");
                }
                else
                {
                    PEWizard.iMsgBox("No storeys found to extrudes column capitals on AutoCAD drawing editor.");
                }

            }
            catch { }
        }

        /// <summary>
        /// Program.CurrentFloor is converted to an int and used as the storey ID. If no storey has
        /// that ID, FindByID returns null, and reading FN throws after the capitals are drawn. The
        /// catch then hides the error and no message appears.
        /// </summary>
        private void activeStoreyToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                AutoCADUtil.Top_View(ref Program.objACAD);
                AutoCADUtil.Draw3DCaps(ref Program.objACAD, Convert.ToInt32(Program.CurrentFloor));
                BuildingDBase.FDRow dr_StoreyActive = ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Program.CurrentFloor));
                PEWizard.iMsgBox(Program.Version + " extrudes all column capitals on AutoCAD drawing editor for " + dr_StoreyActive.FN + " storey.");
            }
            catch { }
        }

        private void controlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // With no active child, ActiveMdiChild is null and the name check throws. The
                // catch swallows that, so the command does nothing. The name check keeps the cast
                // to LevelManager from failing on other windows.
                if (this.ActiveMdiChild.Name == "LevelManager")
                {
                    LevelManager dlg = (LevelManager)this.ActiveMdiChild;
                    dlg.ControlDownCopy("DOWN");
                }
            }
            catch { }
        }

        private void controlUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ActiveMdiChild.Name == "LevelManager")
                {
                    LevelManager dlg = (LevelManager)this.ActiveMdiChild;
                    dlg.ControlDownCopy("UP");
                }
            }
            catch { }
        }

        private void controlAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ActiveMdiChild.Name == "LevelManager")
                {
                    LevelManager dlg = (LevelManager)this.ActiveMdiChild;
                    dlg.ControlDownCopy("All");
                }
            }
            catch { }
        }

        private void tsOpenExcavation_Click(object sender, EventArgs e)
        {
            try
            {
                // There is no name check here, so when another window is active the cast throws
                // and the catch silently ignores the command.
                LevelManager dlg = (LevelManager)this.ActiveMdiChild;
                dlg.sdAreaExcavation();
            }
            catch { }
        }

        /// <summary>
        /// After successfull completion of Background Worker running at
        /// the time form load.
        /// </summary>
        private void bgFormLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {   
            // bgTerrian starts first and runs alongside the rest of this handler.
            bgTerrian.RunWorkerAsync();
            // get the first command line parameter
            string[] args = System.Environment.GetCommandLineArgs();

            if (2 > args.Length)
            {
                EnableMenuItems(MenuMode.Start);
            }
            else
            {
                // SavePath is set before OpenFile runs; OpenFile sets it again on success and
                // CloseProject clears it on failure.
                SavePath = args[1];
                OpenFile(SavePath);
            }
        }

        private void addColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        private void addHelicalstaircaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                BuildingDBase.FDRow dr_StoreyActive = ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Program.CurrentFloor));
                AutoCADUtil.DrawRamp(ref Program.objACAD, dr_StoreyActive, Program.TopLeftPoint, Program.BottomRightPoint);
            }
            catch { }
          
        }

        private void summeryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DongleAccess ulogin;
            ulogin = new DongleAccess();
            // Opens the report only if the login returns exactly "1 (Success)" or UserLoginCk is
            // set. Otherwise nothing happens and no message is shown.
            if (ulogin.LogIn(DongleKey) == "1 (Success)" || UserLoginCk)
            {
                try
                {
                    // Set before the Reports form is constructed, because that form shows
                    // whichever report CurrentReport names.
                    CurrentReport = "DraveLin.AreaBasedItemsSummary.rdlc";
                    Reports frmReport = new Reports();
                    frmReport.Show();
                }
                catch { }
            }
        }

        private void reinforcementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                 // Same gate as the summary report. The outer catch also covers a failure in
                 // DongleAccess itself.
                 DongleAccess ulogin;
                ulogin = new DongleAccess();
                if (ulogin.LogIn(DongleKey) == "1 (Success)" || UserLoginCk)
                {
                    try
                    {
                        CurrentReport = "DraveLin.SteelBasedItems.rdlc";
                        Reports frmReport = new Reports();
                        frmReport.Show();
                    }
                    catch { }
                }
            }
            catch { }
        }
        
        /// <summary>
        /// Toggles the start page. Showing it creates the form once and reuses it afterwards.
        /// Hiding it hides each child named StartUp and also disables the Window menu.
        /// </summary>
        private void startUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!startUpToolStripMenuItem.Checked)
                {
                    if(objStartUp==null)
                    objStartUp = new StartUp();
                    objStartUp.MdiParent = this;
                    objStartUp.Show();
                    startUpToolStripMenuItem.Checked = true;
                }
                else
                {
                    foreach (Form dlg in this.MdiChildren)
                    {
                        if (dlg.Name == "StartUp")
                        {
                            dlg.Hide();
                            startUpToolStripMenuItem.Checked = false;
                            windowToolStripMenuItem.Enabled = false;
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Disables the start-page and Window menu items; LoginEanable below re-enables the same
        /// pair.
        /// </summary>
        public void LoginDisable()
        {
            startUpToolStripMenuItem.Enabled = false;
            windowToolStripMenuItem.Enabled = false;
        }
        public void LoginEanable()
        {
            startUpToolStripMenuItem.Enabled = true;
            windowToolStripMenuItem.Enabled = true;
        }
        private void addRampToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                Ramp dlgRamp = new Ramp();
                // The ramp dialog is modal, so this handler waits until it closes.
                dlgRamp.ShowDialog();
            }
            catch { }
        }

        private void addDiapharmRetWallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                AutoCADUtil.AddDiaphram(ref Program.objACAD, "Diaphragm", Program.TopLeftPoint, Program.BottomRightPoint);
            }
            catch { }
        }

        private void addRetaingWallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike most drawing handlers, this one neither refreshes the on-screen window first
            // nor catches exceptions. It uses whatever corners an earlier handler left in Program,
            // and any error propagates to the caller.
            AutoCADUtil.AddDiaphramRetain(ref Program.objACAD, "Retaining Wall", Program.TopLeftPoint, Program.BottomRightPoint);

        }

        private void diaphramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                AutoCADUtil.Draw3DDiaphram(ref Program.objACAD);
                PEWizard.iMsgBox(Program.Version + " extrudes all Diaphragm walls on AutoCAD drawing editor.");
            }
            catch { }
        }

        private void addPilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                AutoCADUtil.AddPiles(ref Program.objACAD, Program.TopLeftPoint, Program.BottomRightPoint);
            }
            catch { }
        }
        private void pilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                AutoCADUtil.Top_View(ref Program.objACAD);
                AutoCADUtil.Draw3DPiles(ref Program.objACAD);
                PEWizard.iMsgBox(Program.Version + " extrudes all Piles  on AutoCAD drawing editor.");
            }
            catch { }
        }

        private void addPileCapitalsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Draws each required ramp of the active storey and stores the quantity DrawRamp returns
        /// back into the ramp row. Straight ramps come from their LINE row; all others use their
        /// ARC row, and the extra numeric arguments are passed as they stand.
        /// </summary>
        private void activeStoreyToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            try
            {
                AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                BuildingDBase.FDRow dr_StoreyActive = ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Program.CurrentFloor));
                AutoCADUtil.Top_View(ref Program.objACAD);

                foreach (BuildingDBase.RampRow dr in dr_StoreyActive.GetRampRows())
                {
                    if (dr.Required)
                    {
                        if (dr.LINERow != null)
                        {
                            dr.Qty = AutoCADUtil.DrawRamp(ref Program.objACAD, dr.LINERow, dr.RW, dr.RT, dr.LF, dr.LT, Program.TopLeftPoint);
                        }
                        else
                        {
                            dr.Qty = AutoCADUtil.DrawRamp(ref Program.objACAD, dr.ARCRow, dr.RW, 50, dr.RT, dr.LF, dr.LT, 0, 0, Program.TopLeftPoint);
                        }
                    }
                }
                PEWizard.iMsgBox(Program.Version + " extrudes ramp on AutoCAD drawing editor for " + dr_StoreyActive.FN + " storey.");
            }
            catch { }
        }

        /// <summary>
        /// Does the same for required ramp rows of all storeys, writing each returned quantity into
        /// its row; the completion message is shown once at the end.
        /// </summary>
        private void allStoreysToolStripMenuItem5_Click(object sender, EventArgs e)
        {
            try
            {
                AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                AutoCADUtil.Top_View(ref Program.objACAD);

                foreach (BuildingDBase.RampRow dr in ME.dsbuildingDBase.Ramp.Rows)
                {
                    if (dr.Required)
                    {
                        if (dr.LINERow != null)
                            dr.Qty = AutoCADUtil.DrawRamp(ref Program.objACAD, dr.LINERow, dr.RW, dr.RT, dr.LF, dr.LT, Program.TopLeftPoint);
                        else
                            dr.Qty = AutoCADUtil.DrawRamp(ref Program.objACAD, dr.ARCRow, dr.RW, 50, dr.RT, dr.LF, dr.LT, 0, 0, Program.TopLeftPoint);
                    }
                }
                PEWizard.iMsgBox(Program.Version + " extrudes all ramps on AutoCAD drawing editor for all storeys.");
            }
            catch { }

        }

        private void addSlabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                BuildingDBase.FDRow dr_StoreyActive = ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Program.CurrentFloor));
                AutoCADUtil.AddSlab(ref Program.objACAD, Program.TopLeftPoint, Program.BottomRightPoint, dr_StoreyActive);
            }
            catch { }
        }

        private void addColumncapsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                BuildingDBase.FDRow dr_StoreyActive = ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Program.CurrentFloor));
                AutoCADUtil.AddCaps(ref Program.objACAD, Program.TopLeftPoint, Program.BottomRightPoint, dr_StoreyActive);
            }
            catch { }

        }

        private void summaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DongleAccess ulogin;
                ulogin = new DongleAccess();
                if (ulogin.LogIn(DongleKey) == "1 (Success)" || UserLoginCk)
                {
                    try
                    {
                        // Report shown by the Volume summary item, behind the same login gate as
                        // the other reports.
                        CurrentReport = "DraveLin.VolumeSummary.rdlc";
                        Reports frmReport = new Reports();
                        frmReport.Show();
                    }
                    catch { }
                }
            }
            catch { }
        }

        private void architecturalColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Each of these four column handlers passes the active storey row to its own
                // AutoCADUtil routine, along with 0, a category and a component name.
                AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                BuildingDBase.FDRow dr_StoreyActive = ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Program.CurrentFloor));
                AutoCADUtil.DrawArchitecturalColumns(ref Program.objACAD, dr_StoreyActive, 0, "Architectural", "Architectural Columns");
            }
            catch { }
        }

        private void taperedColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                BuildingDBase.FDRow dr_StoreyActive = ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Program.CurrentFloor));
                AutoCADUtil.DrawTaperedColumns(ref Program.objACAD, dr_StoreyActive, 0, "Tapered", "Tapered Columns");
            }
            catch { }
        }

        private void generalColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                BuildingDBase.FDRow dr_StoreyActive = ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Program.CurrentFloor));
                AutoCADUtil.DrawGeneralColumns(ref Program.objACAD, dr_StoreyActive, 0, "General", "General Columns");
            }
            catch { }
        }
        private void slantedColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                BuildingDBase.FDRow dr_StoreyActive = ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Program.CurrentFloor));
                AutoCADUtil.DrawSlantedColumns(ref Program.objACAD, dr_StoreyActive, 0, "Slanted", "Slanted Columns");
            }
            catch { }
        }

        private void architecturalColumnsToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                // Extrudes only active columns of the current storey whose CN contains this name.
                // The count passed is 0 for each column.
                string CompName = "Architectural Columns";

                BuildingDBase.FDRow drStorey = ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Program.CurrentFloor));
                AutoCADUtil.Top_View(ref Program.objACAD);
                foreach (BuildingDBase.COLRow dr in drStorey.GetCOLRows())
                {
                    int count = 0;
                    if (dr.ACT)
                    {
                        if (dr.CN.Contains(CompName))
                            AutoCADUtil.ThreeDArchColumns(ref Program.objACAD, drStorey, dr, count);
                    }
                }
            }
            catch { }
        }

        private void taperedColumnsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                string CompName = "Tapered Columns";
                int count = 0;
                // Same filter as above; count is declared once here, but it is still 0 on every
                // call.
                BuildingDBase.FDRow drStorey = ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Program.CurrentFloor));
                AutoCADUtil.Top_View(ref Program.objACAD);

                foreach (BuildingDBase.COLRow dr in drStorey.GetCOLRows())
                {
                    if (dr.ACT)
                    {
                        if (dr.CN.Contains(CompName))
                            AutoCADUtil.ThreeDTaperColumns(ref Program.objACAD, drStorey, dr, count);
                    }
                }
            }
            catch { }

        }

        private void generalColumnsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                string CompName = "General Columns";
                BuildingDBase.FDRow drStorey = ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Program.CurrentFloor));
                AutoCADUtil.Top_View(ref Program.objACAD);
                foreach (BuildingDBase.COLRow dr in drStorey.GetCOLRows())
                {
                    int count = 0;
                    if (dr.ACT)
                    {
                        // General columns are extruded with the same routine as tapered columns.
                        if (dr.CN.Contains(CompName))
                            AutoCADUtil.ThreeDTaperColumns(ref Program.objACAD, drStorey, dr, count);
                    }
                }
            }
            catch { }

        }

        private void slantedColumnsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                string CompName = "Slanted Columns";
                BuildingDBase.FDRow drStorey = ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Program.CurrentFloor));

                AutoCADUtil.Top_View(ref Program.objACAD);
                foreach (BuildingDBase.COLRow dr in drStorey.GetCOLRows())
                {
                    int count = 0;
                    if (dr.ACT)
                    {
                        if (dr.CN.Contains(CompName))
                            AutoCADUtil.ThreeDSlantedColumns(ref Program.objACAD, drStorey, dr, count);
                    }
                }
            }
            catch { }

        }

        private void helicalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Riser height and tread width come from the first Options row of the defaults. If
                // that row is missing, the index throws and the catch ends the handler.
                PEDefaults.OptionsRow drDefaults = ME.dsDefaults.Options[0];
                AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                AutoCADUtil.Top_View(ref Program.objACAD);
                foreach (BuildingDBase.SpecialRow dr in ME.dsbuildingDBase.Special.Rows)
                {
                    if (dr.ACT)
                    {
                        // Only active rows in the Helical category are drawn. The message is shown
                        // once for each active row of any category.
                        if (dr.Cat == "Helical")
                            AutoCADUtil.DrawStair3D(ref Program.objACAD, dr, Program.TopLeftPoint, drDefaults.StdRaiserHt, drDefaults.TreadWidth);
                        PEWizard.iMsgBox(Program.Version + " extrudes helical staircase on AutoCAD drawing editor for all storeys.");
                    }
                }
            }
            catch { }
        }

        private void addRoofToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (ME.dsbuildingDBase.RoofVally.Rows.Count > 0)
                {
                    foreach (BuildingDBase.RoofVallyRow dr in ME.dsbuildingDBase.RoofVally.Rows)
                    {
                        // Only rows whose RN is exactly "Add Roof" are extruded, and the message
                        // is shown once per extruded row.
                        if (dr.RN == "Add Roof")
                        {
                            AutoCADUtil.ThreeDRoof(ref Program.objACAD, dr);
                            PEWizard.iMsgBox(Program.Version + " extrudes all roofs on AutoCAD drawing editor.");
                        }

                    }
                }
                else
                {
                    PEWizard.iMsgBox("No Roof data found to extrudes Roofs on AutoCAD drawing editor.");
                }
            }
            catch { }
        }

        private void roofToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                AutoCADUtil.Top_View(ref Program.objACAD);
                if (ME.dsbuildingDBase.RoofVally.Rows.Count > 0)
                {
                    // Sets up the 3D roof layer through ManagerLayer, then makes the layer named
                    // ProEST_3DRoof current so the extruded roofs land on it. Layers.Item throws
                    // if no layer has that name, and the catch ends the handler.
                    AutoCADUtil.ManagerLayer(ref Program.objACAD, "3DRoof", AcColor.acRed, Program.TopLeftPoint, Program.BottomRightPoint);
                    Program.objACAD.ActiveDocument.ActiveLayer = Program.objACAD.ActiveDocument.Layers.Item("ProEST_3DRoof");

                    foreach (BuildingDBase.RoofVallyRow dr in ME.dsbuildingDBase.RoofVally.Rows)
                    {
                        // Unlike the Add Roof item, this extrudes every active roof row and shows
                        // a single message at the end. If there are no roof rows, it shows
                        // nothing.
                        if (dr.ACT)
                        {
                            AutoCADUtil.ThreeDRoof(ref Program.objACAD, dr);
                        }
                    }
                    PEWizard.iMsgBox(Program.Version + " extrudes all Roofs on AutoCAD drawing editor.");
                }
            }
            catch { }
        }

        private void stairCalculatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toolbar button that does the same as the all-storeys column capital menu item.
        /// </summary>
        private void tsColCap3D_Click(object sender, EventArgs e)
        {
            try
            {
                AutoCADUtil.SetONScreenWindow(ref Program.objACAD, ref Program.isSetOnScreenWinPoints, ref Program.TopLeftPoint, ref Program.BottomRightPoint);
                AutoCADUtil.Top_View(ref Program.objACAD);
                if (ME.dsbuildingDBase.FD.Rows.Count > 0)
                {

                    foreach (BuildingDBase.FDRow dr_Storey in ME.dsbuildingDBase.FD.Rows)
                    {
                        AutoCADUtil.Draw3DCaps(ref Program.objACAD, dr_Storey.ID);
                    }
                    BuildingDBase.FDRow dr_StoreyActive = ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Program.CurrentFloor));
                    PEWizard.iMsgBox(Program.Version + " extrudes all column capitals on AutoCAD drawing editor for all storey.");
                }
                else
                {
                    PEWizard.iMsgBox("No storeys found to extrudes column capitals on AutoCAD drawing editor.");
                }
            }
            catch { }
        }

        private void tutorialsToolStripMenuItem_Click(object sender, EventArgs e)
        {
                try
                {
                    helpToolStripButton_Click(sender, e);
                }
               catch { }
        }

        private void feedbackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Feedback frmFdb = new Feedback();
                frmFdb.ShowDialog(this);

            }
            catch { }
           
        }

        private void refLinesToolStripMenuItem_Click(object sender, EventArgs e)
        {
             ReferenceNames frmReference = new  ReferenceNames();
             frmReference.ShowDialog();
        }

        private void dEnableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When checked, the 3D layers are enabled; when unchecked, 3D is disabled.
            if (dEnableToolStripMenuItem.Checked)
            {
                AutoCADUtil.EnableLayers(ref Program.objACAD);
            }
            else
                AutoCADUtil.Disable3D(ref Program.objACAD);
        }

        private void foundationLevelManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FoundationLevelManager frmFndnLayerMngr = new FoundationLevelManager();
            frmFndnLayerMngr.ShowDialog();
        }

        private void cToolStripMenuItem_Click(object sender, EventArgs e)
        {
                try
                {
                    Task_Abstract_Settings dlg = new Task_Abstract_Settings();
                    dlg.ShowDialog();
                }
                catch { }
        }

        private void cPWDToolStripMenuItem_Click(object sender, EventArgs e)
        {
                try
                {
                    // When a project path is known, Proman.xml is written beside the project file
                    // with no prompt.
                    if (!string.IsNullOrEmpty(SavePath))
                    {
                        string sPath = Path.GetDirectoryName(SavePath) + Path.DirectorySeparatorChar;
                        Report dlg = new Report();
                        DataSet ds = dlg.WebReport();
                        if (ds != null)
                            ds.WriteXml(sPath + "Proman.xml");
                    }
                    else
                    {
                        // With no project path, the user picks a file and ".xml" is appended to
                        // the chosen name. For example, "estimate" becomes "estimate.xml", and
                        // "estimate.xml" becomes "estimate.xml.xml".
                        SaveFileDialog sf = new SaveFileDialog();
                        if (sf.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            Report dlg = new Report();
                            DataSet ds = dlg.WebReport();
                            ds.WriteXml(sf.FileName + ".xml");
                        }
                    }
                }
                catch { }
        }

        private void addStaircaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                BuildingDBase.FDRow drStorey = ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Program.CurrentFloor));
                AutoCADUtil.AddStairCase(ref Program.objACAD, drStorey);
            }
            catch { }
        }

        /// <summary>
        /// The CPWD abstract of estimate: the bill of quantities with rates and amounts.
        /// </summary>
        private void cPDWDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CPDWD dlg = new CPDWD();
                dlg.ShowDialog(this);
            }
            catch { }
        }

        private void contractorDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ContractorDetails dlg = new ContractorDetails();
                dlg.ShowDialog();
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// The chosen name is used as a folder, and the project XML is written inside it under the
        /// same name. For example, choosing Tower creates the folder Tower and writes
        /// Tower/Tower.xml. SavePath becomes that file, so a later Save writes there.
        /// </summary>
        private void billingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sf = new SaveFileDialog();
                if (sf.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(sf.FileName);
                    // The folder is created only if it does not already exist.
                    if (!di.Exists) di.Create();
                    string _ProjName = Path.GetFileName(sf.FileName);
                    sf.FileName += Path.DirectorySeparatorChar;
                    SavePath = sf.FileName + _ProjName + ".xml";
                    System.IO.FileInfo fi = new System.IO.FileInfo(SavePath);
                    if (fi.Exists)
                    {
                        // Answering No clears SavePath and writes nothing, leaving the project
                        // without a save path.
                        if (PEWizard.cMsgBox("File name already exists. Do you want to replace it?") == DialogResult.No)
                        {
                            SavePath = string.Empty;
                            return;
                        }
                    }

                    Report dlg = new Report();
                    DataSet ds = dlg.WebReport();
                    // A null report dataset throws here, and the catch hides the error.
                    ds.WriteXml(SavePath);
                }
            }
            catch { }
        }

        private void form1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StairCase dlg = new StairCase();
            dlg.Show();

        }

        private void addRailingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AutoCADUtil.RailingPath(ref Program.objACAD, Program.TopLeftPoint, Program.BottomRightPoint);
        }

        private void railingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AutoCADUtil.AddBlockToPath(ref Program.objACAD);
        }

        private void addStailcaseRailingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AutoCADUtil.RailingStaircase(ref Program.objACAD);
        }

        private void updateNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AECBuildingsUpdate frm = new AECBuildingsUpdate();
                frm.ShowDialog();
            }
            catch { }
        }

        private void assignActivitiesToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        #region "Footing Excavation"
        private void bgTerrian_DoWork(object sender, DoWorkEventArgs e)
        {
            // Hands the AutoCAD instance to the terrain library as the AcadApplication interface
            // so the library can draw into the same session.
            TerrainLib.BL.objACAD = (AcadApplication)Program.objACAD;
        }

        private void footingExcavationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Assigned again here in case the footing excavation runs before bgTerrian has done
            // it.
            TerrainLib.BL.objACAD = (AcadApplication)Program.objACAD;
            BuildingDBase.PLINERow drPL = null;

            AcadLWPolyline acadPL = null;
            PEDefaults.OptionsRow drOpt = (PEDefaults.OptionsRow)ME.dsDefaults.Options.Rows[0];
            // Extract Foundatin Boundaries from drawing(Excavation Table)
            TerrainLib.BL.dsTerrainData.FoundationBoundary.Rows.Clear();
            foreach (BuildingDBase.ExcavationRow drEx in ME.dsbuildingDBase.Excavation.Rows)
            {
                try
                {
                    // Uses the drawing's existing polyline by its stored handle. If the handle no
                    // longer resolves to an AcadLWPolyline, the catch rebuilds an unclosed one
                    // from the saved polyline row.
                    acadPL = (AcadLWPolyline)TerrainLib.BL.objACAD.ActiveDocument.HandleToObject(drEx.PLINERow.H);
                }
                catch
                {
                    drPL = drEx.PLINERow;
                    acadPL = AutoCADUtil.ConvertPLineRowToAcadLWPolylineUnclosed(ref Program.objACAD, ref drPL, 0, 0);
                }
                // Each boundary row records the component name, the polyline's current handle, LF,
                // Cut and the polyline's area; the zero arguments are passed as they stand.
                TerrainLib.BL.dsTerrainData.FoundationBoundary.AddFoundationBoundaryRow(drEx.CN, acadPL.Handle, 0, 0, drEx.LF, drEx.Cut, 0, acadPL.Area);
            }
            TerrainLib.BL.FoundationsSurface = TerrainLib.BL.GetAcadAcCmColor(250, 200, 12);
            // Sets the foundation surface colour, then runs the excavation with bgFootings, whose
            // progress events bgFootings_ProgressChanged shows in the status bar.
            TerrainLib.BL.FootingExcavation(bgFootings);
        }
        #endregion

        private void addPerepateWallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AutoCADUtil.AddPerapateWall(ref Program.objACAD);
            }
            catch { }
        }

        private void perapateWallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AutoCADUtil.Perepate3D(ref Program.objACAD);
            }
            catch { }
        }

        private void parapetWallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // As with the excavation command, the active child is cast without a name check;
                // if it is not a LevelManager, the catch silently ignores the command.
                LevelManager dlg = (LevelManager)this.ActiveMdiChild;
                dlg.sdParapet();
            }
            catch { }
        }

    }

    /// <summary>
    /// EnableMenuItems treats Start as "no project" and every other value as a project being open.
    /// </summary>
    public enum MenuMode
    {
        Start,
        Update,
        Open,
        Save,
        New
    }

   
    #region "Default configuration"
    //-----------------
    [Serializable]
    public class ProESTDefaults        
    {
        /// <summary>
        /// XmlSerializer writes public read/write properties, so the defaults dataset goes into the
        /// file through Data, not through the private field.
        /// </summary>
        public PEDefaults Data
        {
            get 
            { 
                return dsDATA; 
            }
            set 
            { 
                dsDATA = value; 
            }
        }

        /// <summary>
        /// Initialised so a new wrapper always carries a dataset, even before Data is set.
        /// </summary>
        private PEDefaults dsDATA = new PEDefaults();

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the wrapper when it
        /// reads the defaults file.
        /// </summary>
        public ProESTDefaults()
        {
        }
    }
    //-----------------
    #endregion

}
