/*
 * Decides whether the program may start under the trial limit. ShowDialog reads both data files
 * through Read and Crypt, keeps the earliest first-run date and the highest run count, and shows a
 * dialog. The dialog returns Trial, after Write records one more run in both files, or Exit.
 * Register only shows a refusal and returns to the same dialog, and RunTypes.DemoSet and
 * NormalRunSet are never returned by this code.
 */
using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace AECLogicAcad
{
    /// <summary>
    /// The trial dialog shown before the program starts. The first-run date and the number of
    /// runs are kept in two files, each encrypted with TripleDESKey; the worse of the two counts.
    /// The user may start a trial run while days and runs are left, enter a serial number (no
    /// serial is accepted), or exit.
    /// </summary>
    public class TrialMaker
    {
        public enum RunTypes
        {
            Trial,
            DemoSet,
            NormalRunSet,
            Exit
        }

        private string appId;
        private string[] dataFiles;
        private string text;
        private int trialDays;
        private int trialRuns;
        private string version;
        private int serialLength;

        /// <summary>
        /// Key for both reading and writing the data files; it must be set before ShowDialog.
        /// Without a usable key every Read fails, and the dialog counts from today with no runs.
        /// </summary>
        public byte[] TripleDESKey;

        public TrialMaker(string appId, string regFilePath, string hiddenFilePath, string text, int trialDays, int trialRuns, string version, int serialLength)
        {
            this.appId = appId;
            // The paths are written with backslashes; an empty folder before one means the
            // working folder.
            this.dataFiles = new string[] { Path.Combine(regFilePath.Split('\\')), Path.Combine(hiddenFilePath.Split('\\')) };
            this.text = text;
            this.trialDays = trialDays;
            this.trialRuns = trialRuns;
            this.version = version;
            this.serialLength = serialLength;
        }

        public RunTypes ShowDialog()
        {
            // With no readable file, the trial counts from today with zero runs.
            DateTime firstRun = DateTime.Now;
            int runs = 0;
            foreach (string file in dataFiles)
            {
                DateTime fileFirstRun;
                int fileRuns;
                if (Read(file, out fileFirstRun, out fileRuns))
                {
                    if (fileFirstRun < firstRun) firstRun = fileFirstRun;
                    if (fileRuns > runs) runs = fileRuns;
                }
            }
            // Example: 30 trial days with the first run 12 days ago gives 18 days left, and 15
            // trial runs with 4 recorded gives 11. A first-run date later than today counts as 0
            // days used.
            int daysLeft = trialDays - Math.Max(0, (DateTime.Now.Date - firstRun.Date).Days);
            int runsLeft = trialRuns - runs;
            // Either limit reaching zero ends the trial: the Trial button is then disabled and
            // Enter goes to Exit.
            bool usedUp = daysLeft <= 0 || runsLeft <= 0;

            // Exit is the default, so closing the dialog any other way, such as with its close
            // box, also exits.
            RunTypes result = RunTypes.Exit;
            using (Form dialog = new Form())
            {
                Label lblLeft = new Label();
                Button btnTrial = new Button();
                Button btnRegister = new Button();
                Button btnExit = new Button();
                dialog.Name = "TrialMaker";
                dialog.Text = "Trial";
                dialog.ClientSize = new Size(360, 130);
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterScreen;
                dialog.MaximizeBox = dialog.MinimizeBox = false;
                lblLeft.Name = "lblLeft";
                lblLeft.Location = new Point(12, 12);
                lblLeft.Size = new Size(336, 60);
                lblLeft.Text = (text == "" ? "" : text + Environment.NewLine) + (usedUp
                    ? "The trial period has ended. Please register to go on using the program."
                    : "This is a trial copy: " + Math.Min(daysLeft, trialDays) + " days and " + runsLeft + " runs are left.");
                btnTrial.Name = "btnTrial";
                btnTrial.Text = "&Trial";
                btnTrial.Location = new Point(111, 90);
                btnTrial.Enabled = !usedUp;
                btnTrial.Click += delegate
                {
                    // Both files are rewritten with the earliest date and one more run, so a file
                    // that was missing or unreadable is recreated in step with the other.
                    foreach (string file in dataFiles) Write(file, firstRun, runs + 1);
                    result = RunTypes.Trial;
                    dialog.Close();
                };
                btnRegister.Name = "btnRegister";
                btnRegister.Text = "&Register";
                btnRegister.Location = new Point(192, 90);
                // Register neither closes the dialog nor changes result, so afterwards the user is
                // back at the trial choice.
                btnRegister.Click += delegate { Register(dialog); };
                btnExit.Name = "btnExit";
                btnExit.Text = "E&xit";
                btnExit.Location = new Point(273, 90);
                btnExit.Click += delegate { result = RunTypes.Exit; dialog.Close(); };
                dialog.Controls.AddRange(new Control[] { lblLeft, btnTrial, btnRegister, btnExit });
                dialog.AcceptButton = usedUp ? btnExit : btnTrial;
                dialog.CancelButton = btnExit;
                dialog.ShowDialog();
            }
            return result;
        }

        /// <summary>
        /// Asks for a serial number. No serial number has been issued for this program, so every
        /// one that is entered is refused.
        /// </summary>
        private void Register(Form owner)
        {
            using (Form dialog = new Form())
            {
                TextBox txtSerial = new TextBox();
                Button btnOk = new Button();
                Button btnCancel = new Button();
                dialog.Name = "Register";
                dialog.Text = "Register";
                dialog.ClientSize = new Size(300, 80);
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.MaximizeBox = dialog.MinimizeBox = false;
                txtSerial.Name = "txtSerial";
                // MaxLength stops typing beyond serialLength characters.
                txtSerial.MaxLength = serialLength;
                txtSerial.Location = new Point(12, 12);
                txtSerial.Size = new Size(276, 20);
                btnOk.Name = "btnOk";
                btnOk.Text = "OK";
                btnOk.Location = new Point(132, 45);
                btnOk.DialogResult = DialogResult.OK;
                btnCancel.Name = "btnCancel";
                btnCancel.Text = "Cancel";
                btnCancel.Location = new Point(213, 45);
                btnCancel.DialogResult = DialogResult.Cancel;
                dialog.Controls.AddRange(new Control[] { txtSerial, btnOk, btnCancel });
                dialog.AcceptButton = btnOk;
                dialog.CancelButton = btnCancel;
                if (dialog.ShowDialog(owner) == DialogResult.OK)
                    MessageBox.Show(owner, "The serial number " + txtSerial.Text + " is not valid.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Reads one data file into firstRun and runs. Any failure returns false: a missing file, a
        /// decryption or UTF-8 error, too few fields or bad numbers. A different appId also returns
        /// false, and in every such case ShowDialog ignores the out values.
        /// </summary>
        private bool Read(string file, out DateTime firstRun, out int runs)
        {
            firstRun = DateTime.MaxValue;
            runs = 0;
            try
            {
                string[] parts = Encoding.UTF8.GetString(Crypt(File.ReadAllBytes(file), false)).Split('|');
                if (parts[0] != appId) return false;
                // The date is stored as DateTime ticks. The fourth field, the version, is written
                // but never read.
                firstRun = new DateTime(long.Parse(parts[1]));
                runs = int.Parse(parts[2]);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void Write(string file, DateTime firstRun, int runs)
        {
            // Fields are separated by "|": appId, first-run ticks, run count and version. A "|"
            // inside appId would split it, so Read would see a different first field and return
            // false.
            string data = appId + "|" + firstRun.Ticks + "|" + runs + "|" + version;
            File.WriteAllBytes(file, Crypt(Encoding.UTF8.GetBytes(data), true));
        }

        /// <summary>
        /// Encrypts or decrypts the whole buffer in one TransformFinalBlock call. The same key must
        /// be used both ways, so a read only succeeds for files written with the current
        /// TripleDESKey.
        /// </summary>
        private byte[] Crypt(byte[] data, bool encrypt)
        {
            using (TripleDES des = TripleDES.Create())
            {
                des.Key = TripleDESKey;
                des.IV = new byte[8];
                ICryptoTransform transform = encrypt ? des.CreateEncryptor() : des.CreateDecryptor();
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }
    }
}
