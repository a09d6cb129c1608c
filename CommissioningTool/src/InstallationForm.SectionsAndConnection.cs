/*
 * Handles the installation form's section navigation, the check marks for finished sections, hover
 * zoom pictures, and the network connection whose parameters the form reads and writes. The
 * navigation handlers stop an active drive and require a type code in tBox_type5. They then hide
 * every page through the Pages_ methods, which share the Visi flag, set Page and call Skip.
 * Connecting opens the link, builds the data cache and starts a 500 ms polling timer plus the form
 * timers, and Disconnect turns them off again. Parameter values reach the text boxes through
 * Posting_ methods that read and post to _mainContext. Edits go back through TextBox_KeyPress,
 * which checks Enter input against fixed limits before Edit_TextBox writes it.
 */
#define TRACE

#pragma warning disable IDE1006 // use of underscore prefix
#pragma warning disable IDE0044 // making fields readonly
#pragma warning disable IDE0022 // using block body methods

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Timers.Timer;
using Commissioning_Tool.Parameters;
using Commissioning_Tool.Properties;
using Commissioning_Tool.Service_classes;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.Parameter;


namespace Commissioning_Tool.Forms
{


    public partial class InstallationForm : Form
    {
        /// <summary>
        /// Navigates to Page 8 after showing the section marks up to hydraulics. The drive-active
        /// block below is repeated line for line in lbl_commis_Click and lbl_Dashboard_Click, so a
        /// layout change has to be made in all three.
        /// </summary>
        private void lbl_Electronic_Click(object sender, EventArgs e)
        {
            if (drive_active == true)
            {
                panel_Settings.Location = new Point(440, 60);
                panel_Settings.Size = new Size(460, 330);
                panel_Settings.BackColor = Color.FromArgb(229, 238, 242);
                label296.Visible = true;
                label297.Visible = true;
                label298.Visible = true;
                label299.Visible = true;
                label300.Visible = true;
                label301.Visible = true;
                txtPressureSetting.Visible = true;
                txtSpeedSetting.Visible = true;

                this.panel60.Visible = true;
                // Controls.Add moves each control out of the container that held it into panel60,
                // so the pressure box and its two labels leave their previous parent before they
                // are repositioned below.
                this.panel60.Controls.Add(this.txtPressure);
                this.panel60.Controls.Add(this.label141);
                this.panel60.Controls.Add(this.label38);

                txtPressure.Location = new Point(152, 10);
                txtPressure.Font = new Font(txtPressure.Font.FontFamily, 16, FontStyle.Regular, GraphicsUnit.Pixel, (byte)16);
                txtPressure.Size = new Size(70, 21);
                txtPressure.TextAlign = HorizontalAlignment.Right;
                txtPressure.BackColor = Color.FromArgb(242, 244, 246);

                label141.Location = new Point(12, 11);
                label141.Font = new Font(label141.Font.FontFamily, 14, FontStyle.Regular, GraphicsUnit.Pixel, (byte)16);
                label141.ForeColor = Color.FromArgb(90, 124, 145);
                label85.Visible = false;

                label38.Location = new Point(223, 10);
                label38.Font = new Font(label38.Font.FontFamily, 16, FontStyle.Regular, GraphicsUnit.Pixel, (byte)16);


                pictureBox7.Visible = true;
                button51.Visible = true;
                button50.Visible = true;
                Stop_Drive();
            }

            // An empty type code blocks navigation: only the error label is shown, and Page and
            // the page visibility stay as they were.
            if (tBox_type5.Text == "")
            {
                lblErrorTypecode.Visible = true;
            }
            else
            {
                lblErrorTypecode.Visible = false;
                // With Visi false, each Pages_ call below hides its section's pages, so P1 to P34
                // and P31DIDO are all hidden before Skip is called.
                Visi = false;
                Pages_Preparation();
                Pages_PuttingUp();
                Pages_Cooling();
                Pages_Hydraulic();
                Pages_Electronic();
                Pages_Commissioning();
                // P35 belongs to none of the Pages_ methods, so it is hidden here directly.
                P35.Visible = false;
                P2.Visible = false;

                Check_Hydraulic();

                // The target page number is stored before Skip is called; lbl_commis_Click uses 20
                // and lbl_Dashboard_Click 34 in the same way.
                Page = 8;
                Skip();
            }
        }
        /// <summary>
        /// Navigates to Page 20 after showing the marks of all sections up to electronics; the
        /// drive-active block and the type-code check match lbl_Electronic_Click.
        /// </summary>
        private void lbl_commis_Click(object sender, EventArgs e)
        {
            if (drive_active == true)
            {
                panel_Settings.Location = new Point(440, 60);
                panel_Settings.Size = new Size(460, 330);
                panel_Settings.BackColor = Color.FromArgb(229, 238, 242);
                label296.Visible = true;
                label297.Visible = true;
                label298.Visible = true;
                label299.Visible = true;
                label300.Visible = true;
                label301.Visible = true;
                txtPressureSetting.Visible = true;
                txtSpeedSetting.Visible = true;

                this.panel60.Visible = true;
                this.panel60.Controls.Add(this.txtPressure);
                this.panel60.Controls.Add(this.label141);
                this.panel60.Controls.Add(this.label38);

                txtPressure.Location = new Point(152, 10);
                txtPressure.Font = new Font(txtPressure.Font.FontFamily, 16, FontStyle.Regular, GraphicsUnit.Pixel, (byte)16);
                txtPressure.Size = new Size(70, 21);
                txtPressure.TextAlign = HorizontalAlignment.Right;
                txtPressure.BackColor = Color.FromArgb(242, 244, 246);

                label141.Location = new Point(12, 11);
                label141.Font = new Font(label141.Font.FontFamily, 14, FontStyle.Regular, GraphicsUnit.Pixel, (byte)16);
                label141.ForeColor = Color.FromArgb(90, 124, 145);
                label85.Visible = false;

                label38.Location = new Point(223, 10);
                label38.Font = new Font(label38.Font.FontFamily, 16, FontStyle.Regular, GraphicsUnit.Pixel, (byte)16);
                pictureBox7.Visible = true;
                button51.Visible = true;
                button50.Visible = true;
                Stop_Drive();
            }

            if (tBox_type5.Text == "")
            {
                lblErrorTypecode.Visible = true;
            }
            else
            {
                lblErrorTypecode.Visible = false;
                // Only the location and size set here last, because Pages_Commissioning below sets
                // P21.Visible from Visi again.
                P21.Visible = true;
                P21.Location = new Point(0, 146);
                P21.Size = new Size(1184, 490);
                Visi = false;
                Pages_Preparation();
                Pages_PuttingUp();
                Pages_Cooling();
                Pages_Hydraulic();
                Pages_Electronic();
                Pages_Commissioning();
                P35.Visible = false;
                P2.Visible = false;

                // Check_Electronic calls the putting-up, cooling and hydraulic checks first, so
                // the marks of every earlier section appear as well.
                Check_Electronic();

                Page = 20;
                Skip();
            }



        }

