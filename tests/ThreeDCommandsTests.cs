using System;
using System.Collections.Generic;
using System.Globalization;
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
    /// The main window's 3D menu, each command run from the program's start on the house project,
    /// extended with the rows the command reads as the Add commands write them. Volumes are the
    /// stand-in's: extrusion = region area x height (a frustum when tapered), along a path = area x
    /// path length, revolved = area x centroid radius x angle, a union adds the other solid.
    /// </summary>
    public class ThreeDCommandsTests
    {
        static User.Run Play(Action<User> scenario, Action<BuildingDBase> change) => User.Play(scenario, folder => Write(folder, change));

        static BuildingDBase.FDRow Storey(BuildingDBase ds, string name) => ds.FD.Cast<BuildingDBase.FDRow>().First(f => f.FN == name);

        /// <summary>An outline as the Add commands keep it: ';'-joined vertices and bulges, area and length.</summary>
        static BuildingDBase.PLINERow Outline(BuildingDBase ds, string cat, string name, bool closed, params double[] xy)
        {
            int n = xy.Length / 2;
            double area = 0, length = 0;
            for (int i = 0; i < n; i++)
            {
                int j = (i + 1) % n;
                area += (xy[2 * i] * xy[2 * j + 1] - xy[2 * j] * xy[2 * i + 1]) / 2;
                if (closed || j > 0) length += Math.Sqrt(Math.Pow(xy[2 * j] - xy[2 * i], 2) + Math.Pow(xy[2 * j + 1] - xy[2 * i + 1], 2));
            }
            return ds.PLINE.AddPLINERow(cat, string.Concat(xy.Select(v => v + ";")), string.Concat(Enumerable.Repeat("0;", n)), "", Math.Abs(area), length, 0, 0,
                "", "", "", 0, "", 0, 0, 0, 0, 0, false, closed, "et", name, true);
        }

        /// <summary>Opens the house and makes the storey active.</summary>
        static Form Open(User user, string storey)
        {
            var lm = House.Open(user, out var main);
            if (storey != null) Select(user, lm, storey);
            return main;
        }

        /// <summary>Picks the menu item and answers the message the command ends with.</summary>
        static string Pick(User user, Form main, string item)
        {
            user.Click(main, item);
            return user.Answer("OK");
        }

        /// <summary>Picks a menu item whose command shows nothing, and waits until it has run.</summary>
        static void PickQuietly(User user, Form main, string item)
        {
            user.Click(main, item);
            user.On(main, () => { });
        }

        /// <summary>The volumes of the solids left in the drawing (drawn and not erased) on the layer, in the order drawn.</summary>
        static double[] Solids(User.Run run, string layer = null)
        {
            var erased = new HashSet<string>(run.Log.Where(l => l.StartsWith("erase 3DSOLID")).Select(l => l.Split(' ')[2]));
            return run.Log.Where(l => l.StartsWith("add 3DSOLID ") && !erased.Contains(l.Split(' ')[2]) && (layer == null || l.Contains(" layer=" + layer + " ")))
                .Select(l => double.Parse(l.Substring(l.LastIndexOf("volume=") + 7), CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>The handle of the first entity the log line starts so, read while the program runs.</summary>
        static string Handle(User user, string start) => File.ReadAllLines(Path.Combine(user.Folder, "acad.log")).First(l => l.StartsWith(start)).Split(' ')[2];

        static void Near(double expected, double actual) => Assert.Equal(expected, actual, 0.001);

        static void Near(double[] expected, double[] actual)
        {
            Assert.Equal(expected.Length, actual.Length);
            for (int i = 0; i < expected.Length; i++) Near(expected[i], actual[i]);
        }

        [Fact]
        public void Column_capitals_are_extruded_for_the_active_storey_and_again_for_all()
        {
            var run = Play(user =>
            {
                var main = Open(user, "G (+1)");
                Assert.EndsWith("for G (+1) storey.", Pick(user, main, "activeStoreyToolStripMenuItem"));
                Assert.EndsWith("for all storey.", Pick(user, main, "allStoreysToolStripMenuItem"));
                user.Quit(main);
            }, null);
            run.Passed();
            // Each capital is 0.3 x 0.3 from CLT - 0.3 up to CLT; the second run replaces the first on G (+1).
            Near(new[] { 0.027, 0.027 }, Solids(run, "ProEST_G (+0)_CAP"));
            Near(new[] { 0.027, 0.027 }, Solids(run, "ProEST_G (+1)_CAP"));
            Assert.Equal(4, Solids(run).Length);
            Assert.Equal(2, run.Log.Count(l => l.StartsWith("erase 3DSOLID") && l.Contains("layer=ProEST_G (+1)_CAP")));
        }

        [Fact]
        public void Piles_are_extruded_from_their_outlines_and_their_volume_stored()
        {
            var run = Play(user =>
            {
                var main = Open(user, null);
                Assert.Contains("extrudes all Piles", Pick(user, main, "pilesToolStripMenuItem"));
                // 0.5 x 0.6 from -2 to 0; the inactive pile is left.
                Near(0.6, Data.Piles[0].Qty);
                Assert.Equal(0, Data.Piles[1].Qty);
                user.Quit(main);
            }, ds =>
            {
                ds.Piles.AddPilesRow("R1R2", -2, 0, 0, "", Outline(ds, "pile", "", true, 30, 30, 30.5, 30, 30.5, 30.6, 30, 30.6), 0, 0, "pile", "", true, 160, 0);
                ds.Piles.AddPilesRow("Pile1", -2, 0, 0, "", Outline(ds, "pile", "", true, 35, 30, 36, 30, 36, 31, 35, 31), 0, 0, "pile", "", false, 160, 0);
            });
            run.Passed();
            Near(new[] { 0.6 }, Solids(run, "ProEST_3D_Piles"));
        }

        [Fact]
        public void A_diaphragm_wall_is_swept_along_its_line_and_its_volume_stored()
        {
            var run = Play(user =>
            {
                var main = Open(user, null);
                Assert.Contains("extrudes all Diaphragm walls", Pick(user, main, "diaphramToolStripMenuItem"));
                // 1.5 thick from -2 to 0 along 10 + 5.
                Near(45, Data.Diaphragm[0].Qty);
                user.Quit(main);
            }, ds => ds.Diaphragm.AddDiaphragmRow("Diaphragm Wall1", 1.5, -2, 0, Outline(ds, "Ret", "Diaphragm Wall1", false, 10, 10, 20, 10, 20, 15), true, 0, 0, 50));
            run.Passed();
            Near(new[] { 45.0 }, Solids(run, "ProEST_3D_Diaphram"));
        }

        [Fact]
        public void Ramps_are_drawn_for_the_active_storey_then_for_all_along_their_line_or_arc()
        {
            var run = Play(user =>
            {
                var main = Open(user, "G (+0)");
                var straight = Data.Ramp[0];
                var curved = Data.Ramp[1];
                var forward = Data.Ramp[2];
                Assert.EndsWith("for G (+0) storey.", Pick(user, main, "activeStoreyToolStripMenuItem4"));
                // 1.5 x 0.15 along the line from (40,10,0.45) to (44.2,10,3.6), 5.25 long.
                Near(1.18125, straight.Qty);
                Assert.Equal(0, curved.Qty);
                Assert.EndsWith("for all storeys.", Pick(user, main, "allStoreysToolStripMenuItem5"));
                // 1.5 x 0.15 along a quarter circle of radius 2 (angles to 5 places), in 157 treads.
                Near(1.18125, straight.Qty);
                Near(0.225 * 2 * 1.5708, curved.Qty);
                // Drawn from its start point, the same ramp follows the same centre line.
                Near(0.225 * 2 * 1.5708, forward.Qty);
                user.Quit(main);
            }, ds =>
            {
                var line = ds.LINE.AddLINERow("Ramp", 40, 10, 0, 44.2, 10, 0, "", "Ramp1", "", 4.2, 0, 0, 0, "", "", "", "", "", 0, 0, 0, 0, 0, false, false, true);
                ds.Ramp.AddRampRow(Storey(ds, "G (+0)"), "Ramp1", 0.45, 3.6, 1.5, 0.15, 80, true, 0, line, null);
                var arc = ds.ARC.AddARCRow("Ramp", 0, Math.PI / 2, 2, 50, 10, 0, "", "Ramp2", "", Math.PI, 0, 0, 0, "", "", "", "", "", 0, 0, 0, Math.PI / 2, 0, false, false, true);
                ds.Ramp.AddRampRow(Storey(ds, "G (+1)"), "Ramp2", 3.6, 6.75, 1.5, 0.15, 80, true, 0, null, arc);
                var forward = ds.ARC.AddARCRow("Ramp", 0, Math.PI / 2, 2, 50, 10, 0, "", "Ramp3", "", Math.PI, 0, 0, 0, "", "", "", "", "", 52, 10, 0, Math.PI / 2, 0, false, false, true);
                ds.Ramp.AddRampRow(Storey(ds, "G (+1)"), "Ramp3", 3.6, 6.75, 1.5, 0.15, 80, true, 0, null, forward);
            });
            run.Passed();
            var solids = Solids(run);
            Assert.Equal(2 + 2 * 157, solids.Length);
            Near(1.18125, solids[0]);
            Near(2 * 0.225 * 2 * 1.5708, solids.Skip(2).Sum());
        }

        [Fact]
        public void A_helical_staircase_is_built_of_steps_and_a_waist_slab_along_its_arc()
        {
            var run = Play(user =>
            {
                var main = Open(user, null);
                Assert.Contains("extrudes helical staircase", Pick(user, main, "helicalToolStripMenuItem"));
                // Steps: flight width 1 x riser 0.15 along the arc (pi); slab: 1 x 0.15 along it
                // again (angles to 5 places).
                Near(0.15 * Math.PI + 0.15 * 2 * 1.5708, Data.Special[0].Vol);
                user.Quit(main);
            }, ds =>
            {
                // The arc picked along the flight, its base point at the start; the values the
                // dimensions dialog proposes for G (+0).
                var arc = ds.ARC.AddARCRow("Helical", 0, Math.PI / 2, 2, 60, 10, 0, "", "", "", Math.PI, 0, 0, 0, "", "", "", "", "", 62, 10, 0, Math.PI / 2, 0, false, false, true);
                ds.Special.AddSpecialRow("Helical", "Helical", 0.45, 3.6, 0, arc, null, Storey(ds, "G (+0)"), true, 0, 0, 0, 3.15, 0.15, 1, 0.15, 1, 0, 0, 0, 0, 80, null);
            });
            run.Passed();
            var solids = Solids(run);
            // 3.15 / (round(3.15 / 0.15) + 1) gives 22 steps; the slab has pi x 50 = 157 pieces.
            Assert.Equal(22 + 157, solids.Length);
            Near(0.15 * Math.PI, solids.Take(22).Sum());
        }

        /// <summary>The house roof's gable ends as slope edges, and an added hip roof 10 x 6 with a ridge 4 long, 2 above its edge.</summary>
        static void Roofs(BuildingDBase ds)
        {
            var gable = ds.PLINE.Cast<BuildingDBase.PLINERow>().First(p => p.Cat == "Roof");
            foreach (var s in new[] { new double[] { 0, 0, 3, 0 }, new double[] { 6, 0, 3, 0 }, new double[] { 6, 8, 3, 8 }, new double[] { 0, 8, 3, 8 } })
                ds.LINE.AddLINERow("Slope", s[0], s[1], 0, s[2], s[3], 0, "Roof", "S", "", 0, gable.ID, 0, 0, "", "", "", "", "", 0, 0, 0, 0, 0, false, false, true);
            var hip = Outline(ds, "Roof", "Add Roof", true, 20, 0, 30, 0, 30, 6, 20, 6);
            hip.GP = "Roof";
            ds.LINE.AddLINERow("Ridge", 23, 3, 0, 27, 3, 0, "Roof", "R1", "", 4, hip.ID, 0, 0, "", "", "", "", "", 0, 0, 0, 2, 0, false, false, true);
            foreach (var s in new[] { new double[] { 20, 0, 23, 3 }, new double[] { 30, 0, 27, 3 }, new double[] { 30, 6, 27, 3 }, new double[] { 20, 6, 23, 3 } })
                ds.LINE.AddLINERow("Slope", s[0], s[1], 0, s[2], s[3], 0, "Roof", "S", "", 0, hip.ID, 0, 0, "", "", "", "", "", 0, 0, 0, 0, 0, false, false, true);
            ds.RoofVally.AddRoofVallyRow("Add Roof", hip, 1, 0, 2, 0, 0, 0, 0.15, true, 80);
        }

        [Fact]
        public void Added_roofs_then_active_roofs_are_extruded_from_their_slopes_and_measured()
        {
            var run = Play(user =>
            {
                var main = Open(user, null);
                var house = Data.RoofVally[0];
                var added = Data.RoofVally[1];
                Assert.Contains("extrudes all roofs", Pick(user, main, "addRoofToolStripMenuItem"));
                // Six faces (two trapezoids split in two, two triangles), each sloping sqrt(13) over
                // 3 in plan: 20 sqrt(13) = 72.11; swept 0.15 (T) up, the plan's 60 make 9.
                Near(72.111, added.A);
                Near(9, added.V);
                Assert.Equal(0, house.V);
                Assert.Contains("extrudes all Roofs", Pick(user, main, "roofToolStripMenuItem1"));
                // The gable's two slopes, sqrt(13) x 8 each, and its upright ends, 6 x 2 / 2 each.
                Near(16 * Math.Sqrt(13) + 12, house.A);
                Near(7.2, house.V);
                Near(9, added.V);
                user.Quit(main);
            }, Roofs);
            run.Passed();
            // Each roof's faces are joined into one solid, the last run's on layer ProEST_3DRoof.
            Assert.Equal(3, Solids(run).Length);
            Assert.Equal(2, Solids(run, "ProEST_3DRoof").Length);
            Assert.Equal(3 * 5, run.Log.Count(l => l.StartsWith("erase 3DSOLID")));
        }

        [Fact]
        public void An_architectural_column_is_revolved_about_its_axis_and_stood_at_its_place()
        {
            var run = Play(user =>
            {
                var main = Open(user, "G (+0)");
                PickQuietly(user, main, "architecturalColumnsToolStripMenuItem2");
                // The half profile 0.15 x 3 turned about its edge: 0.45 x 0.075 x 2 pi, a round column 0.3 across.
                Near(0.45 * 0.075 * 2 * Math.PI, Storey(Data, "G (+0)").GetCOLRows().First(c => c.CN == "Architectural Columns1").D5);
                // Stood up at (12,22) on the storey's floor.
                ((Acad3DSolid)Program.objACAD.ActiveDocument.HandleToObject(Handle(user, "add 3DSOLID"))).GetBoundingBox(out object min, out object max);
                Near(new[] { 11.85, 21.85, 0.45, 12.15, 22.15, 3.45 }, ((double[])min).Concat((double[])max).ToArray());
                user.Quit(main);
            }, ds =>
            {
                var fd = Storey(ds, "G (+0)");
                var profile = Outline(ds, "Architectural Columns", "Architectural Columns", true, 10, 20, 10.15, 20, 10.15, 23, 10, 23);
                profile.BX = 10; profile.BY = 20;
                ds.COL.AddCOLRow(fd, "Architectural Columns1", fd.CLF, fd.CLT, profile.A, profile.Vtx, profile, 12, 22, 0, 0, "", "", "Architectural", "", "", 0, 0, profile.P, 160, 0, false, false, true);
            });
            run.Passed();
            Near(new[] { 0.45 * 0.075 * 2 * Math.PI }, Solids(run));
        }

        [Fact]
        public void Tapered_and_general_columns_are_extruded_from_their_base_to_their_top_with_their_taper()
        {
            var run = Play(user =>
            {
                var main = Open(user, "G (+0)");
                var columns = Storey(Data, "G (+0)").GetCOLRows();
                PickQuietly(user, main, "taperedColumnsToolStripMenuItem1");
                PickQuietly(user, main, "generalColumnsToolStripMenuItem1");
                // 1 x 1 leaning in 5 degrees over 3.5: a frustum up to (1 - 7 tan 5)^2.
                double top = Math.Pow(1 - 7 * Math.Tan(5 * Math.PI / 180), 2);
                Near(3.5 / 3 * (1 + top + Math.Sqrt(top)), columns.First(c => c.CN == "Tapered Columns1").D5);
                Near(0.7, columns.First(c => c.CN == "General Columns1").D5);
                user.Quit(main);
            }, ds =>
            {
                var fd = Storey(ds, "G (+0)");
                foreach (var (type, w, h, taper) in new[] { ("Tapered", 1.0, 1.0, 5.0), ("General", 0.4, 0.5, 0.0) })
                {
                    var outline = Outline(ds, type + " Columns", type + " Columns", true, 20, 30, 20 + w, 30, 20 + w, 30 + h, 20, 30 + h);
                    ds.COL.AddCOLRow(fd, type + " Columns1", 3.0, 6.5, outline.A, outline.Vtx, outline, 20 + w / 2, 30 + h / 2, 0, taper, "", "", type, "", "", w, h, 0, 160, 0, false, false, true);
                }
            });
            run.Passed();
            Assert.Equal(2, Solids(run).Length);
            Assert.Contains(run.Log, l => l.StartsWith("add 3DSOLID") && l.EndsWith(" (20,30,3)-(20.4,30.5,6.5) volume=0.7"));
        }

        [Fact]
        public void A_slanted_column_is_swept_from_its_foot_to_its_head()
        {
            var run = Play(user =>
            {
                var main = Open(user, "G (+0)");
                PickQuietly(user, main, "slantedColumnsToolStripMenuItem1");
                // 0.3 x 0.3 from (0.15,40.15,0.45) to (4.35,40.15,3.6), 5.25 long.
                Near(0.4725, Storey(Data, "G (+0)").GetCOLRows().First(c => c.CN == "Slanted Columns1").D5);
                user.Quit(main);
            }, ds =>
            {
                var fd = Storey(ds, "G (+0)");
                var outline = Outline(ds, "Slanted Columns", "SlantedColumns", true, 0, 40, 0.3, 40, 0.3, 40.3, 0, 40.3);
                outline.BX = 4.35; outline.BY = 40.15;
                ds.COL.AddCOLRow(fd, "Slanted Columns1", fd.CLF, fd.CLT, outline.A, outline.Vtx, outline, 0.15, 40.15, 0, 0, "", "", "Slanted", "", "", 0, 0, 0, 160, 0, false, false, true);
            });
            run.Passed();
            Assert.EndsWith(" (0,40,0.45)-(4.5,40.3,3.6) volume=0.4725", Assert.Single(run.Log, l => l.StartsWith("add 3DSOLID")));
        }

        [Fact]
        public void A_parapet_wall_is_swept_along_its_line_and_its_volume_stored()
        {
            var run = Play(user =>
            {
                var main = Open(user, null);
                PickQuietly(user, main, "perapateWallToolStripMenuItem");
                // 0.16 thick from 3.75 to 6 along 5 + 6.
                Near(0.16 * 2.25 * 11, Data.PWall[0].Ext);
                user.Quit(main);
            }, ds => ds.PWall.AddPWallRow(Outline(ds, "pwall", "", false, 0, 0, 5, 0, 5, 6), 3.75, 6, 0.16, 0, true));
            run.Passed();
            Near(new[] { 0.16 * 2.25 * 11 }, Solids(run, "ProEST_Perepate3D"));
        }

        [Fact]
        public void A_railing_gets_its_bands_along_the_path_and_its_block_at_the_corners_and_between()
        {
            var run = Play(user =>
            {
                var main = Open(user, null);
                PickQuietly(user, main, "railingToolStripMenuItem");
                // The Railing block: the normal profile 0.1 x 0.1 extruded 0.1, the revolved one
                // turned about the post's axis at 0.05.
                var parts = (object[])((AcadBlockReference)Program.objACAD.ActiveDocument.HandleToObject(Handle(user, "add INSERT"))).Explode();
                Near(new[] { 0.001, 0.01 * 0.05 * 2 * Math.PI }, parts.Cast<Acad3DSolid>().Select(s => s.Volume).ToArray());
                user.Quit(main);
            }, null);
            run.Passed();
            // The house railing: 5 long, bands 0.15 x 0.1 at 3.75 and on top of the profiles at 4.75.
            var bands = run.Log.Where(l => l.StartsWith("add 3DSOLID")).Take(2).ToArray();
            Assert.Contains("(0,-0.075,3.75)-(5,0.075,3.85) volume=0.075", bands[0]);
            Assert.Contains("(0,-0.075,4.75)-(5,0.075,4.85) volume=0.075", bands[1]);
            // Posts at both ends and every 0.5 between.
            var posts = run.Log.Where(l => l.StartsWith("add INSERT")).Select(l => l.Substring(l.IndexOf(" at ") + 4)).ToArray();
            Assert.Equal(new[] { "(0,0,0)", "(5,0,0)" }.Concat(Enumerable.Range(1, 9).Select(i => "(" + (i * 0.5).ToString(CultureInfo.InvariantCulture) + ",0,0)")), posts);
        }

        [Fact]
        public void Footing_excavation_cuts_each_footing_into_the_terrain_and_reports_its_volume()
        {
            var run = Play(user =>
            {
                var main = Open(user, null);
                // The terrain the wizard imported: a flat grid at 100.
                TerrainLib.BL.PointsList = (from i in Enumerable.Range(0, 5) from j in Enumerable.Range(0, 5) select new AEC.DelaunayTriangulator.Point(i * 10, j * 10, 100)).ToList();
                PickQuietly(user, main, "footingExcavationToolStripMenuItem");
                var boundary = TerrainLib.BL.dsTerrainData.FoundationBoundary.Cast<TerrainLib.TerrainData.FoundationBoundaryRow>().Single();
                Assert.Equal("F1", boundary.Name);
                Assert.Equal(new[] { 1.5, 0.5, 100 }, new[] { boundary.Level, boundary.Cut, boundary.Area });
                Assert.Equal("Done!", user.On(main, () => main.Controls.OfType<StatusStrip>().First().Items["lblStatus"].Text));
                user.Quit(main);
            }, ds => ds.Excavation.AddExcavationRow("F1", 100, 1.5, 0, 0.5, true, Outline(ds, "Excavation", "F1", true, 15, 15, 25, 15, 25, 25, 15, 25)));
            run.Passed();
            // A 10 x 10 base 1.5 below the ground with 0.5:1 sides: 1.5 / 3 x (100 + 132.25 + 115) = 173.625.
            var text = Assert.Single(run.Log.Where(l => l.StartsWith("add TEXT")));
            Assert.InRange(double.Parse(text.Split('"')[1].Substring("Vol: ".Length), CultureInfo.InvariantCulture), 173.6, 173.65);
            Assert.Contains(run.Log, l => l.StartsWith("add 3DFACE") && l.Contains("layer=Foundation"));
        }

        [Fact]
        public void Without_storeys_or_roofs_the_commands_say_there_is_nothing_to_extrude()
        {
            Play(user =>
            {
                var main = Open(user, null);
                Assert.Contains("No storeys found", Pick(user, main, "allStoreysToolStripMenuItem"));
                Assert.Contains("finds it difficult to extrude Column Capitals", Pick(user, main, "activeStoreyToolStripMenuItem"));
                Assert.Contains("No Roof data found", Pick(user, main, "addRoofToolStripMenuItem"));
                user.Quit(main);
            }, ds => { ds.RoofVally.Clear(); ds.Opens.Clear(); ds.COL.Clear(); ds.CAPS.Clear(); ds.BEAM.Clear(); ds.WALL.Clear(); ds.ExtWall.Clear(); ds.FD.Clear(); }).Passed();
        }

        [Fact]
        public void A_taper_too_steep_for_the_columns_base_is_refused_with_the_largest_angle()
        {
            var run = Play(user =>
            {
                var main = Open(user, "G (+0)");
                user.Click(main, "taperedColumnsToolStripMenuItem1");
                // 3.15 tan 10 reaches half the 1 side; atan(1 / 6.3) is 9.019 degrees.
                Assert.EndsWith("shall fall within  9.018", user.Answer("OK"));
                Assert.Equal(0, Storey(Data, "G (+0)").GetCOLRows().First(c => c.CN == "Tapered Columns1").D5);
                user.Quit(main);
            }, ds =>
            {
                var fd = Storey(ds, "G (+0)");
                var outline = Outline(ds, "Tapered Columns", "Tapered Columns", true, 20, 30, 21, 30, 21, 31, 20, 31);
                ds.COL.AddCOLRow(fd, "Tapered Columns1", fd.CLF, fd.CLT, outline.A, outline.Vtx, outline, 20.5, 30.5, 0, 10, "", "", "Tapered", "", "", 1, 1, 0, 160, 0, false, false, true);
            });
            run.Passed();
            Assert.Empty(Solids(run));
            Assert.Contains(run.Log, l => l.StartsWith("add REGION") && l.EndsWith("area=1"));
        }
    }
}
