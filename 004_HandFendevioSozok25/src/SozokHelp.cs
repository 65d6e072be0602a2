using System.IO;
using System.Windows.Forms;

namespace Hand.Fendevio.Sozok25
{
    /// <summary>
    /// The program's help: a topic per screen.
    /// </summary>
    public class SozokHelp
    {
        public const string HelpFile = "Sozok25.chm";

        /// <summary>
        /// Opens the help file beside the program at the screen's topic, name_ + ".htm".
        /// </summary>
        public static void HelpMain(string name_)
        {
            Help.ShowHelp(null, Path.Combine(Application.StartupPath, HelpFile), HelpNavigator.Topic, name_ + ".htm");
        }
    }
}