        /// <summary>
        /// Navigates to Page 34 and shows Panel_Data; unlike the other two navigation handlers it
        /// shows no section marks.
        /// </summary>
        private void lbl_Dashboard_Click(object sender, EventArgs e)
        {
            if (drive_active == true)
            {
                panel_Settings.Location = new Point(440, 60);
                panel_Settings.Size = new Size(460, 330);
                panel_Settings.BackColor = Color.FromArgb(229, 238, 242);
                label296.Visible = true;
                label297.Visible = true;
                label298.Visible = true;
                label299.Visible = true;
                label300.Visible = true;
                label301.Visible = true;
                txtPressureSetting.Visible = true;
                txtSpeedSetting.Visible = true;

                this.panel60.Visible = true;
                this.panel60.Controls.Add(this.txtPressure);
                this.panel60.Controls.Add(this.label141);
                this.panel60.Controls.Add(this.label38);

                txtPressure.Location = new Point(152, 10);
                txtPressure.Font = new Font(txtPressure.Font.FontFamily, 16, FontStyle.Regular, GraphicsUnit.Pixel, (byte)16);
                txtPressure.Size = new Size(70, 21);
                txtPressure.TextAlign = HorizontalAlignment.Right;
                txtPressure.BackColor = Color.FromArgb(242, 244, 246);

                label141.Location = new Point(12, 11);
                label141.Font = new Font(label141.Font.FontFamily, 14, FontStyle.Regular, GraphicsUnit.Pixel, (byte)16);
                label141.ForeColor = Color.FromArgb(90, 124, 145);
                label85.Visible = false;

                label38.Location = new Point(223, 10);
                label38.Font = new Font(label38.Font.FontFamily, 16, FontStyle.Regular, GraphicsUnit.Pixel, (byte)16);
                pictureBox7.Visible = true;
                button51.Visible = true;
                button50.Visible = true;
                Stop_Drive();
            }

            if (tBox_type5.Text == "")
            {
                lblErrorTypecode.Visible = true;
            }
            else
            {
               
                lblErrorTypecode.Visible = false;
                Visi = false;
                
                Pages_Preparation();
                Pages_PuttingUp();
                Pages_Cooling();
                Pages_Hydraulic();
                Pages_Electronic();
                Pages_Commissioning();
                // Panel_Data is shown only on this path; none of the Pages_ methods touches it.
                Panel_Data.Visible = true;
                P2.Visible = false;

                Page = 34;
                Skip();
            }
        }

        /// <summary>
        /// Shows the pictures and labels of check rows 1 and 2. Each later Check_ method calls the
        /// earlier ones first, so the marks build up section by section.
        /// </summary>
        private void Check_PuttingUp()
        {
            pictureBox10.Visible = true;
            pictureBox11.Visible = true;
            lbl_check1.Visible = true;
            lbl_check2.Visible = true;
        }

        /// <summary>
        /// Adds row 3 to the putting-up marks, and rows 4 and 5 unless CoolType is 3.
        /// </summary>
        private void Check_Cooling()
        {
            Check_PuttingUp();
            pictureBox12.Visible = true;
            lbl_check3.Visible = true;
            // The compressor cooler has no rows 4 and 5: its rows 6 to 13 stand in their places.
            if (CoolType == 3) return;
            pictureBox13.Visible = true;
            pictureBox2.Visible = true;
            lbl_check4.Visible = true;
            lbl_check5.Visible = true;


        }

