using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.DirectoryServices;

namespace DraveLin
{
    public partial class LevelManager : Form
    {
        private void InitializeComponentPart3() {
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
    this.tbAppDef.Controls.Add(this.label42);
    this.tbAppDef.Controls.Add(this.pictureBox3);
    this.tbAppDef.Controls.Add(this.textBox1);
    this.tbAppDef.Controls.Add(this.label40);
    this.tbAppDef.Controls.Add(this.label1);
    this.tbAppDef.Controls.Add(this.label16);
    this.tbAppDef.Controls.Add(this.label17);
    this.tbAppDef.Controls.Add(this.txtADSP);
    this.tbAppDef.Controls.Add(this.txtADSET);
    this.tbAppDef.Controls.Add(this.txtADSST);
    this.tbAppDef.Controls.Add(this.label18);
    this.tbAppDef.Controls.Add(this.label19);
    this.tbAppDef.Controls.Add(this.label20);
    this.tbAppDef.Controls.Add(this.label21);
    this.tbAppDef.Controls.Add(this.txtADLH);
    this.tbAppDef.Controls.Add(this.txtADLRO);
    this.tbAppDef.Controls.Add(this.txtADLLO);
    this.tbAppDef.Controls.Add(this.txtADLT);
    this.tbAppDef.Controls.Add(this.txtAppOpenH);
    this.tbAppDef.Controls.Add(this.txtAppOpenW);
    this.tbAppDef.Controls.Add(this.txtAppOpenY);
    this.tbAppDef.Controls.Add(this.label22);
    this.tbAppDef.Controls.Add(this.label23);
    this.tbAppDef.Controls.Add(this.label24);
    this.tbAppDef.Controls.Add(this.txtAppOpenX);
    this.tbAppDef.Controls.Add(this.label25);
    this.tbAppDef.Controls.Add(this.label26);
    this.tbAppDef.Controls.Add(this.txtADCH);
    this.tbAppDef.Controls.Add(this.txtADBW);
    this.tbAppDef.Controls.Add(this.label27);
    this.tbAppDef.Controls.Add(this.AppSlabThickness);
    this.tbAppDef.Controls.Add(this.label28);
    this.helpProvider1.SetHelpKeyword(this.tbAppDef, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.tbAppDef, System.Windows.Forms.HelpNavigator.Topic);
    this.tbAppDef.Location = new System.Drawing.Point(4, 22);
    this.tbAppDef.Name = "tbAppDef";
    this.helpProvider1.SetShowHelp(this.tbAppDef, true);
    this.tbAppDef.Size = new System.Drawing.Size(214, 616);
    this.tbAppDef.TabIndex = 3;
    this.tbAppDef.Text = "ADefaults";
    this.tbAppDef.UseVisualStyleBackColor = true;
    // 
    // btnADCancel
    // 
    this.helpProvider1.SetHelpKeyword(this.btnADCancel, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.btnADCancel, System.Windows.Forms.HelpNavigator.Topic);
    this.btnADCancel.Location = new System.Drawing.Point(101, 544);
    this.btnADCancel.Name = "btnADCancel";
    this.helpProvider1.SetShowHelp(this.btnADCancel, true);
    this.btnADCancel.Size = new System.Drawing.Size(90, 23);
    this.btnADCancel.TabIndex = 96;
    this.btnADCancel.Text = "Cancel";
    this.btnADCancel.UseVisualStyleBackColor = true;
    this.btnADCancel.Click += new System.EventHandler(this.btnADCancel_Click);
    // 
    // btnADApply
    // 
    this.helpProvider1.SetHelpKeyword(this.btnADApply, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.btnADApply, System.Windows.Forms.HelpNavigator.Topic);
    this.btnADApply.Location = new System.Drawing.Point(7, 544);
    this.btnADApply.Name = "btnADApply";
    this.helpProvider1.SetShowHelp(this.btnADApply, true);
    this.btnADApply.Size = new System.Drawing.Size(90, 23);
    this.btnADApply.TabIndex = 95;
    this.btnADApply.Text = "Apply";
    this.btnADApply.UseVisualStyleBackColor = true;
    this.btnADApply.Click += new System.EventHandler(this.btnADApply_Click);
    // 
    // label56
    // 
    this.label56.AutoSize = true;
    this.label56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label56.ForeColor = System.Drawing.Color.Red;
    this.label56.Location = new System.Drawing.Point(3, 437);
    this.label56.Name = "label56";
    this.label56.Size = new System.Drawing.Size(55, 13);
    this.label56.TabIndex = 274;
    this.label56.Text = "Stair Case";
    // 
    // txtADWSThick
    // 
    this.txtADWSThick.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "WST", true));
    this.txtADWSThick.ForeColor = System.Drawing.Color.Black;
    this.helpProvider1.SetHelpKeyword(this.txtADWSThick, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtADWSThick, System.Windows.Forms.HelpNavigator.Topic);
    this.txtADWSThick.Location = new System.Drawing.Point(151, 515);
    this.txtADWSThick.Name = "txtADWSThick";
    this.helpProvider1.SetShowHelp(this.txtADWSThick, true);
    this.txtADWSThick.Size = new System.Drawing.Size(40, 20);
    this.txtADWSThick.TabIndex = 94;
    this.txtADWSThick.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // 
    // defaultsBindingSource
    // 
    this.defaultsBindingSource.DataMember = "Defaults";
    this.defaultsBindingSource.DataSource = typeof(PEDefaults);
    // 
    // pictureBox4
    // 
    this.pictureBox4.Image = DraveLin.Properties.Resources.GrdStrip;
    this.pictureBox4.Location = new System.Drawing.Point(0, 450);
    this.pictureBox4.Name = "pictureBox4";
    this.pictureBox4.Size = new System.Drawing.Size(183, 2);
    this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    this.pictureBox4.TabIndex = 273;
    this.pictureBox4.TabStop = false;
    // 
    // txtADWaistSlabWidth
    // 
    this.txtADWaistSlabWidth.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "WSW", true));
    this.txtADWaistSlabWidth.ForeColor = System.Drawing.Color.Black;
    this.helpProvider1.SetHelpKeyword(this.txtADWaistSlabWidth, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtADWaistSlabWidth, System.Windows.Forms.HelpNavigator.Topic);
    this.txtADWaistSlabWidth.Location = new System.Drawing.Point(151, 495);
    this.txtADWaistSlabWidth.Name = "txtADWaistSlabWidth";
    this.helpProvider1.SetShowHelp(this.txtADWaistSlabWidth, true);
    this.txtADWaistSlabWidth.Size = new System.Drawing.Size(40, 20);
    this.txtADWaistSlabWidth.TabIndex = 93;
    this.txtADWaistSlabWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // 
    // txtADRidgeHeight
    // 
    this.txtADRidgeHeight.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "RRHt", true));
    this.txtADRidgeHeight.ForeColor = System.Drawing.Color.Black;
    this.helpProvider1.SetHelpKeyword(this.txtADRidgeHeight, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtADRidgeHeight, System.Windows.Forms.HelpNavigator.Topic);
    this.txtADRidgeHeight.Location = new System.Drawing.Point(141, 351);
    this.txtADRidgeHeight.Name = "txtADRidgeHeight";
    this.helpProvider1.SetShowHelp(this.txtADRidgeHeight, true);
    this.txtADRidgeHeight.Size = new System.Drawing.Size(50, 20);
    this.txtADRidgeHeight.TabIndex = 84;
    this.txtADRidgeHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // 
    // txtADFlightWidth
    // 
    this.txtADFlightWidth.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "FW", true));
    this.txtADFlightWidth.ForeColor = System.Drawing.Color.Black;
    this.helpProvider1.SetHelpKeyword(this.txtADFlightWidth, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtADFlightWidth, System.Windows.Forms.HelpNavigator.Topic);
    this.txtADFlightWidth.Location = new System.Drawing.Point(52, 475);
    this.txtADFlightWidth.Name = "txtADFlightWidth";
    this.helpProvider1.SetShowHelp(this.txtADFlightWidth, true);
    this.txtADFlightWidth.Size = new System.Drawing.Size(40, 20);
    this.txtADFlightWidth.TabIndex = 91;
    this.txtADFlightWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.ttpTextBoxes.SetToolTip(this.txtADFlightWidth, "Flight Width");
    // 
    // txtADPPCThick
    // 
    this.txtADPPCThick.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "PCCHt", true));
    this.txtADPPCThick.ForeColor = System.Drawing.Color.Black;
    this.helpProvider1.SetHelpKeyword(this.txtADPPCThick, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtADPPCThick, System.Windows.Forms.HelpNavigator.Topic);
    this.txtADPPCThick.Location = new System.Drawing.Point(52, 414);
    this.txtADPPCThick.Name = "txtADPPCThick";
    this.helpProvider1.SetShowHelp(this.txtADPPCThick, true);
    this.txtADPPCThick.Size = new System.Drawing.Size(40, 20);
    this.txtADPPCThick.TabIndex = 87;
    this.txtADPPCThick.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // 
    // txtADLandingWidth
    // 
    this.txtADLandingWidth.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "LW", true));
    this.txtADLandingWidth.ForeColor = System.Drawing.Color.Black;
    this.helpProvider1.SetHelpKeyword(this.txtADLandingWidth, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtADLandingWidth, System.Windows.Forms.HelpNavigator.Topic);
    this.txtADLandingWidth.Location = new System.Drawing.Point(151, 475);
    this.txtADLandingWidth.Name = "txtADLandingWidth";
    this.helpProvider1.SetShowHelp(this.txtADLandingWidth, true);
    this.txtADLandingWidth.Size = new System.Drawing.Size(40, 20);
    this.txtADLandingWidth.TabIndex = 92;
    this.txtADLandingWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // 
    // label55
    // 
    this.label55.AutoSize = true;
    this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label55.ForeColor = System.Drawing.Color.Red;
    this.label55.Location = new System.Drawing.Point(4, 375);
    this.label55.Name = "label55";
    this.label55.Size = new System.Drawing.Size(60, 13);
    this.label55.TabIndex = 272;
    this.label55.Text = "Foundation";
    // 
    // txtADMinTread
    // 
    this.txtADMinTread.AcceptsReturn = true;
    this.txtADMinTread.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "TRD", true));
    this.txtADMinTread.ForeColor = System.Drawing.Color.Black;
    this.helpProvider1.SetHelpKeyword(this.txtADMinTread, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtADMinTread, System.Windows.Forms.HelpNavigator.Topic);
    this.txtADMinTread.Location = new System.Drawing.Point(151, 455);
    this.txtADMinTread.Name = "txtADMinTread";
    this.helpProvider1.SetShowHelp(this.txtADMinTread, true);
    this.txtADMinTread.Size = new System.Drawing.Size(40, 20);
    this.txtADMinTread.TabIndex = 90;
    this.txtADMinTread.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // 
    // txtADFoootingThick
    // 
    this.txtADFoootingThick.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "FHt", true));
    this.txtADFoootingThick.ForeColor = System.Drawing.Color.Black;
    this.helpProvider1.SetHelpKeyword(this.txtADFoootingThick, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtADFoootingThick, System.Windows.Forms.HelpNavigator.Topic);
    this.txtADFoootingThick.Location = new System.Drawing.Point(151, 414);
    this.txtADFoootingThick.Name = "txtADFoootingThick";
    this.helpProvider1.SetShowHelp(this.txtADFoootingThick, true);
    this.txtADFoootingThick.Size = new System.Drawing.Size(40, 20);
    this.txtADFoootingThick.TabIndex = 88;
    this.txtADFoootingThick.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // 
    // txtADMaxRaiser
    // 
    this.txtADMaxRaiser.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "RZR", true));
    this.txtADMaxRaiser.ForeColor = System.Drawing.Color.Black;
    this.helpProvider1.SetHelpKeyword(this.txtADMaxRaiser, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtADMaxRaiser, System.Windows.Forms.HelpNavigator.Topic);
    this.txtADMaxRaiser.Location = new System.Drawing.Point(52, 455);
    this.txtADMaxRaiser.Name = "txtADMaxRaiser";
    this.helpProvider1.SetShowHelp(this.txtADMaxRaiser, true);
    this.txtADMaxRaiser.Size = new System.Drawing.Size(40, 20);
    this.txtADMaxRaiser.TabIndex = 89;
    this.txtADMaxRaiser.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // 
    // pictureBox2
    // 
    this.pictureBox2.Image = DraveLin.Properties.Resources.GrdStrip;
    this.pictureBox2.Location = new System.Drawing.Point(1, 388);
    this.pictureBox2.Name = "pictureBox2";
    this.pictureBox2.Size = new System.Drawing.Size(183, 2);
    this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    this.pictureBox2.TabIndex = 271;
    this.pictureBox2.TabStop = false;
    // 
    // txtADPlinthHt
    // 
    this.txtADPlinthHt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "PLvl", true));
    this.txtADPlinthHt.ForeColor = System.Drawing.Color.Black;
    this.helpProvider1.SetHelpKeyword(this.txtADPlinthHt, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtADPlinthHt, System.Windows.Forms.HelpNavigator.Topic);
    this.txtADPlinthHt.Location = new System.Drawing.Point(151, 394);
    this.txtADPlinthHt.Name = "txtADPlinthHt";
    this.helpProvider1.SetShowHelp(this.txtADPlinthHt, true);
    this.txtADPlinthHt.Size = new System.Drawing.Size(40, 20);
    this.txtADPlinthHt.TabIndex = 86;
    this.txtADPlinthHt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // 
    // label54
    // 
    this.label54.AutoSize = true;
    this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label54.ForeColor = System.Drawing.Color.Red;
    this.label54.Location = new System.Drawing.Point(3, 333);
    this.label54.Name = "label54";
    this.label54.Size = new System.Drawing.Size(30, 13);
    this.label54.TabIndex = 270;
    this.label54.Text = "Roof";
    // 
    // txtADFoundDepth
    // 
    this.txtADFoundDepth.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "FLvl", true));
    this.txtADFoundDepth.ForeColor = System.Drawing.Color.Black;
    this.helpProvider1.SetHelpKeyword(this.txtADFoundDepth, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtADFoundDepth, System.Windows.Forms.HelpNavigator.Topic);
    this.txtADFoundDepth.Location = new System.Drawing.Point(52, 394);
    this.txtADFoundDepth.Name = "txtADFoundDepth";
    this.helpProvider1.SetShowHelp(this.txtADFoundDepth, true);
    this.txtADFoundDepth.Size = new System.Drawing.Size(40, 20);
    this.txtADFoundDepth.TabIndex = 85;
    this.txtADFoundDepth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // 
    // pictureBox1
    // 
    this.pictureBox1.Image = DraveLin.Properties.Resources.GrdStrip;
    this.pictureBox1.Location = new System.Drawing.Point(0, 346);
    this.pictureBox1.Name = "pictureBox1";
    this.pictureBox1.Size = new System.Drawing.Size(183, 2);
    this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    this.pictureBox1.TabIndex = 269;
    this.pictureBox1.TabStop = false;
    // 
    // label42
    // 
    this.label42.AutoSize = true;
    this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label42.ForeColor = System.Drawing.Color.Red;
    this.label42.Location = new System.Drawing.Point(3, 94);
    this.label42.Name = "label42";
    this.label42.Size = new System.Drawing.Size(52, 13);
    this.label42.TabIndex = 265;
    this.label42.Text = "Openings";
    // 
    // pictureBox3
    // 
    this.pictureBox3.Image = DraveLin.Properties.Resources.GrdStrip;
    this.pictureBox3.Location = new System.Drawing.Point(0, 107);
    this.pictureBox3.Name = "pictureBox3";
    this.pictureBox3.Size = new System.Drawing.Size(183, 2);
    this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    this.pictureBox3.TabIndex = 264;
    this.pictureBox3.TabStop = false;
    // 
    // textBox1
    // 
    this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "WallT", true));
    this.helpProvider1.SetHelpKeyword(this.textBox1, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.textBox1, System.Windows.Forms.HelpNavigator.Topic);
    this.textBox1.Location = new System.Drawing.Point(141, 50);
    this.textBox1.Name = "textBox1";
    this.helpProvider1.SetShowHelp(this.textBox1, true);
    this.textBox1.Size = new System.Drawing.Size(50, 20);
    this.textBox1.TabIndex = 71;
    this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
    this.textBox1.Leave += new System.EventHandler(this.TxtABS_Leve);
    // 
    // label40
    // 
    this.label40.AutoSize = true;
    this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label40.Location = new System.Drawing.Point(3, 53);
    this.label40.Name = "label40";
    this.label40.Size = new System.Drawing.Size(80, 13);
    this.label40.TabIndex = 263;
    this.label40.Text = "Wall Thickness";
    // 
    // label1
    // 
    this.label1.AutoSize = true;
    this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label1.Location = new System.Drawing.Point(3, 315);
    this.label1.Name = "label1";
    this.label1.Size = new System.Drawing.Size(129, 13);
    this.label1.TabIndex = 261;
    this.label1.Text = "Sunshade End Thickness";
    // 
    // label16
    // 
    this.label16.AutoSize = true;
    this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label16.Location = new System.Drawing.Point(3, 295);
    this.label16.Name = "label16";
    this.label16.Size = new System.Drawing.Size(132, 13);
    this.label16.TabIndex = 260;
    this.label16.Text = "Sunshade Start Thickness";
    // 
    // label17
    // 
    this.label17.AutoSize = true;
    this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label17.Location = new System.Drawing.Point(3, 275);
    this.label17.Name = "label17";
    this.label17.Size = new System.Drawing.Size(105, 13);
    this.label17.TabIndex = 259;
    this.label17.Text = "Sunshade Projection";
    // 
    // txtADSP
    // 
    this.txtADSP.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "SP", true));
    this.helpProvider1.SetHelpKeyword(this.txtADSP, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtADSP, System.Windows.Forms.HelpNavigator.Topic);
    this.txtADSP.Location = new System.Drawing.Point(141, 272);
    this.txtADSP.Name = "txtADSP";
    this.helpProvider1.SetShowHelp(this.txtADSP, true);
    this.txtADSP.Size = new System.Drawing.Size(50, 20);
    this.txtADSP.TabIndex = 81;
    this.txtADSP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.txtADSP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
    this.txtADSP.Leave += new System.EventHandler(this.TxtABS_Leve);
    // 
    // txtADSET
    // 
    this.txtADSET.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "SET", true));
    this.helpProvider1.SetHelpKeyword(this.txtADSET, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtADSET, System.Windows.Forms.HelpNavigator.Topic);
    this.txtADSET.Location = new System.Drawing.Point(141, 312);
    this.txtADSET.Name = "txtADSET";
    this.helpProvider1.SetShowHelp(this.txtADSET, true);
    this.txtADSET.Size = new System.Drawing.Size(50, 20);
    this.txtADSET.TabIndex = 83;
    this.txtADSET.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.txtADSET.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
    this.txtADSET.Leave += new System.EventHandler(this.TxtABS_Leve);
    // 
    // txtADSST
    // 
    this.txtADSST.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "SST", true));
    this.helpProvider1.SetHelpKeyword(this.txtADSST, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtADSST, System.Windows.Forms.HelpNavigator.Topic);
    this.txtADSST.Location = new System.Drawing.Point(141, 292);
    this.txtADSST.Name = "txtADSST";
    this.helpProvider1.SetShowHelp(this.txtADSST, true);
    this.txtADSST.Size = new System.Drawing.Size(50, 20);
    this.txtADSST.TabIndex = 82;
    this.txtADSST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.txtADSST.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
    this.txtADSST.Leave += new System.EventHandler(this.TxtABS_Leve);
    // 
    // label18
    // 
    this.label18.AutoSize = true;
    this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label18.Location = new System.Drawing.Point(3, 255);
    this.label18.Name = "label18";
    this.label18.Size = new System.Drawing.Size(64, 13);
    this.label18.TabIndex = 255;
    this.label18.Text = "Lintel Depth";
    // 
    // label19
    // 
    this.label19.AutoSize = true;
    this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label19.Location = new System.Drawing.Point(3, 235);
    this.label19.Name = "label19";
    this.label19.Size = new System.Drawing.Size(91, 13);
    this.label19.TabIndex = 254;
    this.label19.Text = "Lintel Right Offset";
    // 
    // label20
    // 
    this.label20.AutoSize = true;
    this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label20.Location = new System.Drawing.Point(3, 215);
    this.label20.Name = "label20";
    this.label20.Size = new System.Drawing.Size(84, 13);
    this.label20.TabIndex = 253;
    this.label20.Text = "Lintel Left Offset";
    // 
    // label21
    // 
    this.label21.AutoSize = true;
    this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label21.Location = new System.Drawing.Point(3, 195);
    this.label21.Name = "label21";
    this.label21.Size = new System.Drawing.Size(84, 13);
    this.label21.TabIndex = 252;
    this.label21.Text = "Lintel Thickness";
    // 
    // txtADLH
    // 
    this.txtADLH.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "LH", true));
    this.helpProvider1.SetHelpKeyword(this.txtADLH, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtADLH, System.Windows.Forms.HelpNavigator.Topic);
    this.txtADLH.Location = new System.Drawing.Point(141, 252);
    this.txtADLH.Name = "txtADLH";
    this.helpProvider1.SetShowHelp(this.txtADLH, true);
    this.txtADLH.Size = new System.Drawing.Size(50, 20);
    this.txtADLH.TabIndex = 80;
    this.txtADLH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.txtADLH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
    this.txtADLH.Leave += new System.EventHandler(this.TxtABS_Leve);
    // 
    // txtADLRO
    // 
    this.txtADLRO.AcceptsReturn = true;
    this.txtADLRO.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "LRO", true));
    this.helpProvider1.SetHelpKeyword(this.txtADLRO, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtADLRO, System.Windows.Forms.HelpNavigator.Topic);
    this.txtADLRO.Location = new System.Drawing.Point(141, 232);
    this.txtADLRO.Name = "txtADLRO";
    this.helpProvider1.SetShowHelp(this.txtADLRO, true);
    this.txtADLRO.Size = new System.Drawing.Size(50, 20);
    this.txtADLRO.TabIndex = 79;
    this.txtADLRO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.txtADLRO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
    this.txtADLRO.Leave += new System.EventHandler(this.TxtABS_Leve);
    // 
    // txtADLLO
    // 
    this.txtADLLO.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "LLO", true));
    this.helpProvider1.SetHelpKeyword(this.txtADLLO, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtADLLO, System.Windows.Forms.HelpNavigator.Topic);
    this.txtADLLO.Location = new System.Drawing.Point(141, 212);
    this.txtADLLO.Name = "txtADLLO";
    this.helpProvider1.SetShowHelp(this.txtADLLO, true);
    this.txtADLLO.Size = new System.Drawing.Size(50, 20);
    this.txtADLLO.TabIndex = 78;
    this.txtADLLO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.txtADLLO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
    this.txtADLLO.Leave += new System.EventHandler(this.TxtABS_Leve);
    // 
    // txtADLT
    // 
    this.txtADLT.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "LT", true));
    this.helpProvider1.SetHelpKeyword(this.txtADLT, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtADLT, System.Windows.Forms.HelpNavigator.Topic);
    this.txtADLT.Location = new System.Drawing.Point(141, 192);
    this.txtADLT.Name = "txtADLT";
    this.helpProvider1.SetShowHelp(this.txtADLT, true);
    this.txtADLT.Size = new System.Drawing.Size(50, 20);
    this.txtADLT.TabIndex = 77;
    this.txtADLT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.txtADLT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
    this.txtADLT.Leave += new System.EventHandler(this.TxtABS_Leve);
    // 
    // txtAppOpenH
    // 
    this.txtAppOpenH.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "OH", true));
    this.helpProvider1.SetHelpKeyword(this.txtAppOpenH, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtAppOpenH, System.Windows.Forms.HelpNavigator.Topic);
    this.txtAppOpenH.Location = new System.Drawing.Point(141, 172);
    this.txtAppOpenH.Name = "txtAppOpenH";
    this.helpProvider1.SetShowHelp(this.txtAppOpenH, true);
    this.txtAppOpenH.Size = new System.Drawing.Size(50, 20);
    this.txtAppOpenH.TabIndex = 76;
    this.txtAppOpenH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.txtAppOpenH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
    this.txtAppOpenH.Leave += new System.EventHandler(this.TxtABS_Leve);
    // 
    // txtAppOpenW
    // 
    this.txtAppOpenW.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "OW", true));
    this.helpProvider1.SetHelpKeyword(this.txtAppOpenW, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtAppOpenW, System.Windows.Forms.HelpNavigator.Topic);
    this.txtAppOpenW.Location = new System.Drawing.Point(141, 152);
    this.txtAppOpenW.Name = "txtAppOpenW";
    this.helpProvider1.SetShowHelp(this.txtAppOpenW, true);
    this.txtAppOpenW.Size = new System.Drawing.Size(50, 20);
    this.txtAppOpenW.TabIndex = 75;
    this.txtAppOpenW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.txtAppOpenW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
    this.txtAppOpenW.Leave += new System.EventHandler(this.TxtABS_Leve);
    // 
    // txtAppOpenY
    // 
    this.txtAppOpenY.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "OY", true));
    this.helpProvider1.SetHelpKeyword(this.txtAppOpenY, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtAppOpenY, System.Windows.Forms.HelpNavigator.Topic);
    this.txtAppOpenY.Location = new System.Drawing.Point(141, 132);
    this.txtAppOpenY.Name = "txtAppOpenY";
    this.helpProvider1.SetShowHelp(this.txtAppOpenY, true);
    this.txtAppOpenY.Size = new System.Drawing.Size(50, 20);
    this.txtAppOpenY.TabIndex = 74;
    this.txtAppOpenY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.txtAppOpenY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
    this.txtAppOpenY.Leave += new System.EventHandler(this.TxtABS_Leve);
    // 
    // label22
    // 
    this.label22.AutoSize = true;
    this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label22.Location = new System.Drawing.Point(3, 175);
    this.label22.Name = "label22";
    this.label22.Size = new System.Drawing.Size(38, 13);
    this.label22.TabIndex = 244;
    this.label22.Text = "Height";
    // 
    // label23
    // 
    this.label23.AutoSize = true;
    this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label23.Location = new System.Drawing.Point(3, 155);
    this.label23.Name = "label23";
    this.label23.Size = new System.Drawing.Size(35, 13);
    this.label23.TabIndex = 243;
    this.label23.Text = "Width";
    // 
    // label24
    // 
    this.label24.AutoSize = true;
    this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label24.Location = new System.Drawing.Point(3, 135);
    this.label24.Name = "label24";
    this.label24.Size = new System.Drawing.Size(137, 13);
    this.label24.TabIndex = 242;
    this.label24.Text = "Offset From Wall Bottom (Z)";
    // 
    // txtAppOpenX
    // 
    this.txtAppOpenX.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "OX", true));
    this.helpProvider1.SetHelpKeyword(this.txtAppOpenX, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtAppOpenX, System.Windows.Forms.HelpNavigator.Topic);
    this.txtAppOpenX.Location = new System.Drawing.Point(141, 112);
    this.txtAppOpenX.Name = "txtAppOpenX";
    this.helpProvider1.SetShowHelp(this.txtAppOpenX, true);
    this.txtAppOpenX.Size = new System.Drawing.Size(50, 20);
    this.txtAppOpenX.TabIndex = 73;
    this.txtAppOpenX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.txtAppOpenX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
    this.txtAppOpenX.Leave += new System.EventHandler(this.TxtABS_Leve);
    // 
    // label25
    // 
    this.label25.AutoSize = true;
    this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label25.Location = new System.Drawing.Point(3, 115);
    this.label25.Name = "label25";
    this.label25.Size = new System.Drawing.Size(134, 13);
    this.label25.TabIndex = 241;
    this.label25.Text = "Offset From Wall Left (X/Y)";
    // 
    // label26
    // 
    this.label26.AutoSize = true;
    this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label26.Location = new System.Drawing.Point(3, 13);
    this.label26.Name = "label26";
    this.label26.Size = new System.Drawing.Size(76, 13);
    this.label26.TabIndex = 237;
    this.label26.Text = "Column Height";
    // 
    // txtADCH
    // 
    this.txtADCH.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "ColH", true));
    this.helpProvider1.SetHelpKeyword(this.txtADCH, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtADCH, System.Windows.Forms.HelpNavigator.Topic);
    this.txtADCH.Location = new System.Drawing.Point(141, 10);
    this.txtADCH.Name = "txtADCH";
    this.helpProvider1.SetShowHelp(this.txtADCH, true);
    this.txtADCH.Size = new System.Drawing.Size(50, 20);
    this.txtADCH.TabIndex = 69;
    this.txtADCH.Text = "3.000";
    this.txtADCH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.txtADCH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
    this.txtADCH.Leave += new System.EventHandler(this.TxtABS_Leve);
    // 
    // txtADBW
    // 
    this.txtADBW.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "BaemT", true));
    this.helpProvider1.SetHelpKeyword(this.txtADBW, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.txtADBW, System.Windows.Forms.HelpNavigator.Topic);
    this.txtADBW.Location = new System.Drawing.Point(141, 30);
    this.txtADBW.Name = "txtADBW";
    this.helpProvider1.SetShowHelp(this.txtADBW, true);
    this.txtADBW.Size = new System.Drawing.Size(50, 20);
    this.txtADBW.TabIndex = 70;
    this.txtADBW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.txtADBW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
    this.txtADBW.Leave += new System.EventHandler(this.TxtABS_Leve);
    // 
    // label27
    // 
    this.label27.AutoSize = true;
    this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label27.Location = new System.Drawing.Point(3, 33);
    this.label27.Name = "label27";
    this.label27.Size = new System.Drawing.Size(74, 13);
    this.label27.TabIndex = 238;
    this.label27.Text = "Beam Breadth";
    // 
    // AppSlabThickness
    // 
    this.AppSlabThickness.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.defaultsBindingSource, "SlabT", true));
    this.helpProvider1.SetHelpKeyword(this.AppSlabThickness, "CustAppSettings.html");
    this.helpProvider1.SetHelpNavigator(this.AppSlabThickness, System.Windows.Forms.HelpNavigator.Topic);
    this.AppSlabThickness.Location = new System.Drawing.Point(141, 70);
    this.AppSlabThickness.Name = "AppSlabThickness";
    this.helpProvider1.SetShowHelp(this.AppSlabThickness, true);
    this.AppSlabThickness.Size = new System.Drawing.Size(50, 20);
    this.AppSlabThickness.TabIndex = 72;
    this.AppSlabThickness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.AppSlabThickness.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleNumber_KeyPress);
    this.AppSlabThickness.Leave += new System.EventHandler(this.TxtABS_Leve);
    // 
    // label28
    // 
    this.label28.AutoSize = true;
    this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label28.Location = new System.Drawing.Point(3, 73);
    this.label28.Name = "label28";
    this.label28.Size = new System.Drawing.Size(80, 13);
    this.label28.TabIndex = 239;
    this.label28.Text = "Slab Thickness";
    // 
    // splTopNavPan
    // 
    this.splTopNavPan.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
    this.splTopNavPan.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    this.splTopNavPan.Dock = System.Windows.Forms.DockStyle.Top;
    this.splTopNavPan.Location = new System.Drawing.Point(0, 23);
    this.splTopNavPan.Name = "splTopNavPan";
    this.splTopNavPan.Size = new System.Drawing.Size(222, 3);
    this.splTopNavPan.TabIndex = 3;
    this.splTopNavPan.TabStop = false;
    // 
    // splDownNavPan
    // 
    this.splDownNavPan.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
    this.splDownNavPan.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    this.splDownNavPan.Cursor = System.Windows.Forms.Cursors.SizeNS;
    this.splDownNavPan.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.splDownNavPan.Location = new System.Drawing.Point(0, 668);
    this.splDownNavPan.Name = "splDownNavPan";
    this.splDownNavPan.Size = new System.Drawing.Size(222, 3);
    this.splDownNavPan.TabIndex = 2;
    this.splDownNavPan.TabStop = false;
    // 
    // pnlTopButtons
    // 
    this.pnlTopButtons.Controls.Add(this.btnStoreyData);
    this.pnlTopButtons.Dock = System.Windows.Forms.DockStyle.Top;
    this.pnlTopButtons.Location = new System.Drawing.Point(0, 0);
    this.pnlTopButtons.Name = "pnlTopButtons";
    this.pnlTopButtons.Size = new System.Drawing.Size(222, 23);
    this.pnlTopButtons.TabIndex = 1;
    // 
    // btnStoreyData
    // 
    this.btnStoreyData.Dock = System.Windows.Forms.DockStyle.Top;
    this.btnStoreyData.Location = new System.Drawing.Point(0, 0);
    this.btnStoreyData.Name = "btnStoreyData";
    this.btnStoreyData.Size = new System.Drawing.Size(222, 23);
    this.btnStoreyData.TabIndex = 2;
    this.btnStoreyData.Text = "Storey Data";
    this.btnStoreyData.UseVisualStyleBackColor = true;
    this.btnStoreyData.Click += new System.EventHandler(this.btnStoreyData_Click);
    // 
    // pnlDownButtons
    // 
    this.pnlDownButtons.Controls.Add(this.btnProjData);
    this.pnlDownButtons.Controls.Add(this.btnStoreyDef);
    this.pnlDownButtons.Controls.Add(this.btnAppDefaults);
    this.pnlDownButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.pnlDownButtons.Location = new System.Drawing.Point(0, 671);
    this.pnlDownButtons.Name = "pnlDownButtons";
    this.pnlDownButtons.Size = new System.Drawing.Size(222, 71);
    this.pnlDownButtons.TabIndex = 0;
    // 
    // btnProjData
    // 
    this.btnProjData.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.btnProjData.Location = new System.Drawing.Point(0, 2);
    this.btnProjData.Name = "btnProjData";
    this.btnProjData.Size = new System.Drawing.Size(222, 23);
    this.btnProjData.TabIndex = 3;
    this.btnProjData.Text = "Project Default Manager";
    this.btnProjData.UseVisualStyleBackColor = true;
    this.btnProjData.Click += new System.EventHandler(this.btnProjData_Click);
    // 
    // btnStoreyDef
    // 
    this.btnStoreyDef.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.btnStoreyDef.Enabled = false;
    this.btnStoreyDef.Location = new System.Drawing.Point(0, 25);
    this.btnStoreyDef.Name = "btnStoreyDef";
    this.btnStoreyDef.Size = new System.Drawing.Size(222, 23);
    this.btnStoreyDef.TabIndex = 4;
    this.btnStoreyDef.Text = "Storey  Level Manager";
    this.btnStoreyDef.UseVisualStyleBackColor = true;
    this.btnStoreyDef.Visible = false;
    this.btnStoreyDef.Click += new System.EventHandler(this.btnStoreyDef_Click);
    // 
    // btnAppDefaults
    // 
    this.btnAppDefaults.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.btnAppDefaults.Location = new System.Drawing.Point(0, 48);
    this.btnAppDefaults.Name = "btnAppDefaults";
    this.btnAppDefaults.Size = new System.Drawing.Size(222, 23);
    this.btnAppDefaults.TabIndex = 5;
    this.btnAppDefaults.Text = "Application Default Manager";
    this.btnAppDefaults.UseVisualStyleBackColor = true;
    this.btnAppDefaults.Click += new System.EventHandler(this.btnAppDefaults_Click);
    // 
    // splitter1
    // 
    this.splitter1.BackColor = System.Drawing.SystemColors.InactiveCaption;
    this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    this.splitter1.Location = new System.Drawing.Point(95, 0);
    this.splitter1.Name = "splitter1";
    this.splitter1.Size = new System.Drawing.Size(3, 746);
    this.splitter1.TabIndex = 17;
    this.splitter1.TabStop = false;
    // 
    // splitter4
    // 
    this.splitter4.BackColor = System.Drawing.SystemColors.InactiveCaption;
    this.splitter4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    this.splitter4.Cursor = System.Windows.Forms.Cursors.SizeWE;
    this.splitter4.Location = new System.Drawing.Point(324, 0);
    this.splitter4.Name = "splitter4";
    this.splitter4.Size = new System.Drawing.Size(3, 746);
    this.splitter4.TabIndex = 21;
    this.splitter4.TabStop = false;
    // 
    // splitter5
    // 
    this.splitter5.BackColor = System.Drawing.SystemColors.InactiveCaption;
    this.splitter5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    this.splitter5.Cursor = System.Windows.Forms.Cursors.SizeNS;
    this.splitter5.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.splitter5.Location = new System.Drawing.Point(327, 743);
    this.splitter5.Name = "splitter5";
    this.splitter5.Size = new System.Drawing.Size(498, 3);
    this.splitter5.TabIndex = 23;
    this.splitter5.TabStop = false;
    // 
    // tbSolid
    // 
    this.tbSolid.Appearance = System.Windows.Forms.TabAppearance.Buttons;
    this.tbSolid.Controls.Add(this.tbAreaExcavation);
    this.tbSolid.Controls.Add(this.tbExc);
    this.tbSolid.Controls.Add(this.tbPCC);
    this.tbSolid.Controls.Add(this.tbFootings);
    this.tbSolid.Controls.Add(this.tbColumn);
    this.tbSolid.Controls.Add(this.tbCaps);
    this.tbSolid.Controls.Add(this.tbBeams);
    this.tbSolid.Controls.Add(this.tbWalls);
    this.tbSolid.Controls.Add(this.tbExtWalls);
    this.tbSolid.Controls.Add(this.tbOpenings);
    this.tbSolid.Controls.Add(this.tbStaircase);
    this.tbSolid.Controls.Add(this.tbSlabs);
    this.tbSolid.Controls.Add(this.tbRoof);
    this.tbSolid.Controls.Add(this.tbRamp);
    this.tbSolid.Controls.Add(this.tbDiaWall);
    this.tbSolid.Controls.Add(this.tbPiles);
    this.tbSolid.Controls.Add(this.tbSpecial);
    this.tbSolid.Controls.Add(this.tbRailing);
    this.tbSolid.Controls.Add(this.tbParapet);
    this.tbSolid.Dock = System.Windows.Forms.DockStyle.Fill;
    this.helpProvider1.SetHelpKeyword(this.tbSolid, "CustStoryData.html");
    this.helpProvider1.SetHelpNavigator(this.tbSolid, System.Windows.Forms.HelpNavigator.Topic);
    this.tbSolid.ItemSize = new System.Drawing.Size(100, 20);
    this.tbSolid.Location = new System.Drawing.Point(327, 0);
    this.tbSolid.Name = "tbSolid";
    this.tbSolid.SelectedIndex = 0;
    this.helpProvider1.SetShowHelp(this.tbSolid, true);
    this.tbSolid.Size = new System.Drawing.Size(498, 743);
    this.tbSolid.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
    this.tbSolid.TabIndex = 97;
    this.tbSolid.SelectedIndexChanged += new System.EventHandler(this.tbSolid_SelectedIndexChanged);
    this.tbSolid.Enter += new System.EventHandler(this.dgv_Enter);
    this.tbSolid.MouseEnter += new System.EventHandler(this.dgv_Enter);
    // 
    // tbAreaExcavation
    // 
    this.tbAreaExcavation.Controls.Add(this.dgvAreaExcavation);
    this.tbAreaExcavation.Location = new System.Drawing.Point(4, 24);
    this.tbAreaExcavation.Margin = new System.Windows.Forms.Padding(0);
    this.tbAreaExcavation.Name = "tbAreaExcavation";
    this.tbAreaExcavation.Size = new System.Drawing.Size(490, 715);
    this.tbAreaExcavation.TabIndex = 13;
    this.tbAreaExcavation.Text = "AreaExc";
    this.tbAreaExcavation.UseVisualStyleBackColor = true;
    // 
    // dgvAreaExcavation
    // 
    this.dgvAreaExcavation.AllowUserToAddRows = false;
    this.dgvAreaExcavation.AutoGenerateColumns = false;
    this.dgvAreaExcavation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle37.BackColor = System.Drawing.SystemColors.Control;
    dataGridViewCellStyle37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    dataGridViewCellStyle37.ForeColor = System.Drawing.SystemColors.WindowText;
    dataGridViewCellStyle37.SelectionBackColor = System.Drawing.SystemColors.Highlight;
    dataGridViewCellStyle37.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
    dataGridViewCellStyle37.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
    this.dgvAreaExcavation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle37;
    this.dgvAreaExcavation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    this.dgvAreaExcavation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cNDataGridViewTextBoxColumn1,
            this.aDataGridViewTextBoxColumn2,
            this.D,
            this.L,
            this.Cut,
            this.Fill,
            this.Terrain,
            this.aCTDataGridViewCheckBoxColumn4});
    this.dgvAreaExcavation.DataSource = this.areaExcavationBindingSource;
    dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle38.BackColor = System.Drawing.SystemColors.Window;
    dataGridViewCellStyle38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    dataGridViewCellStyle38.ForeColor = System.Drawing.SystemColors.ControlText;
    dataGridViewCellStyle38.SelectionBackColor = System.Drawing.SystemColors.Highlight;
    dataGridViewCellStyle38.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
    dataGridViewCellStyle38.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
    this.dgvAreaExcavation.DefaultCellStyle = dataGridViewCellStyle38;
    this.dgvAreaExcavation.Dock = System.Windows.Forms.DockStyle.Fill;
    this.dgvAreaExcavation.Location = new System.Drawing.Point(0, 0);
    this.dgvAreaExcavation.Name = "dgvAreaExcavation";
    dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle39.BackColor = System.Drawing.SystemColors.Control;
    dataGridViewCellStyle39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    dataGridViewCellStyle39.ForeColor = System.Drawing.SystemColors.WindowText;
    dataGridViewCellStyle39.SelectionBackColor = System.Drawing.SystemColors.Highlight;
    dataGridViewCellStyle39.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
    dataGridViewCellStyle39.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
    this.dgvAreaExcavation.RowHeadersDefaultCellStyle = dataGridViewCellStyle39;
    this.dgvAreaExcavation.Size = new System.Drawing.Size(490, 715);
    this.dgvAreaExcavation.TabIndex = 98;
    this.dgvAreaExcavation.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
    this.dgvAreaExcavation.Enter += new System.EventHandler(this.dgv_Enter);
    this.dgvAreaExcavation.MouseEnter += new System.EventHandler(this.dgv_Enter);
    // 
    // cNDataGridViewTextBoxColumn1
    // 
    this.cNDataGridViewTextBoxColumn1.DataPropertyName = "CN";
    this.cNDataGridViewTextBoxColumn1.HeaderText = "Region";
    this.cNDataGridViewTextBoxColumn1.Name = "cNDataGridViewTextBoxColumn1";
    this.cNDataGridViewTextBoxColumn1.ReadOnly = true;
    // 
    // aDataGridViewTextBoxColumn2
    // 
    this.aDataGridViewTextBoxColumn2.DataPropertyName = "A";
    dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
    dataGridViewCellStyle40.Format = "N3";
    this.aDataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle40;
    this.aDataGridViewTextBoxColumn2.HeaderText = "Area";
    this.aDataGridViewTextBoxColumn2.Name = "aDataGridViewTextBoxColumn2";
    this.aDataGridViewTextBoxColumn2.ReadOnly = true;
    this.aDataGridViewTextBoxColumn2.Width = 80;
    // 
    // D
    // 
    this.D.DataPropertyName = "D";
    dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
    dataGridViewCellStyle41.Format = "N3";
    this.D.DefaultCellStyle = dataGridViewCellStyle41;
    this.D.HeaderText = "Avg Depth";
    this.D.Name = "D";
    // 
    // L
    // 
    this.L.DataPropertyName = "L";
    dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
    dataGridViewCellStyle42.Format = "N3";
    this.L.DefaultCellStyle = dataGridViewCellStyle42;
    this.L.HeaderText = "Level";
    this.L.Name = "L";
    this.L.Width = 80;
    // 
    // Cut
    // 
    this.Cut.DataPropertyName = "Cut";
    dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
    dataGridViewCellStyle43.Format = "N3";
    this.Cut.DefaultCellStyle = dataGridViewCellStyle43;
    this.Cut.HeaderText = "Cut (H: 1V)";
    this.Cut.Name = "Cut";
    // 
    // Fill
    // 
    this.Fill.DataPropertyName = "Fill";
    dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
    dataGridViewCellStyle44.Format = "N3";
    this.Fill.DefaultCellStyle = dataGridViewCellStyle44;
    this.Fill.HeaderText = "Fill (H: 1V)";
    this.Fill.Name = "Fill";
    this.Fill.Width = 80;
    // 
    // Terrain
    // 
    this.Terrain.DataPropertyName = "TACT";
    this.Terrain.HeaderText = "Terrain";
    this.Terrain.Name = "Terrain";
    this.Terrain.Width = 80;
    // 
    // aCTDataGridViewCheckBoxColumn4
    // 
    this.aCTDataGridViewCheckBoxColumn4.DataPropertyName = "ACT";
    this.aCTDataGridViewCheckBoxColumn4.HeaderText = "Required?";
    this.aCTDataGridViewCheckBoxColumn4.Name = "aCTDataGridViewCheckBoxColumn4";
    this.aCTDataGridViewCheckBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
    this.aCTDataGridViewCheckBoxColumn4.Width = 80;
    // 
    // areaExcavationBindingSource
    // 
    this.areaExcavationBindingSource.DataMember = "AreaExcavation";
    this.areaExcavationBindingSource.DataSource = typeof(BuildingDBase);
    // 
    // tbExc
    // 
    this.tbExc.Controls.Add(this.dgvExcavation);
    this.tbExc.Location = new System.Drawing.Point(4, 24);
    this.tbExc.Name = "tbExc";
    this.tbExc.Size = new System.Drawing.Size(490, 715);
    this.tbExc.TabIndex = 11;
    this.tbExc.Text = "Excavation";
    this.tbExc.UseVisualStyleBackColor = true;
    // 
    // dgvExcavation
    // 
    this.dgvExcavation.AllowUserToAddRows = false;
    this.dgvExcavation.AutoGenerateColumns = false;
    this.dgvExcavation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle45.BackColor = System.Drawing.SystemColors.Control;
    dataGridViewCellStyle45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    dataGridViewCellStyle45.ForeColor = System.Drawing.SystemColors.WindowText;
    dataGridViewCellStyle45.SelectionBackColor = System.Drawing.SystemColors.Highlight;
    dataGridViewCellStyle45.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
    dataGridViewCellStyle45.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
    this.dgvExcavation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle45;
    this.dgvExcavation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    this.dgvExcavation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewCheckBoxColumn2});
    this.dgvExcavation.DataSource = this.excavationBindingSource;
    dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle46.BackColor = System.Drawing.SystemColors.Window;
    dataGridViewCellStyle46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    dataGridViewCellStyle46.ForeColor = System.Drawing.SystemColors.ControlText;
    dataGridViewCellStyle46.SelectionBackColor = System.Drawing.SystemColors.Highlight;
    dataGridViewCellStyle46.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
    dataGridViewCellStyle46.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
    this.dgvExcavation.DefaultCellStyle = dataGridViewCellStyle46;
    this.dgvExcavation.Dock = System.Windows.Forms.DockStyle.Fill;
    this.dgvExcavation.Location = new System.Drawing.Point(0, 0);
    this.dgvExcavation.Name = "dgvExcavation";
    dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle47.BackColor = System.Drawing.SystemColors.Control;
    dataGridViewCellStyle47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    dataGridViewCellStyle47.ForeColor = System.Drawing.SystemColors.WindowText;
    dataGridViewCellStyle47.SelectionBackColor = System.Drawing.SystemColors.Highlight;
    dataGridViewCellStyle47.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
    dataGridViewCellStyle47.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
    this.dgvExcavation.RowHeadersDefaultCellStyle = dataGridViewCellStyle47;
    this.dgvExcavation.Size = new System.Drawing.Size(490, 715);
    this.dgvExcavation.TabIndex = 100;
    this.dgvExcavation.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
    this.dgvExcavation.Enter += new System.EventHandler(this.dgv_Enter);
    this.dgvExcavation.MouseEnter += new System.EventHandler(this.dgv_Enter);
    // 
    // dataGridViewTextBoxColumn1
    // 
    this.dataGridViewTextBoxColumn1.DataPropertyName = "CN";
    this.dataGridViewTextBoxColumn1.HeaderText = "Reference";
    this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
    this.dataGridViewTextBoxColumn1.ReadOnly = true;
    // 
    // dataGridViewTextBoxColumn8
    // 
    this.dataGridViewTextBoxColumn8.DataPropertyName = "A";
    dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
    dataGridViewCellStyle48.Format = "N3";
    this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle48;
    this.dataGridViewTextBoxColumn8.HeaderText = "Area";
    this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
    this.dataGridViewTextBoxColumn8.ReadOnly = true;
    // 
    // dataGridViewTextBoxColumn6
    // 
    this.dataGridViewTextBoxColumn6.DataPropertyName = "LF";
    dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
    dataGridViewCellStyle49.Format = "N3";
    dataGridViewCellStyle49.NullValue = null;
    this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle49;
    this.dataGridViewTextBoxColumn6.HeaderText = "Depth";
    this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
    this.dataGridViewTextBoxColumn6.Width = 82;
    // 
    // dataGridViewTextBoxColumn7
    // 
    this.dataGridViewTextBoxColumn7.DataPropertyName = "LT";
    dataGridViewCellStyle50.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
    dataGridViewCellStyle50.Format = "N3";
    this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle50;
    this.dataGridViewTextBoxColumn7.HeaderText = "Level to";
    this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
    this.dataGridViewTextBoxColumn7.Visible = false;
    this.dataGridViewTextBoxColumn7.Width = 82;
    // 
    // dataGridViewTextBoxColumn21
    // 
    this.dataGridViewTextBoxColumn21.DataPropertyName = "Cut";
    dataGridViewCellStyle51.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
    dataGridViewCellStyle51.Format = "N3";
    this.dataGridViewTextBoxColumn21.DefaultCellStyle = dataGridViewCellStyle51;
    this.dataGridViewTextBoxColumn21.HeaderText = "Cut";
    this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
    // 
    // dataGridViewCheckBoxColumn2
    // 
    this.dataGridViewCheckBoxColumn2.DataPropertyName = "ACT";
    this.dataGridViewCheckBoxColumn2.HeaderText = "Required?";
    this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
    this.dataGridViewCheckBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
    this.dataGridViewCheckBoxColumn2.Width = 60;
    // 
    // excavationBindingSource
    // 
    this.excavationBindingSource.DataMember = "Excavation";
    this.excavationBindingSource.DataSource = typeof(BuildingDBase);
    // 
    // tbPCC
    // 
    this.tbPCC.Controls.Add(this.dgvLvlCourse);
    this.tbPCC.Location = new System.Drawing.Point(4, 24);
    this.tbPCC.Margin = new System.Windows.Forms.Padding(0);
    this.tbPCC.Name = "tbPCC";
    this.tbPCC.Size = new System.Drawing.Size(490, 715);
    this.tbPCC.TabIndex = 8;
    this.tbPCC.Text = "LevelingCourse";
    this.tbPCC.UseVisualStyleBackColor = true;
    // 
    // dgvLvlCourse
    // 
    this.dgvLvlCourse.AllowUserToAddRows = false;
    this.dgvLvlCourse.AutoGenerateColumns = false;
    this.dgvLvlCourse.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        }
    }
}
