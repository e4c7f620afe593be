/*
 * The page about the program: its name and the version of this build.
 */
using System.Diagnostics;
using System.Reflection;

namespace rentaDor.View
{
    public partial class PAbout
    {
        public PAbout()
        {
            InitializeComponent();
            TVersion.Text = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
        }
    }
}
