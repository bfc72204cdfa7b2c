using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Configuration;
using System.CodeDom.Compiler;
using Microsoft.VisualBasic.ApplicationServices;

namespace drugs.My
{
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed class MySettings : System.Configuration.ApplicationSettingsBase
    {
        private static bool addedHandler;
        private static MySettings defaultInstance = (MySettings)SettingsBase.Synchronized(new MySettings());
        private static object addedHandlerLockObject = new object();

        [DebuggerNonUserCode]
        public MySettings()
            : base()
        {
        }

        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [DebuggerNonUserCode]
        private static void AutoSaveSettings(object sender, EventArgs e)
        {
            if (MyProject.Application.SaveMySettingsOnExit)
            {
                MySettingsProperty.Settings.Save();
            }
        }

        public static MySettings Default
        {
            get
            {
                if (!addedHandler)
                {
                    lock (addedHandlerLockObject)
                    {
                        if (!addedHandler)
                        {
                            MyProject.Application.Shutdown += new ShutdownEventHandler(MySettings.AutoSaveSettings);
                            addedHandler = true;
                        }
                    }
                }
                return defaultInstance;
            }
        }

    }
}
