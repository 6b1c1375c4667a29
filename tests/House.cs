using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DraveLin;

namespace Tests
{
    /// <summary>
    /// A small project as the drawing wizard leaves it: the drawing window, three storeys
    /// (Plinth, G (+0), G (+1)) and on each upper storey two columns, a beam, an inner wall with a
    /// door, an outer wall and a column capital; a railing with two profiles, a roof with a ridge.
    /// </summary>
    static class House
    {
        public static readonly string[] Storeys = { "Plinth", "G (+0)", "G (+1)" };

        /// <summary>The open project, in the program's process.</summary>
        public static BuildingDBase Data => ProESTMDI.ME.dsbuildingDBase;

        public static void Fill(BuildingDBase ds)
        {
            ds.Temp.AddTempRow("0;100;0;", "100;0;0;", 0, 0, "", true, false);
            ds.RfLines.AddRfLinesRow(1, "C1");
            // The plan's lines are drawn once; each storey's beams and walls refer to them.
            var beamLine = ds.LINE.AddLINERow("Beam", 0.15, 0.15, 0, 5.15, 0.15, 0, "G1", "B1", "", 5, 0, 0, 0, "", "", "", "", "", 0, 0, 0, 0, 0, false, false, true);
            var wallLine = ds.LINE.AddLINERow("Wall", 0.15, 3, 0, 5.15, 3, 0, "G1", "W1", "", 5, 0, 0, 0, "Front", "", "", "", "", 0, 0, 0, 0, 0, false, false, true);
            var outerLine = ds.LINE.AddLINERow("Extwall", 0.15, 6, 0, 5.15, 6, 0, "G1", "E1", "", 5, 0, 0, 0, "Back", "", "", "", "", 0, 0, 0, 0, 0, false, false, true);
            for (int s = 0; s < Storeys.Length; s++)
            {
                double floor = s == 0 ? -1.5 : 0.45 + (s - 1) * 3.15;
                var fd = ds.FD.AddFDRow(Storeys[s], floor + 2.55, floor + 3, 0.23, floor, floor + 3.15, 1, 0.15, 0.15, 0.15, 0.15, 1, 1.2, 1.2, 0.6, 0.9, 0.075, floor + 3, floor + 3.15, 0.6, 0.1, floor, floor + 2.55, 0.15, 1, 0.23);
                if (s == 0) continue;
                foreach (string c in new[] { "C1", "C2" })
                {
                    double x = c == "C1" ? 0 : 5;
                    var outline = ds.PLINE.AddPLINERow("Column", x + ";0;" + (x + 0.3) + ";0;" + (x + 0.3) + ";0.3;" + x + ";0.3;", "0;0;0;0;", "", 0.09, 1.2, 0.3, 0.3, "", "", "", 0, "", 0, 0, 0, 0, 0, false, true, "et", c, true);
                    ds.COL.AddCOLRow(fd, c, fd.CLF, fd.CLT, 0.09, outline.Vtx, outline, x + 0.15, 0.15, 0, 0, "", "", "General", "", "", 0.3, 0.3, 1.2, 160, 0, false, false, true);
                    ds.CAPS.AddCAPSRow(fd, "CAP" + c, fd.CLT - 0.3, fd.CLT, 0.25, outline.Vtx, outline, "CAP", 0, 0, 0, "Rectangle", "", "", "", "", 0.5, 0.5, 2, 80, 0, false, false, true);
                }
                ds.BEAM.AddBEAMRow(fd, "B1", "Line", beamLine.ID, 5, fd.BT, fd.BLF, fd.BLT, 0, 120, true);
                var wall = ds.WALL.AddWALLRow(fd, "Line", wallLine.ID, "W1", fd.WLF, fd.WLT, 5, fd.WT, "", 0, 0, 0, 0, 0, "", "", "", "", "", 0, 50, 0, 0, 0, false, false, true);
                ds.Opens.AddOpensRow(fd, "W1", wall, null, 1, 0, 0.9, 2.1, 0.15, 0.15, 0.15, 0.1, 0.075, 0.6, "Front", false, true, "None");
                ds.ExtWall.AddExtWallRow(fd, "Line", outerLine.ID, "E1", fd.WLF, fd.WLT, 5, fd.WT, "", "Back", 0, 0, 0, "", "", "", "", "", 50, 0, 0, 0, 0, false, true, true);
            }
            var path = ds.PLINE.AddPLINERow("Railingpath", "0;0;5;0;", "0;0;", "", 0, 0, 5, 0, "", "", "", 0, "", 0, 0, 0, 0, 0, false, false, "et", "R1", true);
            ds.Railng.AddRailngRow("R1", path, 3.75, 0.5, 0.15, 0.1, 0.15, 0.15, true);
            foreach (string type in new[] { "Normal", "Revolve" })
                ds.PLINE.AddPLINERow("Railing", "0;0;0.1;0;0.1;0.1;0;0.1;", "0;0;0;0;", "", 0.01, type == "Normal" ? 0.1 : 0.8, 0.4, 0, type, "", "", path.ID, "", 0, 0, 0, 0, 0, false, false, "et", "R1", true);
            var roof = ds.PLINE.AddPLINERow("Roof", "0;0;6;0;6;8;0;8;", "0;0;0;0;", "", 48, 28, 8, 6, "", "", "", 0, "", 0, 0, 0, 0, 0, false, true, "Roof", "RF1", true);
            ds.LINE.AddLINERow("Ridge", 3, 0, 0, 3, 8, 0, "Roof", "R1", "", 8, roof.ID, 0, 0, "", "", "", "", "", 0, 0, 0, 2, 0, false, false, true);
            ds.RoofVally.AddRoofVallyRow("RF1", roof, 3, 0, 2, 6.75, 0, 0, 0.15, true, 80);
        }

