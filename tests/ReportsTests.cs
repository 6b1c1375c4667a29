/*
 * Drives the estimating application through a scripted user on a prepared house project and checks
 * what its reports, bill of quantities, abstract dialogs and exports show. Each test runs inside
 * User.Play, whose second argument writes the project folder, sometimes with extra rows from
 * SlabAndFooting or Pits, before Open brings up the main window. Work on forms goes through
 * user.On so it runs on the form's own thread. Report flattens a rendered report into " | "-joined
 * rows that the tests match as strings or split back into cells. Several tests hold those measured
 * rows against the bill table from Report().WebReport(), so both views of one quantity must agree.
 */
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DraveLin;
using Xunit;
using static Tests.House;

namespace Tests
{
    /// <summary>The reports, the CPWD abstract and the exports, on the house project.</summary>
    public class ReportsTests
    {
        /// <summary>
        /// Opens the report as its menu item does once the dongle check lets it (the dongle
        /// stand-in never does) and returns the viewer's rows: group | item | kind | reference | …
        /// </summary>
        static string[] Report(User user, Form main, string definition)
        {
            // Sets the shared CurrentReport and creates the Reports form inside one call on the
            // main form's thread, so no other work runs between choosing the definition and
            // showing it.
            user.On(main, () => { ProESTMDI.ME.CurrentReport = definition; new Reports().Show(); });
            var report = user.WaitFor("Reports");
            // The wait ends on whichever named control appears first, the grid or an error
            // control, so a report that fails does not hold the test for the whole timeout.
            user.Until(() => user.On(report, () => User.All(report).Any(c => c.Name == "grid" || c.Name == "error")), 30, "the report");
            return user.On(report, () =>
            {
                var grid = User.All(report).OfType<DataGridView>().First();
                // Convert.ToString turns a null cell into an empty string, which is why some
                // expected rows hold an empty field between two separators, as in "W1 |  |
                // 2.9325".
                var rows = grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" | ", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToArray();
                // The window is closed before the rows are returned, so it is not left open when
                // the next Report call waits for a "Reports" window.
                report.Close();
                return rows;
            });
        }

        /// <summary>
        /// First throws when no control is named "parameters"; callers wait for that control before
        /// reading it.
        /// </summary>
        static string Parameter(Form report) => User.All(report).First(c => c.Name == "parameters").Text;

