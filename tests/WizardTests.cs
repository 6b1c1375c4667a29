/*
 * Drives the drawing wizard end to end through a scripted session and checks what each step stores
 * in the project data. Play writes the session script that draws the plan and supplies the picks.
 * NewProject opens the wizard. Run presses a step's command button and answers the messages in
 * order, drawing when a message asks for it. The terrain tests add a generated point file and
 * check the levels, pits and area excavation measured against it, including after the project is
 * saved and reopened.
 */
using System;
using System.Collections.Generic;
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
    /// The drawing wizard, from File ▸ New, on a small plan: four columns (0.3 square, 5 and 4
    /// apart), a table outline, a note, a roof outline with a ridge and a slope edge, and a line
    /// marking a door on the front wall. The session script draws the plan and gives the picks;
    /// the scenario answers the wizard's messages and draws what a step asks for.
    /// </summary>
    public class WizardTests
    {
        // Handles are given out from 102 in the order drawn: columns 102-105, table 106, note 107,
        // roof 108, ridge 109, slope edge 10A, door mark 10B.
        const string Plan = @"pline 0,0 0.3,0 0.3,0.3 0,0.3 closed
pline 5,0 5.3,0 5.3,0.3 5,0.3 closed
pline 0,4 0.3,4 0.3,4.3 0,4.3 closed
pline 5,4 5.3,4 5.3,4.3 5,4.3 closed
pline 2,2 3,2 3,2.6 2,2.6 closed
text 1,5 Plan
pline -0.5,-0.5 5.8,-0.5 5.8,4.8 -0.5,4.8 closed
line -0.5,2.15 5.8,2.15
line -0.5,-0.5 -0.5,2.15
line 2,0.15 3,0.15
at -2,7
at 8,-2
at -2,7
at 8,-2
select last 1
pick 108
select 109
select 10A
";

        /// <summary>
        /// Writes the session script into the run folder before prepare runs, so prepare can add
        /// more files next to it, such as Terrain writing terrain.txt.
        /// </summary>
        static User.Run Play(Action<User> scenario, string session = Plan, Action<string> prepare = null) =>
            User.Play(scenario, folder =>
            {
                File.WriteAllText(Path.Combine(folder, "session.txt"), session);
                prepare?.Invoke(folder);
            });

        /// <summary>
        /// Starts the trial and opens the wizard from the New menu item. Main is passed out so the
        /// test can later quit through it or drive its menus.
        /// </summary>
        static Form NewProject(User user, out Form main)
        {
            main = user.StartTrial();
            user.Click(main, "newToolStripMenuItem");
            return user.WaitFor("PEWizard");
        }

        /// <summary>
        /// The wizard has one command button whose text names the current step, which is why Run
        /// and the navigation tests read it.
        /// </summary>
        static Button Command(Form wizard) => User.All(wizard).OfType<Button>().First(b => b.Name == "btnCommand");

        /// <summary>Draws as the user does in AutoCAD, on the active layer.</summary>
        static Action Outline(params double[] xy) => () => Program.objACAD.ActiveDocument.ModelSpace.AddLightWeightPolyline(xy).Closed = true;
        /// <summary>
        /// Like Outline, this returns the drawing without making it, so Run can make it later while
        /// the matching message is on screen. The z coordinate is always 0.
        /// </summary>
        static Action Line(double x1, double y1, double x2, double y2) => () => Program.objACAD.ActiveDocument.ModelSpace.AddLine(new[] { x1, y1, 0 }, new[] { x2, y2, 0 });

        /// <summary>
        /// Runs the step with its button and plays the user: "Button|words of the message",
        /// "=text" for an input box, or a drawing while the next message waits; then waits until
        /// the step is done.
        /// </summary>
        static void Run(User user, Form wizard, string step, params object[] actions)
        {
            // Checks that the button names the expected step before pressing it, so a step taken
            // out of order fails here instead of running the wrong command.
            Assert.Equal(step, user.On(wizard, () => Command(wizard).Text));
            user.Press(wizard, "btnCommand");
            foreach (object action in actions)
            {
                if (action is Action draw)
                {
                    // A drawing is made only once a message box is showing. That places it after
                    // the prompt that asks for it and before the answer that ends the wait.
                    user.Until(() => User.Open().Any(f => f.GetType().Name == "MessageBoxForm" && f.Visible), 30, "the message to draw under");
                    draw();
                }
                else if (((string)action).StartsWith("="))
                    user.Input(((string)action).Substring(1));
                else
                {
                    // "OK|Top Left" presses OK and expects the answered message to contain "Top
                    // Left".
                    string[] parts = ((string)action).Split('|');
                    Assert.Contains(parts[1], user.Answer(parts[0]));
                }
            }
            // The command button is disabled while the step runs. Its being enabled again marks
            // the end of the step, and the status label must then name the step.
            user.Until(() => user.On(wizard, () => Command(wizard).Enabled), 60, "the step " + step);
            Assert.Contains(step, user.On(wizard, () => User.All(wizard).OfType<Label>().First(l => l.Name == "lblStatus").Text));
        }

        /// <summary>
        /// Sorted so line sets can be compared whatever order they were stored in.
        /// </summary>
        static string[] Lines(string category) => Data.LINE.Cast<BuildingDBase.LINERow>().Where(l => l.Cat == category).Select(l => l.LN).OrderBy(n => n).ToArray();

        [Fact]
        public void The_wizard_captures_the_plan_step_by_step_and_Finish_opens_it_in_the_quantity_manager()
        {
            Play(user =>
            {
                var wizard = NewProject(user, out var main);
                // Setup shows Top Left and Bottom Right twice, each answered with one of the
                // script's four "at" picks. The first Top Left pick at -2,7 is stored as
                // "-2;7;0;".
                Run(user, wizard, "&Setup", "OK|Top Left", "OK|Bottom Right", "OK|Top Left", "OK|Bottom Right");
                Assert.Equal("-2;7;0;", Data.Temp[0].TopLeft);

                Run(user, wizard, "Identifying Columns");
                // The columns are offered as groups and only GP-1 is kept. All four 0.3 squares
                // are expected in that group.
                Assert.Equal(new[] { "GP-1", "GP-2", "GP-3" }, user.On(wizard, () => User.All(wizard).OfType<CheckBox>().Select(c => c.Text).Where(t => t.StartsWith("GP")).OrderBy(t => t).ToArray()));
                user.On(wizard, () => User.All(wizard).OfType<CheckBox>().First(c => c.Text == "GP-1").Checked = true);

                Run(user, wizard, "Delete Unchecked Groups");
                Run(user, wizard, "Set Column Grid", "OK|Keep required X-Lines");
                Run(user, wizard, "Draw Reference Lines");
                // The reference lines give four beam lines, and the same four line names appear
                // under the wall category.
                Assert.Equal(4, Lines("Beam").Length);
                Assert.Equal(Lines("Beam"), Lines("Wall"));

                Run(user, wizard, "Footings and Capitals");
                Assert.Equal(4, Data.PLINE.Select("Cat='Column'").Length);
                var footing = Data.Footings[0];
                // The expected areas 0.36, 0.81 and 1.44 are the squares of 0.6, 0.9 and 1.2.
                Assert.Equal(0.36, footing.A, 6);
                Assert.Equal(-1.5, footing.LT, 6);
                Assert.Equal(-1.8, footing.LF, 6);
                Assert.Equal(0.81, Data.PCC[0].A, 6);
                Assert.Equal(1.44, Data.Excavation[0].A, 6);

                // The extra beam is drawn between the prompt to draw and the next message, then
                // stored as "Ex.Beam 1".
                Run(user, wizard, "Beam Center Lines", "Yes|additional beams", "OK|Draw Line", Line(1, 2.15, 4, 2.15), "OK|Do not press", "OK|Move all beam lines", "OK|Do not press");
                Assert.Contains("Ex.Beam 1", Lines("Beam"));

                Run(user, wizard, "Wall Center Lines", "Yes|additional walls", "OK|Draw Line", Line(1, 3.15, 4, 3.15), "OK|Do not press", "OK|Move all wall lines", "OK|Do not press",
                    "Yes|outer face", Outline(0, 0, 5.3, 0, 5.3, 4.3, 0, 4.3), "OK|Do not press", "No|inner boundary",
                    "Yes|door openings", "OK|indicating openings", "No|window openings");
                // Once the outer face is drawn, the wall category holds only the extra wall, and
                // the outer face's four sides appear as Extwall lines.
                Assert.Equal(new[] { "Ex.Wall 1" }, Lines("Wall"));
                Assert.Equal(4, Lines("Extwall").Length);
                var door = Data.Opening[0];
                // The door mark runs from x 2 to 3, so the opening is 1 long.
                Assert.Equal(1.7, door.X, 6);
                Assert.Equal(1, door.L, 6);

                // The second outline lies inside the slab boundary and is stored as the SKO row
                // beside the one Slab row. The roof step takes its name and the value 2 from input
                // boxes, and the script's picks 108, 109 and 10A for its boundary, ridge and slope
                // edges.
                Run(user, wizard, "Floors, Roof and Staircases", "OK|slab boundary", Outline(-0.1, -0.1, 5.4, -0.1, 5.4, 4.4, -0.1, 4.4), Outline(2, 1, 3, 1, 3, 1.5, 2, 1.5), "OK|Do not press",
                    "Yes|Roof Structure", "OK|roof edge boundary", "=Main roof", "OK|Do not press", "OK|Roof Edge Boundary", "OK|Ridge", "=2", "OK|Slope Edges", "No|another Roof");
                Assert.Equal(new[] { "SKO", "Slab" }, Data.PLINE.Cast<BuildingDBase.PLINERow>().Where(p => p.Cat == "Slab" || p.Cat == "SKO").Select(p => p.Cat).OrderBy(c => c).ToArray());
                Assert.Equal("Main roof", Data.RoofVally[0].RN);

                user.Press(wizard, "Finish");
                var lm = user.WaitFor("LevelManager");
                user.Press(lm, "btnProjData");
                // The project defaults panel is ready once its Apply button shows. Applying them
                // to "G (+0)" must leave two rows in FD before the storey is opened.
                user.Until(() => user.On(lm, () => Get<Button>(lm, "btnPDApply").Visible), 10, "the project defaults");
                user.On(lm, () => Get<ComboBox>(lm, "cmbToLevel").SelectedItem = "G (+0)");
                user.Press(lm, "btnPDApply");
                user.Until(() => Data.FD.Count == 2, 10, "the storeys");
                Select(user, lm, "G (+0)");
                user.Press(lm, "btnStoreyData");
                Assert.Equal(4, Column(user, lm, "dgvColumns", 1).Length);
                // Five beams are the four reference lines plus the extra one. The opening's height
                // of 2.1 comes from no answer in this test.
                Assert.Equal(5, Column(user, lm, "dgvBeams", 1).Length);
                Assert.Single(Column(user, lm, "dgvInnerWalls", 1));
                Assert.Equal(4, Column(user, lm, "dgvOuterWalls", 1).Length);
                Assert.Single(Column(user, lm, "dgvOpening", 1));
                Assert.Equal(new[] { 1.7, 1, 2.1 }, new[] { Data.Opens[0].X, Data.Opens[0].W, Data.Opens[0].H });
                Assert.Equal(2, Column(user, lm, "dgvSlab", 1).Length);
                Assert.Equal(4, Column(user, lm, "dgvFootings", 1).Length);
                user.Quit(main);
            }).Passed();
        }

        /// <summary>
        /// Runs Setup with the terrain: the window's picks, terrain.txt imported, the drawing left
        /// as it lies and the boundary picked; returns the stored terrain levels by plan position.
        /// </summary>
        static Dictionary<(double, double), double> SetupWithTerrain(User user, Form wizard)
        {
            user.On(wizard, () => User.All(wizard).OfType<CheckBox>().First(c => c.Name == "chkTerrain").Checked = true);
            user.Press(wizard, "btnCommand");
            Assert.Contains("Top Left", user.Answer("OK"));
            Assert.Contains("Bottom Right", user.Answer("OK"));
            var import = user.WaitFor("ImportPoints");
            user.On(import, () => Get<TextBox>(import, "txtFile").Text = Path.Combine(user.Folder, "terrain.txt"));
            user.Press(import, "btnOK");
            Assert.Contains("Arrange drawing orientation", user.Answer("No"));
            Assert.Contains("drawing oreintation done", user.Answer("OK"));
            Assert.Contains("boundary polyline", user.Answer("OK"));
            user.Until(() => user.On(wizard, () => Command(wizard).Enabled), 60, "the setup");
            // Positions are rounded to 6 places so the keys match literal coordinates despite
            // floating-point noise. Repeated positions keep their first level.
            return Data.Points.Cast<BuildingDBase.PointsRow>().GroupBy(p => (Math.Round(p.X, 6), Math.Round(p.Y, 6))).ToDictionary(g => g.Key, g => g.First().Z);
        }

        /// <summary>A terrain sloping 1 in 10 to the east (z = 10 + x/10), in PNEZ format.</summary>
        static void Terrain(string folder) => File.WriteAllLines(Path.Combine(folder, "terrain.txt"),
            from x in new[] { -10, 10, 30 } from y in new[] { -10, 10, 30 } select $"P{x}{y},{y},{x},{10 + 0.1 * x}");

        [Fact]
        public void With_the_terrain_Setup_lays_it_under_the_plan_the_pits_are_measured_in_it_also_when_reopened_and_the_last_step_takes_the_area_excavation()
        {
            Play(user =>
            {
                var wizard = NewProject(user, out var main);
                var levels = SetupWithTerrain(user, wizard);
                // With z = 10 + x/10, the boundary corners at x -1 and x 1 read 9.9 and 10.1, and
                // x 7 reads 10.7.
                Assert.Equal(9.9, levels[(-1, -1)], 6);
                Assert.Equal(10.7, levels[(7, 6)], 6);
                Assert.Equal(10.1, levels[(1, -1)], 6);

                // The squares (GP-1) and the round column (GP-5) get footings, levelling courses and pits 1.9 deep.
                Run(user, wizard, "Identifying Columns", "OK|Top Left", "OK|Bottom Right");
                // GP-1 holds the four squares and GP-5 holds the round column drawn by the circle
                // in this test's session.
                user.On(wizard, () => User.All(wizard).OfType<CheckBox>().Where(c => c.Text == "GP-1" || c.Text == "GP-5").ToList().ForEach(c => c.Checked = true));
                Run(user, wizard, "Delete Unchecked Groups");
                Run(user, wizard, "Set Column Grid", "OK|Keep required X-Lines");
                Run(user, wizard, "Draw Reference Lines");
                Run(user, wizard, "Footings and Capitals");
                var round = Data.Footings.Cast<BuildingDBase.FootingsRow>().Single(f => f.PLINERow.Blg.StartsWith("1;1;"));
                Assert.Equal(Math.PI * 0.35 * 0.35, round.A, 3);
                Assert.Equal(Math.PI * 0.5 * 0.5, Data.PCC.Cast<BuildingDBase.PCCRow>().Single(p => p.CN + " Footing 1" == round.CN).A, 3);
                // Every pit is 1.9 deep, whatever the ground level it sits under.
                Assert.Equal(new[] { 1.9 }, Data.Excavation.Cast<BuildingDBase.ExcavationRow>().Select(e => Math.Round(e.LF, 6)).Distinct());

                // From Footings and Capitals, two presses of Next pass the beam and wall steps
                // without running them.
                for (int i = 0; i < 2; i++) user.Press(wizard, "btnNext");
                user.Until(() => user.On(wizard, () => Command(wizard).Text) == "Floors, Roof and Staircases", 10, "the last step");
                Run(user, wizard, "Floors, Roof and Staircases", "OK|slab boundary", Outline(0, 0, 6, 0, 6, 5, 0, 5), "OK|Do not press", "No|Roof Structure",
                    "OK|Open Area Excavation", Outline(1, 1, 3, 1, 3, 4, 1, 4), "OK|Do not press");
                // The excavation outline is 2 by 3, giving an area of 6. Its lowest ground, at x
                // 1, is 10.1, which is also expected as the default Datam.
                var region = Data.AreaExcavation[0];
                Assert.Equal(6, region.A, 6);
                Assert.Equal(10.1, region.L, 6);
                Assert.Equal(10.1, ProESTMDI.ME.dsDefaults.Options[0].Datam, 6);
                Assert.True(Data.Temp[0].Terrain);
                user.Press(wizard, "Finish");
                user.WaitFor("LevelManager");

                // A 1.2 x 1.2 pit 1.9 below the lowest ground, which rises 0.12 across it: 1.44 x (1.9 + 0.06) = 2.822.
                string[] Volumes()
                {
                    // Runs the footing excavation command from the main menu, then passes once
                    // through the main form's thread before the log is read. Each volume is the
                    // text between the first pair of quotes on an added TEXT line.
                    user.Click(main, "footingExcavationToolStripMenuItem");
                    user.On(main, () => { });
                    return File.ReadAllLines(Path.Combine(user.Folder, "acad.log")).Where(l => l.StartsWith("add TEXT") && l.Contains("Vol: ")).Select(l => l.Split('"')[1]).ToArray();
                }
                string[] volumes = Volumes();
                // Exactly four volumes must match 2.822 to within 0.01.
                Assert.Equal(4, volumes.Count(v => Math.Abs(double.Parse(v.Substring("Vol: ".Length)) - 2.822) < 0.01));
                string path = Path.Combine(user.Folder, "terrain.xml");
                user.Click(main, "saveToolStripMenuItem");
                user.ChooseFile(path, "Save");
                user.Until(() => File.Exists(path), 10, "the project file");
                user.Click(main, "closeToolStripMenuItem");
                user.Click(main, "openToolStripMenuItem");
                user.ChooseFile(path, "Open");
                user.WaitFor("LevelManager");
                // The log is read whole each time, so the second read still starts with the first
                // run's lines. Skipping them compares only the volumes written after reopening
                // with the ones measured before saving.
                Assert.Equal(volumes, Volumes().Skip(volumes.Length));
                user.Quit(main);
            }, Plan.Substring(0, Plan.IndexOf("at ")) + "circle 2.65,4.15 0.2\npline -1,-1 7,-1 7,6 -1,6 closed\nat -2,7\nat 8,-2\npick last\nat -2,7\nat 8,-2\n", Terrain).Passed();
        }

        [Fact]
        public void With_the_terrain_a_boundary_drawn_back_to_its_first_vertex_is_sampled_all_round()
        {
            Play(user =>
            {
                var wizard = NewProject(user, out var main);
                var levels = SetupWithTerrain(user, wizard);
                Assert.Equal(9.9, levels[(-1, -1)], 6);
                Assert.Equal(10.7, levels[(7, 6)], 6);
                // The last side, back down x = -1, is sampled too.
                Assert.Contains(levels.Keys, k => k.Item1 == -1 && k.Item2 > -1 && k.Item2 < 6);
                // Close is posted rather than called, so the abort question can be answered while
                // the wizard's own thread shows it.
                user.Post(wizard, wizard.Close);
                Assert.Contains("Are you sure to abort", user.Answer("Yes"));
                user.Quit(main);
            }, Plan.Substring(0, Plan.IndexOf("at ")) + "pline -1,-1 7,-1 7,6 -1,6 -1,-1\nat -2,7\nat 8,-2\npick last\n", Terrain).Passed();
        }

        [Fact]
        public void Next_and_Back_only_turn_the_steps_and_closing_before_Finish_asks_to_abort()
        {
            Play(user =>
            {
                var wizard = NewProject(user, out var main);
                // Joins the text of every label on the wizard, which includes the help for the
                // current step.
                string Help() => user.On(wizard, () => string.Join(" ", User.All(wizard).OfType<Label>().Select(l => l.Text)));
                user.Press(wizard, "btnNext");
                user.Until(() => user.On(wizard, () => Command(wizard).Text) == "Identifying Columns", 10, "the next step");
                Assert.Contains("closed Light Weight Polylines as columns", Help());
                user.Press(wizard, "btnBack");
                user.Until(() => user.On(wizard, () => Command(wizard).Text) == "&Setup", 10, "the first step");
                // Back returns to Setup with its terrain check box text intact, so Next and Back
                // only change which step is shown.
                Assert.Contains("Include Terrain Modal", user.On(wizard, () => string.Join(" ", User.All(wizard).OfType<CheckBox>().Select(c => c.Text))));

                user.Post(wizard, wizard.Close);
                // Answering No keeps the wizard open, and the second close is then accepted with
                // Yes.
                Assert.Contains("Are you sure to abort", user.Answer("No"));
                user.Until(() => user.On(wizard, () => wizard.Visible), 10, "the wizard kept");
                user.Post(wizard, wizard.Close);
                Assert.Contains("Are you sure to abort", user.Answer("Yes"));
                user.Until(() => wizard.IsDisposed || !user.On(wizard, () => wizard.Visible), 10, "the wizard closed");
                // After the abort, the main form must be visible with the edit menu disabled and a
                // StartUp child open.
                user.Until(() => user.On(main, () => main.Visible && !main.MainMenuStrip.Items["editToolStripMenuItem"].Enabled && main.MdiChildren.Any(c => c.Name == "StartUp")), 10, "Start mode");
                user.Quit(main);
            }, "").Passed();
        }
    }
}
