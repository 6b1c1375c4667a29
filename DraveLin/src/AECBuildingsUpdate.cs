/*
 * Shows the installed version beside the newest one read from Version.txt in the update folder,
 * and says whether an update is available. All of this runs in the constructor, after
 * InitializeComponent has created the labels.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DraveLin
{
    /// <summary>
    /// Compares the installed version with the newest one named in the update folder (the
    /// UpdateFolder setting in the program's .config; a relative path is taken from the program's
    /// folder), whose Version.txt holds that version's number.
    /// </summary>
    public class AECBuildingsUpdate : Form
    {
        private Label lblInstalled;
        private Label lblNewest;
        private Label lblResult;
        private Button btnClose;

        public AECBuildingsUpdate()
        {
            InitializeComponent();
            lblInstalled.Text = "Installed: " + Program.Version + ", version " + Program.SVer;
            // Path.Combine returns the setting unchanged when it is an absolute path, so only a
            // relative setting is resolved against the program's folder.
            string folder = Path.Combine(Application.StartupPath, ConfigurationManager.AppSettings["UpdateFolder"]);
            string versionFile = Path.Combine(folder, "Version.txt");
            if (!File.Exists(versionFile))
            {
                lblNewest.Text = "Newest: unknown";
                lblResult.Text = "No update information was found in " + folder + ".";
                return;
            }
            string newest = File.ReadAllText(versionFile).Trim();
            lblNewest.Text = "Newest: version " + newest;
            // The versions are compared as integers, not as strings. A newest value of "10"
            // against an installed "9" gives 10 > 9 and reports an update; an equal or lower
            // number reports up to date.
            lblResult.Text = Convert.ToInt32(newest) > Convert.ToInt32(Program.SVer)
                ? "An update to version " + newest + " is available in " + folder + "."
                : "The installed version is up to date.";
        }

        private void InitializeComponent()
        {
            lblInstalled = new Label();
            lblNewest = new Label();
            lblResult = new Label();
            btnClose = new Button();
            lblInstalled.Location = new Point(12, 12);
            lblInstalled.Size = new Size(360, 20);
            lblNewest.Location = new Point(12, 36);
            lblNewest.Size = new Size(360, 20);
            lblResult.Name = "lblResult";
            lblResult.Location = new Point(12, 60);
            lblResult.Size = new Size(360, 40);
            btnClose.Text = "Close";
            btnClose.Location = new Point(297, 105);
            btnClose.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblInstalled, lblNewest, lblResult, btnClose });
            CancelButton = btnClose;
            Name = "AECBuildingsUpdate";
            Text = "Update";
            ClientSize = new Size(384, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