        /// <summary>
        /// The house with a slab on G (+0) and one 4 x 5 on the plinth, a footing below C1, a round
        /// one 1 across at (10.5, 10) and one with its volume given (TA 1, Vol 0.5), and a round
        /// column C5 0.4 across at (10.2, 10) on G (+0), each 0.45 or 3.15 high.
        /// </summary>
        static void SlabAndFooting(BuildingDBase ds)
        {
            // First throws when the written project has no floor named "G (+0)"; the same holds
            // for "Plinth" below.
            var fd = ds.FD.Cast<BuildingDBase.FDRow>().First(f => f.FN == "G (+0)");
            // The outline is "x;y;" pairs: a 5.3 x 6.3 rectangle, whose area 33.39 and perimeter
            // 23.2 are passed here in that order and to the slab row in the reverse order.
            var slab = ds.PLINE.AddPLINERow("Slab", "0;0;5.3;0;5.3;6.3;0;6.3;", "0;0;0;0;", "", 33.39, 23.2, 5.3, 6.3, "", "", "", 0, "", 0, 0, 0, 0, 0, false, true, "et", "S1", true);
            // The slab takes the floor row's own SLF and SLT fields, so its levels follow whatever
            // the written project gives that floor.
            ds.SLAB.AddSLABRow(fd, "S1", fd.SLF, fd.SLT, 23.2, 33.39, true, 0, "", "", slab, "", 80);
            var plinth = ds.FD.Cast<BuildingDBase.FDRow>().First(f => f.FN == "Plinth");
            // A 4 x 5 outline, area 20 and perimeter 18; the first test expects its PCC bed as 20
            // x 0.1 = 2.
            var floor = ds.PLINE.AddPLINERow("Slab", "0;0;4;0;4;5;0;5;", "0;0;0;0;", "", 20, 18, 4, 5, "", "", "", 0, "", 0, 0, 0, 0, 0, false, true, "et", "S0", true);
            ds.SLAB.AddSLABRow(plinth, "S0", plinth.SLF, plinth.SLT, 18, 20, true, 0, "", "", floor, "", 80);
            // The square runs from -0.45 to 0.75 on both axes, so 1.2 x 1.2: area 1.44, perimeter
            // 4.8. Between -1.5 and -1.05 it is 0.45 deep, giving the 0.648 of concrete the volume
            // report must show for C1.
            var footing = ds.PLINE.AddPLINERow("Footing", "-0.45;-0.45;0.75;-0.45;0.75;0.75;-0.45;0.75;", "0;0;0;0;", "", 1.44, 4.8, 1.2, 1.2, "", "", "", 0, "", 0, 0, 0, 0, 0, false, true, "et", "F1", true);
            ds.Footings.AddFootingsRow("C1", "", 1.44, -1.5, -1.05, 0, 80, 0, footing, true);
            // Two points 1 apart with the "Circle" shape give a diameter of 1, so area π/4 and
            // perimeter π.
            var round = ds.PLINE.AddPLINERow("Footing", "10;10;11;10;", "1;1;", "", Math.PI / 4, Math.PI, 1, 1, "", "Circle", "", 0, "", 0, 0, 0, 0, 0, false, true, "et", "F2", true);
            ds.Footings.AddFootingsRow("C2", "", Math.PI / 4, -1.5, -1.05, 0, 80, 0, round, true);
            var given = ds.PLINE.AddPLINERow("Footing", "20;0;21;0;21;1;20;1;", "0;0;0;0;", "", 1, 4, 1, 1, "", "", "", 0, "", 0, 0, 0, 0, 0, false, true, "et", "F3", true);
            // Unlike C1 and C2, this row passes 1 and 0.5 where they pass 0, so the bill adds 0.5
            // as given instead of area times depth.
            ds.Footings.AddFootingsRow("C3", "", 1, -1.5, -1.05, 1, 80, 0.5, given, true);
            // Two points 0.4 apart make the diameter, so area 0.04π (π x 0.2²) and perimeter 0.4π.
            var column = ds.PLINE.AddPLINERow("Column", "10;10;10.4;10;", "1;1;", "", 0.04 * Math.PI, 0.4 * Math.PI, 0.4, 0.4, "", "", "", 0, "", 0, 0, 0, 0, 0, false, true, "et", "C5", true);
            ds.COL.AddCOLRow(fd, "C5", fd.CLF, fd.CLT, 0.04 * Math.PI, column.Vtx, column, 10.2, 10, 0, 0, "", "Circle", "General", "", "", 0.4, 0.4, 0.4 * Math.PI, 160, 0, false, false, true);
        }

