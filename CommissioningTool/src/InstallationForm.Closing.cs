using ZALROVO.Enums;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.Parameter;
using System;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Properties;

namespace Commissioning_Tool.Forms
{
    public partial class InstallationForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Methode in der die Verbindungen zum einstigen Stoppen gemacht werden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InstallationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_zalrovoConnection.IsConnected)
            {
                // Any exception from Stop_Drive or Disconnect is swallowed so the form still
                // closes; the drive is stopped while the connection is still open.
                try
                {
                    Stop_Drive();
                    Disconnect();
                }
                catch
                {

                }
            }
            // Only _timer is null-checked, yet this check decides whether all four timers are
            // stopped; if _timer is null, none of them is stopped.
            if (_timer != null)
            {
                try
                {
                    _timer.Stop();
                    timer_copy.Stop();
                    timer_functions.Stop();
                    timer_Status.Stop();
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Save Button Method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button17_Click(object sender, EventArgs e)
        {
            if (_zalrovoConnection.IsConnected == true)
            {
                //Parameter Datei wird auf dem Desktop gespeichert
                var filePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "/Commissioning_Parameters.par";

                ((IParameter)_zalrovoConnection.Parameter).SaveParameters(filePath, ParameterSelection.All, true);
                // This message appears only after SaveParameters returns; if saving throws, the
                // exception leaves this handler without a message.
                MessageBox.Show("Parameter File successfully saved to Desktop", "Parameters Saved!",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Without a connection no file is written and only this warning is shown.
                MessageBox.Show("You are not connected to the CytroBox!", "Cannot Save Parameters",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Gibt die verwendeten Ressourcen frei
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components stays null when no designer components exist, so it is checked before
            // disposing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