        /// <summary>
        /// Adds rows 6 to 10 after the putting-up and cooling marks. Check_PuttingUp runs twice,
        /// once directly and once inside Check_Cooling, and setting Visible to true a second time
        /// changes nothing.
        /// </summary>
        private void Check_Hydraulic()
        {
            Check_PuttingUp();
            Check_Cooling();
            pictureBox3.Visible = true;
            pictureBox18.Visible = true;
            pictureBox100.Visible = true;
            pictureBox101.Visible = true;
            pictureBox102.Visible = true;
            lbl_check6.Visible = true;
            lbl_check7.Visible = true;
            lbl_check8.Visible = true;
            lbl_check9.Visible = true;
            lbl_check10.Visible = true;

        }

        /// <summary>
        /// Adds rows 11 to 13 on top of all the earlier marks; the repeated calls only set the same
        /// controls visible again.
        /// </summary>
        private void Check_Electronic()
        {
            Check_PuttingUp();
            Check_Cooling();
            Check_Hydraulic();
            pictureBox103.Visible = true;
            pictureBox104.Visible = true;
            pictureBox105.Visible = true;

            lbl_check11.Visible = true;
            lbl_check12.Visible = true;
            lbl_check13.Visible = true;
        }

        /// <summary>
        /// The four protocol panels act as one choice: clicking a picture paints its own panel in
        /// the highlight colour and the other three white. The choice is held only in these colours
        /// and is not stored anywhere else here.
        /// </summary>
        private void Pbox_EtherCat_Click(object sender, EventArgs e)
        {
            Panel_EtherCat.BackColor = Color.FromArgb(223, 0, 36);
            Panel_EtherNet.BackColor = Color.White;
            Panel_ProfiNet.BackColor = Color.White;
            Panel_SERCOS.BackColor = Color.White;
        }

        private void Pbox_EtherNet_Click(object sender, EventArgs e)
        {
            Panel_EtherCat.BackColor = Color.White;
            Panel_EtherNet.BackColor = Color.FromArgb(223, 0, 36);
            Panel_ProfiNet.BackColor = Color.White;
            Panel_SERCOS.BackColor = Color.White;
        }

        private void Pbox_ProfiNet_Click(object sender, EventArgs e)
        {
            Panel_EtherCat.BackColor = Color.White;
            Panel_EtherNet.BackColor = Color.White;
            Panel_ProfiNet.BackColor = Color.FromArgb(223, 0, 36);
            Panel_SERCOS.BackColor = Color.White;
        }

        private void Pbox_SERCOS_Click(object sender, EventArgs e)
        {
            Panel_EtherCat.BackColor = Color.White;
            Panel_EtherNet.BackColor = Color.White;
            Panel_ProfiNet.BackColor = Color.White;
            Panel_SERCOS.BackColor = Color.FromArgb(223, 0, 36);
        }

        /// <summary>
        /// Hands a web address to the shell through Process.Start.
        /// </summary>
        private void button67_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor.example/en/us/connected-hydraulics/products/monitoring-solutions/");
        }

        /// <summary>
        /// Hovering swaps the putting-up panel and its caption for a zoomed picture, and MouseLeave
        /// restores them. pictureBox19_MouseEnter uses the same zoom box with another image, so the
        /// image is set again on each entry.
        /// </summary>
        private void P_Zoom_WaterLevel_MouseEnter(object sender, EventArgs e)
        {
            panel3.Visible = false;
            label19.Visible = false;
            pBox_Zoom_Putting.Visible = true;
            pBox_Zoom_Putting.Image = Resources.CytroBox_Water_Level_Zoom;
        }

        private void P_Zoom_WaterLevel_MouseLeave(object sender, EventArgs e)
        {
            panel3.Visible = true;
            label19.Visible = true;
            pBox_Zoom_Putting.Visible = false;
        }

        private void pictureBox19_MouseEnter(object sender, EventArgs e)
        {
            panel3.Visible = false;
            label19.Visible = false;
            pBox_Zoom_Putting.Visible = true;
            pBox_Zoom_Putting.Image = Resources.CytroBox_Feet_Zoom;
        }

        /// <summary>
        /// Unlike the other zoom handlers, this one sets no image on pBox_Cooling_Zoom, so the
        /// image it already holds is shown at 560 by 260.
        /// </summary>
        private void pictureBox20_MouseEnter(object sender, EventArgs e)
        {
            panel4.Visible = false;
            pBox_Cooling_Zoom.Visible = true;
            pBox_Cooling_Zoom.Size = new Size(560, 260);
        }

        private void pictureBox20_MouseLeave(object sender, EventArgs e)
        {
            panel4.Visible = true;
            pBox_Cooling_Zoom.Visible = false;
        }

        /// <summary>
        /// pBox_Zoom_Oil is shared with pictureBox65_MouseEnter, which sets a different image and
        /// size, so both are set again on each entry.
        /// </summary>
        private void pictureBox21_MouseEnter(object sender, EventArgs e)
        {
            pBox_Zoom_Oil.Visible = true;
            pBox_Zoom_Oil.Size = new Size(450, 230);
            panel21.Visible = false;
            pBox_Zoom_Oil.Image = Resources.CytroBox_Cuppling_Filling_Unit;
            label168.Visible = false;
        }

