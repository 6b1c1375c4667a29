/*
 * Drives each Add command of the main window against the house project and checks what it stores.
 * Play writes house.xml and a session script of drawing commands into the trial folder before the
 * scenario runs. Each scenario opens the house on storey G (+0), can run a drawing set-up on the
 * main form's thread, then clicks the menu item. It answers the prompts in order with Prompts,
 * waits for the new rows and checks them through the typed Rows and Plines views of the open
 * project. After the run, Drawn looks in the run's log for the drawing operations and layers the
 * command used.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.Interop.Common;
using DraveLin;
using Xunit;
using static Tests.House;

namespace Tests
{
    /// <summary>
    /// The main window's Add commands, each from the program's start on the house project, storey
    /// G (+0) (slab from 3.45 up to 3.6, beams from 3 up to 3.45, columns from 0.45 up to 3.6): the
    /// session script draws and picks, the scenario answers the prompts and checks the rows.
    /// </summary>
    public class AddCommandsTests
    {
        /// <summary>
        /// The set-up given to User.Play receives the trial folder and puts two files there: the
        /// house project written as the program saves it, and session.txt, one drawing command per
        /// line.
        /// </summary>
        static User.Run Play(Action<User> scenario, string session) =>
            User.Play(scenario, folder =>
            {
                Write(folder);
                File.WriteAllText(Path.Combine(folder, "session.txt"), session);
            });

        /// <summary>Opens the house on storey G (+0) and picks the item of the Add menu.</summary>
        static Form Add(User user, string item, Action setUp = null)
        {
            // Open leaves the level manager showing its element buttons; the storey has to be
            // selected there before any Add item is clicked.
            var levelManager = Open(user, out var main);
            Select(user, levelManager, "G (+0)");
            // The set-up runs through user.On on the main form before the click, so reference
            // lines it draws are already present when the command starts; null skips it.
            if (setUp != null) user.On(main, setUp);
            user.Click(main, item);
            return main;
        }

        /// <summary>
        /// Answers the prompts in order: "Button|words the message holds", or "=text" for the
        /// input box (a plain form titled with the program's version), typed and confirmed.
        /// </summary>
        static void Prompts(User user, params string[] steps)
        {
            // The steps are answered strictly in sequence, so a message that arrives earlier or
            // later than its step fails the scenario.
            foreach (string step in steps)
            {
                // "=S1" types S1 into the input box; the leading sign is dropped.
                if (step.StartsWith("="))
                    user.Input(step.Substring(1));
                else
                {
                    // The text before the bar names the button for Answer, and the message Answer
                    // returns must contain the text after it. A step without a bar throws at
                    // parts[1], and a further bar cuts the expected words short.
                    string[] parts = step.Split('|');
                    Assert.Contains(parts[1], user.Answer(parts[0]));
                }
            }
        }

        /// <summary>
        /// Casts each DataRow to its typed row class in table order; a T that doesn't match the
        /// table throws InvalidCastException.
        /// </summary>
        static T[] Rows<T>(System.Data.DataTable table) => table.Rows.Cast<T>().ToArray();

        /// <summary>
        /// Filters the open project's PLINE rows by category, such as "Slab", "SKO", "Ret" or
        /// "pile".
        /// </summary>
        static BuildingDBase.PLINERow[] Plines(string cat) => Rows<BuildingDBase.PLINERow>(Data.PLINE).Where(p => p.Cat == cat).ToArray();

        /// <summary>
        /// Reference lines as the wizard leaves them, numbered across (bottom to top) then along
        /// (left to right) in their "Ref" XData, and named in the reference names dialog:
        /// R1 y = 1 "A", R2 y = 5 "B", R3 x = 1 "1".
        /// </summary>
        static void ReferenceLines()
        {
            // Runs on the main form's thread as an Add set-up, so the drawing exists before the
            // command reads it.
            var doc = Program.objACAD.ActiveDocument;
            doc.Layers.Add("ProEST_RefLines");
            // Each entry is x1, y1, x2, y2: horizontal lines at y = 1 and y = 5 and a vertical
            // line at x = 1, each 10 long.
            var ends = new[] { new double[] { 0, 1, 10, 1 }, new double[] { 0, 5, 10, 5 }, new double[] { 1, 0, 1, 10 } };
            string[] names = { "A", "B", "1" };
            for (int i = 0; i < ends.Length; i++)
            {
                // The program's drawing calls take three coordinates, so z = 0 is added to each
                // end.
                AcadLine line = doc.ModelSpace.AddLine(new[] { ends[i][0], ends[i][1], 0 }, new[] { ends[i][2], ends[i][3], 0 });
                line.Layer = "ProEST_RefLines";
                // Group code 1001 carries the application name "Ref" and 1070 a 16-bit integer,
                // hence the short cast: the lines get 1, 2, 3.
                line.SetXData(new short[] { 1001, 1070 }, new object[] { "Ref", (short)(i + 1) });
                // Maps R1, R2 and R3 to A, B and 1, the names the commands build element names
                // from.
                ReferenceNames.htRefLines["R" + (i + 1)] = names[i];
            }
        }

        /// <summary>
        /// The spaces around the layer name keep one layer from matching another that only starts
        /// with it. The geometry text is compared as a substring.
        /// </summary>
        static void Drawn(User.Run run, string start, string layer, string geometry) =>
            Assert.Contains(run.Log, l => l.StartsWith(start) && l.Contains(" layer=" + layer + " ") && l.Contains(geometry));

        [Fact]
        public void A_slab_is_taken_off_with_a_sky_opening_inside_it()
        {
            var run = Play(user =>
            {
                var main = Add(user, "addSlabToolStripMenuItem");
                // Draw the outline, name it S1 and pick it. Then accept one sky opening, draw and
                // pick it, and decline both a second opening and a second slab.
                Prompts(user, "OK|Draw closed polyline for Slab", "=S1", "OK|Do not press", "OK|Select slab boundary",
                    "Yes|draw sky opening", "OK|Draw sky opening", "OK|Do not press", "OK|Select sky opening",
                    "No|another sky opening", "No|another slab boundary");
                // Waits for two SLAB rows, the opening's and the slab's, giving up after the limit
                // of 10 with "the slab rows".
                user.Until(() => Data.SLAB.Count == 2, 10, "the slab rows");
                var outline = Plines("Slab").Single();
                var opening = Plines("SKO").Single();
                // The 6 by 4 outline gives area 24 and perimeter 2 x (6 + 4) = 20; the 2 by 1
                // opening gives 2 and 6.
                Assert.Equal(new[] { 24, 20.0 }, new[] { outline.A, outline.P });
                // The opening's area is stored negative and the opening points to its slab.
                Assert.Equal(new[] { -2, 6.0 }, new[] { opening.A, opening.P });
                Assert.Equal(outline.ID, opening.Self);
                Assert.Equal("S1-SkyOpen 1", opening.Type);
                var slabs = Rows<BuildingDBase.SLABRow>(Data.SLAB);
                // The opening's row is stored before its slab's.
                Assert.Equal(new[] { "S1-SkyOpen 1", "S1" }, slabs.Select(s => s.SN));
                // The storey's slab runs from 3.45 up to 3.6, and RF 80 is checked for both rows.
                Assert.All(slabs, s => Assert.Equal(new[] { 3.45, 3.6, 80 }, new[] { s.LF, s.LT, s.RF }, new Near()));
                Assert.Equal(new[] { "SKO", "SLAB" }, slabs.Select(s => s.Cat));
                // Each SLAB row points through PID to its own polyline.
                Assert.Equal(new[] { opening.ID, outline.ID }, slabs.Select(s => s.PID));
                // The volume is stored as (SLF - SLT) x area, and the opening's area is negative,
                // so it takes off from the slab's: -0.15 x 24 and -0.15 x -2.
                Assert.Equal(-3.6, slabs[1].Vol, 6);
                Assert.Equal(0.3, slabs[0].Vol, 6);
                user.Quit(main);
            }, "pline 0,0 6,0 6,4 0,4 closed\npick last\npline 1,1 3,1 3,2 1,2 closed\npick last\n");
            run.Passed();
            Drawn(run, "add LWPOLYLINE", "ProEST_SlabLines", "[0,0 6,0 6,4 0,4] elevation=0 area=24");
            Drawn(run, "add LWPOLYLINE", "ProEST_SlabLines", "[1,1 3,1 3,2 1,2] elevation=0 area=2");
            // S1 is labelled at the outline's first vertex.
            Drawn(run, "add TEXT", "ProEST_SlabLines", "(0,0,0) \"S1\"");
        }

        [Fact]
        public void Column_capitals_drawn_on_the_scratch_pad_are_named_from_the_reference_lines_they_cross()
        {
            var run = Play(user =>
            {
                // The reference lines are drawn before the command, so the caps can be named from
                // the lines they cross.
                var main = Add(user, "addColumncapsToolStripMenuItem", ReferenceLines);
                Prompts(user, "OK|Draw your column caps");
                // The first step's message is closed instead of pressing OK, for a second pass,
                // which finds nothing new to store.
                Form box = null;
                // Looks for a visible MessageBox window whose handle exists among the open forms,
                // keeping it in box.
                user.Until(() => (box = User.Open().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f.IsHandleCreated)) != null, 30, "the step's message");
                // Close is posted to the box's own thread instead of being called from the test's.
                user.Post(box, box.Close);
                user.Until(() => !box.Visible || box.IsDisposed, 10, "the message to close");
                Prompts(user, "OK|Current Step: Column Caps");
                // House already has four caps, one per column on each of the two upper storeys, so
                // two new caps make six.
                Assert.Equal(6, user.On(main, () => Data.CAPS.Count));
                var caps = Rows<BuildingDBase.CAPSRow>(Data.CAPS).Skip(4).ToArray();
                // The square crosses R1 (A) and R3 (1), the circle R2 (B) only.
                Assert.Equal(new[] { "A1 CAP1", "B CAP1" }, caps.Select(c => c.CN));
                // Caps sit on the beam band, 3 up to 3.45, with RF 120.
                Assert.All(caps, c => Assert.Equal(new[] { 3, 3.45, 120 }, new[] { c.LF, c.LT, c.RF }, new Near()));
                // The 1 by 1 square has area 1 and perimeter 4; the circle of radius 0.5 has area
                // pi x 0.25 = pi / 4 and perimeter pi.
                Assert.Equal(new[] { 1, Math.PI / 4 }, caps.Select(c => c.A).ToArray(), new Near());
                Assert.Equal(new[] { 4, Math.PI }, caps.Select(c => c.P).ToArray(), new Near());
                Assert.All(caps, c => Assert.Equal("pile", c.PLINERow.Cat));
                // Vertices are stored as x;y pairs, each value followed by a semicolon.
                Assert.Equal("0.5;0.5;1.5;0.5;1.5;1.5;0.5;1.5;", caps[0].PLINERow.Vtx);
                // Bulge 1 draws a half circle, so two such segments plus a closing 0 rebuild the
                // circle as a polyline.
                Assert.Equal("1;1;0;", caps[1].PLINERow.Blg);
                user.Quit(main);
            }, "pline 0.5,0.5 1.5,0.5 1.5,1.5 0.5,1.5 closed\ncircle 5,5 0.5\n");
            run.Passed();
            Drawn(run, "add LWPOLYLINE", "ProEST_ScratchPad", "[0.5,0.5 1.5,0.5 1.5,1.5 0.5,1.5] elevation=0 area=1");
            // The drawn circle is erased and replaced by a polyline through its top and bottom
            // points.
            Drawn(run, "erase CIRCLE", "ProEST_ScratchPad", "centre=(5,5,0) radius=0.5");
            // The circle's polyline is logged as added, before its bulges and closing are set.
            Drawn(run, "add LWPOLYLINE", "ProEST_ScratchPad", "[5,5.5 5,4.5 5,5.5]");
            // The square is moved from the scratch pad to ProEST_Caps once it is closed.
            Drawn(run, "layer LWPOLYLINE", "ProEST_Caps", "[0.5,0.5 1.5,0.5 1.5,1.5 0.5,1.5] closed elevation=0 area=1");
        }

        [Fact]
        public void A_pile_crossing_a_line_without_reference_data_on_the_reference_layer_is_reported_unstored()
        {
            Play(user =>
            {
                var main = Add(user, "addPilesToolStripMenuItem", () =>
                {
                    // A line on the reference layer with no "Ref" XData, at y = 1.2, so the drawn
                    // square (y from 0.5 to 1.5) crosses it.
                    Program.objACAD.ActiveDocument.Layers.Add("ProEST_RefLines");
                    Program.objACAD.ActiveDocument.ModelSpace.AddLine(new double[] { 0, 1.2, 0 }, new double[] { 3, 1.2, 0 }).Layer = "ProEST_RefLines";
                    ReferenceLines();
                });
                // The third message reports that the piles couldn't be stored.
                Prompts(user, "OK|Draw your pile(s)", "OK|Current Step: Piles", "OK|difficult to store the Piles");
                // None of the drawn piles is kept.
                Assert.Equal(0, user.On(main, () => Data.Piles.Count));
                user.Quit(main);
            }, "pline 0.5,0.5 1.5,0.5 1.5,1.5 0.5,1.5 closed\n").Passed();
        }

        [Fact]
        public void Piles_drawn_on_the_scratch_pad_move_to_their_layer_named_from_the_reference_lines_they_cross()
        {
            var run = Play(user =>
            {
                var main = Add(user, "addPilesToolStripMenuItem", ReferenceLines);
                Prompts(user, "OK|Draw your pile(s)", "OK|Current Step: Piles");
                // Waits for the square's pile and the circle's pile.
                user.Until(() => Data.Piles.Count == 2, 10, "the piles");
                var piles = Rows<BuildingDBase.PilesRow>(Data.Piles);
                // The square crosses R1 (A) and R3 (1), the circle none.
                Assert.Equal(new[] { "A1", "Pile1" }, piles.Select(p => p.CN));
                // Piles run from -2 up to 0 with RF 160, compared exactly.
                Assert.All(piles, p => Assert.Equal(new[] { -2, 0, 160.0 }, new[] { p.LF, p.LT, p.RF }));
                // The circle of radius 0.3 gives area 0.09 x pi, about 0.2827, as the log shows.
                Assert.Equal(new[] { 1, 0.09 * Math.PI }, piles.Select(p => p.PLINERow.A).ToArray(), new Near());
                Assert.All(piles, p => Assert.Equal("pile", p.PLINERow.Cat));
                user.Quit(main);
            }, "pline 0.5,0.5 1.5,0.5 1.5,1.5 0.5,1.5 closed\ncircle 8,8 0.3\n");
            run.Passed();
            Drawn(run, "layer LWPOLYLINE", "ProEST_Piles", "[0.5,0.5 1.5,0.5 1.5,1.5 0.5,1.5] closed elevation=0 area=1 length=4");
            Drawn(run, "layer LWPOLYLINE", "ProEST_Piles", "[8,8.3~1 8,7.7~1 8,8.3] closed elevation=0 area=0.2827");
        }

        [Fact]
        public void A_diaphragm_wall_is_taken_from_its_polyline()
        {
            var run = Play(user =>
            {
                var main = Add(user, "addDiapharmRetWallToolStripMenuItem");
                // The wall is named DW1 after the line is drawn, and then picked.
                Prompts(user, "OK|Draw your diaphragm wall line", "=DW1", "OK|add  diaphragm wall", "OK|Select Diaphragm boundary");
                user.Until(() => Data.Diaphragm.Count == 1, 10, "the wall");
                // The open polyline 0,0 to 8,0 to 8,6 is 8 + 6 = 14 long, and its closing triangle
                // has area 8 x 6 / 2 = 24.
                Wall("DW1", 24, 14);
                user.Quit(main);
            }, "pline 0,0 8,0 8,6\npick last\n");
            run.Passed();
            Drawn(run, "add LWPOLYLINE", "ProEST_Diaphragm", "[0,0 8,0 8,6] elevation=0 area=24 length=14");
            Drawn(run, "add TEXT", "ProEST_Diaphragm", "\"DW1\"");
        }

        [Fact]
        public void A_retaining_wall_is_kept_as_a_diaphragm_wall()
        {
            var run = Play(user =>
            {
                var main = Add(user, "addRetaingWallToolStripMenuItem");
                Prompts(user, "OK|Draw your  retaining wall line", "=RW1", "OK|add  retaining wall", "OK|Select retaining boundary");
                user.Until(() => Data.Diaphragm.Count == 1, 10, "the wall");
                // 0,0 to 4,0 to 4,3 gives length 4 + 3 = 7 and area 4 x 3 / 2 = 6. The row lands
                // in the Diaphragm table like a diaphragm wall's.
                Wall("RW1", 6, 7);
                user.Quit(main);
            }, "pline 0,0 4,0 4,3\npick last\n");
            run.Passed();
            Drawn(run, "add LWPOLYLINE", "ProEST_Retain", "[0,0 4,0 4,3] elevation=0 area=6 length=7");
        }

        /// <summary>The one Diaphragm row, 1.5 thick from -2 up to 0, on its "Ret" polyline.</summary>
        static void Wall(string name, double area, double length)
        {
            // Single also asserts that the command added exactly one wall.
            var wall = Rows<BuildingDBase.DiaphragmRow>(Data.Diaphragm).Single();
            Assert.Equal(name, wall.Name);
            // Thickness 1.5, from -2 up to 0, RF 50, whichever of the two commands drew the wall.
            Assert.Equal(new[] { 1.5, -2, 0, 50 }, new[] { wall.Thick, wall.LF, wall.LT, wall.RF });
            // Diaphragm and retaining walls both keep their polyline under category "Ret", and it
            // must be the only one.
            Assert.Equal(Plines("Ret").Single(), wall.PLINERow);
            Assert.Equal(new[] { area, length }, new[] { wall.PLINERow.A, wall.PLINERow.P });
            Assert.Equal(name, wall.PLINERow.PN);
        }

        [Fact]
        public void A_parapet_wall_is_taken_from_its_polyline()
        {
            Play(user =>
            {
                var main = Add(user, "addPerepateWallToolStripMenuItem");
                Prompts(user, "OK|Draw Parapate Wall Polyline");
                user.Until(() => Data.PWall.Count == 1, 10, "the parapet");
                var wall = Rows<BuildingDBase.PWallRow>(Data.PWall).Single();
                // The parapet runs from 3.75 up to 6, 0.16 thick, with Ext 0.
                Assert.Equal(new[] { 3.75, 6, 0.16, 0 }, new[] { wall.LF, wall.LT, wall.Th, wall.Ext });
                var line = Plines("pwall").Single();
                Assert.Equal(line, wall.PLINERow);
                Assert.Equal("0;0;5;0;5;2;", line.Vtx);
                // The triangle 0,0 to 5,0 to 5,2 has area 5 x 2 / 2 = 5. Its length is 5 + 2 = 7,
                // and P stays 0.
                Assert.Equal(new[] { 5, 0, 7.0 }, new[] { line.A, line.P, line.L });
                Assert.False(line.B2);
                user.Quit(main);
            }, "pline 0,0 5,0 5,2\npick last\n").Passed();
        }

        [Fact]
        public void A_railing_is_taken_from_its_path_and_a_revolved_profile()
        {
            Play(user =>
            {
                var main = Add(user, "addRailingToolStripMenuItem");
                Prompts(user, "=R2");
                // The railing's name is typed first; the profile form, found by "Type", opens
                // after the path is picked.
                var profile = user.WaitFor("Type");
                // The radio button and thickness are set on the form's own thread before OK is
                // pressed.
                user.On(profile, () => { Get<RadioButton>(profile, "rbRevolve").Checked = true; Get<TextBox>(profile, "txtThickness").Text = "0.05"; });
                user.Press(profile, "btnOK");
                Prompts(user, "OK|Select base point of railing profile", "No|continue");
                // The profile row is the last one stored, so the test waits for it before reading
                // the railing.
                user.Until(() => Rows<BuildingDBase.PLINERow>(Data.PLINE).Count(p => p.Cat == "Railing" && p.PN == "R2") == 1, 10, "the profile");
                // House's R1 is still present, so the new railing is picked out by its name.
                var railing = Rows<BuildingDBase.RailngRow>(Data.Railng).Single(r => r.RN == "R2");
                var path = railing.PLINERow;
                Assert.Equal(new[] { "Railingpath", "R2", "0;0;4;0;4;3;" }, new[] { path.Cat, path.PN, path.Vtx });
                Assert.Equal(new[] { 6, 0, 7.0 }, new[] { path.A, path.P, path.L });
                // The new railing gets the same heights and sizes as House's R1.
                Assert.Equal(new[] { 3.75, 0.5, 0.15, 0.1, 0.15, 0.15 }, new[] { railing.LF, railing.DI, railing.BB, railing.BT, railing.TB, railing.TT });
                var shape = Plines("Railing").Single(p => p.PN == "R2");
                // The 0.1 square drawn at 10,10 becomes a "Revolve" profile.
                Assert.Equal(new[] { "Revolve", "10;10;10.1;10;10.1;10.1;10;10.1;" }, new[] { shape.Type, shape.Vtx });
                Assert.Equal(path.ID, shape.Self);
                // P holds the profile's thickness, BX BY BZ its base point.
                Assert.Equal(new[] { 0.01, 0.05, 0.4, 10.05, 10, 0 }, new[] { shape.A, shape.P, shape.L, shape.BX, shape.BY, shape.BZ }, new Near());
                user.Quit(main);
            }, "pline 0,0 4,0 4,3\npick last\npline 10,10 10.1,10 10.1,10.1 10,10.1 closed\npick last\nat 10.05,10\n").Passed();
        }

        [Fact]
        public void A_staircase_is_taken_off_from_its_pit_and_flights_numbered_past_a_wrong_pick()
        {
            var run = Play(user =>
            {
                var main = Add(user, "addStaircaseToolStripMenuItem");
                // The first pick gets the short line and is retried; the pit is then drawn and
                // picked. The first flight pick gets the pit again, as "pick last" still finds it,
                // and is retried before the two flights are picked.
                Prompts(user, "Yes|draw staircase pit", "OK|Draw staircase pit boundary", "OK|Select staircase pit boundary",
                    "Retry|not a Closed Polyline", "OK|Draw staircase pit boundary", "OK|Select staircase pit boundary",
                    "OK|Draw staircase flights", "OK|Current Step: Draw staircase flights", "OK|Select staircase flight",
                    "Retry|not a Line", "Yes|another flight", "No|another flight", "No|another staircase pit");
                user.Until(() => Data.StairCase.Count == 2, 10, "the staircase");
                var pit = Plines("SCO").Single();
                // The pit's area is stored negative: -(6 x 4) = -24, with perimeter 20.
                Assert.Equal(new[] { -24, 20.0 }, new[] { pit.A, pit.P });
                Assert.Equal("Slab0-StairCase 1", pit.Type);
                var slab = Rows<BuildingDBase.SLABRow>(Data.SLAB).Single();
                Assert.Equal(new[] { "SCO", "Staircase Open" }, new[] { slab.Cat, slab.Desc });
                // (SLF - SLT) x the negative area, against the slab's (SLF - SLT) x area: -0.15 x -24.
                Assert.Equal(new[] { 3.45, 3.6, 20, -24, 3.6 }, new[] { slab.LF, slab.LT, slab.P, slab.A, slab.Vol }, new Near());
                var stairs = Rows<BuildingDBase.StairCaseRow>(Data.StairCase);
                // Flights are numbered 1 and 2, so the rejected pick takes no number.
                Assert.Equal(new[] { "Flight1Of Slab0-StairCase1", "Flight2Of Slab0-StairCase1" }, stairs.Select(s => s.SCN));
                Assert.All(stairs, s => Assert.Equal(pit.ID, s.LINERow.SID));
                // Each flight line is 5 long (0.5 to 5.5), and the flights span 0.45 to 3.6.
                Assert.All(stairs, s => Assert.Equal(new[] { 5, 1, 1, 0.45, 3.6, 0.15, 0.25 }, new[] { s.FL, s.FW, s.LW, s.LF, s.LT, s.R, s.T }, new Near()));
                user.Quit(main);
            }, "line 9,9 9.5,9\npick last\npline 0,0 6,0 6,4 0,4 closed\npick last\npick last\nline 0.5,1 5.5,1\npick last\nline 5.5,3 0.5,3\npick last\n");
            run.Passed();
            Drawn(run, "layer LWPOLYLINE", "ProEST_StairCaseLines", "area=24 length=20");
            // The second flight keeps the direction it was drawn in, right to left.
            Drawn(run, "layer LINE", "ProEST_StairCaseLines", "(5.5,3,0)-(0.5,3,0)");
        }

        [Fact]
        public void A_wrong_or_missing_outline_is_asked_for_again_and_a_confirmed_Cancel_adds_nothing()
        {
            Play(user =>
            {
                // The pit is picked as a line, then with no answer left (Esc), as the slab is.
                var main = Add(user, "addStaircaseToolStripMenuItem");
                // The script's one line is picked as the pit and retried; the next pick finds
                // nothing left (Esc). Its Cancel is then confirmed.
                Prompts(user, "Yes|draw staircase pit", "OK|Do not press", "OK|Select staircase pit boundary",
                    "Retry|not a Closed Polyline", "OK|Do not press", "OK|Select staircase pit boundary",
                    "Cancel|not a Closed Polyline", "Yes|resume staircase pit boundary selection");
                // The slab command starts after the cancelled staircase and gets the same
                // cancelled pick.
                user.Click(main, "addSlabToolStripMenuItem");
                Prompts(user, "OK|Draw closed polyline for Slab", "=S1", "OK|Do not press", "OK|Select slab boundary",
                    "Cancel|not a Closed Polyline", "Yes|resume slab selection");
                // A confirmed Cancel leaves no slab, staircase or pit rows and no SCO or Slab
                // polylines.
                Assert.Empty(Data.SLAB);
                Assert.Empty(Data.StairCase);
                Assert.Empty(Rows<BuildingDBase.PLINERow>(Data.PLINE).Where(p => p.Cat == "SCO" || p.Cat == "Slab"));
                user.Quit(main);
            }, "line 0,0 5,0\npick last\n").Passed();
        }

        [Fact]
        public void A_pick_that_is_not_a_polyline_is_asked_for_again_and_Cancel_adds_nothing()
        {
            Play(user =>
            {
                var main = Add(user, "addPerepateWallToolStripMenuItem");
                // The parapet's pick gets the line, and Cancel ends the command.
                Prompts(user, "OK|Draw Parapate Wall", "Cancel|not a polyline");
                user.Click(main, "addDiapharmRetWallToolStripMenuItem");
                // The diaphragm's pick gets the circle; Cancel brings back the drawing prompt,
                // which is answered Cancel.
                Prompts(user, "OK|Draw your diaphragm wall", "=DW1", "OK|Do not press", "OK|Select Diaphragm boundary", "Cancel|Draw your  diaphragm wall line");
                // The retaining wall only tells the user so, and ends.
                user.Click(main, "addRetaingWallToolStripMenuItem");
                // The retaining wall's pick gets the circle again, from the last "pick last".
                Prompts(user, "OK|Draw your  retaining wall", "=RW1", "OK|Do not press", "OK|Select retaining boundary", "OK|Draw your  retaining wall line");
                user.Click(main, "addRailingToolStripMenuItem");
                // No answer is left for the railing's path: Esc.
                Prompts(user, "=R2", "Retry|not a polyline", "Cancel|not a polyline");
                Assert.Empty(Data.PWall);
                Assert.Empty(Data.Diaphragm);
                // Only House's R1 railing remains.
                Assert.Equal(new[] { "R1" }, Rows<BuildingDBase.RailngRow>(Data.Railng).Select(r => r.RN));
                Assert.Empty(Rows<BuildingDBase.PLINERow>(Data.PLINE).Where(p => p.Cat == "pwall" || p.Cat == "Ret" || p.PN == "R2"));
                user.Quit(main);
            }, "line 0,0 5,0\npick last\ncircle 5,5 1\npick last\npick last\n").Passed();
        }

        /// <summary>Numbers equal to 9 places.</summary>
        class Near : System.Collections.Generic.IEqualityComparer<double>
        {
            /// <summary>
            /// Absolute tolerance of 1e-9: 3.6 and 3.6000000001 are equal; 3.6 and 3.601 are not.
            /// </summary>
            public bool Equals(double a, double b) => Math.Abs(a - b) < 1e-9;
            /// <summary>
            /// Values that compare equal must hash alike, and a tolerance can't be hashed, so every
            /// value gets 0.
            /// </summary>
            public int GetHashCode(double d) => 0;
        }
    }
}
