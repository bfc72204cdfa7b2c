/*
 * Exposes the shared MySettings.Default instance as Settings, so reading it also registers the
 * settings auto-save on application shutdown.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel.Design;
using System.Diagnostics;

namespace drugs.My
{
    [HideModuleName()]
    [StandardModule()]
    [DebuggerNonUserCode()]
    internal sealed class MySettingsProperty
    {
        [HelpKeyword("My.Settings")]
        internal static MySettings Settings
        {
            get
            {
                return MySettings.Default;
            }
        }
    }
}