        private void pictureBox21_MouseLeave(object sender, EventArgs e)
        {
            pBox_Zoom_Oil.Visible = false;
            panel21.Visible = true;
            label168.Visible = true;
        }

        private void pictureBox65_MouseEnter(object sender, EventArgs e)
        {
            pBox_Zoom_Oil.Visible = true;
            pBox_Zoom_Oil.Size = new Size(400, 330);
            panel21.Visible = false;
            pBox_Zoom_Oil.Image = Resources.Tank_Volume_Bob_Zoom;
            label168.Visible = false;
        }

        /// <summary>
        /// While the pointer is over pictureBox66, pictureBox67 is shown as an enlarged view in
        /// place of label23 and panel20.
        /// </summary>
        private void pictureBox66_MouseEnter(object sender, EventArgs e)
        {
            pictureBox67.Visible = true;
            pictureBox67.Size = new Size(417, 328);
            label23.Visible = false;
            panel20.Visible = false;
        }

        private void pictureBox66_MouseLeave(object sender, EventArgs e)
        {
            pictureBox67.Visible = false;
            label23.Visible = true;
            panel20.Visible = true;
        }

        /// <summary>
        /// Shows pictureBox69 itself at 400 by 290 and hides panel28; MouseLeave hides the picture
        /// and shows panel28 again.
        /// </summary>
        private void pictureBox69_MouseEnter(object sender, EventArgs e)
        {
            panel28.Visible = false;
            pictureBox69.Visible = true;
            pictureBox69.Size = new Size(400, 290);
        }

        private void pictureBox69_MouseLeave(object sender, EventArgs e)
        {
            panel28.Visible = true;
            pictureBox69.Visible = false;
        }

        /// <summary>
        /// label258 and label259 share pictureBox70 and differ only in the image they load, so each
        /// entry sets the image again.
        /// </summary>
        private void label258_MouseEnter(object sender, EventArgs e)
        {
            pictureBox70.Visible = true;
            pictureBox70.Image = Resources.STO_Passive_Safety_Unit;
            pictureBox70.Size = new Size(550, 340);
        }

        private void label258_MouseLeave(object sender, EventArgs e)
        {
            pictureBox70.Visible = false;
        }

        private void label259_MouseEnter(object sender, EventArgs e)
        {
            pictureBox70.Visible = true;
            pictureBox70.Image = Resources.STO_Active_Safety_Unit;
            pictureBox70.Size = new Size(550, 340);
        }

        /// <summary>
        /// Each Pages_ method copies the shared Visi flag into the Visible property of one
        /// section's pages, so callers must set Visi first; the navigation handlers set it to false
        /// to hide everything.
        /// </summary>
        private void Pages_Preparation()
        {
            P1.Visible = Visi;
            P2.Visible = Visi;
        }
        private void Pages_PuttingUp()
        {
            P3.Visible = Visi;

        }

        private void Pages_Cooling()
        {
            P4.Visible = Visi;
        }

        private void Pages_Hydraulic()
        {
            P5.Visible = Visi;
            P6.Visible = Visi;
            P7.Visible = Visi;
            P8.Visible = Visi;

        }

        private void Pages_Electronic()
        {
            P9.Visible = Visi;
            P10.Visible = Visi;
            P11.Visible = Visi;
            P12.Visible = Visi;
            P13.Visible = Visi;
            P14.Visible = Visi;
            P15.Visible = Visi;
            P16.Visible = Visi;
            P17.Visible = Visi;
            P18.Visible = Visi;
            P19.Visible = Visi;
        }

        /// <summary>
        /// P31DIDO is shown and hidden together with the other commissioning pages, between P30 and
        /// P31.
        /// </summary>
        private void Pages_Commissioning()
        {
            P20.Visible = Visi;
            P21.Visible = Visi;
            P22.Visible = Visi;
            P23.Visible = Visi;
            P24.Visible = Visi;
            P25.Visible = Visi;
            P26.Visible = Visi;
            P27.Visible = Visi;
            P28.Visible = Visi;
            P29.Visible = Visi;
            P30.Visible = Visi;
            P31DIDO.Visible = Visi;
            P31.Visible = Visi;
            P32.Visible = Visi;
            P33.Visible = Visi;
            P34.Visible = Visi;
        }

        /// <summary>
        /// Derives the valve figures from the maximum system pressure. An entry of 200 gives a
        /// valve setting of 220 and a control pressure of 250, and 250 is copied into
        /// txtPressureSetting, whose handler checks it against 5 to 400; an entry of 360 gives 410,
        /// which that check rejects. Text that Int32.Parse rejects, such as an empty box or 12.5,
        /// puts Error in both labels and leaves the stored values and txtPressureSetting as they
        /// were.
        /// </summary>
        private void txtMaxSystemPressure_TextChanged(object sender, EventArgs e)
        {
            try
            {


                // changePressure is set before parsing, so it becomes true even when the text
                // cannot be parsed.
                changePressure = true;
                txtMaxSystemPressure.ForeColor = Color.FromArgb(0, 43, 73);
                systemPressure = Int32.Parse(txtMaxSystemPressure.Text.ToString());

                valveSetting = systemPressure + 20;
                lblValveSetting.Text = valveSetting.ToString();

                controlPressureValve = systemPressure + 50;
                lblControlPressureValve.Text = controlPressureValve.ToString();
                txtPressureSetting.Text = lblControlPressureValve.Text;

                // enteredPressure keeps the system pressure as entered, and calcSysPressure keeps
                // the valve setting, which is system pressure plus 20.
                enteredPressure = systemPressure;
                calcSysPressure = valveSetting;

            }
            catch (Exception)
            {

                lblValveSetting.Text = "Error";
                lblControlPressureValve.Text = "Error";
            }
        }

