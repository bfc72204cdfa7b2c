using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;

namespace drugs.My
{
    /// <summary>
    /// The application framework of the program: it runs the Drugs window as its main form and
    /// ends the program when that form closes.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class MyApplication : WindowsFormsApplicationBase
    {
        [STAThread]
        [DebuggerHidden()]
        internal static void Main(string[] Args)
        {
            MyProject.Application.Run(Args);
        }

        [DebuggerStepThrough()]
        public MyApplication()
            : base(AuthenticationMode.Windows)
        {
            IsSingleInstance = false;
            EnableVisualStyles = true;
            SaveMySettingsOnExit = true;
            ShutdownStyle = ShutdownMode.AfterMainFormCloses;
        }

        [DebuggerStepThrough()]
        protected override void OnCreateMainForm()
        {
            MainForm = new Drugs();
        }
    }

    /// <summary>
    /// My.Application: the one MyApplication of the program.
    /// </summary>
    [HideModuleName()]
    [StandardModule()]
    internal static class MyProject
    {
        private static readonly MyApplication application = new MyApplication();

        [HelpKeyword("My.Application")]
        internal static MyApplication Application
        {
            [DebuggerHidden()]
            get { return application; }
        }
    }
}