        [Fact]
        public void The_reports_show_the_measured_quantities()
        {
            User.Play(user =>
            {
                Open(user, out var main);
                var volumes = Report(user, main, "DraveLin.VolumeSummary.rdlc");
                // 0.3 x 0.3 x 3.15 = 0.2835, the same plan size and height the AreaBasedItems row
                // below lists for C1.
                Assert.Contains("G (+0) | Columns | Quantity | C1 | Rectangle | 0.2835", volumes);
                Assert.Contains("G (+0) | Wall | Quantity | W1 |  | 2.9325", volumes);
                Assert.Contains("G (+0) | Slab | Quantity | G (+0) | Rectangle | 5.0085", volumes);
                Assert.Contains("Foundation | Footing Concrete | Quantity | C1 | Rectangle | 0.648", volumes);
                Assert.Contains("G (+0) | Wall | Quantity | W1 | Rectangle | -0.4347", volumes);
                Assert.Contains("G (+0) | Beams | Quantity | B1 | 0.5175 | 62.1", Report(user, main, "DraveLin.SteelBasedItems.rdlc"));
                var areas = Report(user, main, "DraveLin.AreaBasedItemsSummary.rdlc");
                // C1's 0.3 x 0.3 plan, 0.09, is taken off the floor area and so appears as a
                // negative.
                Assert.Contains("G (+0) | Floor Area | Column | C1 | -0.09", areas);
                Assert.Contains("Foundation | Footing Shuttering | Footing | C1 | 0.54", areas);
                Assert.Contains("G (+0) | Columns | Quantity |  | C1 | Rectangle | 0.3 | 0.3 | 3.15 | 1.2 | 0.09", Report(user, main, "DraveLin.AreaBasedItems.rdlc"));
                // Round outlines are measured across their diameter, wherever they stand: π x 1 x
                // 0.45 and π x 0.4 x 3.15.
                Assert.Contains("Foundation | Footing Shuttering | Footing | C2 | " + Math.PI * 0.45, areas);
                // The expected text is built from the double's default string form, so the report
                // cell must print the same digits.
                Assert.Contains("G (+0) | Column Shuttering Area | Column | C5 | " + Math.PI * 0.4 * 3.15, areas);
                // The outer wall's two long faces, 5 x 2.55, and the one sloped roof.
                Assert.Equal(2, areas.Count(r => r == "G (+0) | Internal Plastering | Outer Wall | E1 | 12.75"));
                Assert.Contains("Roof | Roof Plastering | Eaves Area | RF1 | 4.2", areas);

                // The bill totals what the report measures.
                var rows = areas.Select(r => r.Split(new[] { " | " }, StringSplitOptions.None)).ToArray();
                // Sums field 4 of every area row for the storey and item; double.Parse and the
                // Convert.ToString that built the rows both use the current culture.
                double Measured(string storey, string item) => rows.Where(r => r[0] == storey && r[1] == item).Sum(r => double.Parse(r[4]));
                var bill = user.On(main, () => new Report().WebReport()).Tables[0];
                // DataTable.Select filters on Activity; every line whose Desc starts with the
                // words is summed, so several lines sharing that opening add up.
                double Billed(string storey, string words) => bill.Select("Activity = '" + storey + "'").Where(r => ((string)r["Desc"]).StartsWith(words)).Sum(r => Convert.ToDouble(r["Quantity"]));
                // C1's 0.648, plus C2's area π/4 times its 0.45 depth (about 0.3534), plus C3's
                // given 0.5: about 1.5014.
                Assert.Equal(0.648 + Math.PI / 4 * 0.45 + 0.5, Billed("Foundation", "Reinforced cement concrete in footings"), 6);
                Assert.Equal(Measured("Foundation", "Footing Shuttering"), Billed("Foundation", "Formwork to the sides of footings"), 6);
                Assert.Equal(Measured("G (+0)", "Column Shuttering Area"), Billed("G (+0)", "Formwork to the faces of columns"), 6);
                Assert.Equal(Measured("G (+0)", "Internal Plastering"), Billed("G (+0)", "Cement plaster on the internal faces"), 6);
                // The plinth slab's bed of concrete, 20 x 0.1, as the report has it.
                Assert.Contains("Plinth Composition | PCC Filling | Quantity | Plinth | Non Geometry | 2", volumes);
                Assert.Equal(2, Billed("Foundation", "Plain cement concrete bed"), 6);
                user.Quit(main);
            }, folder => Write(folder, SlabAndFooting)).Passed();
        }

        /// <summary>Four pits 1.6 square below the house, each 2.1 deep (LF, as the Excavation grid asks).</summary>
        static void Pits(BuildingDBase ds)
        {
            // The pits start at x = 0, 5, 10 and 15, each 1.6 square: area 2.56, perimeter 6.4.
            for (int i = 0; i < 4; i++)
            {
                var pit = ds.PLINE.AddPLINERow("Excavation", $"{5 * i};0;{5 * i + 1.6};0;{5 * i + 1.6};1.6;{5 * i};1.6;", "0;0;0;0;", "", 2.56, 6.4, 1.6, 1.6, "", "", "", 0, "", 0, 0, 0, 0, 0, false, true, "et", "P" + i, true);
                ds.Excavation.AddExcavationRow("P" + i, 2.56, 2.1, 0, 0, true, pit);
            }
        }

        [Fact]
        public void The_bill_digs_and_backfills_the_pits_as_deep_as_the_report()
        {
            User.Play(user =>
            {
                Open(user, out var main);
                var rows = Report(user, main, "DraveLin.VolumeSummary.rdlc").Select(r => r.Split(new[] { " | " }, StringSplitOptions.None)).Where(r => r[0] == "Foundation").ToArray();
                // The volume report carries its quantity in field 5, one field later than the area
                // report's field 4, and items are matched by their opening text.
                double Measured(string item) => rows.Where(r => r[1].StartsWith(item)).Sum(r => double.Parse(r[5]));
                var bill = user.On(main, () => new Report().WebReport()).Tables[0].Select("Activity = 'Foundation'");
                // Only the first matching bill line is taken, unlike the first test, which sums;
                // First throws when none matches.
                double Billed(string words) => Convert.ToDouble(bill.First(r => ((string)r["Desc"]).StartsWith(words))["Quantity"]);
                // 4 pits x 2.56 m² x 2.1 m = 21.504.
                Assert.Equal(21.504, Measured("Excavation in Foundation"), 6);
                Assert.Equal(21.504, Billed("Excavating foundation pits"), 6);
                // Backfill is checked against the report's own figure, not a fixed number.
                Assert.Equal(Measured("Foundation Backfilling"), Billed("Refilling the excavated earth"), 6);
                user.Quit(main);
            }, folder => Write(folder, Pits)).Passed();
        }

