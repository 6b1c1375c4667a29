/*
 * Starts the desktop application. A TrialMaker dialog decides whether the program runs in full
 * mode, in trial mode or exits, and the outcome is recorded in is_trial. Control then passes to
 * App, a single-instance Visual Basic application base that opens ProESTMDI as its main form.
 * Program also holds static settings that other code reads, such as the AutoCAD application
 * object, window points, current floor and version strings.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using AECLogicAcad;

namespace DraveLin
{
    static class Program
    {

        public static IAcadApplication objACAD;
        public static Object TopLeftPoint;
        public static Object BottomRightPoint;
        public static bool is_trial;

        [STAThread]
        static void Main(string[] CommandLine)
        {
            try
            {

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Placeholder key; supply the real 24-byte key.
                byte[] key = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };
                // The dialog is given SVer as its version, a registration file path next to the
                // executable and a second file path in the system directory.
                TrialMaker tm = new TrialMaker("GaYRESTM", Application.StartupPath + @"\RpEoTS.reg", System.Environment.SystemDirectory + @"\EoTSRp.dbf", "", 7, 20, SVer, 16);
                tm.TripleDESKey = key;
                // The dialog's result is cast to RunTypes. NormalRunSet clears is_trial, DemoSet
                // leaves it at its current value, and any other result, Exit included, sets it.
                TrialMaker.RunTypes frmRunType = (TrialMaker.RunTypes)(tm.ShowDialog());
                if (frmRunType == TrialMaker.RunTypes.DemoSet) { }
                else if (frmRunType == TrialMaker.RunTypes.NormalRunSet)
                    is_trial = false;
                else
                    is_trial = true;

                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

                // Only an Exit result stops startup. The thread-exception handler is attached just
                // before this, so errors raised on the UI thread while the forms run are shown by
                // it.
                if (!(frmRunType == TrialMaker.RunTypes.Exit))
                {
                    App app = new App();
                    app.Run(CommandLine);
                }
            }
            catch
            {

            }
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            string strMsg = "A problem has occurred in this application:" +
            e.Exception.Message + "Would you like to continue the application so that\r\nyou can save your work?";
            DialogResult result = PEWizard.cMsgBox(strMsg);

        }
        public static bool isSetOnScreenWinPoints = false;
        public static string CurrentFloor = "";
        public static string Version = "AEC Buildings 2009";
        public static bool ExistingProject = false;
        public static PEVersionType VersionType = PEVersionType.Standard;
        public static System.Collections.ArrayList alLevels = new System.Collections.ArrayList();
        /// <summary>
        /// Flag that will inform the Table Engines of whether this version 
        /// will use the Versions database.  The default setting is Use.
        /// </summary>
        public static bool UseVersion = true;
        public static string acVer = "125";
        public static string SVer = "135";
    }


    class App : WindowsFormsApplicationBase
    {
        public App()
        {
            // With IsSingleInstance set, a later launch is handed to the running instance, which
            // then calls OnStartupNextInstance. The later launch still shows the trial dialog in
            // Main before it reaches Run.
            this.IsSingleInstance = true;
            this.EnableVisualStyles = true;
            this.ShutdownStyle = ShutdownMode.AfterMainFormCloses;
        }

        protected override void OnCreateMainForm()
        {
            this.MainForm = new ProESTMDI();
        }


        protected override void OnStartupNextInstance(StartupNextInstanceEventArgs eventArgs)
        {
            base.OnStartupNextInstance(eventArgs);
            PEWizard.iMsgBox(Program.Version + " application is already running. Please terminate the current session if you wish to start a new session.");
        }
    }
}