        /// <summary>
        /// Switches the Information/Settings pair to Information: the two labels swap colours, the
        /// settings panel and Stop button are hidden, and an active drive is stopped.
        /// </summary>
        private void lblInformation_Click(object sender, EventArgs e)
        {
            lblInformation.ForeColor = Color.FromArgb(0, 43, 73);
            lblInformation.BackColor = Color.FromArgb(229, 238, 242);
            lblSettings.BackColor = Color.White;
            lblSettings.ForeColor = Color.FromArgb(192, 206, 216);
            panel_Settings.Visible = false;
            btnStop.Visible = false;
            if (drive_active == true)
            {
                Stop_Drive();
            }

        }

        /// <summary>
        /// Switches to Settings; the speed field is set back to 300 on each switch, which replaces
        /// any earlier entry.
        /// </summary>
        private void lblSettings_Click(object sender, EventArgs e)
        {
            lblInformation.ForeColor = Color.FromArgb(192, 206, 216);
            lblInformation.BackColor = Color.White;
            lblSettings.BackColor = Color.FromArgb(229, 238, 242);
            lblSettings.ForeColor = Color.FromArgb(0, 43, 73);
            txtSpeedSetting.Text = "300";
            panel_Settings.Visible = true;
            panel_Settings.Size = new Size(460, 330);
            btnStop.Visible = true;
            button51.Visible = true;
            button51.Enabled = true;
            button50.Visible = true;
        }

        private void Info_PressureRelief_MouseEnter(object sender, EventArgs e)
        {
            pBox_PressureValve.Visible = true;
            pBox_PressureValve.Location = new Point(30, 58);
            pBox_PressureValve.Size = new Size(380, 300);
        }

        private void Info_PressureRelief_MouseLeave(object sender, EventArgs e)
        {
            pBox_PressureValve.Visible = false;
        }

        /// <summary>
        /// Checks the requested pressure against 5 to 400. Text that does not parse, such as an
        /// empty box, a lone minus or Error, is left as it is with no message. A parsed value
        /// outside the range is replaced by the control pressure label's text, and setting Text
        /// raises this handler again for that new text.
        /// </summary>
        private void txtPressureSetting_TextChanged(object sender, EventArgs e)
        {
            // parameterValue is a form field shared with TextBox_KeyPress, so this handler
            // overwrites whatever value it last held.
            if (!Double.TryParse(txtPressureSetting.Text, out parameterValue))
            {
                return;
            }
            
                if (parameterValue < 5 || parameterValue > 400)
                {
                    MessageBox.Show("Entered value exceeds safety relevant limits");
                    txtPressureSetting.Text = lblControlPressureValve.Text;
                }
            
           
        }

        /// <summary>
        /// Stops an active drive before handing a web address to the shell.
        /// </summary>
        private void PB_Logo_Click(object sender, EventArgs e)
        {
            if (drive_active == true)
            {
                Stop_Drive();
            }
            Process.Start("www.vendor.example");
        }

        private void label234_Click(object sender, EventArgs e)
        {
            Process.Start("www.productportal.example");
        }

