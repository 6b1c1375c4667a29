using System.Data;
using System.Windows.Forms;

namespace DraveLin
{
    /// <summary>
    /// Chooses the staircase (its group) on the active storey and how its railing runs: the
    /// core (inset of the rail from the flight's side), the side or sides it is on, and whether
    /// its posts stand on every step, every second step or every third step.
    /// </summary>
    public class StairCase : ValuesDialog
    {
        public string StairName;
        public double Core;
        public bool RightSS, LeftSS, TwoSides, Continous, OneInterval;
        private ComboBox cmbStair = new ComboBox();
        private ComboBox cmbSide = new ComboBox();
        private ComboBox cmbPosts = new ComboBox();

        public StairCase()
        {
            cmbStair.Name = "cmbStair";
            cmbStair.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStair.Width = 278;
            foreach (DataRow row in ProESTMDI.ME.dsbuildingDBase.StairCase.Select("FID='" + Program.CurrentFloor + "'"))
                if (!cmbStair.Items.Contains(row["GP"])) cmbStair.Items.Add(row["GP"]);
            if (cmbStair.Items.Count > 0) cmbStair.SelectedIndex = 0;
            AddRow(cmbStair, 28);
            AddNumber("txtCore", "Core", 0.05);
            cmbSide.Name = "cmbSide";
            cmbSide.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSide.Width = 278;
            cmbSide.Items.AddRange(new object[] { "Right side", "Left side", "Both sides" });
            cmbSide.SelectedIndex = 0;
            AddRow(cmbSide, 28);
            cmbPosts.Name = "cmbPosts";
            cmbPosts.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPosts.Width = 278;
            cmbPosts.Items.AddRange(new object[] { "Post on every step", "Post on every second step", "Post on every third step" });
            cmbPosts.SelectedIndex = 0;
            AddRow(cmbPosts, 28);
            Finish("StairCase", "Staircase Railing");
        }

        protected override bool Accept()
        {
            StairName = (string)cmbStair.SelectedItem;
            Core = Number("txtCore");
            RightSS = cmbSide.SelectedIndex == 0;
            LeftSS = cmbSide.SelectedIndex == 1;
            TwoSides = cmbSide.SelectedIndex == 2;
            Continous = cmbPosts.SelectedIndex == 0;
            OneInterval = cmbPosts.SelectedIndex == 1;
            return StairName != null;
        }
    }
}
