/*
 * Collects a name and free-text comments and appends them to a feedback file. OK writes the entry
 * and closes the dialog; Cancel closes it without writing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DraveLin
{
    /// <summary>
    /// Asks for the user's name and comments and keeps them in a file beside the application
    /// defaults.
    /// </summary>
    public class Feedback : Form
    {
        private Label lblName;
        private TextBox txtName;
        private Label lblComments;
        private TextBox txtComments;
        private Button btnOK;
        private Button btnCancel;

        public Feedback()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The file the feedback is kept in.
        /// </summary>
        public static string FeedbackPath
        {
            get { return Path.Combine(Path.GetDirectoryName(ProESTMDI.AppDataPath), "Feedback.txt"); }
        }

        private void InitializeComponent()
        {
            lblName = new Label();
            txtName = new TextBox();
            lblComments = new Label();
            txtComments = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            lblName.Text = "Your name:";
            lblName.Location = new Point(12, 15);
            lblName.AutoSize = true;
            txtName.Name = "txtName";
            txtName.Location = new Point(100, 12);
            txtName.Size = new Size(280, 20);
            lblComments.Text = "Comments:";
            lblComments.Location = new Point(12, 45);
            lblComments.AutoSize = true;
            txtComments.Name = "txtComments";
            txtComments.Location = new Point(100, 42);
            txtComments.Size = new Size(280, 120);
            txtComments.Multiline = true;
            txtComments.ScrollBars = ScrollBars.Vertical;
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Location = new Point(224, 172);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(305, 172);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblName, txtName, lblComments, txtComments, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Name = "Feedback";
            Text = "Feedback";
            ClientSize = new Size(392, 207);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The folder is created first so the append cannot fail on a missing directory; this
            // does nothing when the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(FeedbackPath));
            // Each entry is a timestamp and name line, then the comments, then a blank line that
            // separates it from the next entry; the file is created on first use.
            File.AppendAllText(FeedbackPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " " + txtName.Text + Environment.NewLine + txtComments.Text + Environment.NewLine + Environment.NewLine);
            DialogResult = DialogResult.OK;
        }
    }
}
