using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the whole program as a user would, in a process of its own: the test assembly is
    /// copied with the program into a temporary folder and started there with the arguments the
    /// test gives (none by default), the program's own Main runs, and a scenario (a static method
    /// of a test class) plays the user on another thread: it waits for a window, presses its
    /// buttons and menu items, and checks what it sees with Assert. The files the program writes
    /// (trial files, defaults, projects) stay in that folder, which is also the user's home.
    /// </summary>
    public class User
    {
        public readonly string Folder;
        readonly List<string> said = new List<string>();

        User(string folder) { Folder = folder; }

        /// <summary>Writes a line to the run's output (shown when a test fails).</summary>
        public void Say(string line) { lock (said) said.Add(line); Console.WriteLine(line); }

        /// <summary>Waits for an open form of the given name.</summary>
        public Form WaitFor(string name, int seconds = 30)
        {
            Form form = null;
            Until(() => (form = Open().FirstOrDefault(f => f.Name == name && f.Visible && f.IsHandleCreated)) != null, seconds, "a window named " + name);
            return form;
        }

        /// <summary>Waits until the condition holds, checking on the form's thread.</summary>
        public void Until(Func<bool> condition, int seconds = 30, string what = "the condition")
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!Safe(condition))
            {
                if (DateTime.Now > end) throw new TimeoutException("Waited " + seconds + " s for " + what + "; open: " + string.Join(", ", Open().Select(f => f.Name + " '" + f.Text + "'")));
                Thread.Sleep(100);
            }
        }

        /// <summary>Runs code on the thread of the program's windows.</summary>
        public T On<T>(Form form, Func<T> code) => (T)form.Invoke(code);
        public void On(Form form, Action code) => form.Invoke(code);

        /// <summary>
        /// Presses the named button (or the one with that text) on the form. Like a user's click it
        /// does not wait for what the button does, which may be another modal dialog.
        /// </summary>
        public void Press(Form form, string button)
        {
            var b = On(form, () => All(form).OfType<Button>().FirstOrDefault(c => c.Name == button || c.Text.Replace("&", "") == button))
                ?? throw new InvalidOperationException("No button " + button + " on " + form.Name);
            form.BeginInvoke((Action)b.PerformClick);
        }

        /// <summary>Does something on the form's thread without waiting for it, as a click does.</summary>
        public void Post(Form form, Action code) => form.BeginInvoke(code);

        /// <summary>Picks the named menu item (at any depth) of the form's main menu.</summary>
        public void Click(Form form, string item)
        {
            var menu = On(form, () => Items(form.MainMenuStrip.Items).FirstOrDefault(i => i.Name == item))
                ?? throw new InvalidOperationException("No menu item " + item + " on " + form.Name);
            Post(form, menu.PerformClick);
        }

        static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items) =>
            items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripMenuItem m ? Items(m.DropDownItems) : new ToolStripItem[0]));

        /// <summary>Answers the open or save file dialog with a path, then presses Open or Save.</summary>
        public void ChooseFile(string path, string button)
        {
            Form dialog = null;
            Until(() => (dialog = Open().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible && f.IsHandleCreated)) != null, 30, "a file dialog");
            On(dialog, () => All(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path);
            Press(dialog, button);
        }

        /// <summary>Starts a trial run and waits for the main window in Start mode.</summary>
        public Form StartTrial()
        {
            Press(WaitFor("TrialMaker"), "btnTrial");
            var main = WaitFor("ProESTMDI");
            Until(() => DraveLin.Program.objACAD != null && On(main, () => !main.MainMenuStrip.Items["editToolStripMenuItem"].Enabled && main.MdiChildren.Any(c => c.Name == "StartUp")), 30, "Start mode");
            return main;
        }

        /// <summary>Closes the main window; a trial run asks for feedback, which is cancelled.</summary>
        public void Quit(Form main)
        {
            Post(main, main.Close);
            Press(WaitFor("Feedback"), "Cancel");
        }

        /// <summary>Raises an input event on a control (On + the event name), as the mouse or keyboard does.</summary>
        public void Raise(Control control, string onEvent, EventArgs args) =>
            On(control.FindForm(), () => control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args }));

        /// <summary>Types into the named text box and leaves it for the next control, as Tab does.</summary>
        public void TypeAndLeave(Form form, string box, string text) => Post(form, () =>
        {
            var t = (TextBox)form.Controls.Find(box, true)[0];
            t.Focus();
            t.Text = text;
            form.SelectNextControl(t, true, true, true, true);
        });

        /// <summary>Types into the named text box.</summary>
        public void Type(Form form, string box, string text) => On(form, () =>
        {
            var t = (TextBox)form.Controls.Find(box, true)[0];
            t.Text = text;
            // Leaving the box writes the text to the data it is bound to.
            foreach (Binding b in t.DataBindings) b.WriteValue();
        });

        /// <summary>Answers the next message box with the given button and returns its text.</summary>
        public string Answer(string button, int seconds = 30)
        {
            Form box = null;
            Until(() => (box = Open().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f.IsHandleCreated)) != null, seconds, "a message box");
            // Mono's message box paints its text itself; it is what the user reads.
            string text = box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            Say("message: " + text.Trim());
            Press(box, button);
            Until(() => !box.Visible || box.IsDisposed, 10, "the message box to close");
            return text;
        }

        /// <summary>Types the text into the next input box (a plain form titled with the program's version) and confirms it.</summary>
        public void Input(string text)
        {
            Form box = null;
            Until(() => (box = Open().FirstOrDefault(f => f.GetType() == typeof(Form) && f.Text == DraveLin.Program.Version && f.Visible && f.IsHandleCreated)) != null, 30, "the input box");
            On(box, () => All(box).OfType<TextBox>().First().Text = text);
            Press(box, "OK");
            Until(() => !box.Visible || box.IsDisposed, 10, "the input box to close");
        }

        public static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        public static List<Form> Open()
        {
            lock (Application.OpenForms) return Application.OpenForms.Cast<Form>().ToList();
        }

        static bool Safe(Func<bool> condition)
        {
            try { return condition(); } catch { return false; }
        }

        /// <summary>
        /// Starts the program in a new temporary folder and plays the scenario; the result has the
        /// program's exit code and everything the scenario said.
        /// </summary>
        public static Run Play(Action<User> scenario, Action<string> prepare = null, string folder = null, string arguments = "")
        {
            if (folder == null)
            {
                folder = Path.Combine(Path.GetTempPath(), "dravelin-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                foreach (var file in Directory.GetFiles(Path.GetDirectoryName(typeof(User).Assembly.Location)))
                    File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            prepare?.Invoke(folder);
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "Tests.exe") + "\" " + arguments)
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = folder
            };
            start.EnvironmentVariables["HOME"] = folder;
            // Programs a test leaves in the folder (a stand-in for the desktop's opener) come first.
            start.EnvironmentVariables["PATH"] = folder + Path.PathSeparator + start.EnvironmentVariables["PATH"];
            start.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["ACAD_LOG"] = Path.Combine(folder, "acad.log");
            // What the user draws and picks in AutoCAD, when the test gives it (README: session script).
            if (File.Exists(Path.Combine(folder, "session.txt"))) start.EnvironmentVariables["ACAD_SCRIPT"] = Path.Combine(folder, "session.txt");
            start.EnvironmentVariables["SCENARIO"] = scenario.Method.DeclaringType.FullName + "." + scenario.Method.Name;
            using (var p = Process.Start(start))
            {
                var error = p.StandardError.ReadToEndAsync();
                string output = p.StandardOutput.ReadToEnd();
                if (!p.WaitForExit(300000)) { p.Kill(); output += "\n(killed after 300 s)"; }
                return new Run { Folder = folder, ExitCode = p.ExitCode, Output = output + error.Result };
            }
        }

        /// <summary>
        /// Plays the scenario on another thread of this process, for a dialog that the test itself
        /// opens; Join waits for it and rethrows what it threw. A failing scenario closes the open
        /// windows so that the test's dialog returns.
        /// </summary>
        public static Player Beside(Action<User> scenario)
        {
            var player = new Player();
            player.Thread = new Thread(() =>
            {
                try { scenario(new User(Environment.CurrentDirectory)); }
                catch (Exception e)
                {
                    player.Error = e;
                    foreach (var f in Open()) try { f.Invoke((Action)f.Close); } catch { }
                }
            }) { IsBackground = true };
            player.Thread.Start();
            return player;
        }

        public class Player
        {
            internal Thread Thread;
            internal Exception Error;
            public void Join()
            {
                Assert.True(Thread.Join(60000), "the scenario did not end");
                if (Error != null) throw new Exception("The scenario failed", Error);
            }
        }

        public class Run
        {
            public string Folder, Output;
            public int ExitCode;
            public string[] Log => File.Exists(Path.Combine(Folder, "acad.log")) ? File.ReadAllLines(Path.Combine(Folder, "acad.log")) : new string[0];
            // What the scenario says decides: Mono now and then crashes while shutting down after
            // a run that went through.
            public void Passed() => Assert.True(Output.Contains("scenario done") && !Output.Contains("scenario failed"), "The scenario failed (exit " + ExitCode + "):\n" + Output);
        }

        /// <summary>
        /// The entry point of the copied test assembly: plays the scenario named by SCENARIO while
        /// the program's own Main runs. Exit code 0 when the scenario ran through, 1 when it failed.
        /// </summary>
        static int Main()
        {
            string name = Environment.GetEnvironmentVariable("SCENARIO");
            int dot = name.LastIndexOf('.');
            var method = typeof(User).Assembly.GetType(name.Substring(0, dot)).GetMethod(name.Substring(dot + 1), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
            var user = new User(Environment.CurrentDirectory);
            var programEnded = new ManualResetEvent(false);
            var player = new Thread(() =>
            {
                // A scenario is a static method, or a lambda that captures nothing (kept on its class's singleton).
                object target = method.IsStatic ? null : method.DeclaringType.GetField("<>9", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                try { method.Invoke(target, new object[] { user }); user.Say("scenario done"); }
                catch (Exception e) { user.Say("scenario failed: " + (e.InnerException ?? e)); Environment.Exit(1); }
                if (!programEnded.WaitOne(30000)) { user.Say("the program was still running; the test ended it"); Environment.Exit(0); }
            }) { IsBackground = true };
            player.Start();
            typeof(DraveLin.ProESTMDI).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            programEnded.Set();
            if (!player.Join(60000)) { user.Say("scenario still running after the program ended"); return 1; }
            return 0;
        }
    }
}