        /// <summary>Writes the project to house.xml in the folder, as the program saves it.</summary>
        public static void Write(string folder, Action<BuildingDBase> change = null)
        {
            var ds = new BuildingDBase();
            Fill(ds);
            change?.Invoke(ds);
            ds.WriteXml(Path.Combine(folder, "house.xml"), System.Data.XmlWriteMode.WriteSchema);
        }

        /// <summary>Starts a trial, opens house.xml from the File menu and waits for the quantity manager.</summary>
        public static LevelManager Open(User user, out Form main)
        {
            main = user.StartTrial();
            user.Click(main, "openToolStripMenuItem");
            user.ChooseFile(Path.Combine(user.Folder, "house.xml"), "Open");
            var levelManager = (LevelManager)user.WaitFor("LevelManager");
            user.Until(() => user.On(levelManager, () => Tree(levelManager).Nodes.Count > 0 || Get<Button>(levelManager, "btnStoreyData").Visible), 10, "the quantity manager");
            user.Press(levelManager, "btnStoreyData");
            user.Until(() => user.On(levelManager, () => Get<Button>(levelManager, "btnColumns").Visible), 10, "the element buttons");
            return levelManager;
        }

        public static T Get<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        public static TreeView Tree(Form levelManager) => User.All(levelManager).OfType<TreeView>().First();

        /// <summary>The values of a column of a grid's rows, as shown.</summary>
        public static string[] Column(User user, Form form, string grid, int column) =>
            user.On(form, () => Get<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells[column].Value)).ToArray());

        /// <summary>Selects the storey in the tree, as a click on its node does.</summary>
        public static void Select(User user, Form levelManager, string storey) =>
            user.On(levelManager, () => { var tree = Tree(levelManager); tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == storey); });

        /// <summary>Edits a grid cell as a user does: begins the edit, types, ends it.</summary>
        public static void Edit(User user, Form form, string grid, int row, int column, string text) => user.On(form, () =>
        {
            var g = Get<DataGridView>(form, grid);
            g.Focus();
            g.CurrentCell = g.Rows[row].Cells[column];
            g.BeginEdit(true);
            g.EditingControl.Text = text;
            g.EndEdit();
            g.CurrentCell = g.Rows[row].Cells[1];
        });
    }
}
