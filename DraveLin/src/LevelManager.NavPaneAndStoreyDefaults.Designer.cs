#pragma warning disable 1591

namespace DraveLin
{
    partial class LevelManager
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LevelManager));
            System.Windows.Forms.Label cLFLabel1;
            System.Windows.Forms.Label cLTLabel1;
            System.Windows.Forms.Label bLFLabel1;
            System.Windows.Forms.Label bLTLabel;
            System.Windows.Forms.Label bTLabel;
            System.Windows.Forms.Label wLFLabel;
            System.Windows.Forms.Label wLTLabel;
            System.Windows.Forms.Label wTLabel;
            System.Windows.Forms.Label sLFLabel;
            System.Windows.Forms.Label sLTLabel;
            System.Windows.Forms.Label oXLabel;
            System.Windows.Forms.Label oYLabel;
            System.Windows.Forms.Label oWLabel;
            System.Windows.Forms.Label oHLabel;
            System.Windows.Forms.Label lLOLabel;
            System.Windows.Forms.Label lROLabel;
            System.Windows.Forms.Label lHLabel;
            System.Windows.Forms.Label sSTLabel;
            System.Windows.Forms.Label sETLabel;
            System.Windows.Forms.Label sPLabel;
            System.Windows.Forms.Label label34;
            System.Windows.Forms.Label label35;
            System.Windows.Forms.Label label36;
            System.Windows.Forms.Label label37;
            System.Windows.Forms.Label label30;
            System.Windows.Forms.Label label31;
            System.Windows.Forms.Label label32;
            System.Windows.Forms.Label label33;
            System.Windows.Forms.Label label29;
            System.Windows.Forms.Label label38;
            System.Windows.Forms.Label label39;
            System.Windows.Forms.Label label43;
            System.Windows.Forms.Label label44;
            System.Windows.Forms.Label label45;
            System.Windows.Forms.Label label46;
            System.Windows.Forms.Label label47;
            System.Windows.Forms.Label label48;
            System.Windows.Forms.Label label49;
            System.Windows.Forms.Label label50;
            System.Windows.Forms.Label label51;
            System.Windows.Forms.Label label52;
            System.Windows.Forms.Label label53;
            System.Windows.Forms.Label label57;
            System.Windows.Forms.Label label58;
            System.Windows.Forms.Label label60;
            cLFLabel1 = new System.Windows.Forms.Label();
            cLTLabel1 = new System.Windows.Forms.Label();
            bLFLabel1 = new System.Windows.Forms.Label();
            bLTLabel = new System.Windows.Forms.Label();
            bTLabel = new System.Windows.Forms.Label();
            wLFLabel = new System.Windows.Forms.Label();
            wLTLabel = new System.Windows.Forms.Label();
            wTLabel = new System.Windows.Forms.Label();
            sLFLabel = new System.Windows.Forms.Label();
            sLTLabel = new System.Windows.Forms.Label();
            oXLabel = new System.Windows.Forms.Label();
            oYLabel = new System.Windows.Forms.Label();
            oWLabel = new System.Windows.Forms.Label();
            oHLabel = new System.Windows.Forms.Label();
            lLOLabel = new System.Windows.Forms.Label();
            lROLabel = new System.Windows.Forms.Label();
            lHLabel = new System.Windows.Forms.Label();
            sSTLabel = new System.Windows.Forms.Label();
            sETLabel = new System.Windows.Forms.Label();
            sPLabel = new System.Windows.Forms.Label();
            label34 = new System.Windows.Forms.Label();
            label35 = new System.Windows.Forms.Label();
            label36 = new System.Windows.Forms.Label();
            label37 = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            label31 = new System.Windows.Forms.Label();
            label32 = new System.Windows.Forms.Label();
            label33 = new System.Windows.Forms.Label();
            label29 = new System.Windows.Forms.Label();
            label38 = new System.Windows.Forms.Label();
            label39 = new System.Windows.Forms.Label();
            label43 = new System.Windows.Forms.Label();
            label44 = new System.Windows.Forms.Label();
            label45 = new System.Windows.Forms.Label();
            label46 = new System.Windows.Forms.Label();
            label47 = new System.Windows.Forms.Label();
            label48 = new System.Windows.Forms.Label();
            label49 = new System.Windows.Forms.Label();
            label50 = new System.Windows.Forms.Label();
            label51 = new System.Windows.Forms.Label();
            label52 = new System.Windows.Forms.Label();
            label53 = new System.Windows.Forms.Label();
            label57 = new System.Windows.Forms.Label();
            label58 = new System.Windows.Forms.Label();
            label60 = new System.Windows.Forms.Label();
            // 
            // cLFLabel1
            // 
            cLFLabel1.AutoSize = true;
            cLFLabel1.ForeColor = System.Drawing.Color.Black;
            cLFLabel1.Location = new System.Drawing.Point(21, 22);
            cLFLabel1.Name = "cLFLabel1";
            cLFLabel1.Size = new System.Drawing.Size(30, 13);
            cLFLabel1.TabIndex = 0;
            cLFLabel1.Text = "From";
            // 
            // cLTLabel1
            // 
            cLTLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            cLTLabel1.AutoSize = true;
            cLTLabel1.ForeColor = System.Drawing.Color.Black;
            cLTLabel1.Location = new System.Drawing.Point(135, 22);
            cLTLabel1.Name = "cLTLabel1";
            cLTLabel1.Size = new System.Drawing.Size(20, 13);
            cLTLabel1.TabIndex = 1;
            cLTLabel1.Text = "To";
            // 
            // bLFLabel1
            // 
            bLFLabel1.AutoSize = true;
            bLFLabel1.ForeColor = System.Drawing.Color.Black;
            bLFLabel1.Location = new System.Drawing.Point(21, 16);
            bLFLabel1.Name = "bLFLabel1";
            bLFLabel1.Size = new System.Drawing.Size(30, 13);
            bLFLabel1.TabIndex = 4;
            bLFLabel1.Text = "From";
            // 
            // bLTLabel
            // 
            bLTLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            bLTLabel.AutoSize = true;
            bLTLabel.ForeColor = System.Drawing.Color.Black;
            bLTLabel.Location = new System.Drawing.Point(135, 16);
            bLTLabel.Name = "bLTLabel";
            bLTLabel.Size = new System.Drawing.Size(20, 13);
            bLTLabel.TabIndex = 8;
            bLTLabel.Text = "To";
            // 
            // bTLabel
            // 
            bTLabel.AutoSize = true;
            bTLabel.ForeColor = System.Drawing.Color.Black;
            bTLabel.Location = new System.Drawing.Point(7, 35);
            bTLabel.Name = "bTLabel";
            bTLabel.Size = new System.Drawing.Size(44, 13);
            bTLabel.TabIndex = 10;
            bTLabel.Text = "Breadth";
            // 
            // wLFLabel
            // 
            wLFLabel.AutoSize = true;
            wLFLabel.ForeColor = System.Drawing.Color.Black;
            wLFLabel.Location = new System.Drawing.Point(21, 21);
            wLFLabel.Name = "wLFLabel";
            wLFLabel.Size = new System.Drawing.Size(30, 13);
            wLFLabel.TabIndex = 13;
            wLFLabel.Text = "From";
            // 
            // wLTLabel
            // 
            wLTLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            wLTLabel.AutoSize = true;
            wLTLabel.ForeColor = System.Drawing.Color.Black;
            wLTLabel.Location = new System.Drawing.Point(135, 21);
            wLTLabel.Name = "wLTLabel";
            wLTLabel.Size = new System.Drawing.Size(20, 13);
            wLTLabel.TabIndex = 15;
            wLTLabel.Text = "To";
            // 
            // wTLabel
            // 
            wTLabel.AutoSize = true;
            wTLabel.ForeColor = System.Drawing.Color.Black;
            wTLabel.Location = new System.Drawing.Point(-2, 43);
            wTLabel.Name = "wTLabel";
            wTLabel.Size = new System.Drawing.Size(56, 13);
            wTLabel.TabIndex = 17;
            wTLabel.Text = "Thickness";
            // 
            // sLFLabel
            // 
            sLFLabel.AutoSize = true;
            sLFLabel.ForeColor = System.Drawing.Color.Black;
            sLFLabel.Location = new System.Drawing.Point(21, 23);
            sLFLabel.Name = "sLFLabel";
            sLFLabel.Size = new System.Drawing.Size(30, 13);
            sLFLabel.TabIndex = 20;
            sLFLabel.Text = "From";
            // 
            // sLTLabel
            // 
            sLTLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            sLTLabel.AutoSize = true;
            sLTLabel.ForeColor = System.Drawing.Color.Black;
            sLTLabel.Location = new System.Drawing.Point(135, 22);
            sLTLabel.Name = "sLTLabel";
            sLTLabel.Size = new System.Drawing.Size(20, 13);
            sLTLabel.TabIndex = 22;
            sLTLabel.Text = "To";
            // 
            // oXLabel
            // 
            oXLabel.AutoSize = true;
            oXLabel.ForeColor = System.Drawing.Color.Black;
            oXLabel.Location = new System.Drawing.Point(5, 22);
            oXLabel.Name = "oXLabel";
            oXLabel.Size = new System.Drawing.Size(46, 13);
            oXLabel.TabIndex = 25;
            oXLabel.Text = "X/Y-Ord";
            // 
            // oYLabel
            // 
            oYLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            oYLabel.AutoSize = true;
            oYLabel.ForeColor = System.Drawing.Color.Black;
            oYLabel.Location = new System.Drawing.Point(121, 22);
            oYLabel.Name = "oYLabel";
            oYLabel.Size = new System.Drawing.Size(34, 13);
            oYLabel.TabIndex = 27;
            oYLabel.Text = "Z-Ord";
            // 
            // oWLabel
            // 
            oWLabel.AutoSize = true;
            oWLabel.ForeColor = System.Drawing.Color.Black;
            oWLabel.Location = new System.Drawing.Point(17, 44);
            oWLabel.Name = "oWLabel";
            oWLabel.Size = new System.Drawing.Size(35, 13);
            oWLabel.TabIndex = 29;
            oWLabel.Text = "Width";
            // 
            // oHLabel
            // 
            oHLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            oHLabel.AutoSize = true;
            oHLabel.ForeColor = System.Drawing.Color.Black;
            oHLabel.Location = new System.Drawing.Point(117, 44);
            oHLabel.Name = "oHLabel";
            oHLabel.Size = new System.Drawing.Size(38, 13);
            oHLabel.TabIndex = 31;
            oHLabel.Text = "Height";
            // 
            // lLOLabel
            // 
            lLOLabel.AutoSize = true;
            lLOLabel.ForeColor = System.Drawing.Color.Black;
            lLOLabel.Location = new System.Drawing.Point(5, 22);
            lLOLabel.Name = "lLOLabel";
            lLOLabel.Size = new System.Drawing.Size(47, 13);
            lLOLabel.TabIndex = 34;
            lLOLabel.Text = "Lt.Offset";
            // 
            // lROLabel
            // 
            lROLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            lROLabel.AutoSize = true;
            lROLabel.ForeColor = System.Drawing.Color.Black;
            lROLabel.Location = new System.Drawing.Point(106, 22);
            lROLabel.Name = "lROLabel";
            lROLabel.Size = new System.Drawing.Size(49, 13);
            lROLabel.TabIndex = 36;
            lROLabel.Text = "Rt.Offset";
            // 
            // lHLabel
            // 
            lHLabel.AutoSize = true;
            lHLabel.ForeColor = System.Drawing.Color.Black;
            lHLabel.Location = new System.Drawing.Point(13, 44);
            lHLabel.Name = "lHLabel";
            lHLabel.Size = new System.Drawing.Size(36, 13);
            lHLabel.TabIndex = 38;
            lHLabel.Text = "Depth";
            // 
            // sSTLabel
            // 
            sSTLabel.AutoSize = true;
            sSTLabel.ForeColor = System.Drawing.Color.Black;
            sSTLabel.Location = new System.Drawing.Point(4, 22);
            sSTLabel.Name = "sSTLabel";
            sSTLabel.Size = new System.Drawing.Size(48, 13);
            sSTLabel.TabIndex = 43;
            sSTLabel.Text = "Start Th.";
            // 
            // sETLabel
            // 
            sETLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            sETLabel.AutoSize = true;
            sETLabel.ForeColor = System.Drawing.Color.Black;
            sETLabel.Location = new System.Drawing.Point(113, 22);
            sETLabel.Name = "sETLabel";
            sETLabel.Size = new System.Drawing.Size(42, 13);
            sETLabel.TabIndex = 45;
            sETLabel.Text = "EndTh.";
            // 
            // sPLabel
            // 
            sPLabel.AutoSize = true;
            sPLabel.ForeColor = System.Drawing.Color.Black;
            sPLabel.Location = new System.Drawing.Point(-2, 44);
            sPLabel.Name = "sPLabel";
            sPLabel.Size = new System.Drawing.Size(54, 13);
            sPLabel.TabIndex = 47;
            sPLabel.Text = "Projection";
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.ForeColor = System.Drawing.Color.Black;
            label34.Location = new System.Drawing.Point(-3, 37);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(49, 13);
            label34.TabIndex = 25;
            label34.Text = "Flight W ";
            // 
            // label35
            // 
            label35.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            label35.AutoSize = true;
            label35.ForeColor = System.Drawing.Color.Black;
            label35.Location = new System.Drawing.Point(90, 38);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(59, 13);
            label35.TabIndex = 2;
            label35.Text = "Landing W";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.ForeColor = System.Drawing.Color.Black;
            label36.Location = new System.Drawing.Point(90, 17);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(55, 13);
            label36.TabIndex = 29;
            label36.Text = "Min Tread";

            // 
            // label37
            // 
            label37.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            label37.AutoSize = true;
            label37.ForeColor = System.Drawing.Color.Black;
            label37.Location = new System.Drawing.Point(-3, 17);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(54, 13);
            label37.TabIndex = 31;
            label37.Text = "Max Riser";

            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.ForeColor = System.Drawing.Color.Black;
            label30.Location = new System.Drawing.Point(0, 38);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(47, 13);
            label30.TabIndex = 25;
            label30.Text = "PCC Th.";

            // 
            // label31
            // 
            label31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            label31.AutoSize = true;
            label31.ForeColor = System.Drawing.Color.Black;
            label31.Location = new System.Drawing.Point(89, 38);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(61, 13);
            label31.TabIndex = 2;
            label31.Text = "Footing Th.";
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.ForeColor = System.Drawing.Color.Black;
            label32.Location = new System.Drawing.Point(89, 18);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(50, 13);
            label32.TabIndex = 29;
            label32.Text = "Plinth Ht.";

            // 
            // label33
            // 
            label33.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            label33.AutoSize = true;
            label33.ForeColor = System.Drawing.Color.Black;
            label33.Location = new System.Drawing.Point(0, 18);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(36, 13);
            label33.TabIndex = 31;
            label33.Text = "Depth";

            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.ForeColor = System.Drawing.Color.Black;
            label29.Location = new System.Drawing.Point(4, 17);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(69, 13);
            label29.TabIndex = 22;
            label29.Text = "Ridge Height";

            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.ForeColor = System.Drawing.Color.Black;
            label38.Location = new System.Drawing.Point(-3, 57);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(89, 13);
            label38.TabIndex = 33;
            label38.Text = "Waist Slab Width";

            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.ForeColor = System.Drawing.Color.Black;
            label39.Location = new System.Drawing.Point(-3, 77);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(110, 13);
            label39.TabIndex = 35;
            label39.Text = "Waist Slab Thickness";
            //
            // label43
            //
            label43.AutoSize = true;
            label43.ForeColor = System.Drawing.Color.Black;
            label43.Location = new System.Drawing.Point(1, 518);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(110, 13);
            label43.TabIndex = 35;
            label43.Text = "Waist Slab Thickness";
            //
            // label44
            //
            label44.AutoSize = true;
            label44.ForeColor = System.Drawing.Color.Black;
            label44.Location = new System.Drawing.Point(1, 498);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(89, 13);
            label44.TabIndex = 33;
            label44.Text = "Waist Slab Width";

            //
            // label45
            //
            label45.AutoSize = true;
            label45.ForeColor = System.Drawing.Color.Black;
            label45.Location = new System.Drawing.Point(1, 478);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(49, 13);
            label45.TabIndex = 25;
            label45.Text = "Flight W ";
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.ForeColor = System.Drawing.Color.Black;
            label46.Location = new System.Drawing.Point(92, 478);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(59, 13);
            label46.TabIndex = 27;
            label46.Text = "Landing W";

            this.ttpTextBoxes.SetToolTip(label46, "Landing Width");
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.ForeColor = System.Drawing.Color.Black;
            label47.Location = new System.Drawing.Point(92, 458);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(55, 13);
            label47.TabIndex = 29;
            label47.Text = "Min Tread";
            
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.ForeColor = System.Drawing.Color.Black;
            label48.Location = new System.Drawing.Point(1, 458);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(48, 13);
            label48.TabIndex = 31;
            label48.Text = "Mx Riser";
            
            // 
            // label49
            // 
            label49.AutoSize = true;
            label49.ForeColor = System.Drawing.Color.Black;
            label49.Location = new System.Drawing.Point(3, 417);
            label49.Name = "label49";
            label49.Size = new System.Drawing.Size(47, 13);
            label49.TabIndex = 25;
            label49.Text = "PCC Th.";
            
            // 
            // label50
            // 
            label50.AutoSize = true;
            label50.ForeColor = System.Drawing.Color.Black;
            label50.Location = new System.Drawing.Point(92, 417);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(61, 13);
            label50.TabIndex = 27;
            label50.Text = "Footing Th.";
            
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.ForeColor = System.Drawing.Color.Black;
            label51.Location = new System.Drawing.Point(103, 397);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(50, 13);
            label51.TabIndex = 29;
            label51.Text = "Plinth Ht.";
            
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.ForeColor = System.Drawing.Color.Black;
            label52.Location = new System.Drawing.Point(3, 397);
            label52.Name = "label52";
            label52.Size = new System.Drawing.Size(36, 13);
            label52.TabIndex = 31;
            label52.Text = "Depth";
            
            // 
            // label53
            // 
            label53.AutoSize = true;
            label53.ForeColor = System.Drawing.Color.Black;
            label53.Location = new System.Drawing.Point(3, 354);
            label53.Name = "label53";
            label53.Size = new System.Drawing.Size(69, 13);
            label53.TabIndex = 22;
            label53.Text = "Ridge Height";
            //
            // label57
            //
            label57.AutoSize = true;
            label57.ForeColor = System.Drawing.Color.Black;
            label57.Location = new System.Drawing.Point(21, 22);
            label57.Name = "label57";
            label57.Size = new System.Drawing.Size(30, 13);
            label57.TabIndex = 0;
            label57.Text = "From";
            // 
            // label58
            // 
            label58.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            label58.AutoSize = true;
            label58.ForeColor = System.Drawing.Color.Black;
            label58.Location = new System.Drawing.Point(135, 22);
            label58.Name = "label58";
            label58.Size = new System.Drawing.Size(20, 13);
            label58.TabIndex = 1;
            label58.Text = "To";
            //
            // label60
            //
            label60.AutoSize = true;
            label60.Location = new System.Drawing.Point(3, 50);
            label60.Name = "label60";
            label60.Size = new System.Drawing.Size(71, 13);
            label60.TabIndex = 304;
            label60.Text = "Ground Level";

            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.splitter2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter2.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.Location = new System.Drawing.Point(825, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 746);
            this.splitter2.TabIndex = 18;
            this.splitter2.TabStop = false;
            // 
            // pnlNavPane
            // 
            this.pnlNavPane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlNavPane.Controls.Add(this.lblNaPaneHeader);
            this.pnlNavPane.Controls.Add(this.tbNavPane);
            this.pnlNavPane.Controls.Add(this.splTopNavPan);
            this.pnlNavPane.Controls.Add(this.splDownNavPan);
            this.pnlNavPane.Controls.Add(this.pnlTopButtons);
            this.pnlNavPane.Controls.Add(this.pnlDownButtons);
            this.pnlNavPane.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNavPane.Location = new System.Drawing.Point(98, 0);
            this.pnlNavPane.Name = "pnlNavPane";
            this.pnlNavPane.Size = new System.Drawing.Size(226, 746);
            this.pnlNavPane.TabIndex = 20;
            // 
            // lblNaPaneHeader
            // 
            this.lblNaPaneHeader.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblNaPaneHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNaPaneHeader.ForeColor = System.Drawing.Color.Black;
            this.lblNaPaneHeader.Location = new System.Drawing.Point(0, 26);
            this.lblNaPaneHeader.Name = "lblNaPaneHeader";
            this.lblNaPaneHeader.Size = new System.Drawing.Size(222, 2);
            this.lblNaPaneHeader.TabIndex = 5;
            // 
            // tbNavPane
            // 
            this.tbNavPane.Controls.Add(this.tbStoreyData);
            this.tbNavPane.Controls.Add(this.tbStoreyDefaults);
            this.tbNavPane.Controls.Add(this.tbProjData);
            this.tbNavPane.Controls.Add(this.tbAppDef);
            this.tbNavPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.tbNavPane, "");
            this.tbNavPane.Location = new System.Drawing.Point(0, 26);
            this.tbNavPane.Name = "tbNavPane";
            this.tbNavPane.SelectedIndex = 0;
            this.helpProvider1.SetShowHelp(this.tbNavPane, true);
            this.tbNavPane.Size = new System.Drawing.Size(222, 642);
            this.tbNavPane.TabIndex = 6;

            // 
            // tbStoreyData
            // 
            this.tbStoreyData.AutoScroll = true;
            this.tbStoreyData.BackColor = System.Drawing.Color.White;
            this.tbStoreyData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbStoreyData.Controls.Add(this.chkApplyToAllFloors);
            this.tbStoreyData.Controls.Add(this.label61);
            this.tbStoreyData.Controls.Add(this.btnRailing);
            this.tbStoreyData.Controls.Add(this.cmbReferenceNos);
            this.tbStoreyData.Controls.Add(this.btnSpecial);
            this.tbStoreyData.Controls.Add(this.btnPiles);
            this.tbStoreyData.Controls.Add(this.btnDiaFrom);
            this.tbStoreyData.Controls.Add(this.btnRamp);
            this.tbStoreyData.Controls.Add(this.btnAreaExcvn);
            this.tbStoreyData.Controls.Add(this.btnExcavation);
            this.tbStoreyData.Controls.Add(this.btnLvlCourse);
            this.tbStoreyData.Controls.Add(this.btnFootings);
            this.tbStoreyData.Controls.Add(this.btnColCaps);
            this.tbStoreyData.Controls.Add(this.btnBeam);
            this.tbStoreyData.Controls.Add(this.btnColumns);
            this.tbStoreyData.Controls.Add(this.btnExtWalls);
            this.tbStoreyData.Controls.Add(this.btnWalls);
            this.tbStoreyData.Controls.Add(this.btnDoors);
            this.tbStoreyData.Controls.Add(this.btnSlab);
            this.tbStoreyData.Controls.Add(this.btnStairCase);
            this.tbStoreyData.Controls.Add(this.btnRoof);
            this.helpProvider1.SetHelpKeyword(this.tbStoreyData, "CustStoryData.html\r\n");
            this.helpProvider1.SetHelpNavigator(this.tbStoreyData, System.Windows.Forms.HelpNavigator.Topic);
            this.tbStoreyData.Location = new System.Drawing.Point(4, 22);
            this.tbStoreyData.Name = "tbStoreyData";
            this.tbStoreyData.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.tbStoreyData, true);
            this.tbStoreyData.Size = new System.Drawing.Size(214, 616);
            this.tbStoreyData.TabIndex = 1;
            this.tbStoreyData.Text = "SData";
            // 
            // chkApplyToAllFloors
            // 
            this.chkApplyToAllFloors.AutoSize = true;
            this.chkApplyToAllFloors.Location = new System.Drawing.Point(9, 459);
            this.chkApplyToAllFloors.Name = "chkApplyToAllFloors";
            this.chkApplyToAllFloors.Size = new System.Drawing.Size(109, 17);
            this.chkApplyToAllFloors.TabIndex = 100;
            this.chkApplyToAllFloors.Text = "Apply to All Floors";
            this.chkApplyToAllFloors.UseVisualStyleBackColor = true;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label61.Location = new System.Drawing.Point(5, 426);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(39, 13);
            this.label61.TabIndex = 99;
            this.label61.Text = "Filter:";
            this.label61.Visible = false;
            // 
            // btnRailing
            // 
            this.btnRailing.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRailing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRailing.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRailing.FlatAppearance.BorderSize = 0;
            this.btnRailing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRailing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.btnRailing, "CustStoryData.html\r\n");
            this.helpProvider1.SetHelpNavigator(this.btnRailing, System.Windows.Forms.HelpNavigator.Topic);
            this.btnRailing.Image = ((System.Drawing.Image)(resources.GetObject("btnRailing.Image")));
            this.btnRailing.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRailing.Location = new System.Drawing.Point(3, 394);
            this.btnRailing.Name = "btnRailing";
            this.helpProvider1.SetShowHelp(this.btnRailing, true);
            this.btnRailing.Size = new System.Drawing.Size(204, 23);
            this.btnRailing.TabIndex = 25;
            this.btnRailing.Text = "        Railing";
            this.btnRailing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRailing.UseVisualStyleBackColor = false;
            this.btnRailing.Click += new System.EventHandler(this.btnRailing_Click);
            // 
            // cmbReferenceNos
            // 
            this.cmbReferenceNos.DataSource = this.bndRefernces;
            this.cmbReferenceNos.DisplayMember = "RfNew";
            this.cmbReferenceNos.FormattingEnabled = true;
            this.cmbReferenceNos.Location = new System.Drawing.Point(48, 423);
            this.cmbReferenceNos.Name = "cmbReferenceNos";
            this.cmbReferenceNos.Size = new System.Drawing.Size(70, 21);
            this.cmbReferenceNos.TabIndex = 98;
            this.cmbReferenceNos.ValueMember = "Id";
            this.cmbReferenceNos.SelectedIndexChanged += new System.EventHandler(this.cmbReferenceNos_SelectedIndexChanged);
            // 
            // bndRefernces
            // 
            this.bndRefernces.DataMember = "RfLines";
            this.bndRefernces.DataSource = typeof(DraveLin.BuildingDBase);
            // 
            // btnSpecial
            // 
            this.btnSpecial.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSpecial.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSpecial.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSpecial.FlatAppearance.BorderSize = 0;
            this.btnSpecial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSpecial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.btnSpecial, "CustStoryData.html\r\n");
            this.helpProvider1.SetHelpNavigator(this.btnSpecial, System.Windows.Forms.HelpNavigator.Topic);
            this.btnSpecial.Image = ((System.Drawing.Image)(resources.GetObject("btnSpecial.Image")));
            this.btnSpecial.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSpecial.Location = new System.Drawing.Point(3, 371);
            this.btnSpecial.Name = "btnSpecial";
            this.helpProvider1.SetShowHelp(this.btnSpecial, true);
            this.btnSpecial.Size = new System.Drawing.Size(204, 23);
            this.btnSpecial.TabIndex = 24;
            this.btnSpecial.Text = "        Special";
            this.btnSpecial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSpecial.UseVisualStyleBackColor = false;
            this.btnSpecial.Click += new System.EventHandler(this.btnSpecial_Click);
            // 
            // btnPiles
            // 
            this.btnPiles.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnPiles.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPiles.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPiles.FlatAppearance.BorderSize = 0;
            this.btnPiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.btnPiles, "CustStoryData.html\r\n");
            this.helpProvider1.SetHelpNavigator(this.btnPiles, System.Windows.Forms.HelpNavigator.Topic);
            this.btnPiles.Image = ((System.Drawing.Image)(resources.GetObject("btnPiles.Image")));
            this.btnPiles.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPiles.Location = new System.Drawing.Point(3, 348);
            this.btnPiles.Name = "btnPiles";
            this.helpProvider1.SetShowHelp(this.btnPiles, true);
            this.btnPiles.Size = new System.Drawing.Size(204, 23);
            this.btnPiles.TabIndex = 23;
            this.btnPiles.Text = "        Piles";
            this.btnPiles.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPiles.UseVisualStyleBackColor = false;
            this.btnPiles.Click += new System.EventHandler(this.btnPiles_Click);
            // 
            // btnDiaFrom
            // 
            this.btnDiaFrom.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDiaFrom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDiaFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDiaFrom.FlatAppearance.BorderSize = 0;
            this.btnDiaFrom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiaFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.btnDiaFrom, "CustStoryData.html\r\n");
            this.helpProvider1.SetHelpNavigator(this.btnDiaFrom, System.Windows.Forms.HelpNavigator.Topic);
            this.btnDiaFrom.Image = ((System.Drawing.Image)(resources.GetObject("btnDiaFrom.Image")));
            this.btnDiaFrom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDiaFrom.Location = new System.Drawing.Point(3, 325);
            this.btnDiaFrom.Name = "btnDiaFrom";
            this.helpProvider1.SetShowHelp(this.btnDiaFrom, true);
            this.btnDiaFrom.Size = new System.Drawing.Size(204, 23);
            this.btnDiaFrom.TabIndex = 22;
            this.btnDiaFrom.Text = "        Diaphragm";
            this.btnDiaFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDiaFrom.UseVisualStyleBackColor = false;
            this.btnDiaFrom.Click += new System.EventHandler(this.btnDiaFrom_Click);
            // 
            // btnRamp
            // 
            this.btnRamp.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRamp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRamp.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRamp.FlatAppearance.BorderSize = 0;
            this.btnRamp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRamp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.btnRamp, "CustStoryData.html\r\n");
            this.helpProvider1.SetHelpNavigator(this.btnRamp, System.Windows.Forms.HelpNavigator.Topic);
            this.btnRamp.Image = ((System.Drawing.Image)(resources.GetObject("btnRamp.Image")));
            this.btnRamp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRamp.Location = new System.Drawing.Point(3, 302);
            this.btnRamp.Name = "btnRamp";
            this.helpProvider1.SetShowHelp(this.btnRamp, true);
            this.btnRamp.Size = new System.Drawing.Size(204, 23);
            this.btnRamp.TabIndex = 21;
            this.btnRamp.Text = "        Ramp";
            this.btnRamp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRamp.UseVisualStyleBackColor = false;
            this.btnRamp.Click += new System.EventHandler(this.btnRamp_Click);
            // 
            // btnAreaExcvn
            // 
            this.btnAreaExcvn.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnAreaExcvn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAreaExcvn.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAreaExcvn.FlatAppearance.BorderSize = 0;
            this.btnAreaExcvn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAreaExcvn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.btnAreaExcvn, "CustStoryData.html\r\n");
            this.helpProvider1.SetHelpNavigator(this.btnAreaExcvn, System.Windows.Forms.HelpNavigator.Topic);
            this.btnAreaExcvn.Image = global::DraveLin.Properties.Resources.Open_Excavation;
            this.btnAreaExcvn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAreaExcvn.Location = new System.Drawing.Point(3, 279);
            this.btnAreaExcvn.Name = "btnAreaExcvn";
            this.helpProvider1.SetShowHelp(this.btnAreaExcvn, true);
            this.btnAreaExcvn.Size = new System.Drawing.Size(204, 23);
            this.btnAreaExcvn.TabIndex = 19;
            this.btnAreaExcvn.Text = "        Area Excavation";
            this.btnAreaExcvn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAreaExcvn.UseVisualStyleBackColor = false;
            this.btnAreaExcvn.Click += new System.EventHandler(this.btnAreaExcvn_Click);
            this.btnAreaExcvn.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.btnAreaExcvn.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // btnExcavation
            // 
            this.btnExcavation.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnExcavation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExcavation.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnExcavation.FlatAppearance.BorderSize = 0;
            this.btnExcavation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcavation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.btnExcavation, "CustStoryData.html\r\n");
            this.helpProvider1.SetHelpNavigator(this.btnExcavation, System.Windows.Forms.HelpNavigator.Topic);
            this.btnExcavation.Image = global::DraveLin.Properties.Resources.Excavation;
            this.btnExcavation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcavation.Location = new System.Drawing.Point(3, 256);
            this.btnExcavation.Name = "btnExcavation";
            this.helpProvider1.SetShowHelp(this.btnExcavation, true);
            this.btnExcavation.Size = new System.Drawing.Size(204, 23);
            this.btnExcavation.TabIndex = 18;
            this.btnExcavation.Text = "        Excavation";
            this.btnExcavation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcavation.UseVisualStyleBackColor = false;
            this.btnExcavation.Click += new System.EventHandler(this.btnExcavation_Click);
            this.btnExcavation.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.btnExcavation.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // btnLvlCourse
            // 
            this.btnLvlCourse.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnLvlCourse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLvlCourse.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnLvlCourse.FlatAppearance.BorderSize = 0;
            this.btnLvlCourse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLvlCourse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.btnLvlCourse, "CustStoryData.html\r\n");
            this.helpProvider1.SetHelpNavigator(this.btnLvlCourse, System.Windows.Forms.HelpNavigator.Topic);
            this.btnLvlCourse.Image = global::DraveLin.Properties.Resources.LevelingCourse;
            this.btnLvlCourse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLvlCourse.Location = new System.Drawing.Point(3, 233);
            this.btnLvlCourse.Name = "btnLvlCourse";
            this.helpProvider1.SetShowHelp(this.btnLvlCourse, true);
            this.btnLvlCourse.Size = new System.Drawing.Size(204, 23);
            this.btnLvlCourse.TabIndex = 17;
            this.btnLvlCourse.Text = "        Leveling Course";
            this.btnLvlCourse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLvlCourse.UseVisualStyleBackColor = false;
            this.btnLvlCourse.Click += new System.EventHandler(this.btnLvlCourse_Click);
            this.btnLvlCourse.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.btnLvlCourse.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // btnFootings
            // 
            this.btnFootings.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnFootings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFootings.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnFootings.FlatAppearance.BorderSize = 0;
            this.btnFootings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFootings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.btnFootings, "CustStoryData.html\r\n");
            this.helpProvider1.SetHelpNavigator(this.btnFootings, System.Windows.Forms.HelpNavigator.Topic);
            this.btnFootings.Image = global::DraveLin.Properties.Resources.SpreadFooting;
            this.btnFootings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFootings.Location = new System.Drawing.Point(3, 210);
            this.btnFootings.Name = "btnFootings";
            this.helpProvider1.SetShowHelp(this.btnFootings, true);
            this.btnFootings.Size = new System.Drawing.Size(204, 23);
            this.btnFootings.TabIndex = 16;
            this.btnFootings.Text = "        Footings";
            this.btnFootings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFootings.UseVisualStyleBackColor = false;
            this.btnFootings.Click += new System.EventHandler(this.btnFootings_Click);
            this.btnFootings.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.btnFootings.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // btnColCaps
            // 
            this.btnColCaps.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnColCaps.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnColCaps.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnColCaps.FlatAppearance.BorderSize = 0;
            this.btnColCaps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColCaps.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.btnColCaps, "CustStoryData.html\r\n");
            this.helpProvider1.SetHelpNavigator(this.btnColCaps, System.Windows.Forms.HelpNavigator.Topic);
            this.btnColCaps.Image = global::DraveLin.Properties.Resources.Capitals;
            this.btnColCaps.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnColCaps.Location = new System.Drawing.Point(3, 187);
            this.btnColCaps.Name = "btnColCaps";
            this.helpProvider1.SetShowHelp(this.btnColCaps, true);
            this.btnColCaps.Size = new System.Drawing.Size(204, 23);
            this.btnColCaps.TabIndex = 15;
            this.btnColCaps.Text = "         Column Capitals";
            this.btnColCaps.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnColCaps.UseCompatibleTextRendering = true;
            this.btnColCaps.UseVisualStyleBackColor = false;
            this.btnColCaps.Click += new System.EventHandler(this.btnColCaps_Click);
            this.btnColCaps.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.btnColCaps.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // btnBeam
            // 
            this.btnBeam.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnBeam.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBeam.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnBeam.FlatAppearance.BorderSize = 0;
            this.btnBeam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBeam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.btnBeam, "CustStoryData.html\r\n");
            this.helpProvider1.SetHelpNavigator(this.btnBeam, System.Windows.Forms.HelpNavigator.Topic);
            this.btnBeam.Image = global::DraveLin.Properties.Resources.beam2;
            this.btnBeam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBeam.Location = new System.Drawing.Point(3, 164);
            this.btnBeam.Name = "btnBeam";
            this.helpProvider1.SetShowHelp(this.btnBeam, true);
            this.btnBeam.Size = new System.Drawing.Size(204, 23);
            this.btnBeam.TabIndex = 14;
            this.btnBeam.Text = "        Beams";
            this.btnBeam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBeam.UseVisualStyleBackColor = false;
            this.btnBeam.Click += new System.EventHandler(this.btnBeam_Click);
            this.btnBeam.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.btnBeam.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // btnColumns
            // 
            this.btnColumns.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnColumns.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnColumns.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnColumns.FlatAppearance.BorderSize = 0;
            this.btnColumns.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.btnColumns, "CustStoryData.html\r\n");
            this.helpProvider1.SetHelpNavigator(this.btnColumns, System.Windows.Forms.HelpNavigator.Topic);
            this.btnColumns.Image = global::DraveLin.Properties.Resources.Column;
            this.btnColumns.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnColumns.Location = new System.Drawing.Point(3, 141);
            this.btnColumns.Name = "btnColumns";
            this.helpProvider1.SetShowHelp(this.btnColumns, true);
            this.btnColumns.Size = new System.Drawing.Size(204, 23);
            this.btnColumns.TabIndex = 13;
            this.btnColumns.Text = "         Columns";
            this.btnColumns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnColumns.UseCompatibleTextRendering = true;
            this.btnColumns.UseVisualStyleBackColor = false;
            this.btnColumns.Click += new System.EventHandler(this.btnColumns_Click);
            this.btnColumns.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.btnColumns.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // btnExtWalls
            // 
            this.btnExtWalls.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnExtWalls.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExtWalls.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnExtWalls.FlatAppearance.BorderSize = 0;
            this.btnExtWalls.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExtWalls.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.btnExtWalls, "CustStoryData.html\r\n");
            this.helpProvider1.SetHelpNavigator(this.btnExtWalls, System.Windows.Forms.HelpNavigator.Topic);
            this.btnExtWalls.Image = global::DraveLin.Properties.Resources.wall1;
            this.btnExtWalls.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExtWalls.Location = new System.Drawing.Point(3, 118);
            this.btnExtWalls.Name = "btnExtWalls";
            this.helpProvider1.SetShowHelp(this.btnExtWalls, true);
            this.btnExtWalls.Size = new System.Drawing.Size(204, 23);
            this.btnExtWalls.TabIndex = 12;
            this.btnExtWalls.Text = "        Outer Walls";
            this.btnExtWalls.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExtWalls.UseVisualStyleBackColor = false;
            this.btnExtWalls.Click += new System.EventHandler(this.btnWalls_Click);
            this.btnExtWalls.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.btnExtWalls.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // btnWalls
            // 
            this.btnWalls.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnWalls.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWalls.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnWalls.FlatAppearance.BorderSize = 0;
            this.btnWalls.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWalls.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.btnWalls, "CustStoryData.html\r\n");
            this.helpProvider1.SetHelpNavigator(this.btnWalls, System.Windows.Forms.HelpNavigator.Topic);
            this.btnWalls.Image = global::DraveLin.Properties.Resources.wall;
            this.btnWalls.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWalls.Location = new System.Drawing.Point(3, 95);
            this.btnWalls.Name = "btnWalls";
            this.helpProvider1.SetShowHelp(this.btnWalls, true);
            this.btnWalls.Size = new System.Drawing.Size(204, 23);
            this.btnWalls.TabIndex = 11;
            this.btnWalls.Text = "        Inner Walls";
            this.btnWalls.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWalls.UseVisualStyleBackColor = false;
            this.btnWalls.Click += new System.EventHandler(this.btnWindows_Click);
            this.btnWalls.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.btnWalls.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // btnDoors
            // 
            this.btnDoors.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDoors.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDoors.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDoors.FlatAppearance.BorderSize = 0;
            this.btnDoors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDoors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.btnDoors, "CustStoryData.html\r\n");
            this.helpProvider1.SetHelpNavigator(this.btnDoors, System.Windows.Forms.HelpNavigator.Topic);
            this.btnDoors.Image = global::DraveLin.Properties.Resources.Open;
            this.btnDoors.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDoors.Location = new System.Drawing.Point(3, 72);
            this.btnDoors.Name = "btnDoors";
            this.helpProvider1.SetShowHelp(this.btnDoors, true);
            this.btnDoors.Size = new System.Drawing.Size(204, 23);
            this.btnDoors.TabIndex = 10;
            this.btnDoors.Text = "        Openings";
            this.btnDoors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDoors.UseVisualStyleBackColor = false;
            this.btnDoors.Click += new System.EventHandler(this.btnDoors_Click);
            this.btnDoors.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.btnDoors.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // btnSlab
            // 
            this.btnSlab.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSlab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSlab.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSlab.FlatAppearance.BorderSize = 0;
            this.btnSlab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSlab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.btnSlab, "CustStoryData.html\r\n");
            this.helpProvider1.SetHelpNavigator(this.btnSlab, System.Windows.Forms.HelpNavigator.Topic);
            this.btnSlab.Image = global::DraveLin.Properties.Resources.slab;
            this.btnSlab.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSlab.Location = new System.Drawing.Point(3, 49);
            this.btnSlab.Name = "btnSlab";
            this.helpProvider1.SetShowHelp(this.btnSlab, true);
            this.btnSlab.Size = new System.Drawing.Size(204, 23);
            this.btnSlab.TabIndex = 9;
            this.btnSlab.Text = "        Slab";
            this.btnSlab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSlab.UseVisualStyleBackColor = false;
            this.btnSlab.Click += new System.EventHandler(this.btnSlab_Click);
            this.btnSlab.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.btnSlab.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // btnStairCase
            // 
            this.btnStairCase.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnStairCase.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStairCase.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnStairCase.FlatAppearance.BorderSize = 0;
            this.btnStairCase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStairCase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.btnStairCase, "CustStoryData.html\r\n");
            this.helpProvider1.SetHelpNavigator(this.btnStairCase, System.Windows.Forms.HelpNavigator.Topic);
            this.btnStairCase.Image = global::DraveLin.Properties.Resources.Stairs;
            this.btnStairCase.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStairCase.Location = new System.Drawing.Point(3, 26);
            this.btnStairCase.Name = "btnStairCase";
            this.helpProvider1.SetShowHelp(this.btnStairCase, true);
            this.btnStairCase.Size = new System.Drawing.Size(204, 23);
            this.btnStairCase.TabIndex = 8;
            this.btnStairCase.Text = "        Staircase";
            this.btnStairCase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStairCase.UseVisualStyleBackColor = false;
            this.btnStairCase.Click += new System.EventHandler(this.btnStairCase_Click);
            this.btnStairCase.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.btnStairCase.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // btnRoof
            // 
            this.btnRoof.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRoof.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRoof.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRoof.FlatAppearance.BorderSize = 0;
            this.btnRoof.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRoof.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.btnRoof, "CustStoryData.html\r\n");
            this.helpProvider1.SetHelpNavigator(this.btnRoof, System.Windows.Forms.HelpNavigator.Topic);
            this.btnRoof.Image = global::DraveLin.Properties.Resources.roof;
            this.btnRoof.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRoof.Location = new System.Drawing.Point(3, 3);
            this.btnRoof.Name = "btnRoof";
            this.helpProvider1.SetShowHelp(this.btnRoof, true);
            this.btnRoof.Size = new System.Drawing.Size(204, 23);
            this.btnRoof.TabIndex = 7;
            this.btnRoof.Text = "        Roof";
            this.btnRoof.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRoof.UseVisualStyleBackColor = false;
            this.btnRoof.Click += new System.EventHandler(this.btnRoof_Click);
            this.btnRoof.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.btnRoof.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // tbStoreyDefaults
            // 
            this.tbStoreyDefaults.AutoScroll = true;
            this.tbStoreyDefaults.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbStoreyDefaults.Controls.Add(this.groupBox12);
            this.tbStoreyDefaults.Controls.Add(this.groupBox7);
            this.tbStoreyDefaults.Controls.Add(this.groupBox6);
            this.tbStoreyDefaults.Controls.Add(this.groupBox5);
            this.tbStoreyDefaults.Controls.Add(this.groupBox4);
            this.tbStoreyDefaults.Controls.Add(this.groupBox3);
            this.tbStoreyDefaults.Controls.Add(this.groupBox2);
            this.tbStoreyDefaults.Controls.Add(this.groupBox1);
            this.helpProvider1.SetHelpKeyword(this.tbStoreyDefaults, "CustStorySettings.html");
            this.helpProvider1.SetHelpNavigator(this.tbStoreyDefaults, System.Windows.Forms.HelpNavigator.Topic);
            this.tbStoreyDefaults.Location = new System.Drawing.Point(4, 22);
            this.tbStoreyDefaults.Name = "tbStoreyDefaults";
            this.helpProvider1.SetShowHelp(this.tbStoreyDefaults, true);
            this.tbStoreyDefaults.Size = new System.Drawing.Size(214, 616);
            this.tbStoreyDefaults.TabIndex = 2;
            this.tbStoreyDefaults.Text = "SDef";
            this.tbStoreyDefaults.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(label57);
            this.groupBox12.Controls.Add(label58);
            this.groupBox12.Controls.Add(this.txtCCLF);
            this.groupBox12.Controls.Add(this.txtCCLT);
            this.groupBox12.ForeColor = System.Drawing.Color.Red;
            this.helpProvider1.SetHelpKeyword(this.groupBox12, "CustStorySettings.html");
            this.helpProvider1.SetHelpNavigator(this.groupBox12, System.Windows.Forms.HelpNavigator.Topic);
            this.groupBox12.Location = new System.Drawing.Point(2, 52);
            this.groupBox12.Name = "groupBox12";
            this.helpProvider1.SetShowHelp(this.groupBox12, true);
            this.groupBox12.Size = new System.Drawing.Size(198, 43);
            this.groupBox12.TabIndex = 49;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Columncaps";
            // 
            // txtCCLF
            // 
            this.txtCCLF.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "CLF", true));
            this.txtCCLF.ForeColor = System.Drawing.Color.Black;
            this.txtCCLF.Location = new System.Drawing.Point(51, 19);
            this.txtCCLF.Name = "txtCCLF";
            this.txtCCLF.Size = new System.Drawing.Size(40, 20);
            this.txtCCLF.TabIndex = 0;
            this.txtCCLF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCCLF.Leave += new System.EventHandler(this.Txt_Leve);
            // 
            // bsLevels
            // 
            this.bsLevels.DataMember = "FD";
            this.bsLevels.DataSource = typeof(DraveLin.BuildingDBase);
            // 
            // txtCCLT
            // 
            this.txtCCLT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCCLT.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "CLT", true));
            this.txtCCLT.ForeColor = System.Drawing.Color.Black;
            this.txtCCLT.Location = new System.Drawing.Point(155, 19);
            this.txtCCLT.Name = "txtCCLT";
            this.txtCCLT.Size = new System.Drawing.Size(40, 20);
            this.txtCCLT.TabIndex = 1;
            this.txtCCLT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCCLT.Leave += new System.EventHandler(this.Txt_Leve);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(sLFLabel);
            this.groupBox7.Controls.Add(sLTLabel);
            this.groupBox7.Controls.Add(this.txtSDSLF);
            this.groupBox7.Controls.Add(this.txtSDSLT);
            this.groupBox7.ForeColor = System.Drawing.Color.Red;
            this.helpProvider1.SetHelpKeyword(this.groupBox7, "CustStorySettings.html");
            this.helpProvider1.SetHelpNavigator(this.groupBox7, System.Windows.Forms.HelpNavigator.Topic);
            this.groupBox7.Location = new System.Drawing.Point(2, 419);
            this.groupBox7.Name = "groupBox7";
            this.helpProvider1.SetShowHelp(this.groupBox7, true);
            this.groupBox7.Size = new System.Drawing.Size(198, 44);
            this.groupBox7.TabIndex = 54;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Slabs";
            // 
            // txtSDSLF
            // 
            this.txtSDSLF.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "SLF", true));
            this.txtSDSLF.ForeColor = System.Drawing.Color.Black;
            this.txtSDSLF.Location = new System.Drawing.Point(51, 19);
            this.txtSDSLF.Name = "txtSDSLF";
            this.txtSDSLF.Size = new System.Drawing.Size(40, 20);
            this.txtSDSLF.TabIndex = 0;
            this.txtSDSLF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSDSLF.TextChanged += new System.EventHandler(this.LevelChange_TextChanged);
            this.txtSDSLF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtSDSLF.Leave += new System.EventHandler(this.Txt_Leve);
            // 
            // txtSDSLT
            // 
            this.txtSDSLT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSDSLT.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "SLT", true));
            this.txtSDSLT.ForeColor = System.Drawing.Color.Black;
            this.txtSDSLT.Location = new System.Drawing.Point(155, 20);
            this.txtSDSLT.Name = "txtSDSLT";
            this.txtSDSLT.Size = new System.Drawing.Size(40, 20);
            this.txtSDSLT.TabIndex = 1;
            this.txtSDSLT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSDSLT.TextChanged += new System.EventHandler(this.LevelChange_TextChanged);
            this.txtSDSLT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtSDSLT.Leave += new System.EventHandler(this.Txt_Leve);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtSDSST);
            this.groupBox6.Controls.Add(this.txtSDSET);
            this.groupBox6.Controls.Add(sSTLabel);
            this.groupBox6.Controls.Add(sETLabel);
            this.groupBox6.Controls.Add(this.txtSDSP);
            this.groupBox6.Controls.Add(sPLabel);
            this.groupBox6.ForeColor = System.Drawing.Color.Red;
            this.helpProvider1.SetHelpKeyword(this.groupBox6, "CustStorySettings.html");
            this.helpProvider1.SetHelpNavigator(this.groupBox6, System.Windows.Forms.HelpNavigator.Topic);
            this.groupBox6.Location = new System.Drawing.Point(2, 353);
            this.groupBox6.Name = "groupBox6";
            this.helpProvider1.SetShowHelp(this.groupBox6, true);
            this.groupBox6.Size = new System.Drawing.Size(198, 66);
            this.groupBox6.TabIndex = 53;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Sunshade";
            // 
            // txtSDSST
            // 
            this.txtSDSST.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "SST", true));
            this.txtSDSST.ForeColor = System.Drawing.Color.Black;
            this.txtSDSST.Location = new System.Drawing.Point(51, 19);
            this.txtSDSST.Name = "txtSDSST";
            this.txtSDSST.Size = new System.Drawing.Size(40, 20);
            this.txtSDSST.TabIndex = 0;
            this.txtSDSST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSDSST.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtSDSST.Leave += new System.EventHandler(this.txtSDSST_Leave);
            // 
            // txtSDSET
            // 
            this.txtSDSET.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSDSET.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "SET", true));
            this.txtSDSET.Location = new System.Drawing.Point(155, 19);
            this.txtSDSET.Name = "txtSDSET";
            this.txtSDSET.Size = new System.Drawing.Size(40, 20);
            this.txtSDSET.TabIndex = 1;
            this.txtSDSET.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSDSET.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtSDSET.Leave += new System.EventHandler(this.txtSDSET_Leave);
            // 
            // txtSDSP
            // 
            this.txtSDSP.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "SP", true));
            this.txtSDSP.ForeColor = System.Drawing.Color.Black;
            this.txtSDSP.Location = new System.Drawing.Point(51, 41);
            this.txtSDSP.Name = "txtSDSP";
            this.txtSDSP.Size = new System.Drawing.Size(40, 20);
            this.txtSDSP.TabIndex = 2;
            this.txtSDSP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSDSP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtSDSP.Leave += new System.EventHandler(this.txtSDSP_Leave);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtSDLLO);
            this.groupBox5.Controls.Add(this.txtSDLRO);
            this.groupBox5.Controls.Add(lLOLabel);
            this.groupBox5.Controls.Add(lROLabel);
            this.groupBox5.Controls.Add(this.txtSDLH);
            this.groupBox5.Controls.Add(lHLabel);
            this.groupBox5.ForeColor = System.Drawing.Color.Red;
            this.helpProvider1.SetHelpKeyword(this.groupBox5, "CustStorySettings.html");
            this.helpProvider1.SetHelpNavigator(this.groupBox5, System.Windows.Forms.HelpNavigator.Topic);
            this.groupBox5.Location = new System.Drawing.Point(2, 287);
            this.groupBox5.Name = "groupBox5";
            this.helpProvider1.SetShowHelp(this.groupBox5, true);
            this.groupBox5.Size = new System.Drawing.Size(198, 65);
            this.groupBox5.TabIndex = 52;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Lintels";
            // 
            // txtSDLLO
            // 
            this.txtSDLLO.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "LLO", true));
            this.txtSDLLO.ForeColor = System.Drawing.Color.Black;
            this.txtSDLLO.Location = new System.Drawing.Point(51, 19);
            this.txtSDLLO.Name = "txtSDLLO";
            this.txtSDLLO.Size = new System.Drawing.Size(40, 20);
            this.txtSDLLO.TabIndex = 0;
            this.txtSDLLO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSDLLO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtSDLLO.Leave += new System.EventHandler(this.txtSDLLO_Leave);
            // 
            // txtSDLRO
            // 
            this.txtSDLRO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSDLRO.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "LRO", true));
            this.txtSDLRO.Location = new System.Drawing.Point(155, 19);
            this.txtSDLRO.Name = "txtSDLRO";
            this.txtSDLRO.Size = new System.Drawing.Size(40, 20);
            this.txtSDLRO.TabIndex = 1;
            this.txtSDLRO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSDLRO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtSDLRO.Leave += new System.EventHandler(this.txtSDLRO_Leave);
            // 
            // txtSDLH
            // 
            this.txtSDLH.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "LH", true));
            this.txtSDLH.ForeColor = System.Drawing.Color.Black;
            this.txtSDLH.Location = new System.Drawing.Point(51, 41);
            this.txtSDLH.Name = "txtSDLH";
            this.txtSDLH.Size = new System.Drawing.Size(40, 20);
            this.txtSDLH.TabIndex = 2;
            this.txtSDLH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSDLH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtSDLH.Leave += new System.EventHandler(this.txtSDLH_Leave);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(oXLabel);
            this.groupBox4.Controls.Add(oYLabel);
            this.groupBox4.Controls.Add(this.txtSDOX);
            this.groupBox4.Controls.Add(this.txtSDOY);
            this.groupBox4.Controls.Add(this.txtSDOW);
            this.groupBox4.Controls.Add(this.txtSDOH);
            this.groupBox4.Controls.Add(oWLabel);
            this.groupBox4.Controls.Add(oHLabel);
            this.groupBox4.ForeColor = System.Drawing.Color.Red;
            this.helpProvider1.SetHelpKeyword(this.groupBox4, "CustStorySettings.html");
            this.helpProvider1.SetHelpNavigator(this.groupBox4, System.Windows.Forms.HelpNavigator.Topic);
            this.groupBox4.Location = new System.Drawing.Point(2, 221);
            this.groupBox4.Name = "groupBox4";
            this.helpProvider1.SetShowHelp(this.groupBox4, true);
            this.groupBox4.Size = new System.Drawing.Size(198, 66);
            this.groupBox4.TabIndex = 51;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Openings";
            // 
            // txtSDOX
            // 
            this.txtSDOX.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "OX", true));
            this.txtSDOX.ForeColor = System.Drawing.Color.Black;
            this.txtSDOX.Location = new System.Drawing.Point(51, 19);
            this.txtSDOX.Name = "txtSDOX";
            this.txtSDOX.Size = new System.Drawing.Size(40, 20);
            this.txtSDOX.TabIndex = 0;
            this.txtSDOX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ttpTextBoxes.SetToolTip(this.txtSDOX, "Offset from wall left.");
            this.txtSDOX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtSDOX.Leave += new System.EventHandler(this.txtSDOX_Leave);
            // 
            // txtSDOY
            // 
            this.txtSDOY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSDOY.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "OY", true));
            this.txtSDOY.ForeColor = System.Drawing.Color.Black;
            this.txtSDOY.Location = new System.Drawing.Point(155, 19);
            this.txtSDOY.Name = "txtSDOY";
            this.txtSDOY.Size = new System.Drawing.Size(40, 20);
            this.txtSDOY.TabIndex = 1;
            this.txtSDOY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ttpTextBoxes.SetToolTip(this.txtSDOY, "Offset from wall bottom.");
            this.txtSDOY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtSDOY.Leave += new System.EventHandler(this.txtSDOY_Leave);
            // 
            // txtSDOW
            // 
            this.txtSDOW.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "OW", true));
            this.txtSDOW.ForeColor = System.Drawing.Color.Black;
            this.txtSDOW.Location = new System.Drawing.Point(51, 41);
            this.txtSDOW.Name = "txtSDOW";
            this.txtSDOW.Size = new System.Drawing.Size(40, 20);
            this.txtSDOW.TabIndex = 3;
            this.txtSDOW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSDOW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtSDOW.Leave += new System.EventHandler(this.txtSDOW_Leave);
            // 
            // txtSDOH
            // 
            this.txtSDOH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSDOH.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "OH", true));
            this.txtSDOH.ForeColor = System.Drawing.Color.Black;
            this.txtSDOH.Location = new System.Drawing.Point(155, 41);
            this.txtSDOH.Name = "txtSDOH";
            this.txtSDOH.Size = new System.Drawing.Size(40, 20);
            this.txtSDOH.TabIndex = 4;
            this.txtSDOH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSDOH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtSDOH.Leave += new System.EventHandler(this.txtSDOH_Leave);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(wLFLabel);
            this.groupBox3.Controls.Add(this.txtSDWLF);
            this.groupBox3.Controls.Add(this.txtSDWLT);
            this.groupBox3.Controls.Add(wLTLabel);
            this.groupBox3.Controls.Add(this.txtSDWT);
            this.groupBox3.Controls.Add(wTLabel);
            this.groupBox3.ForeColor = System.Drawing.Color.Red;
            this.helpProvider1.SetHelpKeyword(this.groupBox3, "CustStorySettings.html");
            this.helpProvider1.SetHelpNavigator(this.groupBox3, System.Windows.Forms.HelpNavigator.Topic);
            this.groupBox3.Location = new System.Drawing.Point(2, 156);
            this.groupBox3.Name = "groupBox3";
            this.helpProvider1.SetShowHelp(this.groupBox3, true);
            this.groupBox3.Size = new System.Drawing.Size(198, 65);
            this.groupBox3.TabIndex = 50;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Walls";
            // 
            // txtSDWLF
            // 
            this.txtSDWLF.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "WLF", true));
            this.txtSDWLF.ForeColor = System.Drawing.Color.Black;
            this.txtSDWLF.Location = new System.Drawing.Point(51, 18);
            this.txtSDWLF.Name = "txtSDWLF";
            this.txtSDWLF.Size = new System.Drawing.Size(40, 20);
            this.txtSDWLF.TabIndex = 0;
            this.txtSDWLF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSDWLF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtSDWLF.Leave += new System.EventHandler(this.txtSDWLF_Leave);
            // 
            // txtSDWLT
            // 
            this.txtSDWLT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSDWLT.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "WLT", true));
            this.txtSDWLT.ForeColor = System.Drawing.Color.Black;
            this.txtSDWLT.Location = new System.Drawing.Point(155, 18);
            this.txtSDWLT.Name = "txtSDWLT";
            this.txtSDWLT.Size = new System.Drawing.Size(40, 20);
            this.txtSDWLT.TabIndex = 1;
            this.txtSDWLT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSDWLT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtSDWLT.Leave += new System.EventHandler(this.txtSDWLT_Leave);
            // 
            // txtSDWT
            // 
            this.txtSDWT.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "WT", true));
            this.txtSDWT.ForeColor = System.Drawing.Color.Black;
            this.txtSDWT.Location = new System.Drawing.Point(51, 40);
            this.txtSDWT.Name = "txtSDWT";
            this.txtSDWT.Size = new System.Drawing.Size(40, 20);
            this.txtSDWT.TabIndex = 2;
            this.txtSDWT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSDWT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtSDWT.Leave += new System.EventHandler(this.txtSDWT_Leave);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(bLFLabel1);
            this.groupBox2.Controls.Add(this.txtSDBLF);
            this.groupBox2.Controls.Add(bLTLabel);
            this.groupBox2.Controls.Add(this.txtSDBLT);
            this.groupBox2.Controls.Add(this.txtSDBT);
            this.groupBox2.Controls.Add(bTLabel);
            this.groupBox2.ForeColor = System.Drawing.Color.Red;
            this.helpProvider1.SetHelpKeyword(this.groupBox2, "CustStorySettings.html");
            this.helpProvider1.SetHelpNavigator(this.groupBox2, System.Windows.Forms.HelpNavigator.Topic);
            this.groupBox2.Location = new System.Drawing.Point(2, 96);
            this.groupBox2.Name = "groupBox2";
            this.helpProvider1.SetShowHelp(this.groupBox2, true);
            this.groupBox2.Size = new System.Drawing.Size(198, 59);
            this.groupBox2.TabIndex = 49;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Beams";
            // 
            // txtSDBLF
            // 
            this.txtSDBLF.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "BLF", true));
            this.txtSDBLF.ForeColor = System.Drawing.Color.Black;
            this.txtSDBLF.Location = new System.Drawing.Point(51, 13);
            this.txtSDBLF.Name = "txtSDBLF";
            this.txtSDBLF.Size = new System.Drawing.Size(40, 20);
            this.txtSDBLF.TabIndex = 1;
            this.txtSDBLF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSDBLF.TextChanged += new System.EventHandler(this.LevelChange_TextChanged);
            this.txtSDBLF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtSDBLF.Leave += new System.EventHandler(this.Txt_Leve);
            // 
            // txtSDBLT
            // 
            this.txtSDBLT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSDBLT.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "BLT", true));
            this.txtSDBLT.ForeColor = System.Drawing.Color.Black;
            this.txtSDBLT.Location = new System.Drawing.Point(155, 13);
            this.txtSDBLT.Name = "txtSDBLT";
            this.txtSDBLT.Size = new System.Drawing.Size(40, 20);
            this.txtSDBLT.TabIndex = 2;
            this.txtSDBLT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSDBLT.TextChanged += new System.EventHandler(this.LevelChange_TextChanged);
            this.txtSDBLT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtSDBLT.Leave += new System.EventHandler(this.Txt_Leve);
            // 
            // txtSDBT
            // 
            this.txtSDBT.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "BT", true));
            this.txtSDBT.ForeColor = System.Drawing.Color.Black;
            this.txtSDBT.Location = new System.Drawing.Point(51, 35);
            this.txtSDBT.Name = "txtSDBT";
            this.txtSDBT.Size = new System.Drawing.Size(40, 20);
            this.txtSDBT.TabIndex = 3;
            this.txtSDBT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSDBT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtSDBT.Leave += new System.EventHandler(this.txtSDBT_Leave);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(cLFLabel1);
            this.groupBox1.Controls.Add(cLTLabel1);
            this.groupBox1.Controls.Add(this.txtSDCLF);
            this.groupBox1.Controls.Add(this.txtSDCLT);
            this.groupBox1.ForeColor = System.Drawing.Color.Red;
            this.helpProvider1.SetHelpKeyword(this.groupBox1, "CustStorySettings.html");
            this.helpProvider1.SetHelpNavigator(this.groupBox1, System.Windows.Forms.HelpNavigator.Topic);
            this.groupBox1.Location = new System.Drawing.Point(2, 3);
            this.groupBox1.Name = "groupBox1";
            this.helpProvider1.SetShowHelp(this.groupBox1, true);
            this.groupBox1.Size = new System.Drawing.Size(198, 43);
            this.groupBox1.TabIndex = 48;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Columns";
            // 
            // txtSDCLF
            // 
            this.txtSDCLF.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "CLF", true));
            this.txtSDCLF.ForeColor = System.Drawing.Color.Black;
            this.txtSDCLF.Location = new System.Drawing.Point(51, 19);
            this.txtSDCLF.Name = "txtSDCLF";
            this.txtSDCLF.Size = new System.Drawing.Size(40, 20);
            this.txtSDCLF.TabIndex = 0;
            this.txtSDCLF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSDCLF.TextChanged += new System.EventHandler(this.LevelChange_TextChanged);
            this.txtSDCLF.Enter += new System.EventHandler(this.txtSDCLF_Enter);
            this.txtSDCLF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtSDCLF.Leave += new System.EventHandler(this.Txt_Leve);
            // 
            // txtSDCLT
            // 
            this.txtSDCLT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSDCLT.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLevels, "CLT", true));
            this.txtSDCLT.ForeColor = System.Drawing.Color.Black;
            this.txtSDCLT.Location = new System.Drawing.Point(155, 19);
            this.txtSDCLT.Name = "txtSDCLT";
            this.txtSDCLT.Size = new System.Drawing.Size(40, 20);
            this.txtSDCLT.TabIndex = 1;
            this.txtSDCLT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSDCLT.TextChanged += new System.EventHandler(this.LevelChange_TextChanged);
            this.txtSDCLT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtSDCLT.Leave += new System.EventHandler(this.Txt_Leve);
            // 
            // tbProjData
            // 
            this.tbProjData.AutoScroll = true;
            this.tbProjData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbProjData.Controls.Add(this.txtDatum);
            this.tbProjData.Controls.Add(label60);
            this.tbProjData.Controls.Add(this.txtBH);
            this.tbProjData.Controls.Add(this.label59);
            this.tbProjData.Controls.Add(this.chkG0);
            this.tbProjData.Controls.Add(this.textBox3);
            this.tbProjData.Controls.Add(this.label41);
            this.tbProjData.Controls.Add(this.groupBox11);
            this.tbProjData.Controls.Add(this.groupBox10);
            this.tbProjData.Controls.Add(this.groupBox9);
            this.tbProjData.Controls.Add(this.groupBox8);
            this.tbProjData.Controls.Add(this.btnPDApply);
            this.tbProjData.Controls.Add(this.label3);
            this.tbProjData.Controls.Add(this.txtPDColH);
            this.tbProjData.Controls.Add(this.txtPDBW);
            this.tbProjData.Controls.Add(this.label4);
            this.tbProjData.Controls.Add(this.txtPDST);
            this.tbProjData.Controls.Add(this.label8);
            this.tbProjData.Controls.Add(this.cmbToLevel);
            this.tbProjData.Controls.Add(this.label15);
            this.tbProjData.Controls.Add(this.cmbFromLevel);
            this.tbProjData.Controls.Add(this.lblFloorFrom);
            this.helpProvider1.SetHelpKeyword(this.tbProjData, "CustPrjSetting.html");
            this.helpProvider1.SetHelpNavigator(this.tbProjData, System.Windows.Forms.HelpNavigator.Topic);
            this.tbProjData.Location = new System.Drawing.Point(4, 22);
            this.tbProjData.Name = "tbProjData";
            this.tbProjData.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.tbProjData, true);
            this.tbProjData.Size = new System.Drawing.Size(214, 616);
            this.tbProjData.TabIndex = 0;
            this.tbProjData.Text = "pData";
            this.tbProjData.UseVisualStyleBackColor = true;
            // 
            // txtDatum
            // 
            this.txtDatum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.optionsBindingSource, "Datam", true));
            this.txtDatum.Location = new System.Drawing.Point(142, 47);
            this.txtDatum.Name = "txtDatum";
            this.txtDatum.Size = new System.Drawing.Size(50, 20);
            this.txtDatum.TabIndex = 303;
            this.txtDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // optionsBindingSource
            // 
            this.optionsBindingSource.DataMember = "Options";
            this.optionsBindingSource.DataSource = typeof(PEDefaults);
            // 
            // txtBH
            // 
            this.txtBH.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "BH", true));
            this.txtBH.Location = new System.Drawing.Point(142, 172);
            this.txtBH.Name = "txtBH";
            this.txtBH.Size = new System.Drawing.Size(50, 20);
            this.txtBH.TabIndex = 301;
            this.txtBH.Text = "0.15";
            this.txtBH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dTBindingSource
            // 
            this.dTBindingSource.DataMember = "DT";
            this.dTBindingSource.DataSource = typeof(DraveLin.BuildingDBase);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label59.Location = new System.Drawing.Point(4, 175);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(68, 13);
            this.label59.TabIndex = 302;
            this.label59.Text = "Beam Height";
            // 
            // chkG0
            // 
            this.chkG0.AutoSize = true;
            this.chkG0.Location = new System.Drawing.Point(3, 6);
            this.chkG0.Name = "chkG0";
            this.chkG0.Size = new System.Drawing.Size(88, 17);
            this.chkG0.TabIndex = 300;
            this.chkG0.Text = "Enable G(+0)";
            this.chkG0.UseVisualStyleBackColor = true;
            // 
            // textBox3
            // 
            this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "ST", true));
            this.textBox3.Location = new System.Drawing.Point(142, 152);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(50, 20);
            this.textBox3.TabIndex = 6;
            this.textBox3.Text = "0.15";
            this.textBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.textBox3.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(4, 155);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(80, 13);
            this.label41.TabIndex = 252;
            this.label41.Text = "Slab Thickness";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.lblOpening);
            this.groupBox11.Controls.Add(this.txtPDOpenX);
            this.groupBox11.Controls.Add(this.label2);
            this.groupBox11.Controls.Add(this.label5);
            this.groupBox11.Controls.Add(this.label6);
            this.groupBox11.Controls.Add(this.txtPDOpenY);
            this.groupBox11.Controls.Add(this.txtPDOpenW);
            this.groupBox11.Controls.Add(this.txtPDOpenH);
            this.groupBox11.Controls.Add(this.txtPDLT);
            this.groupBox11.Controls.Add(this.txtPDLLO);
            this.groupBox11.Controls.Add(this.txtPDLRO);
            this.groupBox11.Controls.Add(this.label14);
            this.groupBox11.Controls.Add(this.txtPDLH);
            this.groupBox11.Controls.Add(this.label13);
            this.groupBox11.Controls.Add(this.label7);
            this.groupBox11.Controls.Add(this.label12);
            this.groupBox11.Controls.Add(this.label9);
            this.groupBox11.Controls.Add(this.txtPDSP);
            this.groupBox11.Controls.Add(this.label10);
            this.groupBox11.Controls.Add(this.txtPDSET);
            this.groupBox11.Controls.Add(this.label11);
            this.groupBox11.Controls.Add(this.txtPDSST);
            this.groupBox11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox11.ForeColor = System.Drawing.Color.Red;
            this.helpProvider1.SetHelpKeyword(this.groupBox11, "CustPrjSetting.html");
            this.helpProvider1.SetHelpNavigator(this.groupBox11, System.Windows.Forms.HelpNavigator.Topic);
            this.groupBox11.Location = new System.Drawing.Point(1, 189);
            this.groupBox11.Name = "groupBox11";
            this.helpProvider1.SetShowHelp(this.groupBox11, true);
            this.groupBox11.Size = new System.Drawing.Size(191, 234);
            this.groupBox11.TabIndex = 247;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Openings";
            // 
            // lblOpening
            // 
            this.lblOpening.AutoSize = true;
            this.lblOpening.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpening.ForeColor = System.Drawing.Color.Black;
            this.lblOpening.Location = new System.Drawing.Point(2, 16);
            this.lblOpening.Name = "lblOpening";
            this.lblOpening.Size = new System.Drawing.Size(134, 13);
            this.lblOpening.TabIndex = 213;
            this.lblOpening.Text = "Offset From Wall Left (X/Y)";
            // 
            // txtPDOpenX
            // 
            this.txtPDOpenX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPDOpenX.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "OX", true));
            this.txtPDOpenX.ForeColor = System.Drawing.Color.Black;
            this.txtPDOpenX.Location = new System.Drawing.Point(139, 13);
            this.txtPDOpenX.Name = "txtPDOpenX";
            this.txtPDOpenX.Size = new System.Drawing.Size(50, 20);
            this.txtPDOpenX.TabIndex = 0;
            this.txtPDOpenX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPDOpenX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtPDOpenX.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(2, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 13);
            this.label2.TabIndex = 214;
            this.label2.Text = "Offset From Wall Bottom (Z)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(2, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 215;
            this.label5.Text = "Width";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(2, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 216;
            this.label6.Text = "Height";
            // 
            // txtPDOpenY
            // 
            this.txtPDOpenY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPDOpenY.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "OY", true));
            this.txtPDOpenY.ForeColor = System.Drawing.Color.Black;
            this.txtPDOpenY.Location = new System.Drawing.Point(139, 33);
            this.txtPDOpenY.Name = "txtPDOpenY";
            this.txtPDOpenY.Size = new System.Drawing.Size(50, 20);
            this.txtPDOpenY.TabIndex = 1;
            this.txtPDOpenY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPDOpenY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtPDOpenY.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // txtPDOpenW
            // 
            this.txtPDOpenW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPDOpenW.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "OW", true));
            this.txtPDOpenW.ForeColor = System.Drawing.Color.Black;
            this.txtPDOpenW.Location = new System.Drawing.Point(139, 53);
            this.txtPDOpenW.Name = "txtPDOpenW";
            this.txtPDOpenW.Size = new System.Drawing.Size(50, 20);
            this.txtPDOpenW.TabIndex = 2;
            this.txtPDOpenW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPDOpenW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtPDOpenW.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // txtPDOpenH
            // 
            this.txtPDOpenH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPDOpenH.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "OH", true));
            this.txtPDOpenH.ForeColor = System.Drawing.Color.Black;
            this.txtPDOpenH.Location = new System.Drawing.Point(139, 73);
            this.txtPDOpenH.Name = "txtPDOpenH";
            this.txtPDOpenH.Size = new System.Drawing.Size(50, 20);
            this.txtPDOpenH.TabIndex = 3;
            this.txtPDOpenH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPDOpenH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtPDOpenH.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // txtPDLT
            // 
            this.txtPDLT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPDLT.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "LT", true));
            this.txtPDLT.ForeColor = System.Drawing.Color.Black;
            this.txtPDLT.Location = new System.Drawing.Point(139, 93);
            this.txtPDLT.Name = "txtPDLT";
            this.txtPDLT.Size = new System.Drawing.Size(50, 20);
            this.txtPDLT.TabIndex = 4;
            this.txtPDLT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPDLT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtPDLT.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // txtPDLLO
            // 
            this.txtPDLLO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPDLLO.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "LLO", true));
            this.txtPDLLO.ForeColor = System.Drawing.Color.Black;
            this.txtPDLLO.Location = new System.Drawing.Point(139, 113);
            this.txtPDLLO.Name = "txtPDLLO";
            this.txtPDLLO.Size = new System.Drawing.Size(50, 20);
            this.txtPDLLO.TabIndex = 5;
            this.txtPDLLO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPDLLO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtPDLLO.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // txtPDLRO
            // 
            this.txtPDLRO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPDLRO.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "LRO", true));
            this.txtPDLRO.ForeColor = System.Drawing.Color.Black;
            this.txtPDLRO.Location = new System.Drawing.Point(139, 133);
            this.txtPDLRO.Name = "txtPDLRO";
            this.txtPDLRO.Size = new System.Drawing.Size(50, 20);
            this.txtPDLRO.TabIndex = 6;
            this.txtPDLRO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPDLRO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtPDLRO.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(2, 216);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(129, 13);
            this.label14.TabIndex = 233;
            this.label14.Text = "Sunshade End Thickness";
            // 
            // txtPDLH
            // 
            this.txtPDLH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPDLH.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "LH", true));
            this.txtPDLH.ForeColor = System.Drawing.Color.Black;
            this.txtPDLH.Location = new System.Drawing.Point(139, 153);
            this.txtPDLH.Name = "txtPDLH";
            this.txtPDLH.Size = new System.Drawing.Size(50, 20);
            this.txtPDLH.TabIndex = 7;
            this.txtPDLH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPDLH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtPDLH.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(2, 196);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(120, 13);
            this.label13.TabIndex = 232;
            this.label13.Text = "Sunshade St Thickness";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(2, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 13);
            this.label7.TabIndex = 224;
            this.label7.Text = "Lintel Thickness";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(2, 176);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(105, 13);
            this.label12.TabIndex = 231;
            this.label12.Text = "Sunshade Projection";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(2, 116);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 13);
            this.label9.TabIndex = 225;
            this.label9.Text = "Lintel Left Offset";
            // 
            // txtPDSP
            // 
            this.txtPDSP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPDSP.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "SP", true));
            this.txtPDSP.ForeColor = System.Drawing.Color.Black;
            this.txtPDSP.Location = new System.Drawing.Point(139, 173);
            this.txtPDSP.Name = "txtPDSP";
            this.txtPDSP.Size = new System.Drawing.Size(50, 20);
            this.txtPDSP.TabIndex = 8;
            this.txtPDSP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPDSP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtPDSP.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(2, 136);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(91, 13);
            this.label10.TabIndex = 226;
            this.label10.Text = "Lintel Right Offset";
            // 
            // txtPDSET
            // 
            this.txtPDSET.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPDSET.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "SET", true));
            this.txtPDSET.ForeColor = System.Drawing.Color.Black;
            this.txtPDSET.Location = new System.Drawing.Point(139, 213);
            this.txtPDSET.Name = "txtPDSET";
            this.txtPDSET.Size = new System.Drawing.Size(50, 20);
            this.txtPDSET.TabIndex = 10;
            this.txtPDSET.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPDSET.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtPDSET.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(2, 156);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 13);
            this.label11.TabIndex = 227;
            this.label11.Text = "Lintel Depth";
            // 
            // txtPDSST
            // 
            this.txtPDSST.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPDSST.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "SST", true));
            this.txtPDSST.ForeColor = System.Drawing.Color.Black;
            this.txtPDSST.Location = new System.Drawing.Point(139, 193);
            this.txtPDSST.Name = "txtPDSST";
            this.txtPDSST.Size = new System.Drawing.Size(50, 20);
            this.txtPDSST.TabIndex = 9;
            this.txtPDSST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPDSST.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtPDSST.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(label39);
            this.groupBox10.Controls.Add(this.txtWSThickness);
            this.groupBox10.Controls.Add(label38);
            this.groupBox10.Controls.Add(this.txtWSWidth);
            this.groupBox10.Controls.Add(label34);
            this.groupBox10.Controls.Add(label35);
            this.groupBox10.Controls.Add(this.txtFlieghtWidth);
            this.groupBox10.Controls.Add(this.txtLandingWidth);
            this.groupBox10.Controls.Add(this.txtMinTread);
            this.groupBox10.Controls.Add(this.txtMaxRaiser);
            this.groupBox10.Controls.Add(label36);
            this.groupBox10.Controls.Add(label37);
            this.groupBox10.ForeColor = System.Drawing.Color.Red;
            this.groupBox10.Location = new System.Drawing.Point(1, 514);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(191, 97);
            this.groupBox10.TabIndex = 250;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Stair Case";
            // 
            // txtWSThickness
            // 
            this.txtWSThickness.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "WST", true));
            this.txtWSThickness.ForeColor = System.Drawing.Color.Black;
            this.txtWSThickness.Location = new System.Drawing.Point(149, 74);
            this.txtWSThickness.Name = "txtWSThickness";
            this.txtWSThickness.Size = new System.Drawing.Size(41, 20);
            this.txtWSThickness.TabIndex = 5;
            this.txtWSThickness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWSThickness.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // txtWSWidth
            // 
            this.txtWSWidth.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "WSW", true));
            this.txtWSWidth.ForeColor = System.Drawing.Color.Black;
            this.txtWSWidth.Location = new System.Drawing.Point(149, 54);
            this.txtWSWidth.Name = "txtWSWidth";
            this.txtWSWidth.Size = new System.Drawing.Size(41, 20);
            this.txtWSWidth.TabIndex = 4;
            this.txtWSWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWSWidth.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // txtFlieghtWidth
            // 
            this.txtFlieghtWidth.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "FW", true));
            this.txtFlieghtWidth.ForeColor = System.Drawing.Color.Black;
            this.txtFlieghtWidth.Location = new System.Drawing.Point(49, 34);
            this.txtFlieghtWidth.Name = "txtFlieghtWidth";
            this.txtFlieghtWidth.Size = new System.Drawing.Size(40, 20);
            this.txtFlieghtWidth.TabIndex = 2;
            this.txtFlieghtWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ttpTextBoxes.SetToolTip(this.txtFlieghtWidth, "Flieght Width");
            this.txtFlieghtWidth.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // txtLandingWidth
            // 
            this.txtLandingWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLandingWidth.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "LW", true));
            this.txtLandingWidth.ForeColor = System.Drawing.Color.Black;
            this.txtLandingWidth.Location = new System.Drawing.Point(149, 34);
            this.txtLandingWidth.Name = "txtLandingWidth";
            this.txtLandingWidth.Size = new System.Drawing.Size(41, 20);
            this.txtLandingWidth.TabIndex = 3;
            this.txtLandingWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ttpTextBoxes.SetToolTip(this.txtLandingWidth, "Landing Width");
            this.txtLandingWidth.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // txtMinTread
            // 
            this.txtMinTread.AcceptsReturn = true;
            this.txtMinTread.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMinTread.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "TRD", true));
            this.txtMinTread.ForeColor = System.Drawing.Color.Black;
            this.txtMinTread.Location = new System.Drawing.Point(149, 14);
            this.txtMinTread.Name = "txtMinTread";
            this.txtMinTread.Size = new System.Drawing.Size(41, 20);
            this.txtMinTread.TabIndex = 1;
            this.txtMinTread.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ttpTextBoxes.SetToolTip(this.txtMinTread, "Minimum Tread");
            this.txtMinTread.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // txtMaxRaiser
            // 
            this.txtMaxRaiser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaxRaiser.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "RZR", true));
            this.txtMaxRaiser.ForeColor = System.Drawing.Color.Black;
            this.txtMaxRaiser.Location = new System.Drawing.Point(49, 14);
            this.txtMaxRaiser.Name = "txtMaxRaiser";
            this.txtMaxRaiser.Size = new System.Drawing.Size(40, 20);
            this.txtMaxRaiser.TabIndex = 0;
            this.txtMaxRaiser.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ttpTextBoxes.SetToolTip(this.txtMaxRaiser, "Maximum Raiser");
            this.txtMaxRaiser.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(label30);
            this.groupBox9.Controls.Add(label31);
            this.groupBox9.Controls.Add(this.textBox2);
            this.groupBox9.Controls.Add(this.txtFootThick);
            this.groupBox9.Controls.Add(this.txtPlinthHt);
            this.groupBox9.Controls.Add(this.txtFdDepth);
            this.groupBox9.Controls.Add(label32);
            this.groupBox9.Controls.Add(label33);
            this.groupBox9.ForeColor = System.Drawing.Color.Red;
            this.groupBox9.Location = new System.Drawing.Point(0, 456);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(192, 59);
            this.groupBox9.TabIndex = 249;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Foundation";
            // 
            // textBox2
            // 
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "PCCHt", true));
            this.textBox2.ForeColor = System.Drawing.Color.Black;
            this.textBox2.Location = new System.Drawing.Point(48, 35);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(40, 20);
            this.textBox2.TabIndex = 21;
            this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ttpTextBoxes.SetToolTip(this.textBox2, "Leveling Course ");
            this.textBox2.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // txtFootThick
            // 
            this.txtFootThick.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFootThick.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "FHt", true));
            this.txtFootThick.ForeColor = System.Drawing.Color.Black;
            this.txtFootThick.Location = new System.Drawing.Point(151, 35);
            this.txtFootThick.Name = "txtFootThick";
            this.txtFootThick.Size = new System.Drawing.Size(40, 20);
            this.txtFootThick.TabIndex = 3;
            this.txtFootThick.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ttpTextBoxes.SetToolTip(this.txtFootThick, "Footing Default Thickness");
            this.txtFootThick.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // txtPlinthHt
            // 
            this.txtPlinthHt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPlinthHt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "PLvl", true));
            this.txtPlinthHt.ForeColor = System.Drawing.Color.Black;
            this.txtPlinthHt.Location = new System.Drawing.Point(151, 15);
            this.txtPlinthHt.Name = "txtPlinthHt";
            this.txtPlinthHt.Size = new System.Drawing.Size(40, 20);
            this.txtPlinthHt.TabIndex = 1;
            this.txtPlinthHt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ttpTextBoxes.SetToolTip(this.txtPlinthHt, "Plinth Level Height");
            this.txtPlinthHt.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // txtFdDepth
            // 
            this.txtFdDepth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFdDepth.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "FLvl", true));
            this.txtFdDepth.ForeColor = System.Drawing.Color.Black;
            this.txtFdDepth.Location = new System.Drawing.Point(48, 15);
            this.txtFdDepth.Name = "txtFdDepth";
            this.txtFdDepth.Size = new System.Drawing.Size(40, 20);
            this.txtFdDepth.TabIndex = 0;
            this.txtFdDepth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFdDepth.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(label29);
            this.groupBox8.Controls.Add(this.txtRidgeHeight);
            this.groupBox8.ForeColor = System.Drawing.Color.Red;
            this.groupBox8.Location = new System.Drawing.Point(0, 421);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(192, 36);
            this.groupBox8.TabIndex = 248;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Roof";
            // 
            // txtRidgeHeight
            // 
            this.txtRidgeHeight.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "RRHt", true));
            this.txtRidgeHeight.ForeColor = System.Drawing.Color.Black;
            this.txtRidgeHeight.Location = new System.Drawing.Point(150, 13);
            this.txtRidgeHeight.Name = "txtRidgeHeight";
            this.txtRidgeHeight.Size = new System.Drawing.Size(40, 20);
            this.txtRidgeHeight.TabIndex = 0;
            this.txtRidgeHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRidgeHeight.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // btnPDApply
            // 
            this.helpProvider1.SetHelpKeyword(this.btnPDApply, "CustPrjSetting.html");
            this.helpProvider1.SetHelpNavigator(this.btnPDApply, System.Windows.Forms.HelpNavigator.Topic);
            this.btnPDApply.Location = new System.Drawing.Point(5, 68);
            this.btnPDApply.Name = "btnPDApply";
            this.helpProvider1.SetShowHelp(this.btnPDApply, true);
            this.btnPDApply.Size = new System.Drawing.Size(187, 23);
            this.btnPDApply.TabIndex = 2;
            this.btnPDApply.Text = "Apply";
            this.btnPDApply.UseVisualStyleBackColor = true;
            this.btnPDApply.Click += new System.EventHandler(this.btnPDApply_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(4, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 243;
            this.label3.Text = "Clear Floor Height";
            this.ttpTextBoxes.SetToolTip(this.label3, " Floor Height - Slab Thickness");
            // 
            // txtPDColH
            // 
            this.txtPDColH.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "CH", true));
            this.helpProvider1.SetHelpKeyword(this.txtPDColH, "CustPrjSetting.html");
            this.helpProvider1.SetHelpNavigator(this.txtPDColH, System.Windows.Forms.HelpNavigator.Topic);
            this.txtPDColH.Location = new System.Drawing.Point(142, 92);
            this.txtPDColH.Name = "txtPDColH";
            this.helpProvider1.SetShowHelp(this.txtPDColH, true);
            this.txtPDColH.Size = new System.Drawing.Size(50, 20);
            this.txtPDColH.TabIndex = 3;
            this.txtPDColH.Text = "3.000";
            this.txtPDColH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPDColH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtPDColH.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // txtPDBW
            // 
            this.txtPDBW.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "BW", true));
            this.helpProvider1.SetHelpKeyword(this.txtPDBW, "CustPrjSetting.html");
            this.helpProvider1.SetHelpNavigator(this.txtPDBW, System.Windows.Forms.HelpNavigator.Topic);
            this.txtPDBW.Location = new System.Drawing.Point(142, 112);
            this.txtPDBW.Name = "txtPDBW";
            this.helpProvider1.SetShowHelp(this.txtPDBW, true);
            this.txtPDBW.Size = new System.Drawing.Size(50, 20);
            this.txtPDBW.TabIndex = 4;
            this.txtPDBW.Text = "0.230";
            this.txtPDBW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPDBW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtPDBW.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(4, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 244;
            this.label4.Text = "Beam Breadth";
            // 
            // txtPDST
            // 
            this.txtPDST.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTBindingSource, "WT", true));
            this.txtPDST.Location = new System.Drawing.Point(142, 132);
            this.txtPDST.Name = "txtPDST";
            this.txtPDST.Size = new System.Drawing.Size(50, 20);
            this.txtPDST.TabIndex = 5;
            this.txtPDST.Text = "0.15";
            this.txtPDST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPDST.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
            this.txtPDST.Leave += new System.EventHandler(this.TxtABS_Leve);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(4, 135);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 13);
            this.label8.TabIndex = 245;
            this.label8.Text = "Wall Thickness";
            // 
            // cmbToLevel
            // 
            this.cmbToLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToLevel.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.cmbToLevel, "CustPrjSetting.html");
            this.helpProvider1.SetHelpNavigator(this.cmbToLevel, System.Windows.Forms.HelpNavigator.Topic);
            this.cmbToLevel.Items.AddRange(new object[] {
            "G (+0)",
            "G (+1)",
            "G (+2)",
            "G (+3)",
            "G (+4)",
            "G (+5)",
            "G (+6)",
            "G (+7)",
            "G (+8)",
            "G (+9)",
            "G (+10)",
            "G (+11)",
            "G (+12)",
            "G (+13)",
            "G (+14)",
            "G (+15)",
            "G (+16)",
            "G (+17)",
            "G (+18)",
            "G (+19)",
            "G (+20)",
            "G (+21)",
            "G (+22)",
            "G (+23)",
            "G (+24)",
            "G (+25)"});
            this.cmbToLevel.Location = new System.Drawing.Point(142, 26);
            this.cmbToLevel.Name = "cmbToLevel";
            this.helpProvider1.SetShowHelp(this.cmbToLevel, true);
            this.cmbToLevel.Size = new System.Drawing.Size(50, 21);
            this.cmbToLevel.TabIndex = 1;
            this.cmbToLevel.SelectedIndexChanged += new System.EventHandler(this.StoreyTo_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(114, 29);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(23, 13);
            this.label15.TabIndex = 205;
            this.label15.Text = "To:";
            // 
            // cmbFromLevel
            // 
            this.cmbFromLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromLevel.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.cmbFromLevel, "CustPrjSetting.html");
            this.helpProvider1.SetHelpNavigator(this.cmbFromLevel, System.Windows.Forms.HelpNavigator.Topic);
            this.cmbFromLevel.Items.AddRange(new object[] {
            "G (-10)",
            "G (-9)",
            "G (-8)",
            "G (-7)",
            "G (-6)",
            "G (-5)",
            "G (-4)",
            "G (-3)",
            "G (-2)",
            "G (-1)",
            "G (+0)"});
            this.cmbFromLevel.Location = new System.Drawing.Point(39, 26);
            this.cmbFromLevel.Name = "cmbFromLevel";
            this.helpProvider1.SetShowHelp(this.cmbFromLevel, true);
            this.cmbFromLevel.Size = new System.Drawing.Size(50, 21);
            this.cmbFromLevel.TabIndex = 0;
            this.cmbFromLevel.SelectedIndexChanged += new System.EventHandler(this.StoreyFrom_SelectedIndexChanged);
            // 
            // lblFloorFrom
            // 
            this.lblFloorFrom.AutoSize = true;
            this.lblFloorFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFloorFrom.Location = new System.Drawing.Point(4, 29);
            this.lblFloorFrom.Name = "lblFloorFrom";
            this.lblFloorFrom.Size = new System.Drawing.Size(33, 13);
            this.lblFloorFrom.TabIndex = 203;
            this.lblFloorFrom.Text = "From:";
            // 
            // tbAppDef
            // 
            this.tbAppDef.AutoScroll = true;
            this.tbAppDef.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbAppDef.Controls.Add(this.btnADCancel);
            this.tbAppDef.Controls.Add(this.btnADApply);
            this.tbAppDef.Controls.Add(label43);
            this.tbAppDef.Controls.Add(this.label56);
            this.tbAppDef.Controls.Add(this.txtADWSThick);
            this.tbAppDef.Controls.Add(this.pictureBox4);
            this.tbAppDef.Controls.Add(label44);
            this.tbAppDef.Controls.Add(label49);
            this.tbAppDef.Controls.Add(this.txtADWaistSlabWidth);
            this.tbAppDef.Controls.Add(label53);
            this.tbAppDef.Controls.Add(label45);
            this.tbAppDef.Controls.Add(label50);
            this.tbAppDef.Controls.Add(label46);
            this.tbAppDef.Controls.Add(this.txtADRidgeHeight);
            this.tbAppDef.Controls.Add(this.txtADFlightWidth);
            this.tbAppDef.Controls.Add(this.txtADPPCThick);
            this.tbAppDef.Controls.Add(this.txtADLandingWidth);
            this.tbAppDef.Controls.Add(this.label55);
            this.tbAppDef.Controls.Add(this.txtADMinTread);
            this.tbAppDef.Controls.Add(this.txtADFoootingThick);
            this.tbAppDef.Controls.Add(this.txtADMaxRaiser);
            this.tbAppDef.Controls.Add(this.pictureBox2);
            this.tbAppDef.Controls.Add(label47);
            this.tbAppDef.Controls.Add(this.txtADPlinthHt);
            this.tbAppDef.Controls.Add(label48);
            this.tbAppDef.Controls.Add(this.label54);
            this.tbAppDef.Controls.Add(this.txtADFoundDepth);
            this.tbAppDef.Controls.Add(this.pictureBox1);
            this.tbAppDef.Controls.Add(label51);
            this.tbAppDef.Controls.Add(label52);

        }
    }
}
#pragma warning restore 1591
