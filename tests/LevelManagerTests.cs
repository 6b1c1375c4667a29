/*
 * Drives the quantity manager form with a scripted user in xUnit tests. Each test opens the house
 * project, acts on the form's controls and then checks the rows of the project's data set, read
 * through Data and Storey. Play wraps User.Play with a folder setup that writes the project, can
 * alter it first through a change callback, and can add a session.txt script for the AutoCAD
 * picks. Grid and ColumnOf find grid columns by their bound property name, not by position. Form
 * access goes through user.On, and each scenario ends with user.Quit on the main window before
 * Passed is checked.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.AutoCAD.Interop.Common;
using DraveLin;
using Xunit;
using static Tests.House;

namespace Tests
{
    /// <summary>The quantity manager's jobs, each on the house project opened from the program's start.</summary>
    public class LevelManagerTests
    {
        /// <summary>
        /// Returns the User.Run so a caller can still read its Log after Passed; session.txt is
        /// written only when session is non-null.
        /// </summary>
        static User.Run Play(Action<User> scenario, Action<BuildingDBase> change = null, string session = null) =>
            User.Play(scenario, folder =>
            {
                // The project is written into the folder User.Play supplies before the session
                // script is added beside it.
                Write(folder, change);
                if (session != null) File.WriteAllText(Path.Combine(folder, "session.txt"), session);
            });

        /// <summary>
        /// Reads the live data set, so it sees edits made through the form; First throws when no
        /// storey has that FN, which fails the test.
        /// </summary>
        static BuildingDBase.FDRow Storey(string name) => Data.FD.Cast<BuildingDBase.FDRow>().First(f => f.FN == name);

        /// <summary>
        /// Returns one grid column's cell values as strings, skipping the new-row placeholder;
        /// Convert.ToString gives an empty string for a null cell.
        /// </summary>
        static string[] Grid(User user, Form form, string grid, string property) => user.On(form, () =>
        {
            var g = Get<DataGridView>(form, grid);
            // Looking the column up by DataPropertyName keeps the index right if the grid's
            // columns are reordered.
            int column = g.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == property).Index;
            return g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        });

        /// <summary>
        /// Gives the column index that Edit needs, since Edit addresses a cell by row and column
        /// number.
        /// </summary>
        static int ColumnOf(User user, Form form, string grid, string property) =>
            user.On(form, () => Get<DataGridView>(form, grid).Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == property).Index);

        /// <summary>
        /// G (+1) is expected to show columns C1 and C2 at level 3.6 and its beams at the storey's
        /// BLF, while G (+0) shows columns at 0.45.
        /// </summary>
        [Fact]
        public void The_storey_tree_filters_the_grids_and_the_range_rebuilds_it()
        {
            Play(user =>
            {
                var lm = Open(user, out var main);
                Select(user, lm, "G (+1)");
                Assert.Equal(new[] { "C1", "C2" }, Grid(user, lm, "dgvColumns", "CN"));
                // Levels are parsed back from cell text, so they are compared to six decimal
                // places.
                Assert.All(Grid(user, lm, "dgvColumns", "LF"), lf => Assert.Equal(3.6, double.Parse(lf), 6));
                Assert.Equal(new[] { Storey("G (+1)").BLF.ToString() }, Grid(user, lm, "dgvBeams", "LF"));
                Select(user, lm, "G (+0)");
                Assert.All(Grid(user, lm, "dgvColumns", "LF"), lf => Assert.Equal(0.45, double.Parse(lf), 6));

                user.On(lm, () => { Get<ComboBox>(lm, "cmbToLevel").SelectedItem = "G (+2)"; });
                // Choosing G (+2) as the top level rebuilds the tree with the highest storey
                // first, down to Plinth.
                Assert.Equal(new[] { "G (+2)", "G (+1)", "G (+0)", "Plinth" }, user.On(lm, () => Tree(lm).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
                user.Quit(main);
            }).Passed();
        }

        [Fact]
        public void Each_element_button_shows_its_grid_and_edits_go_into_the_data()
        {
            Play(user =>
            {
                var lm = Open(user, out var main);
                Select(user, lm, "G (+1)");
                // Each button must make its own grid visible within the Until limit; the loop ends
                // on the columns button so the edit below goes to dgvColumns.
                foreach (var (button, grid) in new[] { ("btnBeam", "dgvBeams"), ("btnWalls", "dgvInnerWalls"), ("btnExtWalls", "dgvOuterWalls"), ("btnDoors", "dgvOpening"), ("btnColCaps", "dgvColCaps"), ("btnRailing", "dgvRailing"), ("btnColumns", "dgvColumns") })
                {
                    user.Press(lm, button);
                    user.Until(() => user.On(lm, () => Get<DataGridView>(lm, grid).Visible), 10, grid);
                }
                // Row 1 of G (+1)'s columns is C2, following the C1, C2 order checked in the first
                // test; the value is then read from the data row, so the grid edit must reach the
                // data set.
                Edit(user, lm, "dgvColumns", 1, ColumnOf(user, lm, "dgvColumns", "RF"), "175");
                Assert.Equal(175, Storey("G (+1)").GetCOLRows().First(c => c.CN == "C2").RF);
                user.Quit(main);
            }).Passed();
        }

        [Fact]
        public void Copy_down_up_and_all_fill_the_selected_cells_from_the_Edit_menu()
        {
            Play(user =>
            {
                var lm = Open(user, out var main);
                Select(user, lm, "G (+0)");
                int rf = ColumnOf(user, lm, "dgvColumns", "RF");
                // Sets the source row's RF to 200 when the source is row 0 and to 150 otherwise,
                // selects the RF cells of rows 0 and 1, then clicks the given Edit menu item on
                // the main form.
                Action<string, int> copy = (item, source) =>
                {
                    Edit(user, lm, "dgvColumns", source, rf, source == 0 ? "200" : "150");
                    user.On(lm, () =>
                    {
                        var g = Get<DataGridView>(lm, "dgvColumns");
                        // The grid gets focus and a fresh selection of just the two RF cells,
                        // because the copy commands fill the selected cells.
                        g.Focus();
                        g.ClearSelection();
                        g.Rows[0].Cells[rf].Selected = g.Rows[1].Cells[rf].Selected = true;
                    });
                    user.Click(main, item);
                };
                // The rows are fetched once, and Until re-reads their RF each time, so the waits
                // see later changes.
                var columns = Storey("G (+0)").GetCOLRows();
                copy("controlToolStripMenuItem", 0);
                // Copy down from row 0: row 0 is 200, so both rows end at 200.
                user.Until(() => columns.All(c => c.RF == 200), 10, "the copy down");
                copy("controlUpToolStripMenuItem", 1);
                // Copy up from row 1: row 1 is 150, so both rows end at 150; the copy to all from
                // row 1 then keeps both at 150.
                user.Until(() => columns.All(c => c.RF == 150), 10, "the copy up");
                copy("controlAllToolStripMenuItem", 1);
                user.Until(() => columns.All(c => c.RF == 150), 10, "the copy to all");
                user.Quit(main);
            }).Passed();
        }

        /// <summary>
        /// The level change is passed on as a difference: C1 on G (+0) goes from 0.45 to 0.6, that
        /// is +0.15, so C1 on G (+1) goes from 3.6 to 3.75.
        /// </summary>
        [Fact]
        public void Apply_to_all_floors_passes_a_level_change_to_the_same_element_on_the_other_storeys()
        {
            Play(user =>
            {
                var lm = Open(user, out var main);
                Select(user, lm, "G (+0)");
                user.On(lm, () => Get<CheckBox>(lm, "chkApplyToAllFloors").Checked = true);
                Edit(user, lm, "dgvColumns", 0, ColumnOf(user, lm, "dgvColumns", "LF"), "0.6");
                Assert.Equal(0.6, Storey("G (+0)").GetCOLRows().First(c => c.CN == "C1").LF, 6);
                Assert.Equal(3.75, Storey("G (+1)").GetCOLRows().First(c => c.CN == "C1").LF, 6);
                // C2 is a different element, so it keeps its 3.6.
                Assert.Equal(3.6, Storey("G (+1)").GetCOLRows().First(c => c.CN == "C2").LF, 6);

                user.Press(lm, "btnWalls");
                Edit(user, lm, "dgvInnerWalls", 0, ColumnOf(user, lm, "dgvInnerWalls", "LT"), "2.7");
                // G (+1)'s first inner wall is expected to end 0.3 below its storey's WLT after G
                // (+0)'s wall top is set to 2.7.
                Assert.Equal(Storey("G (+1)").WLT - 0.3, Storey("G (+1)").GetWALLRows()[0].LT, 6);
                user.Quit(main);
            }).Passed();
        }

        [Fact]
        public void A_new_column_type_is_drawn_again_from_the_picks_in_AutoCAD()
        {
            var run = Play(user =>
            {
                var lm = Open(user, out var main);
                // The layer is added so the outline drawn from the session script can be put on
                // ProEST_Column, as the log check after the run expects.
                Program.objACAD.ActiveDocument.Layers.Add("ProEST_Column");
                Select(user, lm, "G (+0)");
                user.On(lm, () => Get<CheckBox>(lm, "chkApplyToAllFloors").Checked = true);
                // The edit is posted rather than run through On, so the test can go on to answer
                // the dialogs that the type change raises.
                user.Post(lm, () => Edit(user, lm, "dgvColumns", 0, ColumnOf(user, lm, "dgvColumns", "Type"), "Tapered"));
                // The dialogs are answered in order: a Yes to confirm the change, then OK to four
                // prompts about drawing, selecting and picking the centre.
                Assert.Contains("change the column type", user.Answer("Yes"));
                Assert.Contains("Draw column", user.Answer("OK"));
                Assert.Contains("Do not press OK", user.Answer("OK"));
                Assert.Contains("Select column", user.Answer("OK"));
                Assert.Contains("center point", user.Answer("OK"));
                var c1 = Storey("G (+0)").GetCOLRows().First(c => c.CN == "C1");
                // The session draws a 0.4 by 0.4 square from 1,1 to 1.4,1.4, so the new row gets
                // area 0.16, side 0.4 and centre 1.2,1.2 at height 0.
                user.Until(() => c1.Type == "Tapered", 10, "the new type");
                Assert.Equal(0.16, c1.A, 6);
                Assert.Equal(new[] { 1.2, 1.2, 0.0 }, new[] { c1.CX, c1.CY, c1.CZ });
                Assert.Equal(0.4, c1.L, 6);
                user.Quit(main);
            }, session: "pline 1,1 1.4,1 1.4,1.4 1,1.4 closed\npick last\nat 1.2,1.2\n");
            run.Passed();
            // The run's log must show an LWPOLYLINE on ProEST_Column with area 0.16.
            Assert.Contains(run.Log, l => l.StartsWith("layer LWPOLYLINE") && l.Contains("layer=ProEST_Column") && l.Contains("area=0.16"));
        }

        /// <summary>
        /// The change callback adds a second door at X 3 on every inner wall before the project
        /// opens.
        /// </summary>
        [Fact]
        public void An_inner_wall_set_as_outer_wall_moves_with_its_doors_on_every_storey()
        {
            Play(user =>
            {
                var lm = Open(user, out var main);
                Select(user, lm, "G (+0)");
                user.Press(lm, "btnWalls");
                var grid = Get<DataGridView>(lm, "dgvInnerWalls");
                user.Until(() => user.On(lm, () => grid.Visible), 10, "the inner walls");
                user.On(lm, () => { grid.ClearSelection(); grid.Rows[0].Selected = true; });
                // OnEnter is raised on the grid before its context menu is read, and the menu item
                // is then expected to read "Set as OuterWall".
                user.Raise(grid, "OnEnter", EventArgs.Empty);
                var menu = user.On(lm, () => grid.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Name == "changeToolStripMenuItem"));
                Assert.Equal("Set as OuterWall", user.On(lm, () => menu.Text));
                user.Post(lm, menu.PerformClick);
                // Once no inner walls are left, each of the two storeys is expected to hold its
                // existing E1 and the moved W1 as outer walls.
                user.Until(() => Data.WALL.Count == 0, 10, "the inner walls to go");
                Assert.Equal(new[] { "E1", "E1", "W1", "W1" }, Data.ExtWall.Cast<BuildingDBase.ExtWallRow>().Select(w => w.WN).OrderBy(n => n));
                // Deleted rows are skipped because reading the fields of a deleted DataRow throws.
                var doors = Data.Opens.Cast<BuildingDBase.OpensRow>().Where(o => o.RowState != System.Data.DataRowState.Deleted).ToArray();
                Assert.All(doors, o => Assert.Equal("W1", o.ExtWallRow.WN));
                // Both doors on each storey, the one at X 1 and the added one at X 3, must now
                // belong to outer wall W1.
                Assert.Equal(new[] { 1.0, 1.0, 3.0, 3.0 }, doors.Select(o => o.X).OrderBy(x => x));
                user.Quit(main);
            }, ds =>
            {
                // A second door on the wall on each storey.
                foreach (var wall in ds.WALL.Cast<BuildingDBase.WALLRow>().ToArray())
                    ds.Opens.AddOpensRow(wall.FDRow, "W1", wall, null, 3, 0, 0.9, 2.1, 0.15, 0.15, 0.15, 0.1, 0.075, 0.6, "Front", false, true, "None");
            }).Passed();
        }

        /// <summary>
        /// A beam breadth of 0.3 set as the default for G (+0) reaches G (+0)'s beams after a Yes,
        /// while G (+1)'s beams keep 0.23.
        /// </summary>
        [Fact]
        public void A_storey_default_spreads_to_the_active_storeys_elements_and_a_bad_number_is_refused()
        {
            Play(user =>
            {
                var lm = Open(user, out var main);
                // The Storey Level Manager button is hidden and disabled in this version; its pane
                // is shown as that button would show it.
                user.On(lm, () => { var nav = Get<TabControl>(lm, "tbNavPane"); nav.SelectedIndex = 1; });
                // The pane must be visible before its text boxes can be typed into.
                user.Until(() => user.On(lm, () => Get<TextBox>(lm, "txtSDBT").Visible), 10, "the storey levels");
                Select(user, lm, "G (+0)");
                user.TypeAndLeave(lm, "txtSDBT", "0.3");
                Assert.Contains("Breadth to all beams", user.Answer("Yes"));
                user.Until(() => Storey("G (+0)").GetBEAMRows()[0].B == 0.3, 10, "the beam breadth");
                Assert.Equal(0.23, Storey("G (+1)").GetBEAMRows()[0].B);

                // "1.2.3" is not a number, so an Invalid data message is expected, and a valid 3
                // is typed afterwards.
                user.TypeAndLeave(lm, "txtSDBLF", "1.2.3");
                Assert.Contains("Invalid data", user.Answer("OK"));
                user.TypeAndLeave(lm, "txtSDBLF", "3");
                user.Quit(main);
            }).Passed();
        }

        /// <summary>
        /// The change callback empties the project, clearing the element tables before FD, the
        /// storeys that own their rows.
        /// </summary>
        [Fact]
        public void Project_defaults_create_the_storeys_of_a_new_project()
        {
            Play(user =>
            {
                var lm = Open(user, out var main);
                user.Press(lm, "btnProjData");
                user.Until(() => user.On(lm, () => Get<Button>(lm, "btnPDApply").Visible), 10, "the project defaults");
                user.On(lm, () => Get<ComboBox>(lm, "cmbToLevel").SelectedItem = "G (+2)");
                user.Type(lm, "txtPDColH", "3");
                user.Press(lm, "btnPDApply");
                // With G (+2) as the top level, Apply creates four storeys, Plinth through G (+2).
                user.Until(() => Data.FD.Count == 4, 10, "the storeys");
                Assert.Equal(new[] { "Plinth", "G (+0)", "G (+1)", "G (+2)" }, Data.FD.Cast<BuildingDBase.FDRow>().Select(f => f.FN));
                var dt = Data.DT[0];
                double datum = ProESTMDI.ME.dsDefaults.Options[0].Datam;
                var g1 = Storey("G (+1)");
                // With a column height of 3, and taking datum 0, PLvl 0.45 and ST 0.15 as an
                // example, G (+1)'s CLF is 0 + 0.45 + 3 + 0.15 = 3.6; its SLT is 3.6 + 3 + 0.15 =
                // 6.75, and its BLF is SLT less ST and BH.
                Assert.Equal(datum + dt.PLvl + 3 + dt.ST, g1.CLF, 6);
                Assert.Equal(g1.CLF + 3 + dt.ST, g1.SLT, 6);
                Assert.Equal(g1.SLT - dt.ST - dt.BH, g1.BLF, 6);
                // Plinth's column level starts at the foundation depth below the datum.
                Assert.Equal(datum - dt.FLvl, Storey("Plinth").CLF, 6);
                Assert.Equal(new[] { "G (+2)", "G (+1)", "G (+0)", "Plinth" }, user.On(lm, () => Tree(lm).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
                // Node names number the storeys from 1 for Plinth to 4 for G (+2).
                Assert.Equal(new[] { "4", "3", "2", "1" }, user.On(lm, () => Tree(lm).Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray()));
                // The grids hold the selected storey's rows only, as after a click on its node.
                Assert.Equal(Storey("Plinth").GetCOLRows().Select(c => c.CN), Grid(user, lm, "dgvColumns", "CN"));
                user.Quit(main);
            }, ds => { ds.Opens.Clear(); ds.COL.Clear(); ds.CAPS.Clear(); ds.BEAM.Clear(); ds.WALL.Clear(); ds.ExtWall.Clear(); ds.FD.Clear(); }).Passed();
        }

        /// <summary>
        /// The first round cancels before any Apply, so 9.5 falls back to the original FLvl; the
        /// second round applies 2.2 first, so Cancel falls back to 2.2.
        /// </summary>
        [Fact]
        public void Cancel_drops_an_application_default_that_was_not_applied()
        {
            Play(user =>
            {
                var lm = Open(user, out var main);
                user.Press(lm, "btnAppDefaults");
                user.Until(() => user.On(lm, () => Get<Button>(lm, "btnADCancel").Visible), 10, "the application defaults");
                double before = ProESTMDI.ME.dsDefaults.Defaults[0].FLvl;
                foreach (double kept in new[] { before, 2.2 })
                {
                    // The second time after an Apply.
                    if (kept != before) { user.Type(lm, "txtADFoundDepth", "2.2"); user.Press(lm, "btnADApply"); }
                    user.Type(lm, "txtADFoundDepth", "9.5");
                    user.Press(lm, "btnADCancel");
                    // The text box is compared with kept.ToString(), and the defaults row is
                    // checked as well, so both the form and the data must drop 9.5.
                    user.Until(() => user.On(lm, () => Get<TextBox>(lm, "txtADFoundDepth").Text) == kept.ToString(), 10, "the kept value");
                    Assert.Equal(kept, ProESTMDI.ME.dsDefaults.Defaults[0].FLvl);
                }
                user.Quit(main);
            }).Passed();
        }

        /// <summary>
        /// The section panel is copied from the screen and must show more than 20 cyan pixels. A
        /// wheel step then zooms it and a middle-button drag pans it, and the reset button restores
        /// both.
        /// </summary>
        [Fact]
        public void The_section_and_plan_views_are_drawn_and_zoom_pan_and_reset()
        {
            Play(user =>
            {
                var lm = Open(user, out var main);
                Select(user, lm, "G (+0)");
                var section = Get<Panel>(lm, "pnlSecnalView");
                var plan = Get<Panel>(lm, "pnlGraphPlanView");
                Func<Panel, Bitmap> shot = panel => user.On(lm, () =>
                {
                    var bmp = new Bitmap(panel.Width, panel.Height);
                    // CopyFromScreen reads what is actually on screen, so the panels are refreshed
                    // first.
                    using (var g = Graphics.FromImage(bmp)) g.CopyFromScreen(panel.PointToScreen(Point.Empty), Point.Empty, panel.Size);
                    return bmp;
                });
                Func<Bitmap, Color, int> count = (bmp, color) =>
                    Enumerable.Range(0, bmp.Width * bmp.Height).Count(i => bmp.GetPixel(i % bmp.Width, i / bmp.Width).ToArgb() == color.ToArgb());
                user.On(lm, () => { section.Refresh(); plan.Refresh(); });
                Assert.True(count(shot(section), Color.Cyan) > 20, "the section view shows the columns");

                // The drawing object is read from LevelManager's private objDrawing field, so its
                // scale and origin can be checked directly.
                var drawing = (DrawingFunctions)typeof(LevelManager).GetField("objDrawing", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lm);
                float ox = drawing.OX;
                user.Raise(section, "OnMouseHover", EventArgs.Empty);
                // One wheel notch of -120 is expected to change ScaleX from 1 to 1.05.
                user.Raise(lm, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120));
                Assert.Equal(1.05f, drawing.ScaleX, 3);
                user.Raise(section, "OnMouseDown", new MouseEventArgs(MouseButtons.Middle, 1, 100, 100, 0));
                user.Raise(section, "OnMouseMove", new MouseEventArgs(MouseButtons.Middle, 0, 130, 90, 0));
                // A middle drag from (100,100) to (130,90) moves the origin by dx = +30; the dy of
                // -10 is not checked.
                Assert.Equal(ox + 30, drawing.OX, 3);
                user.Press(lm, "btnResetSecnal");
                user.Until(() => drawing.ScaleX == 1f && drawing.OX == ox, 10, "the reset");
                user.Quit(main);
            }).Passed();
        }

        /// <summary>
        /// Clicking column 7 of the railing grid or column 5 of the roof grid opens a levels
        /// dialog, where row 0, column 1 takes the new level.
        /// </summary>
        [Fact]
        public void Railing_and_ridge_levels_are_edited_in_their_dialogs()
        {
            Play(user =>
            {
                var lm = Open(user, out var main);
                foreach (var (button, grid, column, dialog, level) in new[] { ("btnRailing", "dgvRailing", 7, "RailingLevels", "0.2"), ("btnRoof", "dgvRoof", 5, "EditRidgeLevels", "2.5") })
                {
                    user.Press(lm, button);
                    var g = Get<DataGridView>(lm, grid);
                    user.Until(() => user.On(lm, () => g.Visible && g.Rows.Count > 0), 10, grid);
                    // OnCellClick is protected, so it is invoked by reflection; it is posted so
                    // that WaitFor can find the dialog it opens.
                    user.Post(lm, () => g.GetType().GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { new DataGridViewCellEventArgs(column, 0) }));
                    var levels = user.WaitFor(dialog);
                    Edit(user, levels, "dgvLevels", 0, 1, level);
                    user.Press(levels, "btnOK");
                    user.Until(() => !levels.Visible, 10, "the dialog to close");
                }
                // The railing level lands in the P field of the Normal railing PLINE row, and the
                // ridge level lands in D4 of the Ridge LINE row.
                Assert.Equal(0.2, Data.PLINE.Cast<BuildingDBase.PLINERow>().First(p => p.Cat == "Railing" && p.Type == "Normal").P, 6);
                Assert.Equal(2.5, Data.LINE.Cast<BuildingDBase.LINERow>().First(l => l.Cat == "Ridge").D4, 6);
                user.Quit(main);
            }).Passed();
        }

        /// <summary>
        /// The first reference name narrows columns to C1 and capitals to CAPC1. Menu and toolbar
        /// items on the main form then switch the grid to the parapet and the area excavation.
        /// </summary>
        [Fact]
        public void The_reference_name_filters_columns_and_capitals_and_the_main_menu_jumps_to_excavation_and_parapet()
        {
            Play(user =>
            {
                var lm = Open(user, out var main);
                Select(user, lm, "G (+0)");
                var reference = Get<ComboBox>(lm, "cmbReferenceNos");
                // The index is set to -1 before 0 so the selection changes, and the filter is
                // applied even when entry 0 was already selected.
                Action filter = () => user.On(lm, () => { reference.SelectedIndex = -1; reference.SelectedIndex = 0; });
                filter();
                Assert.Equal(new[] { "C1" }, Grid(user, lm, "dgvColumns", "CN"));
                user.Press(lm, "btnColCaps");
                user.Until(() => user.On(lm, () => Get<DataGridView>(lm, "dgvColCaps").Visible), 10, "the capitals");
                filter();
                Assert.Equal(new[] { "CAPC1" }, Grid(user, lm, "dgvColCaps", "CN"));

                user.Click(main, "parapetWallToolStripMenuItem");
                user.Until(() => user.On(lm, () => Get<DataGridView>(lm, "dgvParapet").Visible), 10, "the parapet grid");
                // The excavation item is clicked directly on the main form's tbStoreyData toolbar.
                user.On(main, () => ((ToolStrip)main.Controls["tbStoreyData"]).Items["tsOpenExcavation"].PerformClick());
                user.Until(() => user.On(lm, () => Get<DataGridView>(lm, "dgvAreaExcavation").Visible), 10, "the area excavation grid");
                user.Quit(main);
            }).Passed();
        }
    }
}
