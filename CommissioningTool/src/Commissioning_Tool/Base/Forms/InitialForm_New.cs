using System.Windows.Forms;

namespace Commissioning_Tool.Base.Forms
{
    /// <summary>
    /// Start window of the tool. InstallationForm creates one but never shows it.
    /// </summary>
    public class InitialForm_New : Form
    {
        public InitialForm_New()
        {
        }
    }
}
