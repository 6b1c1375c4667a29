using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DraveLin
{
    /// <summary>
    /// A dialog of labelled boxes, one under the other, with OK and Cancel; OK checks that the
    /// number boxes hold numbers. The ramp, staircase and helical staircase dialogs are made of it.
    /// </summary>
    public class ValuesDialog : Form
    {
        private int nextTop = 12;
        private List<TextBox> numbers = new List<TextBox>();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        protected TextBox AddBox(string name, string label, string text, bool number)
        {
            Label caption = new Label();
            TextBox box = new TextBox();
            caption.Text = label;
            caption.Location = new Point(12, nextTop + 3);
            caption.Size = new Size(150, 20);
            box.Name = name;
            box.Text = text;
            box.Location = new Point(170, nextTop);
            box.Size = new Size(120, 20);
            Controls.Add(caption);
            Controls.Add(box);
            if (number) numbers.Add(box);
            nextTop += 28;
            return box;
        }

        protected TextBox AddNumber(string name, string label, double value)
        {
            return AddBox(name, label, value.ToString(), true);
        }

        protected double Number(string name)
        {
            return Convert.ToDouble(Controls[name].Text);
        }

        /// <summary>
        /// Places a control of its own under the boxes.
        /// </summary>
        protected void AddRow(Control control, int height)
        {
            control.Location = new Point(12, nextTop);
            Controls.Add(control);
            nextTop += height;
        }

        /// <summary>
        /// Lays out OK and Cancel under everything added; called last.
        /// </summary>
        protected void Finish(string name, string title)
        {
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Location = new Point(134, nextTop + 8);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(215, nextTop + 8);
            btnCancel.DialogResult = DialogResult.Cancel;
            // DialogResult alone closes only a dialog shown with ShowDialog; Close ends a modeless one too.
            btnCancel.Click += delegate { Close(); };
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Name = name;
            Text = title;
            ClientSize = new Size(302, nextTop + 43);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double value;
            foreach (TextBox box in numbers)
            {
                if (!double.TryParse(box.Text, out value))
                {
                    box.Focus();
                    PEWizard.iMsgBox("Invalid data." + Environment.NewLine + "Enter real number.");
                    return;
                }
            }
            if (Accept()) { DialogResult = DialogResult.OK; Close(); }
        }

        /// <summary>
        /// Takes the values once they are numbers; false keeps the dialog open.
        /// </summary>
        protected virtual bool Accept()
        {
            return true;
        }
    }
}
