using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Alrotra.FDT.CR1xxDTM.Constants
{
    public static class Constants
    {
        //initialize the supported devices
        public static Dictionary<string, List<string>> DeviceVersionsDictionary = new Dictionary<string, List<string>>()
                                                                                      {
                                                                                          {"CR110", new List<string>() {"1.0.0.0"}},
                                                                                          
                                                                                      };

        // The terminal's user-defined commands (041 TerminalCtrl): the command file beside the DTM,
        // the storage key of the file chosen, and the keys that click the command buttons in turn.
        public static readonly string DefaultUcfFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "UserCommands.ini");

        public const string UcfStorageKey = "Terminal.UcfFilePath";

        public static readonly List<Keys> CommandShortcutsKeys = new List<Keys> { Keys.F2, Keys.F3, Keys.F4, Keys.F5, Keys.F6, Keys.F7, Keys.F8, Keys.F9, Keys.F10, Keys.F11, Keys.F12 };
    }
}
