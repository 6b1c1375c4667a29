using System;
using System.Windows.Forms;

namespace DraveLin
{
    public partial class LevelManager : System.Windows.Forms.Form
    {
        private void InitializeComponentPart5()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle50 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle51 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle52 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle53 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle54 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LevelManager));
            this.rODataGridViewTextBoxColumn.HeaderText = "Lintel RO";
            this.rODataGridViewTextBoxColumn.Name = "rODataGridViewTextBoxColumn";
            this.rODataGridViewTextBoxColumn.ToolTipText = "Lintel Right Offset";
            this.rODataGridViewTextBoxColumn.Width = 82;
            // 
            // lHDataGridViewTextBoxColumn
            // 
            this.lHDataGridViewTextBoxColumn.DataPropertyName = "LH";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N3";
            this.lHDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.lHDataGridViewTextBoxColumn.HeaderText = "LintelDepth";
            this.lHDataGridViewTextBoxColumn.Name = "lHDataGridViewTextBoxColumn";
            this.lHDataGridViewTextBoxColumn.Width = 70;
            // 
            // dIRDataGridViewTextBoxColumn
            // 
            this.dIRDataGridViewTextBoxColumn.DataPropertyName = "DIR";
            this.dIRDataGridViewTextBoxColumn.HeaderText = "Sunshade";
            this.dIRDataGridViewTextBoxColumn.Items.AddRange(new object[] {
            "None",
            "Front",
            "Back",
            "Left",
            "Right"});
            this.dIRDataGridViewTextBoxColumn.Name = "dIRDataGridViewTextBoxColumn";
            this.dIRDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dIRDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dIRDataGridViewTextBoxColumn.Width = 60;
            // 
            // aCTDataGridViewCheckBoxColumn2
            // 
            this.aCTDataGridViewCheckBoxColumn2.DataPropertyName = "ACT";
            this.aCTDataGridViewCheckBoxColumn2.HeaderText = "Required?";
            this.aCTDataGridViewCheckBoxColumn2.Name = "aCTDataGridViewCheckBoxColumn2";
            this.aCTDataGridViewCheckBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.aCTDataGridViewCheckBoxColumn2.Width = 60;
            // 
            // opensBindingSource
            // 
            this.opensBindingSource.DataMember = "Opens";
            this.opensBindingSource.DataSource = typeof(DraveLin.BuildingDBase);
            // 
            // tbStaircase
            // 
            this.tbStaircase.Controls.Add(this.dgvStairCase);
            this.tbStaircase.Location = new System.Drawing.Point(4, 24);
            this.tbStaircase.Margin = new System.Windows.Forms.Padding(0);
            this.tbStaircase.Name = "tbStaircase";
            this.tbStaircase.Size = new System.Drawing.Size(490, 715);
            this.tbStaircase.TabIndex = 7;
            this.tbStaircase.Text = "StairCase";
            this.tbStaircase.UseVisualStyleBackColor = true;
            // 
            // dgvStairCase
            // 
            this.dgvStairCase.AllowUserToAddRows = false;
            this.dgvStairCase.AutoGenerateColumns = false;
            this.dgvStairCase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvStairCase.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvStairCase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStairCase.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sCNDataGridViewTextBoxColumn,
            this.fLDataGridViewTextBoxColumn,
            this.fWDataGridViewTextBoxColumn,
            this.lWDataGridViewTextBoxColumn,
            this.wSWDataGridViewTextBoxColumn,
            this.wSTDataGridViewTextBoxColumn,
            this.lFDataGridViewTextBoxColumn2,
            this.lTDataGridViewTextBoxColumn2,
            this.Space,
            this.WSpace,
            this.Side,
            this.dataGridViewComboBoxColumn1,
            this.rDataGridViewTextBoxColumn,
            this.WidTop,
            this.Hight,
            this.tDataGridViewTextBoxColumn,
            this.dataGridViewTextBoxColumn27,
            this.WReq});
            this.dgvStairCase.DataSource = this.stairCaseBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvStairCase.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvStairCase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvStairCase.Location = new System.Drawing.Point(0, 0);
            this.dgvStairCase.Name = "dgvStairCase";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvStairCase.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvStairCase.Size = new System.Drawing.Size(490, 715);
            this.dgvStairCase.TabIndex = 3;
            this.dgvStairCase.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvStairCase.Enter += new System.EventHandler(this.dgv_Enter);
            this.dgvStairCase.MouseEnter += new System.EventHandler(this.dgv_Enter);
            // 
            // sCNDataGridViewTextBoxColumn
            // 
            this.sCNDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.sCNDataGridViewTextBoxColumn.DataPropertyName = "SCN";
            this.sCNDataGridViewTextBoxColumn.HeaderText = "Reference";
            this.sCNDataGridViewTextBoxColumn.Name = "sCNDataGridViewTextBoxColumn";
            this.sCNDataGridViewTextBoxColumn.ReadOnly = true;
            this.sCNDataGridViewTextBoxColumn.Width = 60;
            // 
            // fLDataGridViewTextBoxColumn
            // 
            this.fLDataGridViewTextBoxColumn.DataPropertyName = "FL";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N3";
            this.fLDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.fLDataGridViewTextBoxColumn.HeaderText = "FlightLength";
            this.fLDataGridViewTextBoxColumn.Name = "fLDataGridViewTextBoxColumn";
            this.fLDataGridViewTextBoxColumn.ReadOnly = true;
            this.fLDataGridViewTextBoxColumn.Width = 74;
            // 
            // fWDataGridViewTextBoxColumn
            // 
            this.fWDataGridViewTextBoxColumn.DataPropertyName = "FW";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N3";
            this.fWDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.fWDataGridViewTextBoxColumn.HeaderText = "FlightWidth";
            this.fWDataGridViewTextBoxColumn.Name = "fWDataGridViewTextBoxColumn";
            this.fWDataGridViewTextBoxColumn.Width = 70;
            // 
            // lWDataGridViewTextBoxColumn
            // 
            this.lWDataGridViewTextBoxColumn.DataPropertyName = "LW";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N3";
            this.lWDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.lWDataGridViewTextBoxColumn.HeaderText = "LandingWidth";
            this.lWDataGridViewTextBoxColumn.Name = "lWDataGridViewTextBoxColumn";
            this.lWDataGridViewTextBoxColumn.Width = 76;
            // 
            // wSWDataGridViewTextBoxColumn
            // 
            this.wSWDataGridViewTextBoxColumn.DataPropertyName = "WSW";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N3";
            this.wSWDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.wSWDataGridViewTextBoxColumn.HeaderText = "WaistSlabWidth";
            this.wSWDataGridViewTextBoxColumn.Name = "wSWDataGridViewTextBoxColumn";
            this.wSWDataGridViewTextBoxColumn.Width = 88;
            // 
            // wSTDataGridViewTextBoxColumn
            // 
            this.wSTDataGridViewTextBoxColumn.DataPropertyName = "WST";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N3";
            this.wSTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.wSTDataGridViewTextBoxColumn.HeaderText = "WaistSlabThickness";
            this.wSTDataGridViewTextBoxColumn.Name = "wSTDataGridViewTextBoxColumn";
            this.wSTDataGridViewTextBoxColumn.Width = 106;
            // 
            // lFDataGridViewTextBoxColumn2
            // 
            this.lFDataGridViewTextBoxColumn2.DataPropertyName = "LF";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N3";
            this.lFDataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle10;
            this.lFDataGridViewTextBoxColumn2.HeaderText = "Level from";
            this.lFDataGridViewTextBoxColumn2.Name = "lFDataGridViewTextBoxColumn2";
            this.lFDataGridViewTextBoxColumn2.Width = 80;
            // 
            // lTDataGridViewTextBoxColumn2
            // 
            this.lTDataGridViewTextBoxColumn2.DataPropertyName = "LT";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N3";
            this.lTDataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle11;
            this.lTDataGridViewTextBoxColumn2.HeaderText = "Level to";
            this.lTDataGridViewTextBoxColumn2.Name = "lTDataGridViewTextBoxColumn2";
            this.lTDataGridViewTextBoxColumn2.Width = 80;
            // 
            // Space
            // 
            this.Space.DataPropertyName = "Space";
            this.Space.HeaderText = "Space";
            this.Space.Name = "Space";
            // 
            // WSpace
            // 
            this.WSpace.DataPropertyName = "WSpace";
            this.WSpace.HeaderText = "WSpace";
            this.WSpace.Name = "WSpace";
            // 
            // Side
            // 
            this.Side.DataPropertyName = "Side";
            this.Side.HeaderText = "Side";
            this.Side.Items.AddRange(new object[] {
            "Left Side",
            "Right Side",
            "Both Sides"});
            this.Side.Name = "Side";
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.DataPropertyName = "Post";
            this.dataGridViewComboBoxColumn1.HeaderText = "Interval";
            this.dataGridViewComboBoxColumn1.Items.AddRange(new object[] {
            "Continuous",
            "One",
            "Two"});
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            // 
            // rDataGridViewTextBoxColumn
            // 
            this.rDataGridViewTextBoxColumn.DataPropertyName = "R";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N3";
            this.rDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle12;
            this.rDataGridViewTextBoxColumn.HeaderText = "Riser";
            this.rDataGridViewTextBoxColumn.Name = "rDataGridViewTextBoxColumn";
            this.rDataGridViewTextBoxColumn.ReadOnly = true;
            this.rDataGridViewTextBoxColumn.Width = 40;
            // 
            // WidTop
            // 
            this.WidTop.DataPropertyName = "WidTop";
            this.WidTop.HeaderText = "WidthTop";
            this.WidTop.Name = "WidTop";
            // 
            // Hight
            // 
            this.Hight.DataPropertyName = "Hight";
            this.Hight.HeaderText = "Height";
            this.Hight.Name = "Hight";
            // 
            // tDataGridViewTextBoxColumn
            // 
            this.tDataGridViewTextBoxColumn.DataPropertyName = "T";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N3";
            this.tDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle13;
            this.tDataGridViewTextBoxColumn.HeaderText = "Tread";
            this.tDataGridViewTextBoxColumn.Name = "tDataGridViewTextBoxColumn";
            this.tDataGridViewTextBoxColumn.ReadOnly = true;
            this.tDataGridViewTextBoxColumn.Width = 40;
            // 
            // dataGridViewTextBoxColumn27
            // 
            this.dataGridViewTextBoxColumn27.DataPropertyName = "RF";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn27.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewTextBoxColumn27.HeaderText = "Reinforcement";
            this.dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            // 
            // WReq
            // 
            this.WReq.DataPropertyName = "WReq";
            this.WReq.HeaderText = "Required?";
            this.WReq.Name = "WReq";
            // 
            // stairCaseBindingSource
            // 
            this.stairCaseBindingSource.DataMember = "StairCase";
            this.stairCaseBindingSource.DataSource = typeof(DraveLin.BuildingDBase);
            // 
            // tbSlabs
            // 
            this.tbSlabs.Controls.Add(this.dgvSlab);
            this.tbSlabs.Location = new System.Drawing.Point(4, 24);
            this.tbSlabs.Margin = new System.Windows.Forms.Padding(0);
            this.tbSlabs.Name = "tbSlabs";
            this.tbSlabs.Size = new System.Drawing.Size(490, 715);
            this.tbSlabs.TabIndex = 6;
            this.tbSlabs.Text = "Slabs";
            this.tbSlabs.UseVisualStyleBackColor = true;
            // 
            // dgvSlab
            // 
            this.dgvSlab.AllowUserToAddRows = false;
            this.dgvSlab.AutoGenerateColumns = false;
            this.dgvSlab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSlab.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvSlab.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSlab.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SN,
            this.aDataGridViewTextBoxColumn1,
            this.lFDataGridViewTextBoxColumn3,
            this.lTDataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn29,
            this.aCTDataGridViewCheckBoxColumn3});
            this.dgvSlab.DataSource = this.sLABBindingSource;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSlab.DefaultCellStyle = dataGridViewCellStyle16;
            this.dgvSlab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSlab.Location = new System.Drawing.Point(0, 0);
            this.dgvSlab.Name = "dgvSlab";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSlab.RowHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvSlab.Size = new System.Drawing.Size(490, 715);
            this.dgvSlab.TabIndex = 3;
            this.dgvSlab.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSlab_CellContentClick);
            this.dgvSlab.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvSlab.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            this.dgvSlab.Enter += new System.EventHandler(this.dgv_Enter);
            this.dgvSlab.MouseEnter += new System.EventHandler(this.dgv_Enter);
            // 
            // SN
            // 
            this.SN.DataPropertyName = "SN";
            this.SN.HeaderText = "Reference";
            this.SN.Name = "SN";
            this.SN.ReadOnly = true;
            // 
            // aDataGridViewTextBoxColumn1
            // 
            this.aDataGridViewTextBoxColumn1.DataPropertyName = "A";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "N3";
            this.aDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle18;
            this.aDataGridViewTextBoxColumn1.HeaderText = "Area";
            this.aDataGridViewTextBoxColumn1.Name = "aDataGridViewTextBoxColumn1";
            this.aDataGridViewTextBoxColumn1.ReadOnly = true;
            this.aDataGridViewTextBoxColumn1.Width = 82;
            // 
            // lFDataGridViewTextBoxColumn3
            // 
            this.lFDataGridViewTextBoxColumn3.DataPropertyName = "LF";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Format = "N3";
            this.lFDataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle19;
            this.lFDataGridViewTextBoxColumn3.HeaderText = "Level from";
            this.lFDataGridViewTextBoxColumn3.Name = "lFDataGridViewTextBoxColumn3";
            this.lFDataGridViewTextBoxColumn3.Width = 82;
            // 
            // lTDataGridViewTextBoxColumn3
            // 
            this.lTDataGridViewTextBoxColumn3.DataPropertyName = "LT";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N3";
            this.lTDataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle20;
            this.lTDataGridViewTextBoxColumn3.HeaderText = "Level to";
            this.lTDataGridViewTextBoxColumn3.Name = "lTDataGridViewTextBoxColumn3";
            this.lTDataGridViewTextBoxColumn3.Width = 82;
            // 
            // dataGridViewTextBoxColumn29
            // 
            this.dataGridViewTextBoxColumn29.DataPropertyName = "RF";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn29.DefaultCellStyle = dataGridViewCellStyle21;
            this.dataGridViewTextBoxColumn29.HeaderText = "Reinforcement";
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            // 
            // aCTDataGridViewCheckBoxColumn3
            // 
            this.aCTDataGridViewCheckBoxColumn3.DataPropertyName = "ACT";
            this.aCTDataGridViewCheckBoxColumn3.HeaderText = "Required?";
            this.aCTDataGridViewCheckBoxColumn3.Name = "aCTDataGridViewCheckBoxColumn3";
            this.aCTDataGridViewCheckBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.aCTDataGridViewCheckBoxColumn3.Width = 82;
            // 
            // sLABBindingSource
            // 
            this.sLABBindingSource.DataMember = "SLAB";
            this.sLABBindingSource.DataSource = typeof(DraveLin.BuildingDBase);
            // 
            // tbRoof
            // 
            this.tbRoof.Controls.Add(this.dgvRoof);
            this.tbRoof.Location = new System.Drawing.Point(4, 24);
            this.tbRoof.Margin = new System.Windows.Forms.Padding(0);
            this.tbRoof.Name = "tbRoof";
            this.tbRoof.Size = new System.Drawing.Size(490, 715);
            this.tbRoof.TabIndex = 12;
            this.tbRoof.Text = "Roof";
            this.tbRoof.UseVisualStyleBackColor = true;
            // 
            // dgvRoof
            // 
            this.dgvRoof.AllowUserToAddRows = false;
            this.dgvRoof.AutoGenerateColumns = false;
            this.dgvRoof.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRoof.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dgvRoof.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRoof.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RN,
            this.T,
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn28,
            this.dataGridViewCheckBoxColumn5,
            this.Levels});
            this.dgvRoof.DataSource = this.roofVallyBindingSource;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRoof.DefaultCellStyle = dataGridViewCellStyle23;
            this.dgvRoof.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRoof.Location = new System.Drawing.Point(0, 0);
            this.dgvRoof.Name = "dgvRoof";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRoof.RowHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.dgvRoof.Size = new System.Drawing.Size(490, 715);
            this.dgvRoof.TabIndex = 4;
            this.dgvRoof.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRoof_CellClick);
            this.dgvRoof.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvRoof.Enter += new System.EventHandler(this.dgv_Enter);
            this.dgvRoof.MouseEnter += new System.EventHandler(this.dgv_Enter);
            // 
            // RN
            // 
            this.RN.DataPropertyName = "RN";
            this.RN.HeaderText = "Roof";
            this.RN.Name = "RN";
            // 
            // T
            // 
            this.T.DataPropertyName = "T";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle25.Format = "N3";
            this.T.DefaultCellStyle = dataGridViewCellStyle25;
            this.T.HeaderText = "Thickness";
            this.T.Name = "T";
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.DataPropertyName = "LF";
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle26.Format = "N3";
            this.dataGridViewTextBoxColumn20.DefaultCellStyle = dataGridViewCellStyle26;
            this.dataGridViewTextBoxColumn20.HeaderText = "Level from";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            // 
            // dataGridViewTextBoxColumn28
            // 
            this.dataGridViewTextBoxColumn28.DataPropertyName = "RF";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn28.DefaultCellStyle = dataGridViewCellStyle27;
            this.dataGridViewTextBoxColumn28.HeaderText = "Reinforcement";
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            // 
            // dataGridViewCheckBoxColumn5
            // 
            this.dataGridViewCheckBoxColumn5.DataPropertyName = "ACT";
            this.dataGridViewCheckBoxColumn5.HeaderText = "Required?";
            this.dataGridViewCheckBoxColumn5.Name = "dataGridViewCheckBoxColumn5";
            this.dataGridViewCheckBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn5.Width = 74;
            // 
            // Levels
            // 
            this.Levels.HeaderText = "Edit";
            this.Levels.Image = ((System.Drawing.Image)(resources.GetObject("Levels.Image")));
            this.Levels.Name = "Levels";
            this.Levels.Width = 30;
            // 
            // roofVallyBindingSource
            // 
            this.roofVallyBindingSource.AllowNew = false;
            this.roofVallyBindingSource.DataMember = "RoofVally";
            this.roofVallyBindingSource.DataSource = typeof(DraveLin.BuildingDBase);
            // 
            // tbRamp
            // 
            this.tbRamp.Controls.Add(this.dgvRamp);
            this.tbRamp.Location = new System.Drawing.Point(4, 24);
            this.tbRamp.Name = "tbRamp";
            this.tbRamp.Size = new System.Drawing.Size(490, 715);
            this.tbRamp.TabIndex = 14;
            this.tbRamp.Text = "Ramp";
            this.tbRamp.UseVisualStyleBackColor = true;
            // 
            // dgvRamp
            // 
            this.dgvRamp.AllowUserToAddRows = false;
            this.dgvRamp.AutoGenerateColumns = false;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle28.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRamp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle28;
            this.dgvRamp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRamp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RampRef,
            this.lFDataGridViewTextBoxColumn4,
            this.lTDataGridViewTextBoxColumn4,
            this.rWDataGridViewTextBoxColumn,
            this.rTDataGridViewTextBoxColumn,
            this.rFDataGridViewTextBoxColumn,
            this.requiredDataGridViewCheckBoxColumn});
            this.dgvRamp.DataSource = this.rampBindingSource;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle29.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRamp.DefaultCellStyle = dataGridViewCellStyle29;
            this.dgvRamp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRamp.Location = new System.Drawing.Point(0, 0);
            this.dgvRamp.Name = "dgvRamp";
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle30.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle30.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRamp.RowHeadersDefaultCellStyle = dataGridViewCellStyle30;
            this.dgvRamp.Size = new System.Drawing.Size(490, 715);
            this.dgvRamp.TabIndex = 0;
            this.dgvRamp.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvRamp.Enter += new System.EventHandler(this.dgv_Enter);
            this.dgvRamp.MouseEnter += new System.EventHandler(this.dgv_Enter);
            // 
            // RampRef
            // 
            this.RampRef.DataPropertyName = "Name";
            this.RampRef.HeaderText = "Reference";
            this.RampRef.Name = "RampRef";
            // 
            // lFDataGridViewTextBoxColumn4
            // 
            this.lFDataGridViewTextBoxColumn4.DataPropertyName = "LF";
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lFDataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle31;
            this.lFDataGridViewTextBoxColumn4.HeaderText = "Level from";
            this.lFDataGridViewTextBoxColumn4.Name = "lFDataGridViewTextBoxColumn4";
            // 
            // lTDataGridViewTextBoxColumn4
            // 
            this.lTDataGridViewTextBoxColumn4.DataPropertyName = "LT";
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lTDataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle32;
            this.lTDataGridViewTextBoxColumn4.HeaderText = "Level to";
            this.lTDataGridViewTextBoxColumn4.Name = "lTDataGridViewTextBoxColumn4";
            // 
            // rWDataGridViewTextBoxColumn
            // 
            this.rWDataGridViewTextBoxColumn.DataPropertyName = "RW";
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.rWDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle33;
            this.rWDataGridViewTextBoxColumn.HeaderText = "Riser width";
            this.rWDataGridViewTextBoxColumn.Name = "rWDataGridViewTextBoxColumn";
            // 
            // rTDataGridViewTextBoxColumn
            // 
            this.rTDataGridViewTextBoxColumn.DataPropertyName = "RT";
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.rTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle34;
            this.rTDataGridViewTextBoxColumn.HeaderText = "Riser thickness";
            this.rTDataGridViewTextBoxColumn.Name = "rTDataGridViewTextBoxColumn";
            this.rTDataGridViewTextBoxColumn.Width = 115;
            // 
            // rFDataGridViewTextBoxColumn
            // 
            this.rFDataGridViewTextBoxColumn.DataPropertyName = "RF";
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.rFDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle35;
            this.rFDataGridViewTextBoxColumn.HeaderText = "Reinforcement";
            this.rFDataGridViewTextBoxColumn.Name = "rFDataGridViewTextBoxColumn";
            // 
            // requiredDataGridViewCheckBoxColumn
            // 
            this.requiredDataGridViewCheckBoxColumn.DataPropertyName = "Required";
            this.requiredDataGridViewCheckBoxColumn.HeaderText = "Required?";
            this.requiredDataGridViewCheckBoxColumn.Name = "requiredDataGridViewCheckBoxColumn";
            this.requiredDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // rampBindingSource
            // 
            this.rampBindingSource.DataMember = "Ramp";
            this.rampBindingSource.DataSource = typeof(DraveLin.BuildingDBase);
            // 
            // tbDiaWall
            // 
            this.tbDiaWall.Controls.Add(this.dgvDiapharm);
            this.tbDiaWall.Location = new System.Drawing.Point(4, 24);
            this.tbDiaWall.Name = "tbDiaWall";
            this.tbDiaWall.Size = new System.Drawing.Size(490, 715);
            this.tbDiaWall.TabIndex = 15;
            this.tbDiaWall.Text = "DiaFromWall";
            this.tbDiaWall.UseVisualStyleBackColor = true;
            // 
            // dgvDiapharm
            // 
            this.dgvDiapharm.AllowUserToAddRows = false;
            this.dgvDiapharm.AutoGenerateColumns = false;
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle36.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle36.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle36.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle36.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle36.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDiapharm.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle36;
            this.dgvDiapharm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDiapharm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.thickDataGridViewTextBoxColumn,
            this.lFDataGridViewTextBoxColumn5,
            this.lTDataGridViewTextBoxColumn5,
            this.rFDataGridViewTextBoxColumn1,
            this.requiredDataGridViewCheckBoxColumn1});
            this.dgvDiapharm.DataSource = this.diaphramBindingSource;
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle37.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle37.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle37.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle37.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle37.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDiapharm.DefaultCellStyle = dataGridViewCellStyle37;
            this.dgvDiapharm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDiapharm.Location = new System.Drawing.Point(0, 0);
            this.dgvDiapharm.Name = "dgvDiapharm";
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle38.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle38.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle38.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle38.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle38.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDiapharm.RowHeadersDefaultCellStyle = dataGridViewCellStyle38;
            this.dgvDiapharm.Size = new System.Drawing.Size(490, 715);
            this.dgvDiapharm.TabIndex = 0;
            this.dgvDiapharm.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvDiapharm.Enter += new System.EventHandler(this.dgv_Enter);
            this.dgvDiapharm.MouseEnter += new System.EventHandler(this.dgv_Enter);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Reference";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // thickDataGridViewTextBoxColumn
            // 
            this.thickDataGridViewTextBoxColumn.DataPropertyName = "Thick";
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.thickDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle39;
            this.thickDataGridViewTextBoxColumn.HeaderText = "Thickness";
            this.thickDataGridViewTextBoxColumn.Name = "thickDataGridViewTextBoxColumn";
            // 
            // lFDataGridViewTextBoxColumn5
            // 
            this.lFDataGridViewTextBoxColumn5.DataPropertyName = "LF";
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lFDataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle40;
            this.lFDataGridViewTextBoxColumn5.HeaderText = "Level from";
            this.lFDataGridViewTextBoxColumn5.Name = "lFDataGridViewTextBoxColumn5";
            // 
            // lTDataGridViewTextBoxColumn5
            // 
            this.lTDataGridViewTextBoxColumn5.DataPropertyName = "LT";
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lTDataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle41;
            this.lTDataGridViewTextBoxColumn5.HeaderText = "Level to";
            this.lTDataGridViewTextBoxColumn5.Name = "lTDataGridViewTextBoxColumn5";
            // 
            // rFDataGridViewTextBoxColumn1
            // 
            this.rFDataGridViewTextBoxColumn1.DataPropertyName = "RF";
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.rFDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle42;
            this.rFDataGridViewTextBoxColumn1.HeaderText = "Reinforcement";
            this.rFDataGridViewTextBoxColumn1.Name = "rFDataGridViewTextBoxColumn1";
            // 
            // requiredDataGridViewCheckBoxColumn1
            // 
            this.requiredDataGridViewCheckBoxColumn1.DataPropertyName = "Required";
            this.requiredDataGridViewCheckBoxColumn1.HeaderText = "Required";
            this.requiredDataGridViewCheckBoxColumn1.Name = "requiredDataGridViewCheckBoxColumn1";
            this.requiredDataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // diaphramBindingSource
            // 
            this.diaphramBindingSource.DataMember = "Diaphragm";
            this.diaphramBindingSource.DataSource = typeof(DraveLin.BuildingDBase);
            // 
            // tbPiles
            // 
            this.tbPiles.Controls.Add(this.dgvPiles);
            this.tbPiles.Location = new System.Drawing.Point(4, 24);
            this.tbPiles.Name = "tbPiles";
            this.tbPiles.Size = new System.Drawing.Size(490, 715);
            this.tbPiles.TabIndex = 16;
            this.tbPiles.Text = "Piles";
            this.tbPiles.UseVisualStyleBackColor = true;
            // 
            // dgvPiles
            // 
            this.dgvPiles.AllowUserToAddRows = false;
            this.dgvPiles.AutoGenerateColumns = false;
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle43.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle43.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle43.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle43.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle43.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle43;
            this.dgvPiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CN,
            this.lFDataGridViewTextBoxColumn6,
            this.lTDataGridViewTextBoxColumn6,
            this.rFDataGridViewTextBoxColumn2,
            this.aCTDataGridViewCheckBoxColumn5});
            this.dgvPiles.DataSource = this.pilesBindingSource;
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle44.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle44.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle44.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle44.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle44.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPiles.DefaultCellStyle = dataGridViewCellStyle44;
            this.dgvPiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPiles.Location = new System.Drawing.Point(0, 0);
            this.dgvPiles.Name = "dgvPiles";
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle45.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle45.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle45.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle45.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle45.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPiles.RowHeadersDefaultCellStyle = dataGridViewCellStyle45;
            this.dgvPiles.Size = new System.Drawing.Size(490, 715);
            this.dgvPiles.TabIndex = 0;
            this.dgvPiles.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvPiles.Enter += new System.EventHandler(this.dgv_Enter);
            this.dgvPiles.MouseEnter += new System.EventHandler(this.dgv_Enter);
            // 
            // CN
            // 
            this.CN.DataPropertyName = "CN";
            this.CN.HeaderText = "Reference";
            this.CN.Name = "CN";
            // 
            // lFDataGridViewTextBoxColumn6
            // 
            this.lFDataGridViewTextBoxColumn6.DataPropertyName = "LF";
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lFDataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle46;
            this.lFDataGridViewTextBoxColumn6.HeaderText = "Level from";
            this.lFDataGridViewTextBoxColumn6.Name = "lFDataGridViewTextBoxColumn6";
            // 
            // lTDataGridViewTextBoxColumn6
            // 
            this.lTDataGridViewTextBoxColumn6.DataPropertyName = "LT";
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lTDataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle47;
            this.lTDataGridViewTextBoxColumn6.HeaderText = "Level to";
            this.lTDataGridViewTextBoxColumn6.Name = "lTDataGridViewTextBoxColumn6";
            // 
            // rFDataGridViewTextBoxColumn2
            // 
            this.rFDataGridViewTextBoxColumn2.DataPropertyName = "RF";
            dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.rFDataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle48;
            this.rFDataGridViewTextBoxColumn2.HeaderText = "Reinforcement";
            this.rFDataGridViewTextBoxColumn2.Name = "rFDataGridViewTextBoxColumn2";
            // 
            // aCTDataGridViewCheckBoxColumn5
            // 
            this.aCTDataGridViewCheckBoxColumn5.DataPropertyName = "ACT";
            this.aCTDataGridViewCheckBoxColumn5.HeaderText = "Required?";
            this.aCTDataGridViewCheckBoxColumn5.Name = "aCTDataGridViewCheckBoxColumn5";
            this.aCTDataGridViewCheckBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // pilesBindingSource
            // 
            this.pilesBindingSource.DataMember = "Piles";
            this.pilesBindingSource.DataSource = typeof(DraveLin.BuildingDBase);
            // 
            // tbSpecial
            // 
            this.tbSpecial.Controls.Add(this.dataGridView1);
            this.tbSpecial.Location = new System.Drawing.Point(4, 24);
            this.tbSpecial.Name = "tbSpecial";
            this.tbSpecial.Size = new System.Drawing.Size(490, 715);
            this.tbSpecial.TabIndex = 17;
            this.tbSpecial.Text = "Special";
            this.tbSpecial.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle49.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle49.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle49.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle49.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle49.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle49;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.catDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn1,
            this.lFDataGridViewTextBoxColumn7,
            this.lTDataGridViewTextBoxColumn7,
            this.B2X,
            this.B2Y,
            this.B2Z,
            this.CX,
            this.CY,
            this.aCTDataGridViewCheckBoxColumn6});
            this.dataGridView1.DataSource = this.specialBindingSource;
            dataGridViewCellStyle50.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle50.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle50.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle50.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle50.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle50.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle50;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle51.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle51.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle51.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle51.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle51.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle51.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle51;
            this.dataGridView1.Size = new System.Drawing.Size(490, 715);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            // 
            // catDataGridViewTextBoxColumn
            // 
            this.catDataGridViewTextBoxColumn.DataPropertyName = "Cat";
            this.catDataGridViewTextBoxColumn.HeaderText = "Category";
            this.catDataGridViewTextBoxColumn.Name = "catDataGridViewTextBoxColumn";
            this.catDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nameDataGridViewTextBoxColumn1
            // 
            this.nameDataGridViewTextBoxColumn1.DataPropertyName = "Name";
            dataGridViewCellStyle52.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.nameDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle52;
            this.nameDataGridViewTextBoxColumn1.HeaderText = "Reference";
            this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
            // 
            // lFDataGridViewTextBoxColumn7
            // 
            this.lFDataGridViewTextBoxColumn7.DataPropertyName = "LF";
            dataGridViewCellStyle53.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lFDataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle53;
            this.lFDataGridViewTextBoxColumn7.HeaderText = "Level from";
            this.lFDataGridViewTextBoxColumn7.Name = "lFDataGridViewTextBoxColumn7";
            // 
            // lTDataGridViewTextBoxColumn7
            // 
            this.lTDataGridViewTextBoxColumn7.DataPropertyName = "LT";
            dataGridViewCellStyle54.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lTDataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle54;
            this.lTDataGridViewTextBoxColumn7.HeaderText = "Level to";
            this.lTDataGridViewTextBoxColumn7.Name = "lTDataGridViewTextBoxColumn7";
            // 
            // B2X
            // 
            this.B2X.DataPropertyName = "B2X";
            this.B2X.HeaderText = "Floor Height";
            this.B2X.Name = "B2X";
            // 
            // B2Y
            // 
            this.B2Y.DataPropertyName = "B2Y";
            this.B2Y.HeaderText = "Actual Riser Height";
            this.B2Y.Name = "B2Y";
            // 
            // B2Z
            // 
            this.B2Z.DataPropertyName = "B2Z";
            this.B2Z.HeaderText = "Flight Width";
            this.B2Z.Name = "B2Z";
            // 
            // CX
            // 
            this.CX.DataPropertyName = "CX";
            this.CX.HeaderText = "Waist Slab Thickness";
            this.CX.Name = "CX";
            // 
            // CY
            // 
            this.CY.DataPropertyName = "CY";
            this.CY.HeaderText = "Waist Slab Width";
            this.CY.Name = "CY";
            // 
            // aCTDataGridViewCheckBoxColumn6
            // 
            this.aCTDataGridViewCheckBoxColumn6.DataPropertyName = "ACT";
            this.aCTDataGridViewCheckBoxColumn6.HeaderText = "Required?";
            this.aCTDataGridViewCheckBoxColumn6.Name = "aCTDataGridViewCheckBoxColumn6";
            this.aCTDataGridViewCheckBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // specialBindingSource
            // 
            this.specialBindingSource.DataMember = "Special";
            this.specialBindingSource.DataSource = typeof(DraveLin.BuildingDBase);
            // 
            // tbRailing
            // 
            this.tbRailing.Controls.Add(this.dgvRailing);
            this.tbRailing.Location = new System.Drawing.Point(4, 24);
            this.tbRailing.Name = "tbRailing";
            this.tbRailing.Padding = new System.Windows.Forms.Padding(3);
            this.tbRailing.Size = new System.Drawing.Size(490, 715);
            this.tbRailing.TabIndex = 18;
            this.tbRailing.Text = "Railing";
            this.tbRailing.UseVisualStyleBackColor = true;
            // 
            // dgvRailing
            // 
            this.dgvRailing.AllowUserToAddRows = false;
            this.dgvRailing.AutoGenerateColumns = false;
            this.dgvRailing.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRailing.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.rNDataGridViewTextBoxColumn,
            this.lFDataGridViewTextBoxColumn8,
            this.dIDataGridViewTextBoxColumn,
            this.bBDataGridViewTextBoxColumn,
            this.bTDataGridViewTextBoxColumn,
            this.tBDataGridViewTextBoxColumn,
            this.tTDataGridViewTextBoxColumn,
            this.ColumnEdit});
            this.dgvRailing.DataSource = this.railngBindingSource;
            this.dgvRailing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRailing.Location = new System.Drawing.Point(3, 3);
            this.dgvRailing.Name = "dgvRailing";
            this.dgvRailing.Size = new System.Drawing.Size(484, 709);
            this.dgvRailing.TabIndex = 0;
            this.dgvRailing.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRailing_CellClick);
            // 
            // rNDataGridViewTextBoxColumn
            // 
            this.rNDataGridViewTextBoxColumn.DataPropertyName = "RN";
            this.rNDataGridViewTextBoxColumn.HeaderText = "Refernce";
            this.rNDataGridViewTextBoxColumn.Name = "rNDataGridViewTextBoxColumn";
            // 
            // lFDataGridViewTextBoxColumn8
            // 
            this.lFDataGridViewTextBoxColumn8.DataPropertyName = "LF";
            this.lFDataGridViewTextBoxColumn8.HeaderText = "Leve from";
            this.lFDataGridViewTextBoxColumn8.Name = "lFDataGridViewTextBoxColumn8";
            // 
            // dIDataGridViewTextBoxColumn
            // 
            this.dIDataGridViewTextBoxColumn.DataPropertyName = "DI";
            this.dIDataGridViewTextBoxColumn.HeaderText = "Distance";
            this.dIDataGridViewTextBoxColumn.Name = "dIDataGridViewTextBoxColumn";
            // 
            // bBDataGridViewTextBoxColumn
            // 
            this.bBDataGridViewTextBoxColumn.DataPropertyName = "BB";
            this.bBDataGridViewTextBoxColumn.HeaderText = "B Breadth";
            this.bBDataGridViewTextBoxColumn.Name = "bBDataGridViewTextBoxColumn";
            // 
            // bTDataGridViewTextBoxColumn
            // 
            this.bTDataGridViewTextBoxColumn.DataPropertyName = "BT";
            this.bTDataGridViewTextBoxColumn.HeaderText = "B Thickness";
            this.bTDataGridViewTextBoxColumn.Name = "bTDataGridViewTextBoxColumn";
            // 
            // tBDataGridViewTextBoxColumn
            // 
            this.tBDataGridViewTextBoxColumn.DataPropertyName = "TB";
            this.tBDataGridViewTextBoxColumn.HeaderText = "T Breadth";
            this.tBDataGridViewTextBoxColumn.Name = "tBDataGridViewTextBoxColumn";
            // 
            // tTDataGridViewTextBoxColumn
            // 
            this.tTDataGridViewTextBoxColumn.DataPropertyName = "TT";
            this.tTDataGridViewTextBoxColumn.HeaderText = "T Thickness";
            this.tTDataGridViewTextBoxColumn.Name = "tTDataGridViewTextBoxColumn";
            // 
            // ColumnEdit
            // 
            this.ColumnEdit.HeaderText = "Edit";
            this.ColumnEdit.Image = ((System.Drawing.Image)(resources.GetObject("ColumnEdit.Image")));
            this.ColumnEdit.Name = "ColumnEdit";
            // 
            // railngBindingSource
            // 
            this.railngBindingSource.DataMember = "Railng";
            this.railngBindingSource.DataSource = typeof(DraveLin.BuildingDBase);
            // 
            // tbParapet
            // 
            this.tbParapet.Controls.Add(this.dgvParapet);
            this.tbParapet.Location = new System.Drawing.Point(4, 24);
            this.tbParapet.Name = "tbParapet";
            this.tbParapet.Padding = new System.Windows.Forms.Padding(3);
            this.tbParapet.Size = new System.Drawing.Size(490, 715);
            this.tbParapet.TabIndex = 19;
            this.tbParapet.Text = "Parapet Wall";
            this.tbParapet.UseVisualStyleBackColor = true;
            // 
            // dgvParapet
            // 
            this.dgvParapet.AllowUserToAddRows = false;
            this.dgvParapet.AutoGenerateColumns = false;
            this.dgvParapet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParapet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lFDataGridViewTextBoxColumn9,
            this.lTDataGridViewTextBoxColumn9,
            this.thDataGridViewTextBoxColumn,
            this.Act});
            this.dgvParapet.DataSource = this.pWallBindingSource;
            this.dgvParapet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvParapet.Location = new System.Drawing.Point(3, 3);
            this.dgvParapet.Name = "dgvParapet";
            this.dgvParapet.Size = new System.Drawing.Size(484, 709);
            this.dgvParapet.TabIndex = 0;
            // 
            // lFDataGridViewTextBoxColumn9
            // 
            this.lFDataGridViewTextBoxColumn9.DataPropertyName = "LF";
            this.lFDataGridViewTextBoxColumn9.HeaderText = "Level from";
            this.lFDataGridViewTextBoxColumn9.Name = "lFDataGridViewTextBoxColumn9";
            // 
            // lTDataGridViewTextBoxColumn9
            // 
            this.lTDataGridViewTextBoxColumn9.DataPropertyName = "LT";
            this.lTDataGridViewTextBoxColumn9.HeaderText = "Level to";
            this.lTDataGridViewTextBoxColumn9.Name = "lTDataGridViewTextBoxColumn9";
            // 
            // thDataGridViewTextBoxColumn
            // 
            this.thDataGridViewTextBoxColumn.DataPropertyName = "Th";
            this.thDataGridViewTextBoxColumn.HeaderText = "Thickness";
            this.thDataGridViewTextBoxColumn.Name = "thDataGridViewTextBoxColumn";
            // 
            // Act
            // 
            this.Act.DataPropertyName = "Act";
            this.Act.HeaderText = "Required?";
            this.Act.Name = "Act";
            // 
            // pWallBindingSource
            // 
            this.pWallBindingSource.DataMember = "PWall";
            this.pWallBindingSource.DataSource = typeof(DraveLin.BuildingDBase);
            // 
            // lblTabHeader
            // 
            this.lblTabHeader.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblTabHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTabHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTabHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTabHeader.ForeColor = System.Drawing.Color.Black;
            this.lblTabHeader.Location = new System.Drawing.Point(327, 0);
            this.lblTabHeader.Name = "lblTabHeader";
            this.lblTabHeader.Size = new System.Drawing.Size(498, 6);
            this.lblTabHeader.TabIndex = 25;
            this.lblTabHeader.Text = "Sectional View";
            this.lblTabHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlRightBottom
            // 
            this.pnlRightBottom.AutoScroll = true;
            this.pnlRightBottom.Controls.Add(this.btnResetPlan);
            this.pnlRightBottom.Controls.Add(this.pnlGraphPlanView);
            this.pnlRightBottom.Controls.Add(this.lblPlanView);
            this.pnlRightBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRightBottom.Location = new System.Drawing.Point(0, 659);
            this.pnlRightBottom.Name = "pnlRightBottom";
            this.pnlRightBottom.Size = new System.Drawing.Size(200, 87);
            this.pnlRightBottom.TabIndex = 0;
            // 
            // btnResetPlan
            // 
            this.btnResetPlan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetPlan.BackgroundImage = global::DraveLin.Properties.Resources.Refresh;
            this.btnResetPlan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnResetPlan.Location = new System.Drawing.Point(176, 0);
            this.btnResetPlan.Name = "btnResetPlan";
            this.btnResetPlan.Size = new System.Drawing.Size(24, 21);
            this.btnResetPlan.TabIndex = 16;
            this.btnResetPlan.UseVisualStyleBackColor = true;
        }
    }
}
