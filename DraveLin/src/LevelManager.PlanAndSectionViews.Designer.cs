#pragma warning disable 1591

namespace DraveLin
{
    partial class LevelManager
    {
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LevelManager));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnResetPlan.Click += new System.EventHandler(this.btnResetPlan_Click);
            this.pnlGraphPlanView.AutoScroll = true;
            this.pnlGraphPlanView.BackColor = System.Drawing.SystemColors.ControlText;
            this.pnlGraphPlanView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.pnlGraphPlanView, "PlanView.html");
            this.helpProvider1.SetHelpNavigator(this.pnlGraphPlanView, System.Windows.Forms.HelpNavigator.Topic);
            this.pnlGraphPlanView.Location = new System.Drawing.Point(0, 21);
            this.pnlGraphPlanView.Name = "pnlGraphPlanView";
            this.helpProvider1.SetShowHelp(this.pnlGraphPlanView, true);
            this.pnlGraphPlanView.Size = new System.Drawing.Size(200, 66);
            this.pnlGraphPlanView.TabIndex = 10;
            this.pnlGraphPlanView.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlGraphPlanView_Paint);
            this.pnlGraphPlanView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlSecnalView_MouseDown);
            this.pnlGraphPlanView.MouseHover += new System.EventHandler(this.pnlGraphPlanView_MouseHover);
            this.pnlGraphPlanView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlSecnalView_MouseMove);

            //lblPlanView
            this.lblPlanView.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblPlanView.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPlanView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlanView.ForeColor = System.Drawing.Color.Black;
            this.lblPlanView.Location = new System.Drawing.Point(0, 0);
            this.lblPlanView.Name = "lblPlanView";
            this.lblPlanView.Size = new System.Drawing.Size(200, 21);
            this.lblPlanView.TabIndex = 2;
            this.lblPlanView.Text = "Plan View";
            this.lblPlanView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPlanView.Click += new System.EventHandler(this.label1_Click);
            // 
            // splitter3
            // 
            this.splitter3.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.splitter3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter3.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter3.Location = new System.Drawing.Point(0, 649);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(200, 10);
            this.splitter3.TabIndex = 19;
            this.splitter3.TabStop = false;
            // 
            // pnlGrphView
            // 
            this.pnlGrphView.AutoScroll = true;
            this.pnlGrphView.Controls.Add(this.pnlSectionTop);
            this.pnlGrphView.Controls.Add(this.splitter3);
            this.pnlGrphView.Controls.Add(this.pnlRightBottom);

            this.pnlGrphView.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlGrphView.Location = new System.Drawing.Point(828, 0);
            this.pnlGrphView.Name = "pnlGrphView";
            this.pnlGrphView.Size = new System.Drawing.Size(200, 746);
            this.pnlGrphView.TabIndex = 13;
            // 
            // pnlSectionTop
            // 
            this.pnlSectionTop.AutoScroll = true;
            this.pnlSectionTop.Controls.Add(this.btnResetSecnal);
            this.pnlSectionTop.Controls.Add(this.pnlSecnalView);
            this.pnlSectionTop.Controls.Add(this.lblSectionalVew);
            this.pnlSectionTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSectionTop.Location = new System.Drawing.Point(0, 0);
            this.pnlSectionTop.Name = "pnlSectionTop";
            this.pnlSectionTop.Size = new System.Drawing.Size(200, 649);
            this.pnlSectionTop.TabIndex = 20;

            this.btnResetSecnal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnResetSecnal.BackgroundImage = global::DraveLin.Properties.Resources.Refresh;
            this.btnResetSecnal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnResetSecnal.Location = new System.Drawing.Point(177, 0);
            this.btnResetSecnal.Name = "btnResetSecnal";
            this.btnResetSecnal.Size = new System.Drawing.Size(23, 23);
            this.btnResetSecnal.TabIndex = 15;
            this.btnResetSecnal.UseVisualStyleBackColor = true;
            this.btnResetSecnal.Click += new System.EventHandler(this.btnResetSecnal_Click);

            // 
            // pnlSecnalView
            // 
            this.pnlSecnalView.AutoScroll = true;
            this.pnlSecnalView.BackColor = System.Drawing.SystemColors.ControlText;
            this.pnlSecnalView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.pnlSecnalView, "SectionView.html");
            this.helpProvider1.SetHelpNavigator(this.pnlSecnalView, System.Windows.Forms.HelpNavigator.Topic);
            this.pnlSecnalView.Location = new System.Drawing.Point(0, 25);
            this.pnlSecnalView.Name = "pnlSecnalView";
            this.helpProvider1.SetShowHelp(this.pnlSecnalView, true);
            this.pnlSecnalView.Size = new System.Drawing.Size(200, 624);
            this.pnlSecnalView.TabIndex = 14;
            this.pnlSecnalView.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSecnalView_Paint);
            this.pnlSecnalView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlSecnalView_MouseDown);
            this.pnlSecnalView.MouseHover += new System.EventHandler(this.pnlSecnalView_MouseHover);
            this.pnlSecnalView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlSecnalView_MouseMove);
            // 
            // lblSectionalVew
            // 
            this.lblSectionalVew.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblSectionalVew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSectionalVew.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSectionalVew.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSectionalVew.ForeColor = System.Drawing.Color.Black;
            this.lblSectionalVew.Location = new System.Drawing.Point(0, 0);
            this.lblSectionalVew.Name = "lblSectionalVew";
            this.lblSectionalVew.Size = new System.Drawing.Size(200, 25);
            this.lblSectionalVew.TabIndex = 0;
            this.lblSectionalVew.Text = "Sectional View";
            this.lblSectionalVew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "ProEST.chm";
            // 
            // tvStorey
            // 
            this.tvStorey.CollapsedWidth = 30;
            this.tvStorey.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvStorey.ExpandableWidth = 160;
            this.helpProvider1.SetHelpKeyword(this.tvStorey, "StoryNavigator.html");
            this.helpProvider1.SetHelpNavigator(this.tvStorey, System.Windows.Forms.HelpNavigator.Topic);
            this.tvStorey.Location = new System.Drawing.Point(0, 0);
            this.tvStorey.Name = "tvStorey";
            this.helpProvider1.SetShowHelp(this.tvStorey, true);
            this.tvStorey.Size = new System.Drawing.Size(95, 746);
            this.tvStorey.TabIndex = 1; 
            //
            // fDBindingSource
            //
            this.fDBindingSource.DataMember = "FD";
            this.fDBindingSource.DataSource = typeof(BuildingDBase);
            // 
            // bNDataGridViewTextBoxColumn
            // 
            this.bNDataGridViewTextBoxColumn.DataPropertyName = "BN";
            this.bNDataGridViewTextBoxColumn.HeaderText = "Reference";
            this.bNDataGridViewTextBoxColumn.Name = "bNDataGridViewTextBoxColumn";
            this.bNDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lDataGridViewTextBoxColumn
            // 
            this.lDataGridViewTextBoxColumn.DataPropertyName = "L";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N3";
            dataGridViewCellStyle5.NullValue = null;
            this.lDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.lDataGridViewTextBoxColumn.HeaderText = "Length";
            this.lDataGridViewTextBoxColumn.Name = "lDataGridViewTextBoxColumn";
            this.lDataGridViewTextBoxColumn.ReadOnly = true;
            this.lDataGridViewTextBoxColumn.Width = 82;
            // 
            // bDataGridViewTextBoxColumn
            // 
            this.bDataGridViewTextBoxColumn.DataPropertyName = "B";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N3";
            this.bDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.bDataGridViewTextBoxColumn.HeaderText = "Breadth";
            this.bDataGridViewTextBoxColumn.Name = "bDataGridViewTextBoxColumn";
            this.bDataGridViewTextBoxColumn.Width = 82;
            // 
            // lFDataGridViewTextBoxColumn1
            // 
            this.lFDataGridViewTextBoxColumn1.DataPropertyName = "LF";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N3";
            this.lFDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            this.lFDataGridViewTextBoxColumn1.HeaderText = "Level from";
            this.lFDataGridViewTextBoxColumn1.Name = "lFDataGridViewTextBoxColumn1";
            this.lFDataGridViewTextBoxColumn1.Width = 82;
            // 
            // lTDataGridViewTextBoxColumn1
            // 
            this.lTDataGridViewTextBoxColumn1.DataPropertyName = "LT";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N3";
            this.lTDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle8;
            this.lTDataGridViewTextBoxColumn1.HeaderText = "Level to";
            this.lTDataGridViewTextBoxColumn1.Name = "lTDataGridViewTextBoxColumn1";
            this.lTDataGridViewTextBoxColumn1.Width = 82;
            // 
            // RF
            // 
            this.RF.DataPropertyName = "RF";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RF.DefaultCellStyle = dataGridViewCellStyle9;
            this.RF.HeaderText = "Reinforcement";
            this.RF.Name = "RF";
            // 
            // aCTDataGridViewCheckBoxColumn1
            // 
            this.aCTDataGridViewCheckBoxColumn1.DataPropertyName = "ACT";
            this.aCTDataGridViewCheckBoxColumn1.HeaderText = "Required?";
            this.aCTDataGridViewCheckBoxColumn1.Name = "aCTDataGridViewCheckBoxColumn1";
            this.aCTDataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.aCTDataGridViewCheckBoxColumn1.Width = 62;
            // 
            // RID
            // 
            this.RID.DataPropertyName = "RID";
            this.RID.HeaderText = "RID";
            this.RID.Name = "RID";
            this.RID.ReadOnly = true;
            this.RID.Visible = false;
            // 
            // Tbl
            // 
            this.Tbl.DataPropertyName = "Tbl";
            this.Tbl.HeaderText = "Tbl";
            this.Tbl.Name = "Tbl";
            this.Tbl.ReadOnly = true;
            this.Tbl.Visible = false;
            // 
            // LevelManager
            // 
            this.AcceptButton = this.btnPDApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;

            this.ClientSize = new System.Drawing.Size(1028, 746);
            this.Controls.Add(this.lblTabHeader);
            this.Controls.Add(this.tbSolid);
            this.Controls.Add(this.splitter5);
            this.Controls.Add(this.splitter4);
            this.Controls.Add(this.pnlNavPane);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlGrphView);
            this.Controls.Add(this.tvStorey);
            this.helpProvider1.SetHelpKeyword(this, "partsofInterface.html");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LevelManager";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "Quantity Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LevelManager_FormClosing);
            this.Load += new System.EventHandler(this.LevelManager_Load);
            this.pnlNavPane.ResumeLayout(false);
            this.tbNavPane.ResumeLayout(false);
            this.tbStoreyData.ResumeLayout(false);
            this.tbStoreyData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bndRefernces)).EndInit();
            this.tbStoreyDefaults.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsLevels)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tbProjData.ResumeLayout(false);
            this.tbProjData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTBindingSource)).EndInit();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tbAppDef.ResumeLayout(false);
            this.tbAppDef.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defaultsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlTopButtons.ResumeLayout(false);
            this.pnlDownButtons.ResumeLayout(false);
            this.tbSolid.ResumeLayout(false);
            this.tbAreaExcavation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAreaExcavation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaExcavationBindingSource)).EndInit();
            this.tbExc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcavation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.excavationBindingSource)).EndInit();
            this.tbPCC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLvlCourse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pCCBindingSource)).EndInit();
            this.tbFootings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFootings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.footingsBindingSource)).EndInit();
            this.tbColumn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cOLBindingSource)).EndInit();
            this.tbCaps.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvColCaps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cAPSBindingSource)).EndInit();
            this.tbBeams.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBeams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bEAMBindingSource)).EndInit();
            this.tbWalls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInnerWalls)).EndInit();
            this.cmsAddOpens.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wALLBindingSource)).EndInit();
            this.tbExtWalls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOuterWalls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extWallBindingSource)).EndInit();
            this.tbOpenings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOpening)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opensBindingSource)).EndInit();
            this.tbStaircase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStairCase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stairCaseBindingSource)).EndInit();
            this.tbSlabs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSlab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sLABBindingSource)).EndInit();
            this.tbRoof.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoof)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roofVallyBindingSource)).EndInit();
            this.tbRamp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRamp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rampBindingSource)).EndInit();
            this.tbDiaWall.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDiapharm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diaphramBindingSource)).EndInit();
            this.tbPiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pilesBindingSource)).EndInit();
            this.tbSpecial.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.specialBindingSource)).EndInit();
            this.tbRailing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRailing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.railngBindingSource)).EndInit();
            this.tbParapet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParapet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pWallBindingSource)).EndInit();
            this.pnlRightBottom.ResumeLayout(false);
            this.pnlGrphView.ResumeLayout(false);
            this.pnlSectionTop.ResumeLayout(false);

            ((System.ComponentModel.ISupportInitialize)(this.fDBindingSource)).EndInit();

            this.ResumeLayout(false);
    }

    }
}

#pragma warning restore 1591
