/*
 * Drives the application's windows as a user would, by handing a scenario method to User.Play and
 * checking the outcome with Passed. Some tests also pass a setup step that writes files into the
 * run folder first. Each scenario starts the application with StartTrial and acts on forms through
 * Click, Press, Type, Post and ChooseFile. It reads form state through On, which runs a lambda on
 * that form's thread and returns its value, and it waits with Until, which polls a condition until
 * it holds. The scenarios share the static ProESTMDI.ME instance and its datasets, so each one
 * ends with Quit. ThreeStoreys and WriteThreeStoreys give several tests the same three-storey
 * project.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.Interop.Common;
using DraveLin;
using Xunit;

namespace Tests
{
    public class MainWindowTests
    {
        /// <summary>A project as the wizard leaves it: the drawing window and three storeys.</summary>
        internal static void ThreeStoreys(BuildingDBase ds)
        {
            ds.Temp.AddTempRow("0;100;0;", "100;0;0;", 0, 0, "", true, false);
            // The storeys are added from the bottom up. The open test expects this order in FD and
            // the reverse order in the level manager's tree.
            foreach (string storey in new[] { "Plinth", "G (+0)", "G (+1)" })
                ds.FD.AddFDRow(storey, 2.7, 3, 0.23, 0, 3, 1, 0.15, 0.15, 0.15, 0.15, 1, 1.2, 1.2, 0.6, 0.9, 0.075, 2.85, 3, 0.6, 0.1, 0, 2.7, 0.15, 1, 0.23);
        }

        /// <summary>
        /// Writes the three-storey project as house.xml, so that a scenario can load it through the
        /// Open dialog. It is used as the setup step of Play.
        /// </summary>
        static void WriteThreeStoreys(string folder)
        {
            var ds = new BuildingDBase();
            ThreeStoreys(ds);
            // WriteSchema stores the table schema together with the rows, so reading the file back
            // restores the tables and their column types.
            ds.WriteXml(Path.Combine(folder, "house.xml"), System.Data.XmlWriteMode.WriteSchema);
        }

        [Fact]
        public void New_reaches_the_wizard_and_aborting_it_returns_to_Start_mode()
        {
            User.Play(NewThenAbort).Passed();
        }

        static void NewThenAbort(User user)
        {
            var main = user.StartTrial();
            user.Click(main, "newToolStripMenuItem");
            var wizard = user.WaitFor("PEWizard");
            // The Add menu is already enabled while the wizard is open. Once the wizard is aborted
            // it is disabled again, and these tests take that as Start mode.
            Assert.True(user.On(main, () => main.MainMenuStrip.Items["addToolStripMenuItem"].Enabled));
            // Close is posted rather than run through On, because closing raises a confirmation
            // box that only the next line answers.
            user.Post(wizard, wizard.Close);
            // Answer presses the given button on the message box and returns the box's text.
            Assert.Contains("abort", user.Answer("Yes"));
            user.Until(() => user.On(main, () => !main.MainMenuStrip.Items["addToolStripMenuItem"].Enabled), 10, "Start mode");
            // Aborting leaves no storey rows in the shared dataset.
            Assert.Empty(ProESTMDI.ME.dsbuildingDBase.FD);
            user.Quit(main);
        }

        [Fact]
        public void A_saved_project_is_closed_and_opened_again_with_its_storeys()
        {
            var run = User.Play(SaveCloseOpen);
            run.Passed();
            // This check runs after Play has returned, on the file the scenario left in its run
            // folder.
            Assert.Contains("<FN>G (+1)</FN>", File.ReadAllText(Path.Combine(run.Folder, "house.xml")));
        }

        static void SaveCloseOpen(User user)
        {
            var main = user.StartTrial();
            string path = Path.Combine(user.Folder, "house.xml");
            // The project is built directly in the dataset on the form's thread instead of through
            // the wizard. The menus are then put in New mode so that Save can be used.
            user.On(main, () => { ThreeStoreys(ProESTMDI.ME.dsbuildingDBase); ProESTMDI.ME.EnableMenuItems(MenuMode.New); });

            user.Click(main, "saveToolStripMenuItem");
            user.ChooseFile(path, "Save");
            // Saving happens on the form's side, so the scenario polls for the file. The last
            // argument names what was awaited.
            user.Until(() => File.Exists(path), 10, "the project file");

            user.Click(main, "closeToolStripMenuItem");
            // Close must both empty FD and disable Add before the project counts as closed.
            user.Until(() => ProESTMDI.ME.dsbuildingDBase.FD.Count == 0 && user.On(main, () => !main.MainMenuStrip.Items["addToolStripMenuItem"].Enabled), 10, "an empty project");

            user.Click(main, "openToolStripMenuItem");
            user.ChooseFile(path, "Open");
            var levelManager = (LevelManager)user.WaitFor("LevelManager");
            // Loading keeps the order in which the storeys were written.
            Assert.Equal(new[] { "Plinth", "G (+0)", "G (+1)" }, ProESTMDI.ME.dsbuildingDBase.FD.Cast<BuildingDBase.FDRow>().Select(r => r.FN));
            Assert.True(user.On(main, () => main.MainMenuStrip.Items["addToolStripMenuItem"].Enabled));
            // The tree lists the top storey first, the reverse of the rows in FD.
            var storeys = user.On(levelManager, () => User.All(levelManager).OfType<TreeView>().First().Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            Assert.Equal(new[] { "G (+1)", "G (+0)", "Plinth" }, storeys);

            user.Click(main, "closeToolStripMenuItem");
            // Closing must also remove the LevelManager child form, not just empty the dataset.
            user.Until(() => main.MdiChildren.All(c => c.Name != "LevelManager") && ProESTMDI.ME.dsbuildingDBase.FD.Count == 0, 10, "the project to close");
            user.Quit(main);
        }

        [Fact]
        public void A_file_that_is_not_a_project_is_refused_and_leaves_Start_mode()
        {
            // The setup writes a real project and a text file. The scenario opens the project
            // before the text file, so the refusal is checked while a project is loaded.
            User.Play(OpenNotAProject, folder =>
            {
                WriteThreeStoreys(folder);
                File.WriteAllText(Path.Combine(folder, "notes.txt"), "Not a project.");
            }).Passed();
            // The second run passes missing.xml as a command-line argument. The two nulls leave
            // the setup and the folder at their defaults.
            User.Play(MissingOnTheCommandLine, null, null, "missing.xml").Passed();
        }

        /// <summary>
        /// Start mode here means no storeys, Add disabled, and StartUp as the only MDI child and
        /// visible. Single fails while any other child, such as LevelManager, is still open.
        /// </summary>
        static void StartMode(User user, Form main) =>
            user.Until(() => ProESTMDI.ME.dsbuildingDBase.FD.Count == 0 && user.On(main, () => !main.MainMenuStrip.Items["addToolStripMenuItem"].Enabled && main.MdiChildren.Single().Name == "StartUp" && main.MdiChildren[0].Visible), 10, "Start mode");

        static void OpenNotAProject(User user)
        {
            var main = user.StartTrial();
            user.Click(main, "openToolStripMenuItem");
            user.ChooseFile(Path.Combine(user.Folder, "house.xml"), "Open");
            user.WaitFor("LevelManager");
            user.Click(main, "openToolStripMenuItem");
            user.ChooseFile(Path.Combine(user.Folder, "notes.txt"), "Open");
            // The message box carries the XML reader's complaint about the root level of the text
            // file.
            Assert.Contains("root level is invalid", user.Answer("OK"));
            // After the refusal, the project opened earlier is gone as well.
            StartMode(user, main);
            user.Quit(main);
        }

        static void MissingOnTheCommandLine(User user)
        {
            var main = user.StartTrial();
            // The missing file is reported at start, before any menu is used.
            Assert.Contains("missing.xml", user.Answer("OK"));
            StartMode(user, main);
            user.Quit(main);
        }

        [Fact]
        public void Defaults_saved_from_the_quantity_manager_are_loaded_at_the_next_start()
        {
            // The first run saves a default into its folder. The second run reuses that same
            // folder, so the saved file is there to be read at start.
            var run = User.Play(SaveADefault, WriteThreeStoreys);
            run.Passed();
            User.Play(ReadTheDefault, null, run.Folder).Passed();
        }

        static void SaveADefault(User user)
        {
            var main = user.StartTrial();
            user.Click(main, "openToolStripMenuItem");
            user.ChooseFile(Path.Combine(user.Folder, "house.xml"), "Open");
            var levelManager = user.WaitFor("LevelManager");
            user.Press(levelManager, "btnAppDefaults");
            // Pressing the defaults button reveals the panel, and the scenario waits for its Apply
            // button to become visible.
            user.Until(() => user.On(levelManager, () => levelManager.Controls.Find("btnADApply", true)[0].Visible), 10, "the application defaults");
            user.Type(levelManager, "txtADFoundDepth", "2.25");
            user.Press(levelManager, "btnADApply");
            // The defaults are written to .config/DraveLin/PEDefaults.xml inside the run folder.
            user.Until(() => File.Exists(Path.Combine(user.Folder, ".config", "DraveLin", "PEDefaults.xml")), 10, "the saved defaults");
            user.Quit(main);
        }

        static void ReadTheDefault(User user)
        {
            user.StartTrial();
            // The foundation depth typed as 2.25 comes back as FLvl of the first Defaults row.
            Assert.Equal(2.25, ProESTMDI.ME.dsDefaults.Defaults[0].FLvl);
            user.Quit(ProESTMDI.ME);
        }

        [Fact]
        public void Start_Up_hides_and_shows_the_start_page()
        {
            User.Play(ToggleStartPage).Passed();
        }

        static void ToggleStartPage(User user)
        {
            var main = user.StartTrial();
            // The StartUp form is captured once, and its Visible property is read directly
            // afterwards.
            var startUp = user.WaitFor("StartUp");
            user.Click(main, "startUpToolStripMenuItem");
            // The item hides the start page rather than closing it, since the same form object
            // becomes visible again below.
            user.Until(() => !startUp.Visible, 10, "the start page to hide");
            // The user reaches the item again through its menu, which stays enabled.
            Assert.True(user.On(main, () => main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.DropDownItems.ContainsKey("startUpToolStripMenuItem")).Enabled));
            user.Click(main, "startUpToolStripMenuItem");
            user.Until(() => startUp.Visible, 10, "the start page to show");
            user.Quit(main);
        }

        [Fact]
        public void Feedback_is_kept_beside_the_defaults()
        {
            var run = User.Play(GiveFeedback);
            run.Passed();
            // Feedback.txt is written to the same .config/DraveLin folder as the defaults.
            string kept = File.ReadAllText(Path.Combine(run.Folder, ".config", "DraveLin", "Feedback.txt"));
            Assert.Contains("A. User", kept);
            Assert.Contains("The plan view needs a grid.", kept);
        }

        static void GiveFeedback(User user)
        {
            var main = user.StartTrial();
            user.Click(main, "feedbackToolStripMenuItem");
            var feedback = user.WaitFor("Feedback");
            user.Type(feedback, "txtName", "A. User");
            user.Type(feedback, "txtComments", "The plan view needs a grid.");
            user.Press(feedback, "OK");
            user.Until(() => !feedback.Visible, 10, "the feedback form to close");
            // A trial run asks for feedback once more on closing.
            user.Quit(main);
        }

        [Fact]
        public void Update_Now_compares_the_installed_version_with_the_update_folder()
        {
            // With no Updates folder, the form reports that no update information exists.
            User.Play(NoUpdateInformation).Passed();
            User.Play(NewerVersion, folder =>
            {
                Directory.CreateDirectory(Path.Combine(folder, "Updates"));
                // Version.txt in the Updates folder holds 136, which the form must report as an
                // available update.
                File.WriteAllText(Path.Combine(folder, "Updates", "Version.txt"), "136");
            }).Passed();
        }

        static string UpdateResult(User user)
        {
            var main = user.StartTrial();
            user.Click(main, "updateNowToolStripMenuItem");
            var update = user.WaitFor("AECBuildingsUpdate");
            // The result label is read on the form's thread before the form is closed.
            string result = user.On(update, () => update.Controls["lblResult"].Text);
            user.Post(update, update.Close);
            user.Quit(main);
            return result;
        }

        static void NoUpdateInformation(User user) => Assert.StartsWith("No update information", UpdateResult(user));

        static void NewerVersion(User user) => Assert.StartsWith("An update to version 136 is available", UpdateResult(user));

        [Fact]
        public void Three_D_Layers_switches_the_drawings_3D_layers()
        {
            User.Play(SwitchLayers).Passed();
        }

        static void SwitchLayers(User user)
        {
            var main = user.StartTrial();
            // Both layers are added to the active drawing of the AutoCAD object held by Program.
            // Only the 3D layer should follow the menu item.
            var layer = Program.objACAD.ActiveDocument.Layers.Add("ProEST_3DColumns");
            var other = Program.objACAD.ActiveDocument.Layers.Add("ProEST_Column");
            // Both layers start switched off, so any change comes from the menu item.
            layer.LayerOn = other.LayerOn = false;
            user.Click(main, "dEnableToolStripMenuItem");
            user.Until(() => layer.LayerOn, 10, "the 3D layer on");
            // The other layer stays off, which shows the item touches only its own layer.
            Assert.False(other.LayerOn);
            user.Click(main, "dEnableToolStripMenuItem");
            user.Until(() => !layer.LayerOn, 10, "the 3D layer off");
            user.Quit(main);
        }

        [Fact]
        public void Help_and_Tutorials_hand_the_help_file_to_the_desktops_opener()
        {
            var run = User.Play(OpenHelp, folder =>
            {
                // An opener of the test's own, first on the path: it notes what it is asked to open.
                File.WriteAllText(Path.Combine(folder, "xdg-open"), "#!/bin/sh\necho \"$@\" >> \"$(dirname \"$0\")/opened.txt\"\n");
                // The script must be executable before the opener can run it. WaitForExit ensures
                // the mode is set before the scenario starts.
                Process.Start("chmod", "+x \"" + Path.Combine(folder, "xdg-open") + "\"").WaitForExit();
            });
            run.Passed();
            string help = Path.Combine(run.Folder, "ProEST.chm");
            // The Tutorials item and the help toolbar button each hand over the same help file
            // path, which gives one line per call.
            Assert.Equal(new[] { help, help }, File.ReadAllLines(Path.Combine(run.Folder, "opened.txt")));
        }

        static void OpenHelp(User user)
        {
            var main = user.StartTrial();
            string opened = Path.Combine(user.Folder, "opened.txt");
            user.Click(main, "tutorialsToolStripMenuItem");
            user.Until(() => File.Exists(opened), 10, "the opener");
            // The help button sits on the tbProject tool strip and is clicked there with
            // PerformClick on the form's thread.
            user.Post(main, () => ((ToolStrip)main.Controls.Find("tbProject", true)[0]).Items["helpToolStripButton"].PerformClick());
            // The scenario waits for the second line, the one written by the toolbar button.
            user.Until(() => File.ReadAllLines(opened).Length == 2, 10, "the opener again");
            user.Quit(main);
        }

        [Fact]
        public void The_help_files_hold_every_topic_the_forms_name()
        {
            // The help files are expected next to the test assembly.
            string folder = Path.GetDirectoryName(typeof(MainWindowTests).Assembly.Location);
            var topics = new[]
            {
                ("ProEST.chm", new[] { "CustStorySettings", "CustPrjSetting", "CustAppSettings", "CustStoryData", "StoryNavigator", "PlanView", "SectionView", "partsofInterface", "Report1" }),
                ("BelsaTo.chm", new[] { "dwgSetUpWizard", "IdentityCol", "RetainedDesig", "setColGrid", "RefLine", "nonColFooting", "BeamCenter", "WallCenter", "FloorSlab" })
            };
            foreach (var (file, names) in topics)
            {
                // A compiled help file lists the paths of its pages in its directory, uncompressed.
                string bytes = Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(folder, file)));
                // ITSF is the signature at the start of a compiled help file.
                Assert.StartsWith("ITSF", bytes);
                // Each topic must appear as a page path ending in /name.html. ASCII decoding turns
                // other bytes into question marks, which does not disturb the search.
                Assert.All(names, topic => Assert.Contains("/" + topic + ".html", bytes));
            }
        }
    }
}
