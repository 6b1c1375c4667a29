/*
 * Covers the start through the trial dialog: starting a trial, exiting at the dialog, and a trial
 * that has been used up. The first two tests run the whole application under User.Play. The last
 * builds TrialMaker dialogs directly and blocks in ShowDialog, while User.Beside drives the dialog
 * from another thread. Join then waits for that thread, so its assertions take effect before the
 * test ends.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AECLogicAcad;
using Autodesk.AutoCAD.Interop;
using DraveLin;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void Trial_leads_to_the_main_window_connected_to_AutoCAD_in_Start_mode()
        {
            var run = User.Play(TrialToMainWindow);
            run.Passed();
            // The trial leaves its two state files in the run folder.
            Assert.True(File.Exists(Path.Combine(run.Folder, "RpEoTS.reg")) && File.Exists(Path.Combine(run.Folder, "EoTSRp.dbf")));
        }

        static void TrialToMainWindow(User user)
        {
            var trial = user.WaitFor("TrialMaker");
            Assert.Contains("7 days and 20 runs", user.On(trial, () => trial.Controls["lblLeft"].Text));

            var main = user.StartTrial();
            // Program holds the AutoCAD application object once the main window is up.
            Assert.IsType<AcadApplicationClass>(Program.objACAD);
            Assert.True(Program.is_trial);
            Assert.Single(ProESTMDI.ME.dsDefaults.Options);
            var menus = user.On(main, () => main.MainMenuStrip.Items.Cast<ToolStripItem>().Where(i => i.Enabled).Select(i => i.Name.Replace("ToolStripMenuItem", "")).ToArray());
            // In Start mode only these top-level menus are enabled, in this order.
            Assert.Equal(new[] { "file", "view", "tools", "window", "help" }, menus);
            user.Quit(main);
        }

        [Fact]
        public void Exit_ends_without_a_main_window()
        {
            User.Play(ExitAtTrial).Passed();
        }

        static void ExitAtTrial(User user)
        {
            user.Press(user.WaitFor("TrialMaker"), "btnExit");
            user.Until(() => Application.OpenForms.Count == 0, 10, "the dialog to close");
            // The pause gives a main window time to appear, if one were still going to be shown.
            System.Threading.Thread.Sleep(2000);
            Assert.Null(ProESTMDI.ME);
            Assert.Empty(Application.OpenForms.Cast<Form>());
        }

        [Fact]
        public void A_used_up_trial_offers_no_trial_and_refuses_a_serial()
        {
            string folder = Path.Combine(Path.GetTempPath(), "trial-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // A factory, so each dialog is a new TrialMaker over the same two files in a fresh
            // folder. The second dialog therefore sees the run that the first one recorded.
            Func<TrialMaker> trialMaker = () => new TrialMaker("GaYRESTM", folder + @"\RpEoTS.reg", folder + @"\EoTSRp.dbf", "", 7, 1, "135", 16) { TripleDESKey = Enumerable.Range(1, 24).Select(i => (byte)i).ToArray() };
            var player = User.Beside(u => u.Press(u.WaitFor("TrialMaker"), "btnTrial"));
            // Pressing btnTrial on the first dialog makes ShowDialog return Trial.
            Assert.Equal(TrialMaker.RunTypes.Trial, trialMaker().ShowDialog());
            player.Join();

            player = User.Beside(u =>
            {
                var dialog = u.WaitFor("TrialMaker");
                // With the trial used up, the Trial button is disabled.
                Assert.False(u.On(dialog, () => dialog.Controls["btnTrial"].Enabled));
                u.Press(dialog, "btnRegister");
                var register = u.WaitFor("Register");
                u.Type(register, "txtSerial", "1234-5678-9012-3");
                u.Press(register, "btnOk");
                // The entered serial is refused with a message box that Answer dismisses.
                Assert.Contains("not valid", u.Answer("OK"));
                u.Press(dialog, "btnExit");
            });
            // Leaving through btnExit makes the second ShowDialog return Exit.
            Assert.Equal(TrialMaker.RunTypes.Exit, trialMaker().ShowDialog());
            player.Join();
        }
    }
}