        [Fact]
        public void The_flg_parameter_follows_the_edition_and_the_academic_edition_hides_export_and_print()
        {
            User.Play(user =>
            {
                Open(user, out var main);
                // For Enterprise nothing follows "flg =", and the comparison trims the parameter
                // text first.
                foreach (var (edition, flg) in new[] { (PEVersionType.Standard, "flg = false"), (PEVersionType.Acedamic, "flg = true"), (PEVersionType.Enterprise, "flg =") })
                {
                    // VersionType is static; the assembly turns off test parallelization, yet the
                    // value is still put back to Standard after the loop so later tests start from
                    // it.
                    Program.VersionType = edition;
                    user.On(main, () => new Reports().Show());
                    var report = user.WaitFor("Reports");
                    // This test waits for the parameters control rather than the grid, since only
                    // the parameter text and viewer buttons are checked.
                    user.Until(() => user.On(report, () => User.All(report).Any(c => c.Name == "parameters")), 30, "the report");
                    Assert.Equal(flg, user.On(report, () => Parameter(report)).Trim());
                    var viewer = user.On(report, () => User.All(report).OfType<Microsoft.Reporting.WinForms.ReportViewer>().First());
                    // For Standard and Enterprise both buttons must show; for the academic edition
                    // the conjunction must be false, so at least one is hidden.
                    Assert.Equal(edition != PEVersionType.Acedamic, user.On(report, () => viewer.ShowExportButton && viewer.ShowPrintButton));
                    user.On(report, report.Close);
                }
                Program.VersionType = PEVersionType.Standard;
                user.Quit(main);
            }, folder => Write(folder)).Passed();
        }