        /// <summary>
        /// Opens the connection to the address in TBoxIP, then builds the parameter cache and
        /// starts polling. Every failure in the try block, including one while the cache reads its
        /// data, ends in the same message, and steps completed before the failure are not undone.
        /// </summary>
        private void BtnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // try to connect
                _zalrovoConnection.Connect(TBoxIP.Text, 10000u, 5000u, 1000u, int.MaxValue);
                // this constructions will initiate all parameters
                SetZALROVOConnection(_zalrovoConnection);
                // and then enable all options to work with
                BtnConnect.Enabled = false;
                TBoxIP.ReadOnly = true;
                // The handler is called once directly so the first values appear without waiting
                // for the 500 ms interval. After that, the System.Timers.Timer raises Elapsed on a
                // thread-pool thread, since no SynchronizingObject is set.
                _timer_Elapsed(null, null);
                // A new timer is created on each successful connect; BtnConnect is disabled above,
                // so another connect first needs Disconnect, which disposes this timer.
                _timer = new Timer();
                _timer.Interval = 500;
                _timer.Elapsed += _timer_Elapsed;
                _timer.Enabled = true;
                // Disconnect turns off timer_copy, timer_functions and timer_Status again,
                // together with timer_30s.
                timer_copy.Enabled = true;
                timer_functions.Enabled = true;
                timer_functions.Start();
                timer_Status.Enabled = true;
                button9.Visible = true;
                lbl_Success.Visible = true;
                timer2.Enabled = true;

            }
            catch
            {
                MessageBox.Show("Unable to connect", 
                    "Commisioning tool", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the connection and reads all of its data into a new DataCacheHolder, which
        /// replaces any earlier cache object. ReadData has no catch here, so its exceptions reach
        /// the caller, as in BtnConnect_Click.
        /// </summary>
        internal void SetZALROVOConnection(IEALConnection zalrovoConnection)
        {
            _zalrovoConnection = zalrovoConnection;
            _dataCacheHolder = new DataCacheHolder(_zalrovoConnection);
            _dataCacheHolder.ReadData();
        }

        /// <summary>
        /// disable all connection
        /// </summary>
        public void Disconnect()
        {
            // An exception from closing the link is ignored so the timers and status are still
            // reset. An exception at a later step ends the method silently.
            try
            {
                try
                {
                    _zalrovoConnection.Disconnect();
                    _zalrovoConnection.Dispose();
                }
                catch
                {
                    // link already closed
                }

                // The null check lets Disconnect run when no connect ever created a timer, and
                // clearing the field leaves it null for the next connect.
                if (_timer != null)
                {
                    _timer.Stop();
                    _timer.Dispose();
                    _timer = null;
                }

                timer_copy.Enabled = false;
                timer_functions.Enabled = false;
                timer_30s.Enabled = false;
                timer_Status.Enabled = false;
                // The status fields return to the not-connected display, with the highlight colour
                // on Panel_Status.
                tBox_Status.Text = "Not connected";
                tBox_Status2.Text = " ";
                Panel_Status.BackColor = Color.FromArgb(223, 0, 36);
                lbl_Success.Visible = false;


                BtnConnect.Enabled = true;
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Saves TBoxIP's text to the application settings when it contains a dotted address of
        /// four octets; otherwise only a message is shown and the stored address stays. Each octet
        /// alternative accepts 0 to 255, so an octet of 256 fails. The pattern has word boundaries
        /// at both ends but no start or end anchors, so text around the address does not stop a
        /// match.
        /// </summary>
        private void textBox1_Leave(object sender, EventArgs e)
        {
            string pattern = "\\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\b";

            if (Regex.IsMatch(TBoxIP.Text, pattern))
            {
                Settings.Default["ipAddress"] = TBoxIP.Text;
                Settings.Default.Save();
            }
            else
            {
                MessageBox.Show("Wrong IP address", 
                    "Comissioning tool", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }

        #region TextBox

        /// <summary>
        /// Reads one parameter for a text box and posts it to be shown. The parameter identifier is
        /// the value of the TextBox_Parameters property named after the box plus _Prop, found by
        /// reflection over its public instance properties. A box with no such property is left
        /// unchanged, and the control is written only in the posted SendOrPost_TextBox callback.
        /// </summary>
        private void Posting_TextBox(TextBox textBox)
        {
            try
            {
                if(textBox.Text != null)
                {
                    var datacache = new TextBox_Parameters();
                    var textBoxName = textBox.Name + "_Prop";
                    var properties = datacache.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);

                    object paramName;

                    foreach (var item in properties)
                    {
                        // getting parameter of the textbox
                        // object for posting.
                        if (textBoxName == item.Name)
                        {
                            try
                            {
                                paramName = datacache.GetType().GetProperty(textBoxName).GetValue(datacache, null);
                                // reading the current parameter.
                                var result = _zalrovoConnection.Parameter.Axes[0].ReadDataDouble(paramName.ToString());
                                // The tuple puts the value first and the box second, and
                                // SendOrPost_TextBox relies on that order.
                                var postTextBox = Tuple.Create(result, textBox);
                                _mainContext.Post(SendOrPost_TextBox, postTextBox);
                                break;
                            }

                            catch (Exception)
                            {
                                // After a failed lookup or read the loop goes on, but no later
                                // property can carry the same name, so nothing is posted.
                                continue;
                            }
                        }
                    }
                }
            }
            catch(Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Checks each keystroke while connected and writes the value on Enter. The text the box
        /// would hold after the key is built in ch and matched against the number pattern: a match
        /// turns the box yellow while typing, and a mismatch turns it red. The key is never
        /// suppressed, so a rejected character still enters the box and only the colour marks it.
        /// Without a connection the handler does nothing.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_zalrovoConnection.IsConnected)
            {
                // Polling stops on each keystroke and restarts only on the Enter paths below, so
                // it stays stopped while a value is being typed or after a mismatched key.
                _timer.Stop();

                TextBox TxtBox = sender as TextBox;

                Regex r = new Regex("^$|^\\-?[0-9]*\\.?\\d*?$"); // Пусто|(Целое число возможно со знаком минус)(Нули в начале необязательны|)(Дробное число со знаком минус и без нее|)(Число с точкой в конце)$

                string ch = "0";

                if (e.KeyChar == (char)Keys.Back)
                {
                    if (TxtBox.Text != "" & TxtBox.SelectionStart != 0)
                    {
                        // For Backspace, ch is the text with the character before the caret
                        // removed; for example, "125" with the caret at the end gives "12". With
                        // the caret at the start or an empty box, ch stays "0".
                        ch = TxtBox.Text.Remove(TxtBox.SelectionStart - 1, 1);
                    }
                } // если нажата клавиша ввода - считаем, что это ввод значения по которому выполняются проверки
                else if (e.KeyChar != (char)Keys.Enter)
                {
                    ch = TxtBox.Text.Insert(TxtBox.SelectionStart, e.KeyChar.ToString());
                }

                // An empty result or a lone point is checked as 0 and a lone minus as -1, so these
                // beginnings of a number count as valid.
                if (ch == "" || ch == ".") // добавил возможность введения точки
                {
                    ch = "0";
                }
                else if (ch == "-")
                {
                    ch = "-1";
                }

                // Enter leaves ch at "0", which always matches, so Enter always reaches the write
                // branch.
                if (r.IsMatch(ch))
                {
                    if (e.KeyChar == (char)Keys.Enter) // если нажата клавиша ввода, то записываем введеное значение
                    {
                        // The write uses the box's current text, not ch. Text that is not a number
                        // turns the box red and restarts polling without writing anything.
                        if (!Double.TryParse(TxtBox.Text, out parameterValue))
                        {
                            TxtBox.BackColor = Color.Red;
                            _timer.Enabled = true;
                            return;
                        }
                        // Inclusive range checks per box: cooling start 20 to 65, the four
                        // temperature limits -10 to 70, the minimum oil level error 65 to 145, and
                        // the other three oil-level limits 65 to 150. For example, 66 in
                        // tBox_CoolStart shows the message, restarts polling, writes nothing and
                        // leaves the box colour as it was.
                        if (TxtBox == tBox_CoolStart)
                        {
                            if (parameterValue > 65 || parameterValue < 20)
                            {
                                MessageBox.Show("Entered parameter is outside of safety relevant limits.");
                                _timer.Enabled = true;
                                return;
                            }
                        }
                        if (TxtBox == txtErrorTempMin)
                        {
                            if (parameterValue > 70 || parameterValue < -10)
                            {
                                MessageBox.Show("Entered parameter is outside of safety relevant limits.");
                                _timer.Enabled = true;
                                return;
                            }
                        }
                        if (TxtBox == txtWarningTempMin)
                        {
                            if (parameterValue > 70 || parameterValue < -10)
                            {
                                MessageBox.Show("Entered parameter is outside of safety relevant limits.");
                                _timer.Enabled = true;
                                return;
                            }
                        }
                        if (TxtBox == txtWarningTempMax)
                        {
                            if (parameterValue > 70 || parameterValue < -10)
                            {
                                MessageBox.Show("Entered parameter is outside of safety relevant limits.");
                                _timer.Enabled = true;
                                return;
                            }
                        }
                        if (TxtBox == txtErrorTempMax)
                        {
                            if (parameterValue > 70 || parameterValue < -10)
                            {
                                MessageBox.Show("Entered parameter is outside of safety relevant limits.");
                                _timer.Enabled = true;
                                return;
                            }
                        }
                        if (TxtBox == txtErrorOilLevelMin)
                        {
                            if (parameterValue > 145 || parameterValue < 65)
                            {
                                MessageBox.Show("Entered parameter is outside of safety relevant limits.");
                                _timer.Enabled = true;
                                return;
                            }
                        }
                        if (TxtBox == txtWarningOilLevelMin)
                        {
                            if (parameterValue > 150 || parameterValue < 65)
                            {
                                MessageBox.Show("Entered parameter is outside of safety relevant limits.");
                                _timer.Enabled = true;
                                return;
                            }
                        }
                        if (TxtBox == txtWarningOilLevelMax)
                        {
                            if (parameterValue > 150 || parameterValue < 65)
                            {
                                MessageBox.Show("Entered parameter is outside of safety relevant limits.");
                                _timer.Enabled = true;
                                return;
                            }
                        }
                        if (TxtBox == txtErrorOilLevelMax)
                        {
                            if (parameterValue > 150 || parameterValue < 65)
                            {
                                MessageBox.Show("Entered parameter is outside of safety relevant limits.");
                                _timer.Enabled = true;
                                return;
                            }
                           
                        }



                        // The box turns white before the write, so a failed write in Edit_TextBox,
                        // which paints it red, leaves the red showing. The two DIDO boxes go
                        // through Edit_TextBox1311 instead, and the result of either write is not
                        // used here.
                        TxtBox.BackColor = Color.White;
                        if (TxtBox == txtPressureDIDO || TxtBox == txtSpeedDIDO)
                        {
                            Edit_TextBox1311(TxtBox);
                        }
                        else
                        {
                            Edit_TextBox(TxtBox);
                        }
                        _timer.Enabled = true;
                    }
                    else
                    {
                        TxtBox.BackColor = Color.Yellow;
                    }
                }
                else
                {
                    TxtBox.BackColor = Color.Red;
                }
            }
        }


        /// <summary>
        /// Unpacks the tuple from Posting_TextBox by reading its public properties in turn: the
        /// first holds the value and the second the target box. The value is parsed back to a
        /// double and shown right-aligned.
        /// </summary>
        private void SendOrPost_TextBox(Object obj)
        {
            var paramList = new List<Object>();
            int i = 0;
            TextBox postTextBox = null;
            
            if (obj != null)
            {
                foreach (var item in obj.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)) {
                    var itemName = item.Name;
                    paramList.Add(obj.GetType().GetProperty(itemName).GetValue(obj, null)); // Добавление значения переменной в список
                    i++;
                }
            }

            i = 0;

            try
            {
                var result = Double.Parse(paramList[0].ToString());
                postTextBox = (TextBox)paramList[1];
                postTextBox.Text = result.ToString();
                postTextBox.TextAlign = HorizontalAlignment.Right;
            }

            catch (NullReferenceException)
            {
               // ignored
            }
        }

        /// <summary>
        /// Reads the whole array of P-0-1389.0.0 from axis 0 and posts it to
        /// SendOrPost_GlobalRegister; a failed read is dropped and the boxes keep their text.
        /// </summary>
        private void Posting_GlobalRegister()
        {
            // "P-0-1389.0.0" - Global Parameter1
            try
            {
                var result = _zalrovoConnection.Parameter.Axes[0].ReadDataArrayDouble("P-0-1389.0.0");
                _mainContext.Post(SendOrPost_GlobalRegister, result);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Spreads fixed elements of that array over the boxes. The array needs at least 161
        /// elements, up to index 160; a shorter one throws at the first missing index, and the
        /// boxes filled before that index keep their new text.
        /// </summary>
        private void SendOrPost_GlobalRegister(Object obj)
        {
            try
            {
                double[] doubleArray = (double[])obj;

                tBox_CoolStop.Text = (doubleArray[18].ToString());
                tBox_CoolStart.Text = (doubleArray[19].ToString());
                txtWarningTempMin.Text = (doubleArray[25].ToString());
                txtWarningTempMax.Text = (doubleArray[26].ToString());
                txtErrorTempMin.Text = (doubleArray[27].ToString());
                txtErrorTempMax.Text = (doubleArray[28].ToString());
                txtWarningOilLevelMin.Text = (doubleArray[71].ToString());
                txtWarningOilLevelMax.Text = (doubleArray[72].ToString());
                txtErrorOilLevelMin.Text = (doubleArray[73].ToString());
                txtErrorOilLevelMax.Text = (doubleArray[74].ToString());
                txtDisplacement.Text = (doubleArray[160].ToString());



            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Uses the same read-and-post pattern for P-0-1311.0.0, feeding the two DIDO boxes.
        /// </summary>
        private void Posting_GlobalRegister1311()
        {
            // "P-0-1311.0.0" - Global Parameter2
            try
            {
                var result = _zalrovoConnection.Parameter.Axes[0].ReadDataArrayDouble("P-0-1311.0.0");
                _mainContext.Post(SendOrPost_GlobalRegister1311, result);
            }
            catch (Exception)
            {
                // ignored
            }
        }
        /// <summary>
        /// Only elements 100 and 110 are shown, so the array needs at least 111 elements; a shorter
        /// one throws and is dropped.
        /// </summary>
        private void SendOrPost_GlobalRegister1311(Object obj)
        {
            try
            {
                double[] doubleArray = (double[])obj;

                txtPressureDIDO.Text = (doubleArray[100].ToString());
                txtSpeedDIDO.Text = (doubleArray[110].ToString());


            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Selecting all the text on click means the next typed key replaces the whole value in the
        /// box.
        /// </summary>
        private void TextBox_MouseClick(object sender, MouseEventArgs e)
        {
            TextBox txtBox = sender as TextBox;
            txtBox.SelectAll();
        }

        #endregion

        #region ParameterExchange
        
        /// <summary>
        /// Writes the box's text to its parameter; returns false when that write failed.
        /// </summary>
        private bool Edit_TextBox(TextBox textBox)
        {
            if (textBox.Text != null)
            {
                if (_zalrovoConnection.IsConnected)
                {
                    var datacache = new TextBox_Parameters();
                    var textBoxName = textBox.Name + "_Prop";
                    var properties = datacache.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);

                    foreach (var item in properties)
                    {
                        // getting parameter of the textbox
                        // object for posting.
                        if (textBoxName == item.Name)
                        {
                            try
                            {
                                var paramName = datacache.GetType().GetProperty(textBoxName).GetValue(datacache, null);

                                if (!paramName.ToString().Contains("-"))
                                {
                                    var result = _zalrovoConnection.Parameter.ReadDataArrayDouble("P-0-1389.0.0");
                                    result[Convert.ToInt32(paramName)] = Convert.ToDouble(textBox.Text);
                                    _zalrovoConnection.Parameter.WriteData(result, "P-0-1389.0.0");

                                }
                                else
                                    _zalrovoConnection.Parameter.WriteDataAsString(paramName.ToString(), textBox.Text);

                                break;
                            }

                            catch (Exception)
                            {
                                // A failed conversion, read or write marks the box red and is
                                // reported. Only one property can carry that name, so no other
                                // property is left unwritten.
                                textBox.BackColor = Color.Red;
                                return false;
                            }
                        }
                    }
                }
            }
            // true is also returned when nothing was written: no connection, or no property named
            // after the box.
            return true;
        }

        #endregion
    }
}
