/*
 * Runs the live connection between this commissioning form and the pump drive. Timers poll
 * parameters into text boxes, decode the drive status word into labels and colours, and run a
 * bleeding countdown, while button and key handlers start and stop the drive and push edited
 * values. A handler writes by setting a box's Text to a value or bit string and handing the box to
 * Edit_TextBox; Edit_TextBox1311 instead maps a box by its Name either to an element of the
 * P-0-1311.0.0 array or to a named parameter. Most writers stop _timer first so polling pauses
 * during the write, then re-enable it. The Text of btnStart and btnStop ("Start Drive" or "Stop
 * Drive", set by Start_Drive and Stop_Drive) is the state both click handlers read to decide
 * whether to start or stop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Timers;
using ZALROVO.Interfaces.Parameter;
using System.Text.RegularExpressions;


namespace Commissioning_Tool.Forms
{
    public partial class InstallationForm : Form
    {
        /// <summary>
        /// Finds the public TextBox_Parameters property named after the box plus "_Prop" and uses
        /// its value as the write target. A value without '-' is an index into the P-0-1311.0.0
        /// array; a value with '-' is a parameter name written as a string.
        /// </summary>
        private void Edit_TextBox1311(TextBox textBox)
        {
            // if textBox text is not null
            if ( textBox.Text != null ) {
                // get property name
                string name = textBox.Name + "_Prop";
                // A fresh TextBox_Parameters instance is created on every call, so the property
                // values read here are the defaults of a new object.
                Parameters.TextBox_Parameters frm = new Commissioning_Tool.Parameters.TextBox_Parameters();
                // iterate properties
                System.Reflection.PropertyInfo[] container = frm.GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                // This is a linear scan over every public instance property. A box whose name has
                // no matching property is never written and its colour is left unchanged.
                for (int index = 0; index < container.Length; index++)
                {
                    // if name is equal to property name
                    if (name == container[index].Name) {
                        // get property value
                        try
                        {
                            // Example: for a property value of 3, the whole P-0-1311.0.0 array is
                            // read, element 3 is set to the box's text parsed as a double, and the
                            // whole array is written back, leaving the other elements as read. A
                            // value such as P-0-1234.0.0 instead sends the raw text to that
                            // parameter. A non-numeric text, or an index past the array's end,
                            // throws and ends in the catch.
                            object value = frm.GetType().GetProperty(name).GetValue(frm, null);
                            // if value does not contain '-'
                            if (!value.ToString().Contains("-"))
                            {
                                // read parameter 1311
                                double[] value2 = _zalrovoConnection.Parameter.ReadDataArrayDouble("P-0-1311.0.0");
                                // parse
                                value2[Convert.ToInt32(value)] = Convert.ToDouble(textBox.Text);
                                // write parameter 1311
                                _zalrovoConnection.Parameter.WriteData(value2, "P-0-1311.0.0");
                            }// if value contains '-'
                            else _zalrovoConnection.Parameter.WriteDataAsString(value.ToString(), textBox.Text);
                        }
                        catch (Exception)
                        {
                            // Any failure marks the box red and moves on to the next property.
                            // Property names are unique, so no later match follows and the box
                            // is not written.
                            textBox.BackColor = Color.Red;
                            continue;
                        }
                        // break the cycle
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Validates each keystroke in the cooling end box against what the text would become,
        /// colours the box, and on Enter accepts the value and sends it through write_StopCooling.
        /// Nothing happens while disconnected.
        /// </summary>
        private void txtEndCooling_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_zalrovoConnection.IsConnected)
            {
                // Both polling timers are stopped on any key, so timer_Status_Tick does not
                // overwrite txtEndCooling while it is being edited. They restart only when Enter
                // is accepted, so after a red entry polling stays stopped.
                _timer.Stop();
                timer_Status.Stop();
                TextBox pTextbox = sender as TextBox;
                System.Text.RegularExpressions.Regex regex;
                // Accepts an empty string, or an optional minus sign followed by digits, at most
                // one dot and more digits. Examples: "45", "-3", "4.5" and "." match; "4a" and
                // "1.2.3" do not.
                regex = new System.Text.RegularExpressions.Regex("^$|^\\-?[0-9]*\\.?\\d*?$");

                // Enter, and Backspace with the caret at the start or in an empty box, leave this
                // placeholder, which always matches the pattern.
                string sFuture = "0";

                if (e.KeyChar == (char)Keys.Back)
                {
                    if (pTextbox.Text != "" && pTextbox.SelectionStart != 0)
                    {
                        // Backspace removes the character before the caret. Example: text "456"
                        // with the caret after "5" gives "46".
                        sFuture = pTextbox.Text.Remove(pTextbox.SelectionStart - 1, 1);
                    }
                }
                else if (e.KeyChar != (char)Keys.Enter)
                {
                    // The typed character is inserted at the caret. Example: text "4" with the
                    // caret at the end and key '5' gives "45".
                    sFuture = pTextbox.Text.Insert(pTextbox.SelectionStart, e.KeyChar.ToString());
                }

                if (sFuture == "" || sFuture == ".")
                {
                    sFuture = "0";
                }
                else if (sFuture == "-")
                {
                    sFuture = "-1";
                }

                if (regex.IsMatch(sFuture))
                {
                    if (e.KeyChar == (char)Keys.Enter)
                    {
                        // The current box text is parsed, not sFuture. On Enter the two are the
                        // same apart from the placeholder. Only values from 20 to 65 inclusive are
                        // accepted as typed.
                        parameterValue = Double.Parse(pTextbox.Text);
                        if (parameterValue > 65 || parameterValue < 20)
                        {
                            MessageBox.Show("Entered parameter is outside of safety relevant limits.");
                            // An out-of-range entry is replaced by 45, and that value is still
                            // written below, so Enter always ends in a write.
                            pTextbox.Text = "45";
                        }
                        pTextbox.BackColor = Color.White;
                        write_StopCooling();
                        _timer.Enabled = true;
                        timer_Status.Enabled = true;
                        timer_Status.Start();
                    }
                    else
                    {
                        // Orange marks a valid but not yet confirmed entry. White is restored only
                        // after Enter.
                        pTextbox.BackColor = Color.FromArgb(251, 176, 52);
                    }
                }

                else
                {
                    // Red marks an entry the pattern rejects.
                    pTextbox.BackColor = Color.Red;
                }
            }

        }

        /// <summary>
        /// Converts the end value shown in txtEndCooling into the difference stored in
        /// tBox_CoolStop and hands that box to Edit_TextBox. This is the inverse of the calculation
        /// in timer_Status_Tick.
        /// </summary>
        private void write_StopCooling()
        {
           if(_zalrovoConnection.IsConnected) { 
            try
            {
                _timer.Stop();
                _timer.Enabled = false;
                timer_Status.Stop();
                TextBox tB = tBox_CoolStop;
                // Convert.ToInt32 on a string needs an integer, so an entry such as "45.5", which
                // the key pattern allows, ends in the catch.
                coolStop = Convert.ToInt32(txtEndCooling.Text);
                coolStart = Convert.ToInt32(tBox_CoolStart.Text);
                // Example: start 60 and end 45 give a stop value of 60 - 45 = 15, which is written
                // to tBox_CoolStop.
                coolStop = coolStart - coolStop;
                tBox_CoolStop.Text = coolStop.ToString();
                Edit_TextBox(tB);
                // Only timer_Status is restarted here. _timer stays disabled until the caller
                // enables it, as txtEndCooling_KeyPress does right after this call.
                timer_Status.Enabled = true;
                timer_Status.Start();
            }
            catch
            {
                // Any parse or write failure shows this message and leaves both timers stopped.
                MessageBox.Show("Error: Overwritten CoolStop Parameter");
            }
           }
        }
         
        /// <summary>
        /// Elapsed handler of the polling timer. It disables the timer for the length of one
        /// Timer_Tick pass so a slow pass does not overlap the next elapsed event.
        /// </summary>
        private void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            
            try
            {
               
                if (_timer != null) { 
                    _timer.Enabled = false;
                }
                // Sender and arguments are not used by Timer_Tick, so nulls are passed.
                Timer_Tick(null, null);
               
            }
            finally
            {
                // The finally re-enables the timer even if the pass throws. The null checks cover
                // a timer that is no longer set.
                if (_timer != null) { 
                    _timer.Enabled = true;
                }

            }
        }

        /// <summary>
        /// Reads the global registers and then refreshes every listed display box through
        /// Posting_TextBox. The first exception ends the pass silently, so boxes after a failing
        /// one keep their old text until the next pass.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The lock makes overlapping calls to this method run one after another.
                lock (this)
                {
                    if (_zalrovoConnection.IsConnected)
                    {
                        // Both global register postings run before any box is refreshed.
                        Posting_GlobalRegister();
                        Posting_GlobalRegister1311();

                        // Adding a display box to the polling needs a line in this list. The order
                        // only decides which boxes are skipped when an earlier one throws.
                        Posting_TextBox(txtStatus);
                        Posting_TextBox(txtErrorNr);
                        Posting_TextBox(txtPressure);
                        Posting_TextBox(txtSpeedLimitation);
                        Posting_TextBox(txtSpeedLimitation2);
                        Posting_TextBox(tBox_FKM);
                        Posting_TextBox(txtActualFlowRate);
                        Posting_TextBox(txtrpm);
                        Posting_TextBox(txtOilTemperature);
                        Posting_TextBox(txtOilLevel);
                        Posting_TextBox(txtNominalPressure);
                        Posting_TextBox(txtMaxFlow);
                        Posting_TextBox(txtOxygenContent);
                        Posting_TextBox(txtWaterContent);
                        Posting_TextBox(txtLeakage);
                        Posting_TextBox(txtLeakageTemperature);
                        Posting_TextBox(tBox_Func1);
                        Posting_TextBox(txtS_0_0135);
                        Posting_TextBox(txtP_0_4078);
                        Posting_TextBox(txtP_0_0115);
                        Posting_TextBox(txtS_0_0813);
                        Posting_TextBox(txtS_0_0040);
                        Posting_TextBox(txtP_0_1301);
                        Posting_TextBox(txtP_0_1279);
                        Posting_TextBox(txtP_0_1291);
                        Posting_TextBox(txtP_0_1300);
                        Posting_TextBox(txtS_0_0134);
                        Posting_TextBox(txtS_0_0145);
                        Posting_TextBox(txtP_0_4077);
                        Posting_TextBox(txtS_0_0800);
                        Posting_TextBox(txtP_0_1377);

                        Posting_TextBox(txtControllerTemp);
                        Posting_TextBox(txtMotorTemp);
                        Posting_TextBox(txtParticleContentS);
                        Posting_TextBox(txtParticleContentM);
                        Posting_TextBox(txtParticleContentL);
                        Posting_TextBox(txtParticleContentXL);
                        Posting_TextBox(txtLiquidDetec);
                        Posting_TextBox(txt_P1273);
                        Posting_TextBox(txt_S0813);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Derives secondary display values from the polled boxes: it copies oil values, scales the
        /// flow, computes a flow from displacement and speed, and rounds the speed.
        /// </summary>
        private void timer_copy_Tick(object sender, EventArgs e)
        {
            try
            {
                txtOilTemperature2.Text = txtOilTemperature.Text;
                txtOilLevel2.Text = txtOilLevel.Text;

                // Example: an actual flow text of "12500" gives 12500 / 1000 = 12.5 in
                // txtFlowRateLmin.
                Flow = decimal.Parse(txtActualFlowRate.Text);
                Flow_Lmin = Flow / 1000;
                txtFlowRateLmin.Text = Flow_Lmin.ToString();

                Displacement = short.Parse(txtDisplacement.Text);
                Speed = short.Parse(txtSpeedDIDO.Text);

                // The calculated flow is displacement times speed divided by 1000, using the
                // parsed DIDO speed rather than the polled rpm.
                FlowRate = (Displacement * Speed) / 1000;
                txtCalculateFlowRate.Text = FlowRate.ToString();

            }
            catch
            {
                // A parse failure anywhere in this block shows "Error" only in the calculated flow
                // box. Fields and boxes already assigned before the failing line keep their new
                // values.
                txtCalculateFlowRate.Text = "Error";
            }

            try
            {
                decimal myRpm = decimal.Parse(txtrpm.Text);
                // Math.Round on a decimal with one digit rounds half to even. Example: 1234.56
                // becomes 1234.6 and 1234.25 becomes 1234.2.
                decimal roundedRPM = Math.Round(myRpm,1);
                txtrpm2.Text = roundedRPM.ToString();
            }
            catch
            {
                // Shown when txtrpm does not hold a decimal number.
                txtrpm2.Text = "n.A.";
            }
        }

        /// <summary>
        /// Mirrors the page number and the Check1 to Check13 flags on the form. Every flag that is
        /// true switches its picture box to the checked image and darkens its label.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Page is printed as is, with no range check.
            label208.Text = Page.ToString();
            //Checkboxes
            //Checkbox1 Activated

            if (Check1)
            {
                // This tick only ever applies the checked look, so a flag set back to false does
                // not revert its box here.
                pictureBox10.Image = Properties.Resources.Checkbox_Checked;
                lbl_check1.ForeColor = Color.FromArgb(0, 43, 73);
            }
            //Checkbox2 Activated
            if (Check2)
            {
                pictureBox11.Image = Properties.Resources.Checkbox_Checked;
                lbl_check2.ForeColor = Color.FromArgb(0, 43, 73);
            }

            //Checkbox3 Activated
            if (Check3)
            {
                pictureBox12.Image = Properties.Resources.Checkbox_Checked;
                lbl_check3.ForeColor = Color.FromArgb(0, 43, 73);
            }

            //Checkbox4 Activated
            if (Check4)
            {
                pictureBox13.Image = Properties.Resources.Checkbox_Checked;
                lbl_check4.ForeColor = Color.FromArgb(0, 43, 73);
            }
            //Checkbox5 Activated
            if (Check5)
            {
                pictureBox2.Image = Properties.Resources.Checkbox_Checked;
                lbl_check5.ForeColor = Color.FromArgb(0, 43, 73);
            }

            //Checkbox6 Activated
            if (Check6)
            {
                pictureBox3.Image = Properties.Resources.Checkbox_Checked;
                lbl_check6.ForeColor = Color.FromArgb(0, 43, 73);
            }
  
            //Checkbox7 Activated
            if (Check7)
            {
                pictureBox18.Image = Properties.Resources.Checkbox_Checked;
                lbl_check7.ForeColor = Color.FromArgb(0, 43, 73);
            }

            //Checkbox8 Activated
            if (Check8)
            {
                pictureBox100.Image = Properties.Resources.Checkbox_Checked;
                lbl_check8.ForeColor = Color.FromArgb(0, 43, 73);
            }

            //Checkbox9 Activated
            if (Check9)
            {
                pictureBox101.Image = Properties.Resources.Checkbox_Checked;
                lbl_check9.ForeColor = Color.FromArgb(0, 43, 73);
            }

            //Checkbox10 Activated
            if (Check10)
            {
                pictureBox102.Image = Properties.Resources.Checkbox_Checked;
                lbl_check10.ForeColor = Color.FromArgb(0, 43, 73);
            }

            //Checkbox11 Activated
            if (Check11)
            {
                pictureBox103.Image = Properties.Resources.Checkbox_Checked;
                lbl_check11.ForeColor = Color.FromArgb(0, 43, 73);
            }

            //Checkbox12 Activated
            if (Check12)
            {
                pictureBox104.Image = Properties.Resources.Checkbox_Checked;
                lbl_check12.ForeColor = Color.FromArgb(0, 43, 73);
            }

            //Checkbox13 Activated
            if (Check13)
            {
                pictureBox105.Image = Properties.Resources.Checkbox_Checked;
                lbl_check13.ForeColor = Color.FromArgb(0, 43, 73);
            }
        }

        /// <summary>
        /// One countdown step of the bleeding run, started by btnStart_Click with Time30 = 30. Each
        /// call reads the speed and the status text and either counts down, counts a too-slow tick,
        /// or counts a tick without torque.
        /// </summary>
        private void timer_30s_Tick(object sender, EventArgs e)
        {
            try
            {
                // When txtrpm is not a number, rpm keeps its value from the previous tick.
                rpm = decimal.Parse(txtrpm.Text);
            }
            catch
            {
            }

            // The countdown only advances on ticks where the drive has torque and the speed is
            // above 100 rpm. Slower ticks neither advance nor reset it. The fourth tick without
            // torque stops the drive, once per start; the earlier ones give the drive time to come
            // up.
            if (label319.Text == "Drive with torque")
            {
                if (rpm > 100)
                {
                    // With Time30 starting at 30, the run completes after 30 qualifying ticks,
                    // which need not be in a row.
                    Time30--;
                    label204.Text = "Remaining Time: " + Time30.ToString() + "s";

                    // Reaching zero stops the drive, ends the countdown and enables button70 for
                    // the next step.
                    if (Time30 == 0)
                    {
                        Stop_Drive();
                        timer_30s.Stop();
                        // After Dispose this timer object is not reused by this method.
                        // btnStart_Click calls Stop and Start on the same field for the next run.
                        timer_30s.Dispose();
                        label204.Text = "Bleeding successfull!";
                        button70.Enabled = true;
                        bleedingDone = true;
                    }
                }
                else
                {
                    // On the fourth slow tick the warning is shown once per start, because
                    // btnStart_Click resets ErrorRotate and rpmtoolow. The counter keeps rising
                    // afterwards, so it is never 3 again in that run.
                    if (rpmtoolow == 3)
                    {
                        if (ErrorRotate == 0)
                        {
                            ErrorRotate = 1;
                            MessageBox.Show("The pump does not rotate with atleast 100rpm. Please check that the pressure relief valve is completely open.", "Pump speed too low", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    rpmtoolow++;
                }
            }
            else
            {
                // ErrorConnect makes the stop and message happen once even though notorque keeps
                // counting past 3.
                if (ErrorConnect == 0 && notorque == 3)
                {
                    ErrorConnect = 1;
                    Stop_Drive();
                    MessageBox.Show("Unable to start drive. Please check connection and error messages on the drive display.", "Error: Unable to start drive", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                notorque++;
            }
        }

        /// <summary>
        /// Decodes the status word in txtStatus into ready, warning, error and power-section labels
        /// and the panel colour. It also computes the filter pressure difference, rounds the two
        /// temperatures, derives the cooling end value and marks sensors that report -999.
        /// </summary>
        private void timer_Status_Tick(object sender, EventArgs e)
        {
            statusInt = Convert.ToInt32(txtStatus.Text);
            // The status integer becomes a binary digit string. Passing it through a double and a
            // 16-digit format pads it with leading zeros, so index 0 is bit 15 and index 15 is bit
            // 0. Example: 49155 becomes "1100000000000011".
            statusString = Convert.ToString(statusInt, 2);
            statusDouble = Convert.ToDouble(statusString);

            statusString = statusDouble.ToString("0000000000000000");
            statusArray = statusString.ToCharArray();

            // These parses sit outside the try, so a non-numeric status or pressure box ends the
            // tick with an exception before any label is updated.
            pressurebeforeblock = Convert.ToDouble(txt_P1273.Text);
            pressureafterblock = Convert.ToDouble(txt_S0813.Text);
            // The difference across the block is shown as filter pollution. Example: 12.5 before
            // and 10.0 after gives 2.5.
            pressurebeforeblock = pressurebeforeblock - pressureafterblock;
            txtFilterPollution.Text = pressurebeforeblock.ToString();

            try
            {
                // Index 14 is bit 1. When it is set, "Drive ready" is shown and the panel is blue.
                if (statusArray[14].ToString() == "1")
                {
                    label313.Text = "Drive ready";
                    Panel_Status.BackColor = Color.FromArgb(0, 204, 255);
                }
                else
                {
                    label313.Text = "";
                }

                // Index 13 is bit 2, the warning bit. With bits 15 and 14 also set (drive with
                // torque) the panel stays blue, otherwise it turns orange.
                if (statusArray[13].ToString() == "1" && statusArray[1].ToString() == "1" && statusArray[0].ToString() == "1")
                {
                    label317.Text = "- Warning";
                    Panel_Status.BackColor = Color.FromArgb(0, 204, 255);
                }
                else if (statusArray[13].ToString() == "1")
                {
                    label317.Text = "- Warning";
                    Panel_Status.BackColor = Color.FromArgb(251, 176, 52);
                }
                else
                {
                    label317.Text = "";
                }

                // Index 2 is bit 13. This check runs last, so the red error colour overrides the
                // ready and warning colours.
                if (statusArray[2].ToString() == "1")
                {
                    label318.Text = "Drive Error";
                    Panel_Status.BackColor = Color.FromArgb(223, 0, 36);
                }
                else
                {
                    label318.Text = "";
                }


                // Bits 15 and 14 (indices 0 and 1) choose the power-state text. timer_30s_Tick
                // compares against the exact "Drive with torque" string set here. Example: 49155
                // has both bits set.
                if (statusArray[1].ToString() == "0" && statusArray[0].ToString() == "0")
                {
                    label319.Text = "Control and power section not ready";
                }
                else if (statusArray[1].ToString() == "0" && statusArray[0].ToString() == "1")
                {
                    label319.Text = "Control section ready";
                }
                else if (statusArray[1].ToString() == "1" && statusArray[0].ToString() == "0")
                {
                    label319.Text = "Control and power section ready";
                }
                else if (statusArray[1].ToString() == "1" && statusArray[0].ToString() == "1")
                {
                    label319.Text = "Drive with torque";
                }

                // Empty labels still add their separating spaces to the combined status text.
                tBox_Status.Text = label313.Text + " " + label317.Text + " " + label318.Text;
                tBox_Status2.Text = label319.Text;
            }
            catch
            {
            }

            //Controller Temperature
            if (Double.TryParse(txtControllerTemp.Text, out mathRound)) {
                // Convert.ToInt32 on a double rounds half to even. Example: 45.5 becomes 46 and
                // 44.5 becomes 44.
                mathRound2 = Convert.ToInt32(mathRound);
                txtControllerTemp2.Text = mathRound2.ToString();
            }

            //Motor Temperature
            if (Double.TryParse(txtMotorTemp.Text, out mathRound)) {
                mathRound2 = Convert.ToInt32(mathRound);
                txtMotorTemp2.Text = mathRound2.ToString();
            }

            //Calculate Start- CoolStop

            try
            {
                // The polled stop difference is turned back into the end value shown for editing.
                // Example: start 60 and stop 15 show 60 - 15 = 45. This overwrites txtEndCooling
                // on every tick, so edits are only safe while timer_Status is stopped.
                coolStop = Convert.ToInt32(tBox_CoolStop.Text);
                coolStart = Convert.ToInt32(tBox_CoolStart.Text);

                coolStop = coolStart - coolStop;

                txtEndCooling.Text = coolStop.ToString();
            }
            catch
            {
            }

            //Check not selected Sensors

            if (txtOxygenContent.Text == "-999")
            {
                // -999 marks a sensor that is not installed. Its box shows "n.i." instead.
                txtOxygenContent.Text = "n.i.";
                // Renaming the box changes what name-based lookups see. Edit_TextBox1311, for
                // example, would search for txtNotSelected_Prop. Once the text is "n.i." this
                // block no longer matches, unless polling writes -999 into the box again.
                txtOxygenContent.Name = "txtNotSelected";
            }

            if (txtParticleContentS.Text == "-999")
            {
                txtParticleContentS.Text = "n.i.";
                txtParticleContentS.Name = "txtNotSelected2";
            }
            
            if (txtParticleContentM.Text == "-999")
            {
                txtParticleContentM.Text = "n.i.";
                txtParticleContentM.Name = "txtNotSelected3";
            }

            if (txtParticleContentL.Text == "-999")
            {
                txtParticleContentL.Text = "n.i.";
                txtParticleContentL.Name = "txtNotSelected4";
            }

            if (txtParticleContentXL.Text == "-999")
            {
                txtParticleContentXL.Text = "n.i.";
                txtParticleContentXL.Name = "txtNotSelected5";
            }
            
            if (txtWaterContent.Text == "-999")
            {
                txtWaterContent.Text = "n.i.";
                txtWaterContent.Name = "txtNotSelected6";
            }

            if (txtLeakage.Text == "-999")
            {
                txtLeakage.Text = "n.i.";
                txtLeakage.Name = "txtNotSelected7";
            }

            if (txtLeakageTemperature.Text == "-999")
            {
                txtLeakageTemperature.Text = "n.i.";
                txtLeakageTemperature.Name = "txtNotSelected8";
            }

            if (txtLiquidDetec.Text == "-999")
            {
                txtLiquidDetec.Text = "n.i.";
                txtLiquidDetec.Name = "txtNotSelected9";
            }
        }

        /// <summary>
        /// Polling guard that calls Disconnect as soon as the connection reports it is down.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (!_zalrovoConnection.IsConnected) { Disconnect(); }
        }
        /// <summary>
        /// Start or stop of the bleeding run. The button's Text, kept by Start_Drive and
        /// Stop_Drive, decides which one happens. Nothing happens while disconnected.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (_zalrovoConnection.IsConnected)
            {
                try
                {
                    // Polling pauses before the modal dialog. Only Start_Drive, Stop_Drive or a
                    // Cancel turns it back on.
                    _timer.Stop();
                }
                catch
                {
                }

                if (btn.Text == "Start Drive")
                {

                    DialogResult result = MessageBox.Show("The CytroBox will start with 10 bar and a maximum of 200 rpm", "Start Drive", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (result == DialogResult.OK)
                    {
                        // Every start resets the warning gates and tick counters that
                        // timer_30s_Tick uses, so each run can warn and stop once.
                        bleedingstart = true;

                        ErrorRotate = 0;
                        rpmtoolow = 0;
                        notorque = 0;
                        ErrorConnect = 0;

                        timer_30s.Stop();
                        // The countdown is stopped, reset to 30 and restarted, so a leftover run
                        // does not carry its count over.
                        Time30 = 30;
                        timer_30s.Enabled = true;
                        timer_30s.Start();

                        // These boxes are what Start_Drive hands to Edit_TextBox for pressure and
                        // flow, so the run starts at 10 and 200.
                        txtNominalPressure.Text = "10";
                        txtMaxFlow.Text = "200";

                        Start_Drive();
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        // Cancel resumes polling without touching the drive.
                        _timer.Enabled = true;
                    }
                }
                else
                {
                    // The button reads "Stop Drive", so the drive is running and is stopped.
                    Stop_Drive();
                }
            }
        }

        /// <summary>
        /// Start or stop of the pressure relief step. Starting checks the valve setting, confirms
        /// with the user, switches the settings panel to a large pressure readout and starts the
        /// drive. Stopping restores the layout and stops the drive.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (_zalrovoConnection.IsConnected)
            {
                try
                {
                    _timer.Stop();
                }
                catch
                {
                }

                if (btn.Text == "Start Drive")
                {
                    try
                    {
                        // The shown valve setting must parse as an integer. Otherwise the catch
                        // below reports it and resumes polling.
                        shownValveSetting = int.Parse(lblValveSetting.Text);

                        // Below 200 only a warning is shown and the start goes on.
                        if (shownValveSetting < 200)
                        {
                            MessageBox.Show("Warning: \r\nThe entered maximum system pressure is below 200bar. \r\nA low pressure relief valve setting is causing a high differential pressure at full pump flow.\r\nThe CytroBox is designed for system pressure up to 315bar.\r\nIt is important to ensure that the maximum differential pressure isn't higher than the maximum pressure of the hydraulic system.\r\nIt is recommended to use an additional pressure relief valve to limit the maximum system pressure.", "Low Pressure Setting", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        DialogResult result = MessageBox.Show("Attention: \r\nThe CytroBox will start. \r\nPlease make sure that all previous steps have been fulfilled completely. \r\nLoud noise due to high sound pressure level.\r\nThe oil in the CytroBox is heating up very quickly. Please make sure that you put on the cooling and finish this step in less than 5 minutes run time.\r\nAll connected consumers and actuators must be closed.", "Start Drive", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        if (result == DialogResult.OK)
                        {
                            // The upper limit of 315 is checked only after the user confirms. A
                            // higher value aborts the start and resumes polling.
                            if (shownValveSetting > 315)
                            {
                                MessageBox.Show("Error: The entered Pressure exceeds 315 bar and therefore the safety limits of the CytroBox. Please enter a lower pressure in table A1");
                                _timer.Enabled = true;
                            }
                            else
                            {
                                // The user's pressure and speed settings become the values
                                // Start_Drive sends.
                                txtNominalPressure.Text = txtPressureSetting.Text;
                                txtMaxFlow.Text = txtSpeedSetting.Text;
                                button51.Enabled = true;
                                pressureReliefStart = true;

                                // The settings panel is enlarged and its input labels and boxes
                                // are hidden, leaving room for the large readout.
                                panel_Settings.Location = new Point(30, 15);
                                panel_Settings.Size = new System.Drawing.Size(870, 381);
                                panel_Settings.BackColor = Color.White;

                                label296.Visible = false;
                                label297.Visible = false;
                                label298.Visible = false;
                                label299.Visible = false;
                                label300.Visible = false;
                                label301.Visible = false;
                                txtPressureSetting.Visible = false;
                                txtSpeedSetting.Visible = false;
                                panel60.Visible = false;

                                // Moving the controls into panel_Settings takes them out of
                                // panel60. The stop branch moves them back, and both branches must
                                // keep the same set of controls.
                                panel_Settings.Controls.Add(txtPressure);
                                panel_Settings.Controls.Add(label141);
                                panel_Settings.Controls.Add(label38);

                                txtPressure.Location = new System.Drawing.Point(140, 130);
                                txtPressure.Font = new System.Drawing.Font(txtPressure.Font.FontFamily, 80);
                                txtPressure.Size = new System.Drawing.Size(500, 120);
                                txtPressure.TextAlign = HorizontalAlignment.Center;
                                txtPressure.BackColor = Color.White;

                                label141.Location = new Point(140, 0);
                                label141.Font = new System.Drawing.Font(label141.Font.FontFamily, 80);
                                label141.ForeColor = Color.FromArgb(0, 43, 73);

                                label85.Visible = true;
                                // The target pressure is shown so the user knows where to stop.
                                label85.Text = "Stop at " + lblValveSetting.Text + " bar";
                                label85.BringToFront();

                                label38.Location = new Point(640, 130);
                                label38.Font = new System.Drawing.Font(label38.Font.FontFamily, 80);

                                pictureBox7.Visible = false;
                                button51.Visible = false;
                                button50.Visible = false;

                                // Start_Drive runs last, after the layout change. It reports its
                                // own failures and re-enables polling.
                                Start_Drive();

                            }
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            _timer.Enabled = true;
                        }
                    }
                    catch
                    {
                        // Any exception in the start path, including a bad valve setting, lands
                        // here and resumes polling.
                        MessageBox.Show("Error: Unable to Start Drive. \r\nPlease check that you entered a correct pressure in table A1 and that the pressure and pump speed Textbox are filled in correct");
                        _timer.Enabled = true;
                    }
                }
                else
                {
                    // These positions, sizes, fonts and colours restore the normal settings layout
                    // and must match what the designer set for these controls.
                    panel_Settings.Location = new Point(440, 60);
                    panel_Settings.Size = new System.Drawing.Size(460, 330);
                    panel_Settings.BackColor = Color.FromArgb(229, 238, 242);

                    label296.Visible = true;
                    label297.Visible = true;
                    label298.Visible = true;
                    label299.Visible = true;
                    label300.Visible = true;
                    label301.Visible = true;
                    txtPressureSetting.Visible = true;
                    txtSpeedSetting.Visible = true;
                    panel60.Visible = true;

                    // The readout controls go back into panel60.
                    panel60.Controls.Add(txtPressure);
                    panel60.Controls.Add(label141);
                    panel60.Controls.Add(label38);

                    txtPressure.Location = new System.Drawing.Point(152, 10);
                    txtPressure.Font = new System.Drawing.Font(txtPressure.Font.FontFamily, 16, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(16)));
                    txtPressure.Size = new System.Drawing.Size(70, 21);
                    txtPressure.TextAlign = HorizontalAlignment.Right;
                    txtPressure.BackColor = Color.FromArgb(242, 244, 246);

                    label141.Location = new Point(12, 11);
                    label141.Font = new System.Drawing.Font(label141.Font.FontFamily, 14, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(16)));
                    label141.ForeColor = Color.FromArgb(90, 124, 145);

                    label85.Visible = false;

                    label38.Location = new Point(223, 10);
                    label38.Font = new System.Drawing.Font(label38.Font.FontFamily, 16, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(16)));

                    pictureBox7.Visible = true;
                    button51.Visible = true;
                    button50.Visible = true;
                    
                    // The drive is stopped only after the layout is restored.
                    Stop_Drive();
                }
            }
        }

        /// <summary>
        /// Start sequence. It pulses the reset box, writes the start command to P1401, sets P4085,
        /// P0120 and P1460, then sends the nominal pressure and maximum flow. Each step has its own
        /// try, so a failing step shows its message and the later steps still run.
        /// </summary>
        private void Start_Drive()
        {
            //Reset CytroBox
            
            try
            {
                TextBox TBox = tBox_Reset;
                // The reset box is written with the two lowest bits set and then cleared again, in
                // this order.
                tBox_Reset.Text = "0b0000.0000.0000.0011";
                Edit_TextBox(TBox);
            }
            catch (Exception)
            {
                MessageBox.Show("Error: Reset wasn't successful");
            }

            
            try
            {
                TextBox TBox = tBox_Reset;
                tBox_Reset.Text = "0b0000.0000.0000.0000";
                Edit_TextBox(TBox);
            }
            catch (Exception)
            {
                MessageBox.Show("Error: Reset backwards wasn't successful");
            }

            //Start Drive
            try
            {
                TextBox TBox = txtP1401;
                txtP1401.Text = "1";
                // Only the start command checks Edit_TextBox's bool result. A false result is
                // turned into an exception so it reaches the message.
                if (!Edit_TextBox(TBox))
                {
                    throw new Exception();
                }

                // The buttons switch to "Stop Drive" only after the start command succeeds. That
                // text is what the click handlers read next.
                btnStart.Text = "Stop Drive";
                btnStop.Text = "Stop Drive";

            }
            catch (Exception)
            {
                MessageBox.Show("Fehler: P1401");
            }

            try
            {
                TextBox TBox = txtP4085;
                txtP4085.Text = "0b0000.0000.0000.0011";
                Edit_TextBox(TBox);
            }
            catch (Exception)
            {
                MessageBox.Show("Fehler: P4085");
            }

            try
            {
                TextBox TBox = txtP0120;
                txtP0120.Text = "0b1111.0000.0000.0000";
                Edit_TextBox(TBox);
            }
            catch (Exception)
            {
                MessageBox.Show("Fehler: P0120");
            }

            try
            {
                TextBox TBox = txtP1460;
                txtP1460.Text = "0";
                Edit_TextBox(TBox);
            }
            catch (Exception)
            {
                MessageBox.Show("Fehler: P1460");
            }

            try
            {
                TextBox TBox = txtNominalPressure;
                // Pressure and flow are taken from whatever the caller left in these boxes, such
                // as 10 and 200 from btnStart_Click.
                Edit_TextBox(TBox);
                TextBox TBox2 = txtMaxFlow;
                Edit_TextBox(TBox2);
                // drive_active is set only if neither write throws.
                drive_active = true;
            }
            catch (Exception)
            {
                MessageBox.Show("Fehler: Drucküberschreibung");
            }

            try
            {
                // Polling resumes at the end whatever the outcome of the steps above.
                _timer.Enabled = true;

            }
            catch
            {
            }
        }

        /// <summary>
        /// A failed stop (P1401) is shown and leaves the buttons at "Stop Drive"; the other
        /// failures are silent. If the P0120 write throws, timer_30s keeps running, polling is not
        /// restarted and drive_active stays true.
        /// </summary>
        private void Stop_Drive()
        {
            // Steps run in reverse of Start_Drive: the stop command first, then P4085 cleared,
            // then P0120.
            try
            {
                TextBox TBox = txtP1401;
                txtP1401.Text = "0";
                if (!Edit_TextBox(TBox))
                {
                    throw new Exception();
                }
                // The button labels return to "Start Drive" only when the stop command succeeded.
                btnStart.Text = "Start Drive";
                btnStop.Text = "Start Drive";
                txtPressure.BackColor = Color.FromArgb(242, 244, 246);
            }
            catch (Exception)
            {
                MessageBox.Show("Error: Stop Drive wasn't successful");
            }

            try
            {
                TextBox TBox = txtP4085;
                // Cleared to all zero bits, the value Start_Drive replaced.
                txtP4085.Text = "0b0000.0000.0000.0000";
                Edit_TextBox(TBox);
            }
            catch (Exception)
            {
            }

            try
            {
                TextBox TBox = txtP0120;
                txtP0120.Text = "0b0111.0000.0000.0000";
                Edit_TextBox(TBox);
                // The countdown timer is stopped and disposed on every successful stop, including
                // the one timer_30s_Tick triggers itself.
                timer_30s.Stop();
                timer_30s.Dispose();
                if (_timer != null) { 
                    _timer.Enabled = true;
                    // Polling resumes only after the P0120 write succeeds.
                    _timer.Start();
                }
                drive_active = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the configuration for the current ConnectType: it selects the mode through
        /// tBox_Parametriermodus, writes the type number and a P4084 bit pattern, resumes polling,
        /// and for type 2 also writes P1370. Nothing happens while disconnected.
        /// </summary>
        private void SelectFKM()
        {
            if (_zalrovoConnection.IsConnected)
            {
                try
                {
                    _timer.Stop();
                }
                catch (Exception)
                {
                }

                try
                {
                    TextBox TBox = tBox_Parametriermodus;
                    // The mode box is written first, before the type values that depend on it.
                    tBox_Parametriermodus.Text = "0b0000.0000.0000.0011";
                    Edit_TextBox(TBox);
                }
                catch (Exception)
                {
                    MessageBox.Show("Error: Parametriermodus could not be selected");
                }

                try
                {
                    TextBox TBox = tBox_FKM;
                    // Only types 2 to 6 set the text. Any other ConnectType leaves the box's
                    // current text, which is still handed to Edit_TextBox.
                    if (ConnectType == 2)
                        tBox_FKM.Text = "2";
                    if (ConnectType == 5)
                        tBox_FKM.Text = "5";
                    if (ConnectType == 3)
                        tBox_FKM.Text = "3";
                    if (ConnectType == 4)
                        tBox_FKM.Text = "4";
                    if (ConnectType == 6)
                        tBox_FKM.Text = "6";
                    Edit_TextBox(TBox);
                }
                catch (Exception)
                {
                    MessageBox.Show("Error: FKM-Typ could not be overwritten");
                }

                try
                {
                    TextBox TBox = tBox_P4084;
                    // Types 3 and 4 use the same pattern. For other types the box again keeps its
                    // current text.
                    if (ConnectType == 2)
                        tBox_P4084.Text = "0b1111.1111.0000.0000";
                    if (ConnectType == 5)
                        tBox_P4084.Text = "0b0000.0000.0000.0010";
                    if (ConnectType == 3)
                        tBox_P4084.Text = "0b1111.1111.1111.1101";
                    if (ConnectType == 4)
                        tBox_P4084.Text = "0b1111.1111.1111.1101";
                    if (ConnectType == 6)
                        tBox_P4084.Text = "0b0000.0001.0000.0010";
                    Edit_TextBox(TBox);
                }
                catch (Exception)
                {
                    MessageBox.Show("Error: FKM-P4084 could not be overwritten");
                }

                try
                {
                    // Polling resumes before the type-2 extra write below.
                    _timer.Enabled = true;
                    _timer.Start();
                }
                catch (Exception)
                {
                }

                // Only type 2 writes this 32-bit pattern, and a failure here is silent.
                if (ConnectType == 2)
                {
                    try
                    {
                        TextBox TBox = tBox_P1370;
                        tBox_P1370.Text = "0b0111.1100.1111.1110.1000.0101.0000.0000";
                        Edit_TextBox(TBox);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Writes the reboot box with the two lowest bits set. A thrown failure asks the user to
        /// reboot by hand.
        /// </summary>
        private void Reboot()
        {
            try
            {
                TextBox TBox = tBox_Reboot;
                tBox_Reboot.Text = "0b0000.0000.0000.0011";
                Edit_TextBox(TBox);
            }
            catch
            {
                MessageBox.Show("Reboot failed, please manually reboot CytroBox");
            }
        }
    }
}
