using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;

namespace DraveLin
{
    partial class LevelManager
    {
        private void InitializeComponentPart4()

        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle28 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle29 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle30 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle31 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle32 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle33 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle34 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle35 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle36 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle37 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle38 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle39 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle40 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle41 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle42 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle43 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle44 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle45 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle46 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle47 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle48 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle49 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle50 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle51 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle52 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle53 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle54 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle55 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle56 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle57 = new DataGridViewCellStyle();
            dataGridViewCellStyle44.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle44.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle44.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle44.Format = "N3";
            dataGridViewCellStyle44.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle44.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle44.WrapMode = DataGridViewTriState.True;
            this.dgvLvlCourse.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle44;
            this.dgvLvlCourse.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLvlCourse.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewCheckBoxColumn4});
            this.dgvLvlCourse.DataSource = this.pCCBindingSource;
            dataGridViewCellStyle45.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle45.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle45.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle45.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle45.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle45.WrapMode = DataGridViewTriState.False;
            this.dgvLvlCourse.DefaultCellStyle = dataGridViewCellStyle45;
            this.dgvLvlCourse.Dock = DockStyle.Fill;
            this.dgvLvlCourse.Location = new System.Drawing.Point(0, 0);
            this.dgvLvlCourse.Name = "dgvLvlCourse";
            dataGridViewCellStyle46.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle46.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle46.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle46.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle46.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle46.WrapMode = DataGridViewTriState.True;
            this.dgvLvlCourse.RowHeadersDefaultCellStyle = dataGridViewCellStyle46;
            this.dgvLvlCourse.Size = new System.Drawing.Size(490, 715);
            this.dgvLvlCourse.TabIndex = 102;
            this.dgvLvlCourse.DataError += new DataGridViewDataErrorEventHandler(dgv_DataError);
            this.dgvLvlCourse.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            this.dgvLvlCourse.Enter += new System.EventHandler(this.dgv_Enter);
            this.dgvLvlCourse.MouseEnter += new System.EventHandler(this.dgv_Enter);
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "CN";
            this.dataGridViewTextBoxColumn9.HeaderText = "Reference";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.DataPropertyName = "A";
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N3";
            this.dataGridViewTextBoxColumn17.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn17.HeaderText = "Area";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.DataPropertyName = "LF";
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N3";
            this.dataGridViewTextBoxColumn15.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn15.HeaderText = "Level from";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.Width = 82;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.DataPropertyName = "LT";
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N3";
            this.dataGridViewTextBoxColumn16.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewTextBoxColumn16.HeaderText = "Level to";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.Width = 82;
            // 
            // dataGridViewCheckBoxColumn4
            // 
            this.dataGridViewCheckBoxColumn4.DataPropertyName = "ACT";
            this.dataGridViewCheckBoxColumn4.HeaderText = "Required?";
            this.dataGridViewCheckBoxColumn4.Name = "dataGridViewCheckBoxColumn4";
            this.dataGridViewCheckBoxColumn4.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn4.Width = 60;
            // 
            // pCCBindingSource
            // 
            this.pCCBindingSource.DataMember = "PCC";
            this.pCCBindingSource.DataSource = typeof(DraveLin.BuildingDBase);
            // 
            // tbFootings
            // 
            this.tbFootings.Controls.Add(this.dgvFootings);
            this.tbFootings.Location = new System.Drawing.Point(4, 24);
            this.tbFootings.Name = "tbFootings";
            this.tbFootings.Size = new System.Drawing.Size(490, 715);
            this.tbFootings.TabIndex = 9;
            this.tbFootings.Text = "Footings";
            this.tbFootings.UseVisualStyleBackColor = true;
            // 
            // dgvFootings
            // 
            this.dgvFootings.AllowUserToAddRows = false;
            this.dgvFootings.AutoGenerateColumns = false;
            this.dgvFootings.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = DataGridViewTriState.True;
            this.dgvFootings.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvFootings.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFootings.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn31,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn30,
            this.TA,
            this.dataGridViewTextBoxColumn23,
            this.dataGridViewCheckBoxColumn7});
            this.dgvFootings.DataSource = this.footingsBindingSource;
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = DataGridViewTriState.False;
            this.dgvFootings.DefaultCellStyle = dataGridViewCellStyle24;
            this.dgvFootings.Dock = DockStyle.Fill;
            this.dgvFootings.Location = new System.Drawing.Point(0, 0);
            this.dgvFootings.Name = "dgvFootings";
            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = DataGridViewTriState.True;
            this.dgvFootings.RowHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.dgvFootings.Size = new System.Drawing.Size(490, 715);
            this.dgvFootings.TabIndex = 104;
            this.dgvFootings.DataError += new DataGridViewDataErrorEventHandler(dgv_DataError);
            this.dgvFootings.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            this.dgvFootings.Enter += new System.EventHandler(this.dgv_Enter);
            this.dgvFootings.MouseEnter += new System.EventHandler(this.dgv_Enter);
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.DataPropertyName = "CN";
            this.dataGridViewTextBoxColumn18.HeaderText = "Reference";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn31
            // 
            this.dataGridViewTextBoxColumn31.DataPropertyName = "A";
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "N3";
            this.dataGridViewTextBoxColumn31.DefaultCellStyle = dataGridViewCellStyle18;
            this.dataGridViewTextBoxColumn31.HeaderText = "Area";
            this.dataGridViewTextBoxColumn31.Name = "dataGridViewTextBoxColumn31";
            this.dataGridViewTextBoxColumn31.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.DataPropertyName = "LF";
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Format = "N3";
            this.dataGridViewTextBoxColumn19.DefaultCellStyle = dataGridViewCellStyle19;
            this.dataGridViewTextBoxColumn19.HeaderText = "Level from";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.Width = 82;
            // 
            // dataGridViewTextBoxColumn30
            // 
            this.dataGridViewTextBoxColumn30.DataPropertyName = "LT";
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N3";
            this.dataGridViewTextBoxColumn30.DefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridViewTextBoxColumn30.HeaderText = "Level to";
            this.dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            this.dataGridViewTextBoxColumn30.Width = 82;
            // 
            // TA
            // 
            this.TA.DataPropertyName = "TA";
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.TA.DefaultCellStyle = dataGridViewCellStyle21;
            this.TA.HeaderText = "Taper Angle";
            this.TA.Name = "TA";
            this.TA.Width = 90;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.DataPropertyName = "RF";
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn23.DefaultCellStyle = dataGridViewCellStyle22;
            this.dataGridViewTextBoxColumn23.HeaderText = "Reinforcement";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            // 
            // dataGridViewCheckBoxColumn7
            // 
            this.dataGridViewCheckBoxColumn7.DataPropertyName = "ACT";
            this.dataGridViewCheckBoxColumn7.HeaderText = "Required?";
            this.dataGridViewCheckBoxColumn7.Name = "dataGridViewCheckBoxColumn7";
            this.dataGridViewCheckBoxColumn7.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn7.Width = 80;
            // 
            // footingsBindingSource
            // 
            this.footingsBindingSource.DataMember = "Footings";
            this.footingsBindingSource.DataSource = typeof(DraveLin.BuildingDBase);
            // 
            // tbColumn
            // 
            this.tbColumn.Controls.Add(this.dgvColumns);
            this.tbColumn.Location = new System.Drawing.Point(4, 24);
            this.tbColumn.Name = "tbColumn";
            this.tbColumn.Size = new System.Drawing.Size(490, 715);
            this.tbColumn.TabIndex = 0;
            this.tbColumn.Text = "Columns";
            this.tbColumn.UseVisualStyleBackColor = true;
            // 
            // dgvColumns
            // 
            this.dgvColumns.AllowUserToAddRows = false;
            this.dgvColumns.AutoGenerateColumns = false;
            this.dgvColumns.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            this.dgvColumns.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvColumns.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvColumns.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.cNDataGridViewTextBoxColumn,
            this.aDataGridViewTextBoxColumn,
            this.lFDataGridViewTextBoxColumn,
            this.lTDataGridViewTextBoxColumn,
            this.dataGridViewTextBoxColumn24,
            this.cmbColumns,
            this.dataGridViewTextBoxColumn36,
            this.aCTDataGridViewCheckBoxColumn});
            this.dgvColumns.DataSource = this.cOLBindingSource;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            this.dgvColumns.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvColumns.Dock = DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.dgvColumns, "CustStoryData.html");
            this.helpProvider1.SetHelpNavigator(this.dgvColumns, HelpNavigator.Topic);
            this.dgvColumns.Location = new System.Drawing.Point(0, 0);
            this.dgvColumns.Name = "dgvColumns";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            this.dgvColumns.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.helpProvider1.SetShowHelp(this.dgvColumns, true);
            this.dgvColumns.Size = new System.Drawing.Size(490, 715);
            this.dgvColumns.TabIndex = 106;
            this.dgvColumns.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgvColumns_CellBeginEdit);
            this.dgvColumns.CellEndEdit += new DataGridViewCellEventHandler(this.dgvColumns_CellEndEdit);
            this.dgvColumns.CellEnter += new DataGridViewCellEventHandler(this.dgvColumns_CellEnter);
            this.dgvColumns.DataError += new DataGridViewDataErrorEventHandler(dgv_DataError);
            this.dgvColumns.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvColumns_EditingControlShowing);
            this.dgvColumns.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            this.dgvColumns.Enter += new System.EventHandler(this.dgv_Enter);
            this.dgvColumns.MouseEnter += new System.EventHandler(this.dgv_Enter);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "ID";
            this.Column1.HeaderText = "Id";
            this.Column1.Name = "Column1";
            this.Column1.Visible = false;
            // 
            // cNDataGridViewTextBoxColumn
            // 
            this.cNDataGridViewTextBoxColumn.DataPropertyName = "CN";
            this.cNDataGridViewTextBoxColumn.HeaderText = "Reference";
            this.cNDataGridViewTextBoxColumn.Name = "cNDataGridViewTextBoxColumn";
            this.cNDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // aDataGridViewTextBoxColumn
            // 
            this.aDataGridViewTextBoxColumn.DataPropertyName = "A";
            dataGridViewCellStyle26.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle26.Format = "N3";
            this.aDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle26;
            this.aDataGridViewTextBoxColumn.HeaderText = "Area";
            this.aDataGridViewTextBoxColumn.Name = "aDataGridViewTextBoxColumn";
            this.aDataGridViewTextBoxColumn.ReadOnly = true;
            this.aDataGridViewTextBoxColumn.Width = 80;
            // 
            // lFDataGridViewTextBoxColumn
            // 
            this.lFDataGridViewTextBoxColumn.DataPropertyName = "LF";
            dataGridViewCellStyle27.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle27.Format = "N3";
            this.lFDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle27;
            this.lFDataGridViewTextBoxColumn.HeaderText = "Level from";
            this.lFDataGridViewTextBoxColumn.Name = "lFDataGridViewTextBoxColumn";
            this.lFDataGridViewTextBoxColumn.Width = 82;
            // 
            // lTDataGridViewTextBoxColumn
            // 
            this.lTDataGridViewTextBoxColumn.DataPropertyName = "LT";
            dataGridViewCellStyle28.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle28.Format = "N3";
            this.lTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle28;
            this.lTDataGridViewTextBoxColumn.HeaderText = "Level to";
            this.lTDataGridViewTextBoxColumn.Name = "lTDataGridViewTextBoxColumn";
            this.lTDataGridViewTextBoxColumn.Width = 82;
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.DataPropertyName = "Ta";
            dataGridViewCellStyle29.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn24.DefaultCellStyle = dataGridViewCellStyle29;
            this.dataGridViewTextBoxColumn24.HeaderText = "Taper Angle";
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.ReadOnly = true;
            this.dataGridViewTextBoxColumn24.Width = 90;
            // 
            // cmbColumns
            // 
            this.cmbColumns.DataPropertyName = "Type";
            this.cmbColumns.HeaderText = "Select Columns";
            this.cmbColumns.Items.AddRange(new object[] {
            "General",
            "Tapered",
            "Slanted",
            "Architectural"});
            this.cmbColumns.Name = "cmbColumns";
            // 
            // dataGridViewTextBoxColumn36
            // 
            this.dataGridViewTextBoxColumn36.DataPropertyName = "RF";
            dataGridViewCellStyle30.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn36.DefaultCellStyle = dataGridViewCellStyle30;
            this.dataGridViewTextBoxColumn36.HeaderText = "Reinforcement";
            this.dataGridViewTextBoxColumn36.Name = "dataGridViewTextBoxColumn36";
            this.dataGridViewTextBoxColumn36.Width = 82;
            // 
            // aCTDataGridViewCheckBoxColumn
            // 
            this.aCTDataGridViewCheckBoxColumn.DataPropertyName = "ACT";
            this.aCTDataGridViewCheckBoxColumn.HeaderText = "Required?";
            this.aCTDataGridViewCheckBoxColumn.Name = "aCTDataGridViewCheckBoxColumn";
            this.aCTDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.aCTDataGridViewCheckBoxColumn.Width = 60;
            // 
            // cOLBindingSource
            // 
            this.cOLBindingSource.DataMember = "COL";
            this.cOLBindingSource.DataSource = typeof(DraveLin.BuildingDBase);
            // 
            // tbCaps
            // 
            this.tbCaps.Controls.Add(this.dgvColCaps);
            this.tbCaps.Location = new System.Drawing.Point(4, 24);
            this.tbCaps.Name = "tbCaps";
            this.tbCaps.Size = new System.Drawing.Size(490, 715);
            this.tbCaps.TabIndex = 10;
            this.tbCaps.Text = "ColumnCaps";
            this.tbCaps.UseVisualStyleBackColor = true;
            // 
            // dgvColCaps
            // 
            this.dgvColCaps.AllowUserToAddRows = false;
            this.dgvColCaps.AutoGenerateColumns = false;
            this.dgvColCaps.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvColCaps.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvColCaps.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvColCaps.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn32,
            this.dataGridViewTextBoxColumn35,
            this.dataGridViewTextBoxColumn33,
            this.dataGridViewTextBoxColumn34,
            this.dataGridViewTextBoxColumn25,
            this.dataGridViewCheckBoxColumn8});
            this.dgvColCaps.DataSource = this.cAPSBindingSource;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvColCaps.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvColCaps.Dock = DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.dgvColCaps, "CustStoryData.html");
            this.helpProvider1.SetHelpNavigator(this.dgvColCaps, HelpNavigator.Topic);
            this.dgvColCaps.Location = new System.Drawing.Point(0, 0);
            this.dgvColCaps.Name = "dgvColCaps";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgvColCaps.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.helpProvider1.SetShowHelp(this.dgvColCaps, true);
            this.dgvColCaps.Size = new System.Drawing.Size(490, 715);
            this.dgvColCaps.TabIndex = 108;
            this.dgvColCaps.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView11_CellContentClick);
            this.dgvColCaps.DataError += new DataGridViewDataErrorEventHandler(dgv_DataError);
            this.dgvColCaps.Enter += new System.EventHandler(this.dgv_Enter);
            this.dgvColCaps.MouseEnter += new System.EventHandler(this.dgv_Enter);
            // 
            // dataGridViewTextBoxColumn32
            // 
            this.dataGridViewTextBoxColumn32.DataPropertyName = "CN";
            this.dataGridViewTextBoxColumn32.HeaderText = "Reference";
            this.dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
            // 
            // dataGridViewTextBoxColumn35
            // 
            this.dataGridViewTextBoxColumn35.DataPropertyName = "A";
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N3";
            this.dataGridViewTextBoxColumn35.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewTextBoxColumn35.HeaderText = "Area";
            this.dataGridViewTextBoxColumn35.Name = "dataGridViewTextBoxColumn35";
            this.dataGridViewTextBoxColumn35.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn33
            // 
            this.dataGridViewTextBoxColumn33.DataPropertyName = "LF";
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N3";
            this.dataGridViewTextBoxColumn33.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewTextBoxColumn33.HeaderText = "Level from";
            this.dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            this.dataGridViewTextBoxColumn33.Width = 82;
            // 
            // dataGridViewTextBoxColumn34
            // 
            this.dataGridViewTextBoxColumn34.DataPropertyName = "LT";
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N3";
            this.dataGridViewTextBoxColumn34.DefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewTextBoxColumn34.HeaderText = "Level to";
            this.dataGridViewTextBoxColumn34.Name = "dataGridViewTextBoxColumn34";
            this.dataGridViewTextBoxColumn34.Width = 82;
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.DataPropertyName = "RF";
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn25.DefaultCellStyle = dataGridViewCellStyle23;
            this.dataGridViewTextBoxColumn25.HeaderText = "Reinforcement";
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            // 
            // dataGridViewCheckBoxColumn8
            // 
            this.dataGridViewCheckBoxColumn8.DataPropertyName = "ACT";
            this.dataGridViewCheckBoxColumn8.HeaderText = "Required?";
            this.dataGridViewCheckBoxColumn8.Name = "dataGridViewCheckBoxColumn8";
            this.dataGridViewCheckBoxColumn8.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn8.Width = 60;
            // 
            // cAPSBindingSource
            // 
            this.cAPSBindingSource.DataMember = "CAPS";
            this.cAPSBindingSource.DataSource = typeof(DraveLin.BuildingDBase);
            // 
            // tbBeams
            // 
            this.tbBeams.Controls.Add(this.dgvBeams);
            this.tbBeams.Location = new System.Drawing.Point(4, 24);
            this.tbBeams.Margin = new Padding(0);
            this.tbBeams.Name = "tbBeams";
            this.tbBeams.Size = new System.Drawing.Size(490, 715);
            this.tbBeams.TabIndex = 1;
            this.tbBeams.Text = "Beams";
            this.tbBeams.UseVisualStyleBackColor = true;
            // 
            // dgvBeams
            // 
            this.dgvBeams.AllowUserToAddRows = false;
            this.dgvBeams.AutoGenerateColumns = false;
            this.dgvBeams.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dgvBeams.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvBeams.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBeams.Columns.AddRange(new DataGridViewColumn[] {
            this.bNDataGridViewTextBoxColumn,
            this.lDataGridViewTextBoxColumn,
            this.bDataGridViewTextBoxColumn,
            this.lFDataGridViewTextBoxColumn1,
            this.lTDataGridViewTextBoxColumn1,
            this.RF,
            this.aCTDataGridViewCheckBoxColumn1,
            this.RID,
            this.Tbl});
            this.dgvBeams.DataSource = this.bEAMBindingSource;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.False;
            this.dgvBeams.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgvBeams.Dock = DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.dgvBeams, "CustStoryData.html");
            this.helpProvider1.SetHelpNavigator(this.dgvBeams, HelpNavigator.Topic);
            this.dgvBeams.Location = new System.Drawing.Point(0, 0);
            this.dgvBeams.Margin = new Padding(0);
            this.dgvBeams.Name = "dgvBeams";
            dataGridViewCellStyle31.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle31.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle31.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle31.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle31.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle31.WrapMode = DataGridViewTriState.True;
            this.dgvBeams.RowHeadersDefaultCellStyle = dataGridViewCellStyle31;
            this.helpProvider1.SetShowHelp(this.dgvBeams, true);
            this.dgvBeams.Size = new System.Drawing.Size(490, 715);
            this.dgvBeams.TabIndex = 2;
            this.dgvBeams.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgvBeams_CellBeginEdit);
            this.dgvBeams.CellEndEdit += new DataGridViewCellEventHandler(this.dgvBeams_CellEndEdit);
            this.dgvBeams.DataError += new DataGridViewDataErrorEventHandler(dgv_DataError);
            this.dgvBeams.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            this.dgvBeams.Enter += new System.EventHandler(this.dgv_Enter);
            this.dgvBeams.MouseEnter += new System.EventHandler(this.dgv_Enter);
            // 
            // bEAMBindingSource
            // 
            this.bEAMBindingSource.DataMember = "BEAM";
            this.bEAMBindingSource.DataSource = typeof(DraveLin.BuildingDBase);
            // 
            // tbWalls
            // 
            this.tbWalls.Controls.Add(this.dgvInnerWalls);
            this.tbWalls.Location = new System.Drawing.Point(4, 24);
            this.tbWalls.Margin = new Padding(0);
            this.tbWalls.Name = "tbWalls";
            this.tbWalls.Size = new System.Drawing.Size(490, 715);
            this.tbWalls.TabIndex = 2;
            this.tbWalls.Text = "InnerWalls";
            this.tbWalls.UseVisualStyleBackColor = true;
            // 
            // dgvInnerWalls
            // 
            this.dgvInnerWalls.AllowUserToAddRows = false;
            this.dgvInnerWalls.AutoGenerateColumns = false;
            this.dgvInnerWalls.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.dgvInnerWalls.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvInnerWalls.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInnerWalls.Columns.AddRange(new DataGridViewColumn[] {
            this.Column2,
            this.WN,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn26,
            this.dataGridViewCheckBoxColumn1});
            this.dgvInnerWalls.ContextMenuStrip = this.cmsAddOpens;
            this.dgvInnerWalls.DataSource = this.wALLBindingSource;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            this.dgvInnerWalls.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvInnerWalls.Dock = DockStyle.Fill;
            this.dgvInnerWalls.Location = new System.Drawing.Point(0, 0);
            this.dgvInnerWalls.Margin = new Padding(0);
            this.dgvInnerWalls.Name = "dgvInnerWalls";
            dataGridViewCellStyle32.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle32.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle32.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle32.WrapMode = DataGridViewTriState.True;
            this.dgvInnerWalls.RowHeadersDefaultCellStyle = dataGridViewCellStyle32;
            this.dgvInnerWalls.Size = new System.Drawing.Size(490, 715);
            this.dgvInnerWalls.TabIndex = 4;
            this.dgvInnerWalls.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgvInnerWalls_CellBeginEdit);
            this.dgvInnerWalls.CellEndEdit += new DataGridViewCellEventHandler(this.dgvInnerWalls_CellEndEdit);
            this.dgvInnerWalls.DataError += new DataGridViewDataErrorEventHandler(dgv_DataError);
            this.dgvInnerWalls.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            this.dgvInnerWalls.Enter += new System.EventHandler(this.dgv_Enter);
            this.dgvInnerWalls.MouseEnter += new System.EventHandler(this.dgv_Enter);
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "ID";
            this.Column2.HeaderText = "1";
            this.Column2.MinimumWidth = 2;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = DataGridViewTriState.False;
            this.Column2.Visible = false;
            this.Column2.Width = 2;
            // 
            // WN
            // 
            this.WN.DataPropertyName = "WN";
            this.WN.HeaderText = "Reference";
            this.WN.Name = "WN";
            this.WN.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "L";
            dataGridViewCellStyle33.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle33.Format = "N3";
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle33;
            this.dataGridViewTextBoxColumn4.HeaderText = "Length";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 82;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "B";
            dataGridViewCellStyle34.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle34.Format = "N3";
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle34;
            this.dataGridViewTextBoxColumn5.HeaderText = "Thickness";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Width = 82;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "LF";
            dataGridViewCellStyle35.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle35.Format = "N3";
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle35;
            this.dataGridViewTextBoxColumn2.HeaderText = "Level from";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 82;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "LT";
            dataGridViewCellStyle36.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle36.Format = "N3";
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle36;
            this.dataGridViewTextBoxColumn3.HeaderText = "Level to";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 82;
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.DataPropertyName = "RF";
            dataGridViewCellStyle37.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn26.DefaultCellStyle = dataGridViewCellStyle37;
            this.dataGridViewTextBoxColumn26.HeaderText = "Reinforcement";
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "ACT";
            this.dataGridViewCheckBoxColumn1.HeaderText = "Required?";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn1.Width = 60;
            // 
            // cmsAddOpens
            // 
            this.cmsAddOpens.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addOpenToolStripMenuItem,
            this.changeToolStripMenuItem});
            this.cmsAddOpens.Name = "cmsAddOpens";
            this.cmsAddOpens.Size = new System.Drawing.Size(175, 48);
            // 
            // addOpenToolStripMenuItem
            // 
            this.addOpenToolStripMenuItem.Name = "addOpenToolStripMenuItem";
            this.addOpenToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.addOpenToolStripMenuItem.Text = "Add/Edit Openings";
            this.addOpenToolStripMenuItem.Click += new System.EventHandler(this.addOpenToolStripMenuItem_Click);
            // 
            // changeToolStripMenuItem
            // 
            this.changeToolStripMenuItem.Name = "changeToolStripMenuItem";
            this.changeToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.changeToolStripMenuItem.Text = "Set as OuterWall";
            this.changeToolStripMenuItem.Click += new System.EventHandler(this.changeToolStripMenuItem_Click);
            // 
            // wALLBindingSource
            // 
            this.wALLBindingSource.DataMember = "WALL";
            this.wALLBindingSource.DataSource = typeof(DraveLin.BuildingDBase);
            // 
            // tbExtWalls
            // 
            this.tbExtWalls.Controls.Add(this.dgvOuterWalls);
            this.tbExtWalls.Location = new System.Drawing.Point(4, 24);
            this.tbExtWalls.Margin = new Padding(0);
            this.tbExtWalls.Name = "tbExtWalls";
            this.tbExtWalls.Size = new System.Drawing.Size(490, 715);
            this.tbExtWalls.TabIndex = 3;
            this.tbExtWalls.Text = "OuterWalls";
            this.tbExtWalls.UseVisualStyleBackColor = true;
            // 
            // dgvOuterWalls
            // 
            this.dgvOuterWalls.AllowUserToAddRows = false;
            this.dgvOuterWalls.AutoGenerateColumns = false;
            this.dgvOuterWalls.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle38.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle38.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle38.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle38.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle38.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle38.WrapMode = DataGridViewTriState.True;
            this.dgvOuterWalls.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle38;
            this.dgvOuterWalls.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOuterWalls.Columns.AddRange(new DataGridViewColumn[] {
            this.Column3,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn22,
            this.View,
            this.SReq,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewCheckBoxColumn3});
            this.dgvOuterWalls.ContextMenuStrip = this.cmsAddOpens;
            this.dgvOuterWalls.DataSource = this.extWallBindingSource;
            dataGridViewCellStyle39.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle39.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle39.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle39.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle39.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle39.WrapMode = DataGridViewTriState.False;
            this.dgvOuterWalls.DefaultCellStyle = dataGridViewCellStyle39;
            this.dgvOuterWalls.Dock = DockStyle.Fill;
            this.dgvOuterWalls.Location = new System.Drawing.Point(0, 0);
            this.dgvOuterWalls.Name = "dgvOuterWalls";
            dataGridViewCellStyle40.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle40.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle40.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle40.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle40.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle40.WrapMode = DataGridViewTriState.True;
            this.dgvOuterWalls.RowHeadersDefaultCellStyle = dataGridViewCellStyle40;
            this.dgvOuterWalls.Size = new System.Drawing.Size(490, 715);
            this.dgvOuterWalls.TabIndex = 4;
            this.dgvOuterWalls.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgvOuterWalls_CellBeginEdit);
            this.dgvOuterWalls.CellEndEdit += new DataGridViewCellEventHandler(this.dgvOuterWalls_CellEndEdit);
            this.dgvOuterWalls.DataError += new DataGridViewDataErrorEventHandler(dgv_DataError);
            this.dgvOuterWalls.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            this.dgvOuterWalls.Enter += new System.EventHandler(this.dgv_Enter);
            this.dgvOuterWalls.MouseEnter += new System.EventHandler(this.dgv_Enter);
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "ID";
            this.Column3.HeaderText = "1";
            this.Column3.MinimumWidth = 2;
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = DataGridViewTriState.False;
            this.Column3.Visible = false;
            this.Column3.Width = 2;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "WN";
            this.dataGridViewTextBoxColumn10.HeaderText = "Reference";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Width = 130;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "L";
            dataGridViewCellStyle47.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle47.Format = "N3";
            this.dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle47;
            this.dataGridViewTextBoxColumn13.HeaderText = "Length";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Width = 82;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.DataPropertyName = "B";
            dataGridViewCellStyle48.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle48.Format = "N3";
            this.dataGridViewTextBoxColumn14.DefaultCellStyle = dataGridViewCellStyle48;
            this.dataGridViewTextBoxColumn14.HeaderText = "Thickness";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.Width = 82;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "LF";
            dataGridViewCellStyle49.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle49.Format = "N3";
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle49;
            this.dataGridViewTextBoxColumn12.HeaderText = "Level from";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.Width = 82;
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.DataPropertyName = "LT";
            dataGridViewCellStyle50.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle50.Format = "N3";
            this.dataGridViewTextBoxColumn22.DefaultCellStyle = dataGridViewCellStyle50;
            this.dataGridViewTextBoxColumn22.HeaderText = "Level to";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.Width = 82;
            // 
            // View
            // 
            this.View.DataPropertyName = "View";
            this.View.HeaderText = "View";
            this.View.Name = "View";
            this.View.ReadOnly = true;
            this.View.Width = 50;
            // 
            // SReq
            // 
            this.SReq.DataPropertyName = "SReq";
            this.SReq.HeaderText = "Sunshade";
            this.SReq.Name = "SReq";
            this.SReq.Width = 60;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "RF";
            dataGridViewCellStyle51.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle51;
            this.dataGridViewTextBoxColumn11.HeaderText = "Reinforcement";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.Width = 80;
            // 
            // dataGridViewCheckBoxColumn3
            // 
            this.dataGridViewCheckBoxColumn3.DataPropertyName = "ACT";
            this.dataGridViewCheckBoxColumn3.HeaderText = "Required?";
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            this.dataGridViewCheckBoxColumn3.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn3.Width = 60;
            // 
            // extWallBindingSource
            // 
            this.extWallBindingSource.DataMember = "ExtWall";
            this.extWallBindingSource.DataSource = typeof(DraveLin.BuildingDBase);
            // 
            // tbOpenings
            // 
            this.tbOpenings.Controls.Add(this.dgvOpening);
            this.tbOpenings.Location = new System.Drawing.Point(4, 24);
            this.tbOpenings.Name = "tbOpenings";
            this.tbOpenings.Size = new System.Drawing.Size(490, 715);
            this.tbOpenings.TabIndex = 4;
            this.tbOpenings.Text = "Openings";
            this.tbOpenings.UseVisualStyleBackColor = true;
            // 
            // dgvOpening
            // 
            this.dgvOpening.AllowUserToAddRows = false;
            this.dgvOpening.AutoGenerateColumns = false;
            this.dgvOpening.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle41.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle41.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle41.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle41.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle41.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle41.WrapMode = DataGridViewTriState.True;
            this.dgvOpening.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle41;
            this.dgvOpening.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOpening.Columns.AddRange(new DataGridViewColumn[] {
            this.wNDataGridViewTextBoxColumn,
            this.wDataGridViewTextBoxColumn,
            this.hDataGridViewTextBoxColumn,
            this.xDataGridViewTextBoxColumn,
            this.yDataGridViewTextBoxColumn,
            this.lODataGridViewTextBoxColumn,
            this.rODataGridViewTextBoxColumn,
            this.lHDataGridViewTextBoxColumn,
            this.dIRDataGridViewTextBoxColumn,
            this.aCTDataGridViewCheckBoxColumn2});
            this.dgvOpening.DataSource = this.opensBindingSource;
            dataGridViewCellStyle42.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle42.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle42.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle42.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle42.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle42.WrapMode = DataGridViewTriState.False;
            this.dgvOpening.DefaultCellStyle = dataGridViewCellStyle42;
            this.dgvOpening.Dock = DockStyle.Fill;
            this.dgvOpening.Location = new System.Drawing.Point(0, 0);
            this.dgvOpening.Name = "dgvOpening";
            dataGridViewCellStyle43.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle43.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle43.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle43.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle43.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle43.WrapMode = DataGridViewTriState.True;
            this.dgvOpening.RowHeadersDefaultCellStyle = dataGridViewCellStyle43;
            this.dgvOpening.Size = new System.Drawing.Size(490, 715);
            this.dgvOpening.TabIndex = 0;
            this.dgvOpening.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgvOpening_CellBeginEdit);
            this.dgvOpening.CellEndEdit += new DataGridViewCellEventHandler(this.dgvOpening_CellEndEdit);
            this.dgvOpening.DataError += new DataGridViewDataErrorEventHandler(dgv_DataError);
            this.dgvOpening.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            this.dgvOpening.Enter += new System.EventHandler(this.dgv_Enter);
            this.dgvOpening.MouseEnter += new System.EventHandler(this.dgv_Enter);
            // 
            // wNDataGridViewTextBoxColumn
            // 
            this.wNDataGridViewTextBoxColumn.DataPropertyName = "WN";
            this.wNDataGridViewTextBoxColumn.HeaderText = "Reference";
            this.wNDataGridViewTextBoxColumn.Name = "wNDataGridViewTextBoxColumn";
            this.wNDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // wDataGridViewTextBoxColumn
            // 
            this.wDataGridViewTextBoxColumn.DataPropertyName = "W";
            dataGridViewCellStyle52.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle52.Format = "N3";
            this.wDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle52;
            this.wDataGridViewTextBoxColumn.HeaderText = "Width";
            this.wDataGridViewTextBoxColumn.Name = "wDataGridViewTextBoxColumn";
            this.wDataGridViewTextBoxColumn.Width = 50;
            // 
            // hDataGridViewTextBoxColumn
            // 
            this.hDataGridViewTextBoxColumn.DataPropertyName = "H";
            dataGridViewCellStyle53.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle53.Format = "N3";
            this.hDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle53;
            this.hDataGridViewTextBoxColumn.HeaderText = "Height";
            this.hDataGridViewTextBoxColumn.Name = "hDataGridViewTextBoxColumn";
            this.hDataGridViewTextBoxColumn.Width = 50;
            // 
            // xDataGridViewTextBoxColumn
            // 
            this.xDataGridViewTextBoxColumn.DataPropertyName = "X";
            dataGridViewCellStyle54.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle54.Format = "N3";
            this.xDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle54;
            this.xDataGridViewTextBoxColumn.HeaderText = "X/Y-Ord";
            this.xDataGridViewTextBoxColumn.Name = "xDataGridViewTextBoxColumn";
            this.xDataGridViewTextBoxColumn.ToolTipText = "Offset From Wall Left (X/Y)";
            this.xDataGridViewTextBoxColumn.Width = 50;
            // 
            // yDataGridViewTextBoxColumn
            // 
            this.yDataGridViewTextBoxColumn.DataPropertyName = "Y";
            dataGridViewCellStyle55.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle55.Format = "N3";
            this.yDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle55;
            this.yDataGridViewTextBoxColumn.HeaderText = "Z-Ord";
            this.yDataGridViewTextBoxColumn.Name = "yDataGridViewTextBoxColumn";
            this.yDataGridViewTextBoxColumn.ToolTipText = "Offset From Wall Bottom (Z)";
            this.yDataGridViewTextBoxColumn.Width = 50;
            // 
            // lODataGridViewTextBoxColumn
            // 
            this.lODataGridViewTextBoxColumn.DataPropertyName = "LO";
            dataGridViewCellStyle56.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle56.Format = "N3";
            this.lODataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle56;
            this.lODataGridViewTextBoxColumn.HeaderText = "Lintel LO";
            this.lODataGridViewTextBoxColumn.Name = "lODataGridViewTextBoxColumn";
            this.lODataGridViewTextBoxColumn.ToolTipText = "Lintel Left Offset";
            this.lODataGridViewTextBoxColumn.Width = 80;
            // 
            // rODataGridViewTextBoxColumn
            // 
            this.rODataGridViewTextBoxColumn.DataPropertyName = "RO";
            dataGridViewCellStyle57.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle57.Format = "N3";
            this.rODataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle57;
        }
    }
}