        [Fact]
        public void The_CPWD_abstract_prices_the_bill_inserts_a_line_and_exports_it_to_Excel()
        {
            User.Play(user =>
            {
                Open(user, out var main);
                user.Click(main, "cPDWDToolStripMenuItem");
                var bill = user.WaitFor("CPDWD");
                var grid = Get<DataGridView>(bill, "dgvCpwd");
                var boq = ProESTMDI.ME.dsbuildingDBase.IPC_BOQ;
                // The bill is filled while the dialog opens; it is whole once its count stops growing.
                user.Until(() => { int n = user.On(bill, () => boq.Count); System.Threading.Thread.Sleep(500); return n > 0 && n == user.On(bill, () => boq.Count); }, 30, "the whole bill");
                // The baseline for checking that editing adds no line and that the add item adds
                // exactly one.
                int count = ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.Count;
                // FindIndex returns -1 when no row matches; the index is found again after lines
                // move.
                Func<int> columnsRow = () => user.On(bill, () => grid.Rows.Cast<DataGridViewRow>().ToList().FindIndex(r => Convert.ToString(r.Cells[0].Value) == "G (+0)" && Convert.ToString(r.Cells[1].Value).StartsWith("Reinforced cement concrete in columns")));
                int columns = columnsRow();
                // Greater than zero rejects both -1 and row 0.
                Assert.True(columns > 0, "the bill has the columns of G (+0)");
                // Field 4 holds the quantity, twice the 0.2835 the volume report gives C1, i.e.
                // 0.567.
                Assert.Equal(2 * 0.2835, user.On(bill, () => Convert.ToDouble(grid.Rows[columns].Cells[4].Value)), 6);
                Edit(user, bill, "dgvCpwd", columns, 3, "2500");
                // Amount in field 5 is the rate times the quantity, rounded to three places: 2500
                // x 0.567 = 1417.5.
                Assert.Equal(Math.Round(2500 * 2 * 0.2835, 3), user.On(bill, () => Convert.ToDouble(grid.Rows[columns].Cells[5].Value)), 6);
                // A cell made current adds no line to the bill.
                Assert.Equal(count, boq.Count);

                // With row 0 current and selected, the add item must insert one empty line right
                // after it, at table row 1.
                user.On(bill, () => { grid.CurrentCell = grid.Rows[0].Cells[0]; grid.ClearSelection(); grid.Rows[0].Selected = true; grid.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Name == "addToolStripMenuItem").PerformClick(); });
                Assert.Equal(count + 1, ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.Count);
                Assert.Equal("", ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.Rows[1]["Activity"].ToString());

                // A line dragged from row 2 and dropped on row 5 moves there.
                object[] moved = boq.Rows[2].ItemArray;
                user.On(bill, () =>
                {
                    // Display rectangles are in grid client coordinates, so the mouse-down uses
                    // them directly, while the drop point is turned into screen coordinates, as
                    // DragEventArgs carries them.
                    Rectangle from = grid.GetRowDisplayRectangle(2, false);
                    user.Raise(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X + 60, from.Y + 5, 0));
                    Rectangle to = grid.GetRowDisplayRectangle(5, false);
                    Point drop = grid.PointToScreen(new Point(to.X + 60, to.Y + 5));
                    user.Raise(grid, "OnDragDrop", new DragEventArgs(new DataObject(grid.Rows[2]), 1, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.Move));
                });
                // ItemArray copies taken before the drag are compared element by element with
                // table row 5.
                Assert.Equal(moved, boq.Rows[5].ItemArray);
                // The amount stays with its item after the lines moved.
                columns = columnsRow();
                Assert.Equal(Math.Round(2500 * 2 * 0.2835, 3), user.On(bill, () => Convert.ToDouble(grid.Rows[columns].Cells[5].Value)), 6);

                // Post does not wait for the edit to finish; the rejected value raises a message
                // box, and the test must answer it before that edit returns.
                user.Post(bill, () => { grid.CurrentCell = grid.Rows[columns + 1].Cells[4]; grid.BeginEdit(true); grid.EditingControl.Text = "many"; grid.EndEdit(); });

                Assert.Contains("Invalid Data.", user.Answer("OK"));
                // Cancelling the rejected edit takes the grid out of edit mode before the report
                // button is pressed.
                user.On(bill, () => grid.CancelEdit());

                user.Press(bill, "btnReport");
                var excel = user.WaitFor("Excel");
                var sheet = User.All(excel).OfType<DataGridView>().First();
                user.Until(() => user.On(excel, () => sheet.Rows.Count > 8), 10, "the sheet");
                // The sheet's bill rows sit five below the grid's, hence columns + 5; field 1 is
                // the storey, 4 the rate and 6 the amount.
                string[] row = user.On(excel, () => sheet.Rows[columns + 5].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray());
                Assert.Equal("G (+0)", row[1]);
                Assert.Equal("2500", row[4]);
                Assert.Equal(Math.Round(2500 * 2 * 0.2835, 3).ToString(), row[6]);
                Assert.Equal("Abstract of Estimate.", user.On(excel, () => Convert.ToString(sheet.Rows[0].Cells[0].Value)));
                string[] total = user.On(excel, () => sheet.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).First(r => r[4] == "GRAND TOTAL"));
                // Only this line has a rate, so the grand total must equal its amount.
                Assert.Equal(row[6], total[6]);
                user.Quit(main);
            }, folder => Write(folder)).Passed();
        }

        /// <summary>
        /// The "= 0.567" case finds the columns line even after its description has been changed to
        /// another task's text, as in the task settings test.
        /// </summary>
        static string ColumnsOfGround(System.Data.DataSet bill) =>
            bill.Tables[0].Select("Activity = 'G (+0)'").Select(r => r["Desc"] + " = " + r["Quantity"]).First(d => d.Contains(" in columns") || d.EndsWith("= 0.567"));

        [Fact]
        public void The_CPWD_export_writes_the_bill_beside_the_project_and_billing_into_its_own_folder()
        {
            User.Play(user =>
            {
                Open(user, out var main);
                string proman = Path.Combine(user.Folder, "Proman.xml");
                user.Click(main, "cPWDToolStripMenuItem");
                user.Until(() => File.Exists(proman), 30, "Proman.xml");
                var bill = new System.Data.DataSet();
                // The set is cleared before each read so retries do not pile up rows; the wait
                // ends once it has as many rows as the live bill.
                user.Until(() => { bill.Clear(); bill.ReadXml(proman); return bill.Tables.Count > 0 && bill.Tables[0].Rows.Count == ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.Count; }, 10, "the whole bill");
                Assert.Equal("Proman", bill.DataSetName);
                // 0.567 is 2 x 0.2835, the quantity the abstract grid shows for the same line.
                Assert.EndsWith("= 0.567", ColumnsOfGround(bill));

                string tower = Path.Combine(user.Folder, "Tower");
                user.Click(main, "billingToolStripMenuItem");
                user.ChooseFile(tower, "Save");
                string billed = Path.Combine(tower, "Tower.xml");
                user.Until(() => File.Exists(billed), 30, "Tower/Tower.xml");
                // A marker content that a second save would replace.
                File.WriteAllText(billed, "kept");
                user.Click(main, "billingToolStripMenuItem");
                user.ChooseFile(tower, "Save");
                // Answering No at the name clash must leave the earlier file untouched.
                Assert.Contains("File name already exists", user.Answer("No"));
                Assert.Equal("kept", File.ReadAllText(billed));
                user.Quit(main);
            }, folder => Write(folder)).Passed();
        }

        [Fact]
        public void The_task_settings_choose_the_description_of_a_bill_item_and_are_kept()
        {
            User.Play(user =>
            {
                Open(user, out var main);
                // Cast is lazy, so each First below reads the live TaskSettings rows at that
                // moment.
                var tasks = ProESTMDI.ME.dsDefaults.TaskSettings.Cast<PEDefaults.TaskSettingsRow>();
                int beams = user.On(main, () => tasks.First(t => t.Item == "Beams").AbsId);
                user.Click(main, "cToolStripMenuItem");
                var settings = user.WaitFor("Task_Abstract_Settings");
                // The Columns row is clicked and the beams' task chosen in the box below the grid.
                var grid = Get<DataGridView>(settings, "dgvTasks");
                var box = Get<ComboBox>(settings, "cmbTask");
                var columns = user.On(settings, () => grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Columns"));
                user.On(settings, () => { grid.CurrentCell = columns.Cells[0]; });
                // Making the Columns row current must show its present task in the box.
                Assert.Equal(user.On(main, () => tasks.First(t => t.Item == "Columns").AbsId), user.On(settings, () => box.SelectedValue));
                user.On(settings, () => { box.SelectedValue = beams; });
                // Setting SelectedValue in code does not raise SelectionChangeCommitted in
                // WinForms, so the event is raised by hand.
                user.Raise(box, "OnSelectionChangeCommitted", EventArgs.Empty);
                string shown = user.On(settings, () => (string)columns.Cells[1].FormattedValue);
                // The cell shows the task's text, as it is painted.
                Assert.StartsWith(beams + " Reinforced cement concrete in beams", shown);
                user.Press(settings, "btnOK");
                // The defaults row changes only after OK, so the test waits for it before reading
                // the saved file.
                user.Until(() => user.On(main, () => tasks.First(t => t.Item == "Columns").AbsId == beams), 10, "the new task");
                string kept = File.ReadAllText(Path.Combine(user.Folder, ".config", "DraveLin", "PEDefaults.xml"));
                // The saved defaults must hold the beams task id right before the Columns item.
                Assert.Matches("<AbsId>" + beams + "</AbsId>\\s*<Item>Columns</Item>", kept);
                var bill = user.On(main, () => new Report().WebReport());
                Assert.StartsWith("Reinforced cement concrete in beams", ColumnsOfGround(bill));
                user.Quit(main);
            }, folder => Write(folder)).Passed();
        }

        [Fact]
        public void The_contractor_details_are_shown_again_when_reopened()
        {
            User.Play(user =>
            {
                Open(user, out var main);
                user.Click(main, "contractorDetailsToolStripMenuItem");
                var details = user.WaitFor("ContractorDetails");
                user.Type(details, "txtName", "Raman Builders");
                user.Type(details, "txtContact", "0471 2345678");
                user.Press(details, "btnOK");
                // Either outcome counts, since the dialog may be disposed or only hidden by OK.
                user.Until(() => details.IsDisposed || !details.Visible, 10, "the dialog to close");
                user.Click(main, "contractorDetailsToolStripMenuItem");
                details = user.WaitFor("ContractorDetails");
                // The address box was never typed into, so it must reopen empty.
                Assert.Equal(new[] { "Raman Builders", "", "0471 2345678" }, user.On(details, () => new[] { "txtName", "txtAddress", "txtContact" }.Select(b => Get<TextBox>(details, b).Text).ToArray()));
                user.Press(details, "btnCancel");
                user.Quit(main);
            }, folder => Write(folder)).Passed();
        }
    }
}
