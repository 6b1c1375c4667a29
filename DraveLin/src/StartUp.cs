/*
 * Shows the start page, a picture filling the form with two buttons; New Project and Open Project
 * hand the work to NewProject and OpenProject on ProESTMDI.ME.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DraveLin
{
    /// <summary>
    /// The start page shown in the main window while no project is open: a new project captured
    /// from the drawing, or an existing project file.
    /// </summary>
    public class StartUp : Form
    {
        private PictureBox picStartup;
        private Button btnNew;
        private Button btnOpen;

        public StartUp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The buttons are added before the picture. Controls added earlier sit in front, so the
        /// buttons stay visible over the picture that fills the form.
        /// </summary>
        private void InitializeComponent()
        {
            picStartup = new PictureBox();
            btnNew = new Button();
            btnOpen = new Button();
            picStartup.Dock = DockStyle.Fill;
            picStartup.Image = Properties.Resources.ProESTStartup;
            picStartup.SizeMode = PictureBoxSizeMode.Zoom;
            btnNew.Name = "btnNew";
            btnNew.Text = "&New Project";
            btnNew.Image = Properties.Resources.imgBuildings;
            btnNew.ImageAlign = ContentAlignment.MiddleLeft;
            btnNew.Location = new Point(20, 20);
            btnNew.Size = new Size(160, 40);
            btnNew.Click += new EventHandler(btnNew_Click);
            btnOpen.Name = "btnOpen";
            btnOpen.Text = "&Open Project...";
            btnOpen.Image = Properties.Resources.open16;
            btnOpen.ImageAlign = ContentAlignment.MiddleLeft;
            btnOpen.Location = new Point(20, 70);
            btnOpen.Size = new Size(160, 40);
            btnOpen.Click += new EventHandler(btnOpen_Click);
            Controls.Add(btnNew);
            Controls.Add(btnOpen);
            Controls.Add(picStartup);
            Name = "StartUp";
            Text = "Start Up";
            ClientSize = new Size(600, 400);
            ControlBox = false;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            ProESTMDI.ME.NewProject();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            ProESTMDI.ME.OpenProject();
        }
    }
}
