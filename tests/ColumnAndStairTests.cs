/*
 * These tests play the main window's column, helical staircase, ramp and staircase railing
 * commands against the house project on storey G (+0). Play can change the project's BuildingDBase
 * through change before it is written, and Staircases uses this to seed staircase flights on every
 * upper storey. Start opens the house, selects the storey and adds the column layer. OK then
 * answers each message in order and checks its text. Rows are polled until they appear, their
 * values are checked with Near at 4 places, and the run's log is checked for the entities drawn,
 * moved or inserted.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DraveLin;
using Xunit;
using static Tests.House;

namespace Tests
{
    /// <summary>
    /// The main window's Add commands for columns, the helical staircase, ramps and the staircase
    /// railing, each played from the program's start on the house project with the user's picks in
    /// the session script; the active storey is G (+0) (levels 0.45 to 3.6).
    /// </summary>
    public class ColumnAndStairTests
    {
        /// <summary>
        /// change is passed through to House's Write with the folder, and session.txt is saved
        /// beside the project afterwards.
        /// </summary>
        static User.Run Play(Action<User> scenario, string session, Action<BuildingDBase> change = null) =>
            User.Play(scenario, folder =>
            {
                Write(folder, change);
                File.WriteAllText(Path.Combine(folder, "session.txt"), session);
            });

        /// <summary>Opens the house on storey G (+0), with the column layer the drawing wizard leaves.</summary>
        static Form Start(User user)
        {
            var lm = Open(user, out var main);
            Select(user, lm, "G (+0)");
            // The layer is added after the storey is chosen and before any command starts, so
            // column outlines can be moved onto it.
            Program.objACAD.ActiveDocument.Layers.Add("ProEST_Column");
            return main;
        }

        /// <summary>Answers the next message boxes with OK, each with the prompt expected.</summary>
        static void OK(User user, params string[] prompts)
        {
            // Messages are answered in the given order, and each must contain its prompt or the
            // test fails.
            foreach (string prompt in prompts) Assert.Contains(prompt, user.Answer("OK"));
        }

        /// <summary>
        /// FirstOrDefault returns null until the column is stored, which is what the Until calls
        /// poll for.
        /// </summary>
        static BuildingDBase.COLRow Column(string name) => Data.COL.Cast<BuildingDBase.COLRow>().FirstOrDefault(c => c.CN == name);

        /// <summary>
        /// Assert.Equal with a precision of 4 rounds both values to 4 decimal places before
        /// comparing.
        /// </summary>
        static void Near(double expected, double actual) => Assert.Equal(expected, actual, 4);

        /// <summary>
        /// These are the three messages every outline-based column command shows before it reads
        /// the pick.
        /// </summary>
        static readonly string[] Drawn = { "Draw column as closed polyline or circle", "Do not press OK", "Select column." };

        [Fact]
        public void An_architectural_column_is_added_from_its_half_profile_base_point_and_plan_point()
        {
            var run = Play(user =>
            {
                var main = Start(user);
                user.Click(main, "architecturalColumnsToolStripMenuItem");
                // The session answers in order: the half-profile polyline, "pick last", the base
                // point (10, 0) and the plan point (20, 20).
                OK(user, "Draw architectural veritical half profile", "Do not press OK", "Select architectural veritical half profile", "Select base point", "Select column position on plan");
                user.Until(() => Column("Architectural Columns1") != null, 10, "the column");
                var c = Column("Architectural Columns1");
                Assert.Equal(("Architectural", "G (+0)", 0.45, 3.6), (c.Type, c.FDRow.FN, c.LF, c.LT));
                // The open half profile 0.2 wide and 3 high gives A = 0.2 x 3 = 0.6 and P = 0.2 +
                // 3 + 0.2 = 3.4.
                Near(0.6, c.A);
                Near(3.4, c.P);
                Assert.Equal(new[] { 20.0, 20, 0 }, new[] { c.CX, c.CY, c.CZ });
                Assert.Equal(("Architectural Columns", "10;0;10.2;0;10.2;3;10;3;"), (c.PLINERow.Cat, c.Coords));
                Assert.Equal(new[] { 10.0, 0, 0 }, new[] { c.PLINERow.BX, c.PLINERow.BY, c.PLINERow.BZ });
                user.Quit(main);
            }, "pline 10,0 10.2,0 10.2,3 10,3\npick last\nat 10,0\nat 20,20\n");
            run.Passed();
            Assert.Contains(run.Log, l => l.StartsWith("layer LWPOLYLINE") && l.Contains("layer=ProEST_Column [10,0 10.2,0 10.2,3 10,3]") && l.Contains("area=0.6 length=3.4"));
        }

        [Fact]
        public void Tapered_and_general_columns_are_added_from_an_outline_and_its_centre_a_circle_turned_into_a_polyline()
        {
            var run = Play(user =>
            {
                var main = Start(user);
                user.Click(main, "taperedColumnsToolStripMenuItem");
                OK(user, Drawn);
                OK(user, "Select center point at bottom position on plan");
                user.Until(() => Column("Tapered Columns1") != null, 10, "the tapered column");
                user.Click(main, "generalColumnsToolStripMenuItem");
                OK(user, Drawn);
                OK(user, "Select center point at bottom position on plan");
                user.Until(() => Column("General Columns1") != null, 10, "the general column");

                var t = Column("Tapered Columns1");
                Assert.Equal(("Tapered", "Tapered Columns", 0.45, 3.6, 30.0, 30.0), (t.Type, t.PLINERow.Cat, t.LF, t.LT, t.CX, t.CY));
                // The circle of radius 0.25 gives area pi x 0.25², about 0.1963. L and B both take
                // its diameter, 0.5.
                Near(Math.PI * 0.25 * 0.25, t.A);
                Near(0.5, t.L);
                Near(0.5, t.B);
                // The circle becomes a polyline of two half-circle segments, each with bulge 1.
                Assert.Equal("1;1;0;", t.PLINERow.Blg);
                var g = Column("General Columns1");
                Assert.Equal(("General", "General Columns", 0.45, 3.6, 40.3, 30.2), (g.Type, g.PLINERow.Cat, g.LF, g.LT, g.CX, g.CY));
                // The 0.6 x 0.4 rectangle gives A = 0.24, L = 0.6 and B = 0.4. Its centre (40.3,
                // 30.2) comes from the "at" answer.
                Near(0.24, g.A);
                Near(0.6, g.L);
                Near(0.4, g.B);
                user.Quit(main);
            }, "circle 30,30 0.25\npick last\nat 30,30\npline 40,30 40.6,30 40.6,30.4 40,30.4 closed\npick last\nat 40.3,30.2\n");
            run.Passed();
            Assert.Contains(run.Log, l => l.StartsWith("erase CIRCLE"));
            Assert.Contains(run.Log, l => l.StartsWith("layer LWPOLYLINE") && l.Contains("layer=ProEST_Column [30,30.25~1 30,29.75~1 30,30.25] closed") && l.Contains("area=0.1963 length=1.5708"));
            Assert.Contains(run.Log, l => l.StartsWith("layer LWPOLYLINE") && l.Contains("layer=ProEST_Column [40,30 40.6,30 40.6,30.4 40,30.4] closed"));
        }

        [Fact]
        public void A_slanted_column_is_added_from_its_outline_bottom_and_top_points()
        {
            var run = Play(user =>
            {
                var main = Start(user);
                user.Click(main, "slantedColumnsToolStripMenuItem");
                OK(user, Drawn);
                OK(user, "Select center point at bottom position", "Select center point at top position");
                user.Until(() => Column("Slanted Columns1") != null, 10, "the column");
                var c = Column("Slanted Columns1");
                Assert.Equal(("Slanted", "Slanted Columns", 0.45, 3.6), (c.Type, c.PLINERow.Cat, c.LF, c.LT));
                // The 0.3 x 0.3 outline gives A = 0.09.
                Near(0.09, c.A);
                Assert.Equal(new[] { 50.15, 50.15, 0 }, new[] { c.CX, c.CY, c.CZ });
                // The bottom point goes to CX, CY, CZ and the top point (51.15, 50.15, 3.15) to
                // the polyline's BX, BY, BZ.
                Assert.Equal(new[] { 51.15, 50.15, 3.15 }, new[] { c.PLINERow.BX, c.PLINERow.BY, c.PLINERow.BZ });
                user.Quit(main);
            }, "pline 50,50 50.3,50 50.3,50.3 50,50.3 closed\npick last\nat 50.15,50.15\nat 51.15,50.15,3.15\n");
            run.Passed();
            Assert.Contains(run.Log, l => l.StartsWith("layer LWPOLYLINE") && l.Contains("layer=ProEST_Column") && l.Contains("area=0.09"));
        }

        [Fact]
        public void A_column_pick_that_is_not_a_polyline_is_asked_again_and_Cancel_adds_nothing()
        {
            Play(user =>
            {
                var main = Start(user);
                // The counts are taken after the house is open, so the project's own columns and
                // polylines form the baseline.
                int columns = Data.COL.Count, outlines = Data.PLINE.Count;
                user.Click(main, "taperedColumnsToolStripMenuItem");
                OK(user, Drawn);
                Assert.Contains("Selected column is not a polyline", user.Answer("Cancel"));
                Assert.Equal((columns, outlines), (Data.COL.Count, Data.PLINE.Count));

                // Again: the line is refused once more, Retry takes the rectangle, and the column
                // is still the first.
                user.Click(main, "taperedColumnsToolStripMenuItem");
                OK(user, Drawn);
                // The second "pick last" finds the same line again; Retry then takes the rectangle
                // drawn next in the session.
                Assert.Contains("Selected column is not a polyline", user.Answer("Retry"));
                OK(user, "Select column.", "Select center point at bottom position on plan");
                user.Until(() => Column("Tapered Columns1") != null, 10, "the column");
                Near(0.24, Column("Tapered Columns1").A);

                // A general column asks for its centre before it looks at the pick.
                user.Click(main, "generalColumnsToolStripMenuItem");
                OK(user, Drawn);
                // The general column's centre is answered with "at 0.5,60" before the line is
                // refused.
                OK(user, "Select center point at bottom position on plan");
                Assert.Contains("Selected column is not a polyline", user.Answer("Cancel"));
                // Only the tapered column from the retry was added; the cancelled general column
                // left no column and no polyline.
                Assert.Equal((columns + 1, outlines + 1), (Data.COL.Count, Data.PLINE.Count));
                user.Quit(main);
            }, "line 0,50 1,50\npick last\npick last\npline 40,30 40.6,30 40.6,30.4 40,30.4 closed\npick last\nat 40.3,30.2\nline 0,60 1,60\npick last\nat 0.5,60\n").Passed();
        }

        [Fact]
        public void A_helical_staircase_is_added_from_an_arc_its_base_point_and_its_dimensions()
        {
            var run = Play(user =>
            {
                var main = Start(user);
                user.Click(main, "addHelicalstaircaseToolStripMenuItem");
                OK(user, "Draw an arc along the center of the stair flight", "Do not press OK", "Select arc.", "Select the base point");
                var dialog = user.WaitFor("ElementDimensions");
                // The arc has radius 2 and sweeps 0° to 90°, so its length is 2 x pi / 2 = pi,
                // shown in the title as 3.142.
                Assert.Equal("Helical Staircase - arc length 3.142", user.On(dialog, () => dialog.Text));
                user.Type(dialog, "txtFlightWidth", "1.2");
                user.Press(dialog, "btnOK");
                user.Until(() => Data.Special.Count == 1, 10, "the staircase");
                var s = Data.Special[0];
                var arc = s.ARCRow;
                Assert.Equal(("Helical", "Helical", "G (+0)", 0.45, 3.6, 80.0), (s.Cat, s.Name, s.FDRow.FN, s.LF, s.LT, s.RF));
                // Floor height 3.15 in 21 risers of 0.15; the waist slab is the project's.
                Near(3.15, s.B2X);
                Near(0.15, s.B2Y);
                Assert.Equal((1.2, 0.15, 1.0), (s.B2Z, s.CX, s.CY));
                // The arc's angles are in radians: SA 0 and EA pi / 2 for the 0° to 90° arc. The
                // base point (62, 60) is the arc's start.
                Assert.Equal(("Helical", 2.0, 60.0, 60.0, 0.0), (arc.Cat, arc.R, arc.CX, arc.CY, arc.SA));
                Near(Math.PI / 2, arc.EA);
                Near(Math.PI / 2, arc.TotA);
                Near(Math.PI, arc.L);
                Assert.Equal((62.0, 60.0), (arc.BX, arc.BY));
                user.Quit(main);
            }, "arc 60,60 2 0 90\npick last\nat 62,60\n");
            run.Passed();
            Assert.Contains(run.Log, l => l.StartsWith("add ARC") && l.Contains("layer=ProEST_ScratchPad centre=(60,60,0) radius=2"));
        }

        [Fact]
        public void Ramps_are_added_along_a_picked_line_and_a_picked_arc()
        {
            var run = Play(user =>
            {
                var main = Start(user);
                user.Click(main, "addRampToolStripMenuItem");
                var dialog = user.WaitFor("Ramp");
                // The first ramp keeps every default: name Ramp1, width 1.5 and thickness 0.15.
                Assert.Equal("Ramp1", user.On(dialog, () => dialog.Controls["txtName"].Text));
                user.Press(dialog, "btnOK");
                OK(user, "Select the line or arc along the centre of the ramp");
                user.Until(() => Data.Ramp.Count == 1, 10, "the straight ramp");

                user.Click(main, "addRampToolStripMenuItem");
                dialog = user.WaitFor("Ramp");
                user.Type(dialog, "txtWidth", "2");
                user.Press(dialog, "btnOK");
                OK(user, "Select the line or arc along the centre of the ramp");
                user.Until(() => Data.Ramp.Count == 2, 10, "the curved ramp");

                var straight = Data.Ramp[0];
                Assert.Equal(("Ramp1", "G (+0)", 0.45, 3.6, 1.5, 0.15, 80.0), (straight.Name, straight.FDRow.FN, straight.LF, straight.LT, straight.RW, straight.RT, straight.RF));
                var line = straight.LINERow;
                // The picked line runs from (10, 10) to (20, 10), so L = 10.
                Assert.Equal(("Ramp", "Ramp1", 10.0, 10.0, 20.0, 10.0, 10.0), (line.Cat, line.LN, line.SX, line.SY, line.EX, line.EY, line.L));
                Assert.Null(straight.ARCRow);
                var curved = Data.Ramp[1];
                Assert.Equal(("Ramp2", 2.0), (curved.Name, curved.RW));
                var arc = curved.ARCRow;
                Assert.Equal(("Ramp", "Ramp2", 5.0, 30.0, 10.0), (arc.Cat, arc.LN, arc.R, arc.CX, arc.CY));
                // The arc of radius 5 over 0° to 180° gives L = 5 x pi and a total angle of pi.
                Near(5 * Math.PI, arc.L);
                Near(Math.PI, arc.TotA);
                user.Quit(main);
            }, "line 10,10 20,10\npick last\narc 30,10 5 0 180\npick last\n");
            run.Passed();
            Assert.Contains(run.Log, l => l.StartsWith("layer LINE") && l.Contains("layer=ProEST_Ramp (10,10,0)-(20,10,0)"));
            Assert.Contains(run.Log, l => l.StartsWith("layer ARC") && l.Contains("layer=ProEST_Ramp centre=(30,10,0) radius=5"));
            // The picked line and arc are moved to the ramp layer, not erased and redrawn.
            Assert.DoesNotContain(run.Log, l => l.StartsWith("erase"));
        }

        /// <summary>A staircase pit with two 5 m flights on each upper storey, as Add ▸ Staircase writes them, rising 2.87.</summary>
        static void Staircases(BuildingDBase ds)
        {
            // Every storey but the plinth gets its own pit and two flights, all with the same
            // names. StairCase therefore holds two rows per storey, in FD order.
            foreach (var fd in ds.FD.Cast<BuildingDBase.FDRow>().Where(f => f.FN != "Plinth"))
            {
                // The pit rectangle from (39, 39) to (42, 46) is 3 x 7 = 21 in area, stored as
                // -21, with perimeter 2 x (3 + 7) = 20.
                var pit = ds.PLINE.AddPLINERow("SCO", "39;39;42;39;42;46;39;46;", "0;0;0;0;", "", -21, 20, 0, 0, "Slab0-StairCase 1", "", "", 1, "", 0, 0, 0, 0, 0, false, false, "G1", "Slab0-StairCase 1", true);
                for (int i = 1; i <= 2; i++)
                {
                    // The first flight runs up y, the second along x.
                    var flight = ds.LINE.AddLINERow("StairCase", 40, 40, 0, i == 1 ? 40 : 45, i == 1 ? 45 : 40, 0, "Slab0-StairCase 1", "Flight" + i + "Of Slab0-StairCase1", "", 5, pit.ID, 0, 0, "", "", "", "", "", 0, 0, 0, 0, 0, false, false, true);
                    // The riser 0.15 and tread 0.25 are the project's defaults.
                    ds.StairCase.AddStairCaseRow(fd, flight.LN, flight.GP, flight.L, fd.FW, fd.LW, fd.CLF, fd.CLF + 2.87, 0.15, 1, 0.25, fd.WSW, fd.WST, 0.2, 0.6, "Right", "Continuous", 0.08, 0.08, flight, null, 80, 0.15, 0, true, 0, 0);
                }
            }
        }

        [Fact]
        public void Staircase_railing_builds_its_block_sets_the_riser_and_tread_and_inserts_the_steps_and_rails()
        {
            var run = Play(user =>
            {
                var main = Start(user);
                user.Click(main, "addStailcaseRailingToolStripMenuItem");
                var dialog = user.WaitFor("StairCase");
                // Only one staircase name is offered, although every seeded storey holds a
                // staircase of that name.
                Assert.Equal(new object[] { "Slab0-StairCase 1" }, user.On(dialog, () => Get<ComboBox>(dialog, "cmbStair").Items.Cast<object>().ToArray()));
                // Index 2 of the side list and index 1 of the post list give rails on both sides
                // with a post on every second step, as the counts below show.
                user.On(dialog, () => { Get<ComboBox>(dialog, "cmbSide").SelectedIndex = 2; Get<ComboBox>(dialog, "cmbPosts").SelectedIndex = 1; });
                user.Press(dialog, "btnOK");
                var stairs = Data.StairCase.Cast<BuildingDBase.StairCaseRow>().ToArray();
                // The seeded riser is 0.15. The wait ends when the command has rewritten the
                // second flight of the first storey.
                user.Until(() => stairs[1].R != 0.15, 10, "the second flight's riser");
                user.On(main, () => { });
                // A rise of 2.87 in round(2.87 / 0.15) + 1 = 20 risers; 5 m over as many treads.
                Assert.All(stairs.Take(2), s => { Assert.Equal(0.1435, s.R); Near(0.25, s.T); });
                // stairs[2] is the next storey's first flight, which keeps its seeded riser and
                // tread.
                Assert.Equal((0.15, 0.25), (stairs[2].R, stairs[2].T));
                user.Quit(main);
            }, "", Staircases);
            run.Passed();
            var steps = run.Log.Where(l => l.StartsWith("add INSERT") && l.Contains("Flight1Of Slab0-StairCase1 at")).ToArray();
            var rails = run.Log.Where(l => l.StartsWith("add INSERT") && l.Contains(" Slab0-StairCase 1Railing at")).ToArray();
            // The steps are drawn once, also with rails on both sides.
            Assert.Equal((20, 40), (steps.Length, rails.Length));
            Assert.EndsWith("at (40,40,0.45)", steps[0]);
            // The last step on the first flight is at y = 40 + 19 x 0.25 = 44.75 and z = 0.45 + 19
            // x 0.1435 = 3.1765.
            Assert.EndsWith("at (40,44.75,3.1765)", steps[19]);
            // The rails run on the right and then on the left, the core 0.05 in from the flight's
            // side, a riser up, with a post on every second step: two treads and risers apart up
            // y, then along x.
            Assert.EndsWith("at (40.45,40,0.5935)", rails[0]);
            Assert.EndsWith("at (40.45,40.5,0.8805)", rails[1]);
            // rails[10] starts the left side of the first flight; rails[21] is the second post of
            // the second flight, which runs along x.
            Assert.EndsWith("at (39.55,40,0.5935)", rails[10]);
            Assert.EndsWith("at (40.95,40,0.8805)", rails[21]);
        }

        [Fact]
        public void The_staircase_railing_options_shown_from_the_Storey_menu_close_on_OK_and_Cancel()
        {
            Play(user =>
            {
                var main = Start(user);
                // The dialog is opened afresh for each button, first OK and then Cancel.
                foreach (string button in new[] { "btnOK", "btnCancel" })
                {
                    user.Click(main, "form1ToolStripMenuItem");
                    var dialog = user.WaitFor("StairCase");
                    user.Press(dialog, button);
                    // Closing counts whether the form is disposed or only hidden.
                    user.Until(() => dialog.IsDisposed || !dialog.Visible, 10, "the dialog to close on " + button);
                }
                user.Quit(main);
            }, "", Staircases).Passed();
        }

        [Fact]
        public void Helical_staircase_ramp_and_staircase_railing_refuse_a_wrong_pick_or_choice_and_Cancel_adds_nothing()
        {
            var run = Play(user =>
            {
                var main = Start(user);
                user.Click(main, "addHelicalstaircaseToolStripMenuItem");
                OK(user, "Draw an arc", "Do not press OK", "Select arc.");
                // The session's line is picked where an arc is asked for, and the Cancel leaves no
                // ARC or Special row.
                Assert.Contains("Selected object is not an arc", user.Answer("Cancel"));
                Assert.Equal((0, 0), (Data.ARC.Count, Data.Special.Count));

                user.Click(main, "addRampToolStripMenuItem");
                var ramp = user.WaitFor("Ramp");
                // "1..5" is not a number, so OK shows "Invalid data" and the dialog stays open for
                // a corrected width.
                user.Type(ramp, "txtWidth", "1..5");
                user.Press(ramp, "btnOK");
                OK(user, "Invalid data");
                user.Type(ramp, "txtWidth", "1.5");
                user.Press(ramp, "btnOK");
                OK(user, "Select the line or arc");
                // The three-point polyline is neither a line nor an arc. After Cancel the ramp
                // dialog is still shown and must be closed with its own Cancel.
                Assert.Contains("Selected object is not a line or arc", user.Answer("Cancel"));
                Assert.True(user.On(ramp, () => ramp.Visible));
                user.Press(ramp, "btnCancel");
                user.Until(() => !ramp.Visible, 10, "the ramp dialog to close");

                // The house has no staircase: there is none to choose, and OK does nothing.
                user.Click(main, "addStailcaseRailingToolStripMenuItem");
                var stair = user.WaitFor("StairCase");
                // The project is written without Staircases here, so the list is empty and
                // clicking OK leaves the dialog open.
                user.On(stair, () => Get<Button>(stair, "btnOK").PerformClick());
                Assert.True(user.On(stair, () => stair.Visible));
                user.Press(stair, "btnCancel");
                user.Until(() => !stair.Visible, 10, "the staircase dialog to close");
                // The filter string is a DataTable expression; no ramp line was stored under the
                // category "Ramp".
                Assert.Equal((0, 0, 0), (Data.Ramp.Count, Data.ARC.Count, Data.LINE.Select("Cat='Ramp'").Length));
                user.Quit(main);
            }, "line 70,70 72,70\npick last\npline 0,0 1,1 2,0\npick last\n");
            run.Passed();
            // No entity was moved to another layer and no block was inserted by any of the refused
            // commands.
            Assert.DoesNotContain(run.Log, l => l.StartsWith("layer") || l.StartsWith("add INSERT"));
        }
    }
}
