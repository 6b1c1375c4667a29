using System.Collections.Generic;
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
            List<object> groups = new List<object>();
            foreach (DataRow row in ProESTMDI.ME.dsbuildingDBase.StairCase.Select("FID='" + Program.CurrentFloor + "'"))
                if (!groups.Contains(row["GP"])) groups.Add(row["GP"]);
            AddChoice(cmbStair, "cmbStair", groups.ToArray());
            AddNumber("txtCore", "Core", 0.05);
            AddChoice(cmbSide, "cmbSide", "Right side", "Left side", "Both sides");
            AddChoice(cmbPosts, "cmbPosts", "Post on every step", "Post on every second step", "Post on every third step");
            Finish("StairCase", "Staircase Railing");
        }

        private void AddChoice(ComboBox box, string name, params object[] items)
        {
            box.Name = name;
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.Width = 278;
            box.Items.AddRange(items);
            if (items.Length > 0) box.SelectedIndex = 0;
            AddRow(box, 28);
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
