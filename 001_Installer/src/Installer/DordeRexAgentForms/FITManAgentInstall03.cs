/*
 * Agent setup page between FITManAgentInstall02 and the ready page (FITManAgentInstall04): tells
 * where the agent sends what it collects. It is FITManAgentInstall02's page with its own texts.
 */
using System.Windows.Forms;

namespace Installer.DordeRexAgentForms
{
    public class FITManAgentInstall03 : FITManAgentInstall02
    {
        protected override Form NextPage()
        {
            return new FITManAgentInstall04();
        }

        protected override Form BackPage()
        {
            return new FITManAgentInstall02();
        }
    }
}
