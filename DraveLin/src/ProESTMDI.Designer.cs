namespace DraveLin
{
    partial class ProESTMDI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.storeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.threeDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.estimateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbarsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.storeyDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.draw3DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dEnableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parapetWallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refLinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.foundationLevelManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.form1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.architecturalColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taperedColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generalColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.slantedColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addColumncapsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addSlabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addStaircaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addHelicalstaircaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addRampToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addPilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addPileCapitalsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDiapharmRetWallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addRetaingWallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addRailingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addStailcaseRailingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addPerepateWallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnCapitalsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activeStoreyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allStoreysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.architecturalColumnsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.taperedColumnsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.generalColumnsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.slantedColumnsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rampToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activeStoreyToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.allStoreysToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.roofToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.roofToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.addRoofToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.staircase3DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helicalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diaphramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.railingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.perapateWallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.footingExcavationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contractorDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignActivitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cPDWDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cPWDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.summeryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.summaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reinforcementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stairCalculatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tutorialsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.feedbackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbProject = new System.Windows.Forms.ToolStrip();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.tbStoreyData = new System.Windows.Forms.ToolStrip();
            this.tsOpenExcavation = new System.Windows.Forms.ToolStripButton();
            this.tbDraw3D = new System.Windows.Forms.ToolStrip();
            this.tsColCap3D = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.pgStatus = new System.Windows.Forms.ToolStripProgressBar();
            this.bgFormLoad = new System.ComponentModel.BackgroundWorker();
            this.bgFootings = new System.ComponentModel.BackgroundWorker();
            this.bgTerrian = new System.ComponentModel.BackgroundWorker();
            this.menuStrip1.SuspendLayout();
            this.tbProject.SuspendLayout();
            this.tbStoreyData.SuspendLayout();
            this.tbDraw3D.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.storeyToolStripMenuItem,
            this.addToolStripMenuItem,
            this.threeDToolStripMenuItem,
            this.estimateToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.MdiWindowListItem = this.windowToolStripMenuItem;
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1016, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.controlToolStripMenuItem,
            this.controlUpToolStripMenuItem,
            this.controlAllToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbarsToolStripMenuItem,
            this.startUpToolStripMenuItem,
            this.dEnableToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // storeyToolStripMenuItem
            // 
            this.storeyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parapetWallToolStripMenuItem,
            this.refLinesToolStripMenuItem,
            this.foundationLevelManagerToolStripMenuItem,
            this.form1ToolStripMenuItem});
            this.storeyToolStripMenuItem.Name = "storeyToolStripMenuItem";
            this.storeyToolStripMenuItem.Text = "&Storey Data";
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addColumnToolStripMenuItem,
            this.addColumncapsToolStripMenuItem,
            this.addSlabToolStripMenuItem,
            this.addStaircaseToolStripMenuItem,
            this.addHelicalstaircaseToolStripMenuItem,
            this.addRampToolStripMenuItem,
            this.addPilesToolStripMenuItem,
            this.addPileCapitalsToolStripMenuItem,
            this.addDiapharmRetWallToolStripMenuItem,
            this.addRetaingWallToolStripMenuItem,
            this.addRailingToolStripMenuItem,
            this.addStailcaseRailingToolStripMenuItem,
            this.addPerepateWallToolStripMenuItem});
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Text = "&Add";
            // 
            // threeDToolStripMenuItem
            // 
            this.threeDToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.columnCapitalsToolStripMenuItem,
            this.columnsToolStripMenuItem,
            this.rampToolStripMenuItem,
            this.roofToolStripMenuItem,
            this.staircase3DToolStripMenuItem,
            this.diaphramToolStripMenuItem,
            this.pilesToolStripMenuItem,
            this.railingToolStripMenuItem,
            this.perapateWallToolStripMenuItem,
            this.footingExcavationToolStripMenuItem});
            this.threeDToolStripMenuItem.Name = "threeDToolStripMenuItem";
            this.threeDToolStripMenuItem.Text = "&3D";
            // 
            // estimateToolStripMenuItem
            // 
            this.estimateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contractorDetailsToolStripMenuItem,
            this.assignActivitiesToolStripMenuItem,
            this.cPDWDToolStripMenuItem,
            this.cPWDToolStripMenuItem,
            this.billingToolStripMenuItem});
            this.estimateToolStripMenuItem.Name = "estimateToolStripMenuItem";
            this.estimateToolStripMenuItem.Text = "Es&timate";
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.summeryToolStripMenuItem,
            this.summaryToolStripMenuItem,
            this.reinforcementToolStripMenuItem});
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Text = "&Reports";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cToolStripMenuItem,
            this.stairCalculatorToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "T&ools";
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Text = "&Window";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tutorialsToolStripMenuItem,
            this.feedbackToolStripMenuItem,
            this.updateNowToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Text = "&New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Text = "Save &As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Text = "&Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // controlToolStripMenuItem
            // 
            this.controlToolStripMenuItem.Name = "controlToolStripMenuItem";
            this.controlToolStripMenuItem.Text = "Copy &Down";
            this.controlToolStripMenuItem.Click += new System.EventHandler(this.controlToolStripMenuItem_Click);
            // 
            // controlUpToolStripMenuItem
            // 
            this.controlUpToolStripMenuItem.Name = "controlUpToolStripMenuItem";
            this.controlUpToolStripMenuItem.Text = "Copy &Up";
            this.controlUpToolStripMenuItem.Click += new System.EventHandler(this.controlUpToolStripMenuItem_Click);
            // 
            // controlAllToolStripMenuItem
            // 
            this.controlAllToolStripMenuItem.Name = "controlAllToolStripMenuItem";
            this.controlAllToolStripMenuItem.Text = "Copy to &All";
            this.controlAllToolStripMenuItem.Click += new System.EventHandler(this.controlAllToolStripMenuItem_Click);
            // 
            // toolbarsToolStripMenuItem
            // 
            this.toolbarsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.standardToolStripMenuItem,
            this.storeyDataToolStripMenuItem,
            this.draw3DToolStripMenuItem});
            this.toolbarsToolStripMenuItem.Name = "toolbarsToolStripMenuItem";
            this.toolbarsToolStripMenuItem.Text = "&Toolbars";
            // 
            // standardToolStripMenuItem
            // 
            this.standardToolStripMenuItem.Checked = true;
            this.standardToolStripMenuItem.CheckOnClick = true;
            this.standardToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.standardToolStripMenuItem.Name = "standardToolStripMenuItem";
            this.standardToolStripMenuItem.Text = "&Standard";
            this.standardToolStripMenuItem.Click += new System.EventHandler(this.standardToolStripMenuItem_Click);
            // 
            // storeyDataToolStripMenuItem
            // 
            this.storeyDataToolStripMenuItem.Checked = true;
            this.storeyDataToolStripMenuItem.CheckOnClick = true;
            this.storeyDataToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.storeyDataToolStripMenuItem.Name = "storeyDataToolStripMenuItem";
            this.storeyDataToolStripMenuItem.Text = "Storey &Data";
            this.storeyDataToolStripMenuItem.Click += new System.EventHandler(this.storeyDataToolStripMenuItem_Click);
            // 
            // draw3DToolStripMenuItem
            // 
            this.draw3DToolStripMenuItem.Checked = true;
            this.draw3DToolStripMenuItem.CheckOnClick = true;
            this.draw3DToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.draw3DToolStripMenuItem.Name = "draw3DToolStripMenuItem";
            this.draw3DToolStripMenuItem.Text = "&Draw 3D";
            this.draw3DToolStripMenuItem.Click += new System.EventHandler(this.draw3DToolStripMenuItem_Click);
            // 
            // dEnableToolStripMenuItem
            // 
            this.dEnableToolStripMenuItem.CheckOnClick = true;
            this.dEnableToolStripMenuItem.Name = "dEnableToolStripMenuItem";
            this.dEnableToolStripMenuItem.Text = "3D &Layers";
            this.dEnableToolStripMenuItem.Click += new System.EventHandler(this.dEnableToolStripMenuItem_Click);
            // 
            // parapetWallToolStripMenuItem
            // 
            this.parapetWallToolStripMenuItem.Name = "parapetWallToolStripMenuItem";
            this.parapetWallToolStripMenuItem.Text = "&Parapet Wall";
            this.parapetWallToolStripMenuItem.Click += new System.EventHandler(this.parapetWallToolStripMenuItem_Click);
            // 
            // refLinesToolStripMenuItem
            // 
            this.refLinesToolStripMenuItem.Name = "refLinesToolStripMenuItem";
            this.refLinesToolStripMenuItem.Text = "&Reference Line Names";
            this.refLinesToolStripMenuItem.Click += new System.EventHandler(this.refLinesToolStripMenuItem_Click);
            // 
            // foundationLevelManagerToolStripMenuItem
            // 
            this.foundationLevelManagerToolStripMenuItem.Name = "foundationLevelManagerToolStripMenuItem";
            this.foundationLevelManagerToolStripMenuItem.Text = "&Foundation Levels";
            this.foundationLevelManagerToolStripMenuItem.Click += new System.EventHandler(this.foundationLevelManagerToolStripMenuItem_Click);
            // 
            // form1ToolStripMenuItem
            // 
            this.form1ToolStripMenuItem.Name = "form1ToolStripMenuItem";
            this.form1ToolStripMenuItem.Text = "&Staircase Railing Options";
            this.form1ToolStripMenuItem.Click += new System.EventHandler(this.form1ToolStripMenuItem_Click);
            // 
            // addColumnToolStripMenuItem
            // 
            this.addColumnToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.architecturalColumnsToolStripMenuItem,
            this.taperedColumnsToolStripMenuItem,
            this.generalColumnsToolStripMenuItem,
            this.slantedColumnsToolStripMenuItem});
            this.addColumnToolStripMenuItem.Name = "addColumnToolStripMenuItem";
            this.addColumnToolStripMenuItem.Text = "&Column";
            this.addColumnToolStripMenuItem.Click += new System.EventHandler(this.addColumnToolStripMenuItem_Click);
            // 
            // architecturalColumnsToolStripMenuItem
            // 
            this.architecturalColumnsToolStripMenuItem.Name = "architecturalColumnsToolStripMenuItem";
            this.architecturalColumnsToolStripMenuItem.Text = "&Architectural Columns";
            this.architecturalColumnsToolStripMenuItem.Click += new System.EventHandler(this.architecturalColumnsToolStripMenuItem_Click);
            // 
            // taperedColumnsToolStripMenuItem
            // 
            this.taperedColumnsToolStripMenuItem.Name = "taperedColumnsToolStripMenuItem";
            this.taperedColumnsToolStripMenuItem.Text = "&Tapered Columns";
            this.taperedColumnsToolStripMenuItem.Click += new System.EventHandler(this.taperedColumnsToolStripMenuItem_Click);
            // 
            // generalColumnsToolStripMenuItem
            // 
            this.generalColumnsToolStripMenuItem.Name = "generalColumnsToolStripMenuItem";
            this.generalColumnsToolStripMenuItem.Text = "&General Columns";
            this.generalColumnsToolStripMenuItem.Click += new System.EventHandler(this.generalColumnsToolStripMenuItem_Click);
            // 
            // slantedColumnsToolStripMenuItem
            // 
            this.slantedColumnsToolStripMenuItem.Name = "slantedColumnsToolStripMenuItem";
            this.slantedColumnsToolStripMenuItem.Text = "&Slanted Columns";
            this.slantedColumnsToolStripMenuItem.Click += new System.EventHandler(this.slantedColumnsToolStripMenuItem_Click);
            // 
            // addColumncapsToolStripMenuItem
            // 
            this.addColumncapsToolStripMenuItem.Name = "addColumncapsToolStripMenuItem";
            this.addColumncapsToolStripMenuItem.Text = "Column C&apitals";
            this.addColumncapsToolStripMenuItem.Click += new System.EventHandler(this.addColumncapsToolStripMenuItem_Click);
            // 
            // addSlabToolStripMenuItem
            // 
            this.addSlabToolStripMenuItem.Name = "addSlabToolStripMenuItem";
            this.addSlabToolStripMenuItem.Text = "&Slab";
            this.addSlabToolStripMenuItem.Click += new System.EventHandler(this.addSlabToolStripMenuItem_Click);
            // 
            // addStaircaseToolStripMenuItem
            // 
            this.addStaircaseToolStripMenuItem.Name = "addStaircaseToolStripMenuItem";
            this.addStaircaseToolStripMenuItem.Text = "S&taircase";
            this.addStaircaseToolStripMenuItem.Click += new System.EventHandler(this.addStaircaseToolStripMenuItem_Click);
            // 
            // addHelicalstaircaseToolStripMenuItem
            // 
            this.addHelicalstaircaseToolStripMenuItem.Name = "addHelicalstaircaseToolStripMenuItem";
            this.addHelicalstaircaseToolStripMenuItem.Text = "&Helical Staircase";
            this.addHelicalstaircaseToolStripMenuItem.Click += new System.EventHandler(this.addHelicalstaircaseToolStripMenuItem_Click);
            // 
            // addRampToolStripMenuItem
            // 
            this.addRampToolStripMenuItem.Name = "addRampToolStripMenuItem";
            this.addRampToolStripMenuItem.Text = "&Ramp";
            this.addRampToolStripMenuItem.Click += new System.EventHandler(this.addRampToolStripMenuItem_Click);
            // 
            // addPilesToolStripMenuItem
            // 
            this.addPilesToolStripMenuItem.Name = "addPilesToolStripMenuItem";
            this.addPilesToolStripMenuItem.Text = "&Piles";
            this.addPilesToolStripMenuItem.Click += new System.EventHandler(this.addPilesToolStripMenuItem_Click);
            // 
            // addPileCapitalsToolStripMenuItem
            // 
            this.addPileCapitalsToolStripMenuItem.Name = "addPileCapitalsToolStripMenuItem";
            this.addPileCapitalsToolStripMenuItem.Text = "Pile Capi&tals";
            this.addPileCapitalsToolStripMenuItem.Click += new System.EventHandler(this.addPileCapitalsToolStripMenuItem_Click);
            // 
            // addDiapharmRetWallToolStripMenuItem
            // 
            this.addDiapharmRetWallToolStripMenuItem.Name = "addDiapharmRetWallToolStripMenuItem";
            this.addDiapharmRetWallToolStripMenuItem.Text = "&Diaphragm Wall";
            this.addDiapharmRetWallToolStripMenuItem.Click += new System.EventHandler(this.addDiapharmRetWallToolStripMenuItem_Click);
            // 
            // addRetaingWallToolStripMenuItem
            // 
            this.addRetaingWallToolStripMenuItem.Name = "addRetaingWallToolStripMenuItem";
            this.addRetaingWallToolStripMenuItem.Text = "R&etaining Wall";
            this.addRetaingWallToolStripMenuItem.Click += new System.EventHandler(this.addRetaingWallToolStripMenuItem_Click);
            // 
            // addRailingToolStripMenuItem
            // 
            this.addRailingToolStripMenuItem.Name = "addRailingToolStripMenuItem";
            this.addRailingToolStripMenuItem.Text = "Rai&ling";
            this.addRailingToolStripMenuItem.Click += new System.EventHandler(this.addRailingToolStripMenuItem_Click);
            // 
            // addStailcaseRailingToolStripMenuItem
            // 
            this.addStailcaseRailingToolStripMenuItem.Name = "addStailcaseRailingToolStripMenuItem";
            this.addStailcaseRailingToolStripMenuItem.Text = "Staircase Railin&g";
            this.addStailcaseRailingToolStripMenuItem.Click += new System.EventHandler(this.addStailcaseRailingToolStripMenuItem_Click);
            // 
            // addPerepateWallToolStripMenuItem
            // 
            this.addPerepateWallToolStripMenuItem.Name = "addPerepateWallToolStripMenuItem";
            this.addPerepateWallToolStripMenuItem.Text = "Parapet &Wall";
            this.addPerepateWallToolStripMenuItem.Click += new System.EventHandler(this.addPerepateWallToolStripMenuItem_Click);
            // 
            // columnCapitalsToolStripMenuItem
            // 
            this.columnCapitalsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.activeStoreyToolStripMenuItem,
            this.allStoreysToolStripMenuItem});
            this.columnCapitalsToolStripMenuItem.Name = "columnCapitalsToolStripMenuItem";
            this.columnCapitalsToolStripMenuItem.Text = "Column &Capitals";
            // 
            // activeStoreyToolStripMenuItem
            // 
            this.activeStoreyToolStripMenuItem.Name = "activeStoreyToolStripMenuItem";
            this.activeStoreyToolStripMenuItem.Text = "&Active Storey";
            this.activeStoreyToolStripMenuItem.Click += new System.EventHandler(this.activeStoreyToolStripMenuItem_Click_1);
            // 
            // allStoreysToolStripMenuItem
            // 
            this.allStoreysToolStripMenuItem.Name = "allStoreysToolStripMenuItem";
            this.allStoreysToolStripMenuItem.Text = "A&ll Storeys";
            this.allStoreysToolStripMenuItem.Click += new System.EventHandler(this.allStoreysToolStripMenuItem_Click);
            // 
            // columnsToolStripMenuItem
            // 
            this.columnsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.architecturalColumnsToolStripMenuItem2,
            this.taperedColumnsToolStripMenuItem1,
            this.generalColumnsToolStripMenuItem1,
            this.slantedColumnsToolStripMenuItem1});
            this.columnsToolStripMenuItem.Name = "columnsToolStripMenuItem";
            this.columnsToolStripMenuItem.Text = "C&olumns";
            // 
            // architecturalColumnsToolStripMenuItem2
            // 
            this.architecturalColumnsToolStripMenuItem2.Name = "architecturalColumnsToolStripMenuItem2";
            this.architecturalColumnsToolStripMenuItem2.Text = "&Architectural Columns";
            this.architecturalColumnsToolStripMenuItem2.Click += new System.EventHandler(this.architecturalColumnsToolStripMenuItem2_Click);
            // 
            // taperedColumnsToolStripMenuItem1
            // 
            this.taperedColumnsToolStripMenuItem1.Name = "taperedColumnsToolStripMenuItem1";
            this.taperedColumnsToolStripMenuItem1.Text = "&Tapered Columns";
            this.taperedColumnsToolStripMenuItem1.Click += new System.EventHandler(this.taperedColumnsToolStripMenuItem1_Click);
            // 
            // generalColumnsToolStripMenuItem1
            // 
            this.generalColumnsToolStripMenuItem1.Name = "generalColumnsToolStripMenuItem1";
            this.generalColumnsToolStripMenuItem1.Text = "&General Columns";
            this.generalColumnsToolStripMenuItem1.Click += new System.EventHandler(this.generalColumnsToolStripMenuItem1_Click);
            // 
            // slantedColumnsToolStripMenuItem1
            // 
            this.slantedColumnsToolStripMenuItem1.Name = "slantedColumnsToolStripMenuItem1";
            this.slantedColumnsToolStripMenuItem1.Text = "&Slanted Columns";
            this.slantedColumnsToolStripMenuItem1.Click += new System.EventHandler(this.slantedColumnsToolStripMenuItem1_Click);
            // 
            // rampToolStripMenuItem
            // 
            this.rampToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.activeStoreyToolStripMenuItem4,
            this.allStoreysToolStripMenuItem5});
            this.rampToolStripMenuItem.Name = "rampToolStripMenuItem";
            this.rampToolStripMenuItem.Text = "&Ramp";
            // 
            // activeStoreyToolStripMenuItem4
            // 
            this.activeStoreyToolStripMenuItem4.Name = "activeStoreyToolStripMenuItem4";
            this.activeStoreyToolStripMenuItem4.Text = "&Active Storey";
            this.activeStoreyToolStripMenuItem4.Click += new System.EventHandler(this.activeStoreyToolStripMenuItem4_Click);
            // 
            // allStoreysToolStripMenuItem5
            // 
            this.allStoreysToolStripMenuItem5.Name = "allStoreysToolStripMenuItem5";
            this.allStoreysToolStripMenuItem5.Text = "A&ll Storeys";
            this.allStoreysToolStripMenuItem5.Click += new System.EventHandler(this.allStoreysToolStripMenuItem5_Click);
            // 
            // roofToolStripMenuItem
            // 
            this.roofToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.roofToolStripMenuItem1,
            this.addRoofToolStripMenuItem});
            this.roofToolStripMenuItem.Name = "roofToolStripMenuItem";
            this.roofToolStripMenuItem.Text = "R&oof";
            // 
            // roofToolStripMenuItem1
            // 
            this.roofToolStripMenuItem1.Name = "roofToolStripMenuItem1";
            this.roofToolStripMenuItem1.Text = "&Active Roofs";
            this.roofToolStripMenuItem1.Click += new System.EventHandler(this.roofToolStripMenuItem1_Click);
            // 
            // addRoofToolStripMenuItem
            // 
            this.addRoofToolStripMenuItem.Name = "addRoofToolStripMenuItem";
            this.addRoofToolStripMenuItem.Text = "A&dded Roofs";
            this.addRoofToolStripMenuItem.Click += new System.EventHandler(this.addRoofToolStripMenuItem_Click_1);
            // 
            // staircase3DToolStripMenuItem
            // 
            this.staircase3DToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helicalToolStripMenuItem});
            this.staircase3DToolStripMenuItem.Name = "staircase3DToolStripMenuItem";
            this.staircase3DToolStripMenuItem.Text = "&Staircase";
            // 
            // helicalToolStripMenuItem
            // 
            this.helicalToolStripMenuItem.Name = "helicalToolStripMenuItem";
            this.helicalToolStripMenuItem.Text = "&Helical Staircase";
            this.helicalToolStripMenuItem.Click += new System.EventHandler(this.helicalToolStripMenuItem_Click);
            // 
            // diaphramToolStripMenuItem
            // 
            this.diaphramToolStripMenuItem.Name = "diaphramToolStripMenuItem";
            this.diaphramToolStripMenuItem.Text = "&Diaphragm Walls";
            this.diaphramToolStripMenuItem.Click += new System.EventHandler(this.diaphramToolStripMenuItem_Click);
            // 
            // pilesToolStripMenuItem
            // 
            this.pilesToolStripMenuItem.Name = "pilesToolStripMenuItem";
            this.pilesToolStripMenuItem.Text = "&Piles";
            this.pilesToolStripMenuItem.Click += new System.EventHandler(this.pilesToolStripMenuItem_Click);
            // 
            // railingToolStripMenuItem
            // 
            this.railingToolStripMenuItem.Name = "railingToolStripMenuItem";
            this.railingToolStripMenuItem.Text = "Rai&ling";
            this.railingToolStripMenuItem.Click += new System.EventHandler(this.railingToolStripMenuItem_Click);
            // 
            // perapateWallToolStripMenuItem
            // 
            this.perapateWallToolStripMenuItem.Name = "perapateWallToolStripMenuItem";
            this.perapateWallToolStripMenuItem.Text = "Parapet &Wall";
            this.perapateWallToolStripMenuItem.Click += new System.EventHandler(this.perapateWallToolStripMenuItem_Click);
            // 
            // footingExcavationToolStripMenuItem
            // 
            this.footingExcavationToolStripMenuItem.Name = "footingExcavationToolStripMenuItem";
            this.footingExcavationToolStripMenuItem.Text = "&Footing Excavation";
            this.footingExcavationToolStripMenuItem.Click += new System.EventHandler(this.footingExcavationToolStripMenuItem_Click);
            // 
            // contractorDetailsToolStripMenuItem
            // 
            this.contractorDetailsToolStripMenuItem.Name = "contractorDetailsToolStripMenuItem";
            this.contractorDetailsToolStripMenuItem.Text = "&Contractor Details";
            this.contractorDetailsToolStripMenuItem.Click += new System.EventHandler(this.contractorDetailsToolStripMenuItem_Click);
            // 
            // assignActivitiesToolStripMenuItem
            // 
            this.assignActivitiesToolStripMenuItem.Name = "assignActivitiesToolStripMenuItem";
            this.assignActivitiesToolStripMenuItem.Text = "&Assign Activities";
            this.assignActivitiesToolStripMenuItem.Click += new System.EventHandler(this.assignActivitiesToolStripMenuItem_Click);
            // 
            // cPDWDToolStripMenuItem
            // 
            this.cPDWDToolStripMenuItem.Name = "cPDWDToolStripMenuItem";
            this.cPDWDToolStripMenuItem.Text = "CPWD &Abstract...";
            this.cPDWDToolStripMenuItem.Click += new System.EventHandler(this.cPDWDToolStripMenuItem_Click);
            // 
            // cPWDToolStripMenuItem
            // 
            this.cPWDToolStripMenuItem.Name = "cPWDToolStripMenuItem";
            this.cPWDToolStripMenuItem.Text = "C&PWD Export";
            this.cPWDToolStripMenuItem.Click += new System.EventHandler(this.cPWDToolStripMenuItem_Click);
            // 
            // billingToolStripMenuItem
            // 
            this.billingToolStripMenuItem.Name = "billingToolStripMenuItem";
            this.billingToolStripMenuItem.Text = "&Billing Export";
            this.billingToolStripMenuItem.Click += new System.EventHandler(this.billingToolStripMenuItem_Click);
            // 
            // summeryToolStripMenuItem
            // 
            this.summeryToolStripMenuItem.Name = "summeryToolStripMenuItem";
            this.summeryToolStripMenuItem.Text = "&Area Summary";
            this.summeryToolStripMenuItem.Click += new System.EventHandler(this.summeryToolStripMenuItem_Click);
            // 
            // summaryToolStripMenuItem
            // 
            this.summaryToolStripMenuItem.Name = "summaryToolStripMenuItem";
            this.summaryToolStripMenuItem.Text = "&Volume Summary";
            this.summaryToolStripMenuItem.Click += new System.EventHandler(this.summaryToolStripMenuItem_Click);
            // 
            // reinforcementToolStripMenuItem
            // 
            this.reinforcementToolStripMenuItem.Name = "reinforcementToolStripMenuItem";
            this.reinforcementToolStripMenuItem.Text = "&Reinforcement";
            this.reinforcementToolStripMenuItem.Click += new System.EventHandler(this.reinforcementToolStripMenuItem_Click);
            // 
            // cToolStripMenuItem
            // 
            this.cToolStripMenuItem.Name = "cToolStripMenuItem";
            this.cToolStripMenuItem.Text = "&Task / Abstract Settings";
            this.cToolStripMenuItem.Click += new System.EventHandler(this.cToolStripMenuItem_Click);
            // 
            // stairCalculatorToolStripMenuItem
            // 
            this.stairCalculatorToolStripMenuItem.Name = "stairCalculatorToolStripMenuItem";
            this.stairCalculatorToolStripMenuItem.Text = "&Stair Calculator";
            this.stairCalculatorToolStripMenuItem.Click += new System.EventHandler(this.stairCalculatorToolStripMenuItem_Click);
            // 
            // startUpToolStripMenuItem
            // 
            this.startUpToolStripMenuItem.Name = "startUpToolStripMenuItem";
            this.startUpToolStripMenuItem.Text = "&Start Up";
            this.startUpToolStripMenuItem.Click += new System.EventHandler(this.startUpToolStripMenuItem_Click);
            // 
            // tutorialsToolStripMenuItem
            // 
            this.tutorialsToolStripMenuItem.Name = "tutorialsToolStripMenuItem";
            this.tutorialsToolStripMenuItem.Text = "&Tutorials";
            this.tutorialsToolStripMenuItem.Click += new System.EventHandler(this.tutorialsToolStripMenuItem_Click);
            // 
            // feedbackToolStripMenuItem
            // 
            this.feedbackToolStripMenuItem.Name = "feedbackToolStripMenuItem";
            this.feedbackToolStripMenuItem.Text = "&Feedback";
            this.feedbackToolStripMenuItem.Click += new System.EventHandler(this.feedbackToolStripMenuItem_Click);
            // 
            // updateNowToolStripMenuItem
            // 
            this.updateNowToolStripMenuItem.Name = "updateNowToolStripMenuItem";
            this.updateNowToolStripMenuItem.Text = "&Update Now";
            this.updateNowToolStripMenuItem.Click += new System.EventHandler(this.updateNowToolStripMenuItem_Click);
            // 
            // tbProject
            // 
            this.tbProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripButton});
            this.tbProject.Name = "tbProject";
            this.tbProject.TabIndex = 1;
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = global::DraveLin.Properties.Resources.Book_angleHS;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Text = "Help";
            this.helpToolStripButton.Click += new System.EventHandler(this.helpToolStripButton_Click);
            // 
            // tbStoreyData
            // 
            this.tbStoreyData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsOpenExcavation});
            this.tbStoreyData.Name = "tbStoreyData";
            this.tbStoreyData.TabIndex = 2;
            // 
            // tsOpenExcavation
            // 
            this.tsOpenExcavation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsOpenExcavation.Image = global::DraveLin.Properties.Resources.openExcavation;
            this.tsOpenExcavation.Name = "tsOpenExcavation";
            this.tsOpenExcavation.Text = "Open Excavation";
            this.tsOpenExcavation.Click += new System.EventHandler(this.tsOpenExcavation_Click);
            // 
            // tbDraw3D
            // 
            this.tbDraw3D.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsColCap3D});
            this.tbDraw3D.Name = "tbDraw3D";
            this.tbDraw3D.TabIndex = 3;
            // 
            // tsColCap3D
            // 
            this.tsColCap3D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsColCap3D.Image = global::DraveLin.Properties.Resources._3dCapitals;
            this.tsColCap3D.Name = "tsColCap3D";
            this.tsColCap3D.Text = "3D Column Capitals";
            this.tsColCap3D.Click += new System.EventHandler(this.tsColCap3D_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus,
            this.pgStatus});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 4;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            // 
            // pgStatus
            // 
            this.pgStatus.Name = "pgStatus";
            this.pgStatus.Visible = false;
            // 
            // bgFormLoad
            // 
            this.bgFormLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgFormLoad_DoWork);
            this.bgFormLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgFormLoad_RunWorkerCompleted);
            // 
            // bgFootings
            // 
            this.bgFootings.WorkerReportsProgress = true;
            this.bgFootings.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgFootings_ProgressChanged);
            // 
            // bgTerrian
            // 
            this.bgTerrian.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgTerrian_DoWork);
            // 
            // ProESTMDI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 700);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tbDraw3D);
            this.Controls.Add(this.tbStoreyData);
            this.Controls.Add(this.tbProject);
            this.Controls.Add(this.menuStrip1);
            this.Icon = global::DraveLin.Properties.Resources.ProEST;
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ProESTMDI";
            this.Text = Program.Version;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProESTMDI_FormClosing);
            this.Load += new System.EventHandler(this.ProESTMDI_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tbProject.ResumeLayout(false);
            this.tbProject.PerformLayout();
            this.tbStoreyData.ResumeLayout(false);
            this.tbStoreyData.PerformLayout();
            this.tbDraw3D.ResumeLayout(false);
            this.tbDraw3D.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem storeyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem threeDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem estimateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem controlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem controlUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem controlAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolbarsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem standardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem storeyDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem draw3DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dEnableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parapetWallToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refLinesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem foundationLevelManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem form1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem architecturalColumnsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem taperedColumnsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generalColumnsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem slantedColumnsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addColumncapsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addSlabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addStaircaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addHelicalstaircaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addRampToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addPilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addPileCapitalsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addDiapharmRetWallToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addRetaingWallToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addRailingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addStailcaseRailingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addPerepateWallToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem columnCapitalsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activeStoreyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allStoreysToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem columnsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem architecturalColumnsToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem taperedColumnsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem generalColumnsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem slantedColumnsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem rampToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activeStoreyToolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem allStoreysToolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem roofToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem roofToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem addRoofToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem staircase3DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helicalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem diaphramToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem railingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem perapateWallToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem footingExcavationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contractorDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assignActivitiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cPDWDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cPWDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem billingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem summeryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem summaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reinforcementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stairCalculatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tutorialsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem feedbackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateNowToolStripMenuItem;
        private System.Windows.Forms.ToolStrip tbProject;
        private System.Windows.Forms.ToolStripButton helpToolStripButton;
        private System.Windows.Forms.ToolStrip tbStoreyData;
        private System.Windows.Forms.ToolStripButton tsOpenExcavation;
        private System.Windows.Forms.ToolStrip tbDraw3D;
        private System.Windows.Forms.ToolStripButton tsColCap3D;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ToolStripProgressBar pgStatus;
        private System.ComponentModel.BackgroundWorker bgFormLoad;
        private System.ComponentModel.BackgroundWorker bgFootings;
        private System.ComponentModel.BackgroundWorker bgTerrian;
    }
}
