namespace DraveLin
{
    partial class CPDWD
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle quantityCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CPDWD));
            this.cmnAdd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnRemove = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvCpwd = new System.Windows.Forms.DataGridView();
            this.activityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iPCBOQBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnReport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.cmnAdd.SuspendLayout();
            this.cmnRemove.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCpwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iPCBOQBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // cmnAdd
            // 
            this.cmnAdd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem});
            this.cmnAdd.Name = "cmnAdd";
            this.cmnAdd.Size = new System.Drawing.Size(105, 26);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
            this.addToolStripMenuItem.Text = "Add";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click_1);
            // 
            // cmnRemove
            // 
            this.cmnRemove.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmRemove});
            this.cmnRemove.Name = "cmnRemove";
            this.cmnRemove.Size = new System.Drawing.Size(125, 26);
            // 
            // tsmRemove
            // 
            this.tsmRemove.Name = "tsmRemove";
            this.tsmRemove.Size = new System.Drawing.Size(124, 22);
            this.tsmRemove.Text = "Remove";
            this.tsmRemove.Click += new System.EventHandler(this.tsmRemove_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.dgvCpwd);
            this.panel1.Location = new System.Drawing.Point(4, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(852, 422);
            this.panel1.TabIndex = 1;
            // 
            // dgvCpwd
            // 
            this.dgvCpwd.AllowDrop = true;
            this.dgvCpwd.AllowUserToAddRows = false;
            this.dgvCpwd.AutoGenerateColumns = false;
            this.dgvCpwd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCpwd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.activityDataGridViewTextBoxColumn,
            this.descDataGridViewTextBoxColumn,
            this.unitDataGridViewTextBoxColumn,
            this.rateDataGridViewTextBoxColumn,
            this.quantityDataGridViewTextBoxColumn,
            this.Amount});
            this.dgvCpwd.ContextMenuStrip = this.cmnAdd;
            this.dgvCpwd.DataSource = this.iPCBOQBindingSource;
            this.dgvCpwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCpwd.Location = new System.Drawing.Point(0, 0);
            this.dgvCpwd.Name = "dgvCpwd";
            this.dgvCpwd.Size = new System.Drawing.Size(848, 418);
            this.dgvCpwd.TabIndex = 0;
            this.dgvCpwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvCpwd_MouseDown);
            this.dgvCpwd.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCpwd_CellLeave);
            this.dgvCpwd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvCpwd_MouseMove);
            this.dgvCpwd.DragOver += new System.Windows.Forms.DragEventHandler(this.dgvCpwd_DragOver);
            this.dgvCpwd.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCpwd_CellLeave);
            this.dgvCpwd.MouseHover += new System.EventHandler(this.dgvCpwd_MouseHover);
            this.dgvCpwd.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCpwd_CellEndEdit);
            this.dgvCpwd.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvCpwd_DataError);
            this.dgvCpwd.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvCpwd_DragDrop);
            // 
            // activityDataGridViewTextBoxColumn
            // 
            this.activityDataGridViewTextBoxColumn.DataPropertyName = "Activity";
            this.activityDataGridViewTextBoxColumn.HeaderText = "Activity";
            this.activityDataGridViewTextBoxColumn.Name = "activityDataGridViewTextBoxColumn";
            // 
            // descDataGridViewTextBoxColumn
            // 
            this.descDataGridViewTextBoxColumn.DataPropertyName = "Desc";
            this.descDataGridViewTextBoxColumn.HeaderText = "Desc";
            this.descDataGridViewTextBoxColumn.Name = "descDataGridViewTextBoxColumn";
            this.descDataGridViewTextBoxColumn.Width = 300;
            // 
            // unitDataGridViewTextBoxColumn
            // 
            this.unitDataGridViewTextBoxColumn.DataPropertyName = "Unit";
            this.unitDataGridViewTextBoxColumn.HeaderText = "Unit";
            this.unitDataGridViewTextBoxColumn.Name = "unitDataGridViewTextBoxColumn";
            // 
            // rateDataGridViewTextBoxColumn
            // 
            this.rateDataGridViewTextBoxColumn.DataPropertyName = "Rate";
            this.rateDataGridViewTextBoxColumn.HeaderText = "Rate";
            this.rateDataGridViewTextBoxColumn.Name = "rateDataGridViewTextBoxColumn";
            // 
            // quantityDataGridViewTextBoxColumn
            // 
            this.quantityDataGridViewTextBoxColumn.DataPropertyName = "Quantity";
            quantityCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            quantityCellStyle.Format = "N3";
            quantityCellStyle.NullValue = null;
            this.quantityDataGridViewTextBoxColumn.DefaultCellStyle = quantityCellStyle;
            this.quantityDataGridViewTextBoxColumn.HeaderText = "Quantity";
            this.quantityDataGridViewTextBoxColumn.Name = "quantityDataGridViewTextBoxColumn";
            // 
            // Amount
            // 
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            // 
            // iPCBOQBindingSource
            // 
            this.iPCBOQBindingSource.DataMember = "IPC_BOQ";
            this.iPCBOQBindingSource.DataSource = typeof(BuildingDBase);
            // 
            // btnReport
            // 
            this.btnReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReport.Location = new System.Drawing.Point(697, 431);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(75, 23);
            this.btnReport.TabIndex = 2;
            this.btnReport.Text = "Report";
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(778, 431);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // CPDWD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(857, 462);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnReport);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CPDWD";
            this.Text = "CPWD";
            this.Load += new System.EventHandler(this.CPDWD_Load);
            this.cmnAdd.ResumeLayout(false);
            this.cmnRemove.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCpwd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iPCBOQBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ContextMenuStrip cmnAdd;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmnRemove;
        private System.Windows.Forms.ToolStripMenuItem tsmRemove;
        private System.Windows.Forms.DataGridView dgvCpwd;
        private System.Windows.Forms.BindingSource iPCBOQBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn activityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
    }
}
