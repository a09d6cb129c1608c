/*
 * Drives an installation form's function-bit panel, pressure indicator, fieldbus parameter tables
 * and type-code decoding. A timer tick turns the integer in tBox_Func1 into 22 bit labels
 * (P1380Bit0 to P1380Bit21), derives five on/off flags and toggle images from bits 0, 1, 2, 20 and
 * 21, and checks the pressure box against the valve setting. Toggle clicks go the other way: each
 * flips one bit label, rebuilds the integer through Toggle_Switch, and sets breakFunc to 0 so the
 * timer holds off re-reading tBox_Func1 for five ticks. Three tab labels fill the fieldbus tables,
 * where ConnectType 5 or 6 chooses some rows, and ComboLength rescales their lengths between bytes
 * and words. TextChanged handlers decode single characters of the type-code boxes into description
 * labels and shared fields such as CoolType, Cooling, oilFilter, returnFilter, Dewater and
 * Degassing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Commissioning_Tool.Forms
{
    public partial class InstallationForm : Form
    {
    #region Functions

        /// <summary>
        /// Runs on each timer_functions tick and keeps the bit labels, toggle images and pressure
        /// colour in step with the text boxes. The three parts are independent: a parse failure in
        /// the first or second is swallowed and the later parts still run.
        /// </summary>
        private void timer_functions_Tick(object sender, EventArgs e)
        {
            // breakFunc counts up one per tick and stays at 5 once reached, so from then on the
            // bit labels are re-derived from tBox_Func1 on every tick. A toggle click sets it to
            // 0, giving five ticks (0→1 up to 4→5) in which the labels are left alone; on the
            // sixth tick tBox_Func1 is read again.
            if (breakFunc == 5)
            {                              
                try
                {
                    // Non-numeric or out-of-range text makes Convert.ToInt32 throw; the empty
                    // catch then leaves every bit label as it was.
                    FuncInt = Convert.ToInt32(tBox_Func1.Text);
                    // Builds the binary digits as text and pads them to 22 places by going through
                    // a decimal, whose zero-padded format adds the leading zeros. Example: 5 gives
                    // "101", then decimal 101, then "0000000000000000000101". A negative value
                    // gives 32 binary digits, more than a decimal holds, so Convert.ToDecimal
                    // throws and the catch keeps the old labels.
                    FuncString = Convert.ToString(FuncInt, 2);
                    FuncDecimal = Convert.ToDecimal(FuncString);
                    FuncString = FuncDecimal.ToString("0000000000000000000000");                  
                    tBox_Func2.Text = FuncString;
                    // FunctionArr takes its characters back from tBox_Func2, so the indices below
                    // read the padded 22-digit string.
                    FunctionArr = tBox_Func2.Text.ToCharArray();

                    // The string holds the most significant digit first, so bit n is character 21
                    // − n: bit 0 is the last character and bit 21 the first. With 5, bit 0 reads
                    // "1", bit 1 "0" and bit 2 "1". This mapping lines up for values 0 to 4194303,
                    // which need at most 22 binary digits.
                    P1380Bit0.Text = FunctionArr[21].ToString();
                    P1380Bit1.Text = FunctionArr[20].ToString();
                    P1380Bit2.Text = FunctionArr[19].ToString();
                    P1380Bit3.Text = FunctionArr[18].ToString();
                    P1380Bit4.Text = FunctionArr[17].ToString();
                    P1380Bit5.Text = FunctionArr[16].ToString();
                    P1380Bit6.Text = FunctionArr[15].ToString();
                    P1380Bit7.Text = FunctionArr[14].ToString();
                    P1380Bit8.Text = FunctionArr[13].ToString();
                    P1380Bit9.Text = FunctionArr[12].ToString();
                    P1380Bit10.Text = FunctionArr[11].ToString();
                    P1380Bit11.Text = FunctionArr[10].ToString();
                    P1380Bit12.Text = FunctionArr[9].ToString();
                    P1380Bit13.Text = FunctionArr[8].ToString();
                    P1380Bit14.Text = FunctionArr[7].ToString();
                    P1380Bit15.Text = FunctionArr[6].ToString();
                    P1380Bit16.Text = FunctionArr[5].ToString();
                    P1380Bit17.Text = FunctionArr[4].ToString();
                    P1380Bit18.Text = FunctionArr[3].ToString();
                    P1380Bit19.Text = FunctionArr[2].ToString();
                    P1380Bit20.Text = FunctionArr[1].ToString();
                    P1380Bit21.Text = FunctionArr[0].ToString();
                }
                catch
                {
                }
            }
            else breakFunc++;

            #region Pressure sound for correct pressure
            try
            {
                // Both texts must parse as doubles under the current culture; if either fails, the
                // catch skips the colour and sound update for this tick.
                currentPressure = Convert.ToDouble(txtPressure.Text);
                valveSettingPressure = Convert.ToDouble(lblValveSetting.Text);
               
                // The accepted band is open at both ends, 2 either side of the setting: with a
                // setting of 100, readings above 98 and below 102 count as correct, while exactly
                // 98 or 102 do not.
                valveSettingPressureMax = valveSettingPressure + 2;
                valveSettingPressureMin = valveSettingPressure - 2;

                if (valveSettingPressureMin < currentPressure && currentPressure < valveSettingPressureMax)
                {
                    correctPressure = true;
                    txtPressure.BackColor = Color.Green;
                    // timesSound counts consecutive in-band ticks, so the asterisk sound plays on
                    // the first nine of them and then stays quiet until the pressure leaves the
                    // band.
                    timesSound++;
                    if (timesSound < 10)
                    {
                        System.Media.SystemSounds.Asterisk.Play();
                    }
                }
                else
                {
                    // Out of band the box returns to its plain background and the counter restarts
                    // at 0, so the next entry into the band plays the sound again.
                    txtPressure.BackColor = Color.FromArgb(242, 244, 246);
                    timesSound = 0;
                }
            }
            catch { };
            #endregion

            #region Toggle Functions

            // Only bits 0, 1, 2, 20 and 21 drive flags and toggle images; the other 17 bit labels
            // are shown but not acted on here. Any text other than "0", including an empty label,
            // counts as on.
            if (P1380Bit0.Text == "0")
            {
                F_Degas = false;
                Toggle_Degas.Image = Properties.Resources.Toggle_False;
            }
            else
            {
                F_Degas = true;
                Toggle_Degas.Image = Properties.Resources.Toggle_True;
            }

            if (P1380Bit1.Text == "0")
            {
                F_Dewater = false;
                Toggle_Dewater.Image = Properties.Resources.Toggle_False;
            }
            else
            {
                F_Dewater = true;
                Toggle_Dewater.Image = Properties.Resources.Toggle_True;
            }

            if (P1380Bit2.Text == "0")
            {
                F_CoolO = false;
                Toggle_OilCool.Image = Properties.Resources.Toggle_False;
            }
            else
            {
                F_CoolO = true;
                Toggle_OilCool.Image = Properties.Resources.Toggle_True;
            }

            // Bits 20 and 21 are the two highest positions, the first two characters of the
            // 22-digit string.
            if (P1380Bit20.Text == "0")
            {
                F_Oilfilter = false;
                Toggle_Oilfilter.Image = Properties.Resources.Toggle_False;
            }
            else
            {
                F_Oilfilter = true;
                Toggle_Oilfilter.Image = Properties.Resources.Toggle_True;
            }

            if (P1380Bit21.Text == "0")
            {
                F_Returnfilter = false;
                Toggle_Returnfilter.Image = Properties.Resources.Toggle_False;
            }
            else
            {
                F_Returnfilter = true;
                Toggle_Returnfilter.Image = Properties.Resources.Toggle_True;
            }
            #endregion
          
        }

        #region Button Functions

        /// <summary>
        /// Flips the oil-cooling flag and bit 2 together, then lets Toggle_Switch rebuild
        /// tBox_Func1 from all bit labels. Setting breakFunc to 0 keeps the timer from re-deriving
        /// the bit labels out of tBox_Func1 for the next five ticks.
        /// </summary>
        private void Toggle_OilCool_Click(object sender, EventArgs e)
        {
            timer_functions.Stop();
            breakFunc = 0;
            if (F_CoolO == false)
            {
                F_CoolO = true;
                P1380Bit2.Text = "1";
            }
            else
            {
                F_CoolO = false;
                P1380Bit2.Text = "0";
            }
            Toggle_Switch();
            timer_functions.Start();
        }
        /// <summary>
        /// Same pattern as the oil-cooling toggle, applied to the oil-filter flag and bit 20.
        /// </summary>
        private void Toggle_Oilfilter_Click(object sender, EventArgs e)
        {
            breakFunc = 0;
            timer_functions.Stop();
            if (F_Oilfilter == false)
            {
                F_Oilfilter = true;
                P1380Bit20.Text = "1";
            }
            else
            {
                F_Oilfilter = false;
                P1380Bit20.Text = "0";
            }
            Toggle_Switch();
            timer_functions.Start();
        }

        /// <summary>
        /// Same pattern again for the return-filter flag and bit 21, the most significant of the 22
        /// bits.
        /// </summary>
        private void Toggle_Returnfilter_Click(object sender, EventArgs e)
        {
            breakFunc = 0;
            timer_functions.Stop();
            if (F_Returnfilter == false)
            {
                F_Returnfilter = true;
                P1380Bit21.Text = "1";
            }
            else
            {
                F_Returnfilter = false;
                P1380Bit21.Text = "0";
            }
            Toggle_Switch();
            timer_functions.Start();
        }

        #endregion

        /// <summary>
        /// Rebuilds the function word from the 22 bit labels after a toggle and writes it back out.
        /// The labels are joined bit 21 first, so the string reads most significant digit first,
        /// the order Convert.ToInt32 with base 2 expects. Example: with only bits 2 and 0 set the
        /// string ends in "0101", and tBox_Func1 becomes "5".
        /// </summary>
        private void Toggle_Switch()
        {
            try
            {
                tBox_Func2.Text = P1380Bit21.Text + P1380Bit20.Text + P1380Bit19.Text + P1380Bit18.Text + P1380Bit17.Text + P1380Bit16.Text + P1380Bit15.Text + P1380Bit14.Text + P1380Bit13.Text + P1380Bit12.Text + P1380Bit11.Text + P1380Bit10.Text + P1380Bit9.Text + P1380Bit8.Text + P1380Bit7.Text + P1380Bit6.Text + P1380Bit5.Text + P1380Bit4.Text + P1380Bit3.Text + P1380Bit2.Text + P1380Bit1.Text + P1380Bit0.Text;

                FuncString = tBox_Func2.Text;
                // If any bit label holds something other than 0 or 1 this throws, and the catch
                // skips everything after it, including the toggle images and tBox_Func3.
                FuncInt = Convert.ToInt32(FuncString, 2);
                tBox_Func1.Text = FuncInt.ToString();

                #region Visual Toggle Switch
                // Redraws all five toggles from their flags, not just the clicked one, so every
                // toggle image matches its flag after a successful rebuild.
                if (F_Degas == false)
                {
                    Toggle_Degas.Image = Properties.Resources.Toggle_False;
                }
                else
                {
                    Toggle_Degas.Image = Properties.Resources.Toggle_True;
                }

                if (F_Dewater == false)
                {
                    Toggle_Dewater.Image = Properties.Resources.Toggle_False;
                }
                else
                {
                    Toggle_Dewater.Image = Properties.Resources.Toggle_True;
                }

                if (F_CoolO == false)
                {
                    Toggle_OilCool.Image = Properties.Resources.Toggle_False;
                }
                else
                {
                    Toggle_OilCool.Image = Properties.Resources.Toggle_True;
                }

                if (F_Oilfilter == false)
                {
                    Toggle_Oilfilter.Image = Properties.Resources.Toggle_False;
                }
                else
                {
                    Toggle_Oilfilter.Image = Properties.Resources.Toggle_True;
                }

                if (F_Returnfilter == false)
                {
                    Toggle_Returnfilter.Image = Properties.Resources.Toggle_False;
                }
                else
                {
                    Toggle_Returnfilter.Image = Properties.Resources.Toggle_True;
                }
                #endregion

                // Writes the same 22 bits as a 32-digit binary literal with a dot every four
                // digits: the fixed prefix supplies the top ten zeros, and bits 21 and 20 complete
                // the third group. Bit 0 ends up as the last digit.
                tBox_Func3.Text = "0b0000.0000.00" + P1380Bit21.Text + P1380Bit20.Text + "." + P1380Bit19.Text + P1380Bit18.Text + P1380Bit17.Text + P1380Bit16.Text + "." + P1380Bit15.Text + P1380Bit14.Text + P1380Bit13.Text + P1380Bit12.Text + "." + P1380Bit11.Text + P1380Bit10.Text + P1380Bit9.Text + P1380Bit8.Text + "." + P1380Bit7.Text + P1380Bit6.Text + P1380Bit5.Text + P1380Bit4.Text + "." + P1380Bit3.Text + P1380Bit2.Text + P1380Bit1.Text + P1380Bit0.Text;
                // The dotted form in tBox_Func3, not the integer in tBox_Func1, is what gets
                // handed to Edit_TextBox.
                TextBox tBox_Toggle = tBox_Func3;
                Edit_TextBox(tBox_Toggle);
            }
            catch { };

        }

        /// <summary>
        /// Sends two values through tBox_Reset and Edit_TextBox in turn: first with the lowest two
        /// bits set (ending in 0011), then all zeros. Each step has its own try, so a failure in
        /// the first shows its message and the second still runs.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            try
            {
                TextBox tBox_Current = tBox_Reset;
                tBox_Reset.Text = "0b0000.0000.0000.0011";
                Edit_TextBox(tBox_Current);
            }
            catch (Exception)
            {
                MessageBox.Show("Error: Reset wasn't successful");
            }
            try
            {
                TextBox tBox_Current = tBox_Reset;
                tBox_Reset.Text = "0b0000.0000.0000.0000";
                Edit_TextBox(tBox_Current);
            }
            catch (Exception)
            {
                MessageBox.Show("Error: Reset backwards wasn't successful");
            }
        }
        
        #endregion

        #region PROFIBUS

        #region Functions 
        /// <summary>
        /// Shows or hides the fieldbus table's header labels, length selector and rows 1 to 4 (the
        /// P, D, L, R and U columns) according to fbTest; callers set fbTest before calling.
        /// </summary>
        private void visible_fbtest()
        {
            FB_P1.Visible = fbTest;
            FB_P2.Visible = fbTest;
            FB_P3.Visible = fbTest;
            FB_P4.Visible = fbTest;
            FB_D1.Visible = fbTest;
            FB_D2.Visible = fbTest;
            FB_D3.Visible = fbTest;
            FB_D4.Visible = fbTest;
            FB_L1.Visible = fbTest;
            FB_L2.Visible = fbTest;
            FB_L3.Visible = fbTest;
            FB_L4.Visible = fbTest;
            FB_R1.Visible = fbTest;
            FB_R2.Visible = fbTest;
            FB_R3.Visible = fbTest;
            FB_R4.Visible = fbTest;
            FB_U1.Visible = fbTest;
            FB_U2.Visible = fbTest;
            FB_U3.Visible = fbTest;
            FB_U4.Visible = fbTest;
            panel185.Visible = fbTest;
            panel186.Visible = fbTest;
            panel187.Visible = fbTest;
            panel188.Visible = fbTest;
            panel191.Visible = fbTest;
            lblPara.Visible = fbTest;
            lblDescrip.Visible = fbTest;
            lblLength.Visible = fbTest;
            lblReso.Visible = fbTest;
            lblUnit.Visible = fbTest;
            lblValue.Visible = fbTest;
            ComboLength.Visible = fbTest;
        }

        /// <summary>
        /// Hides all fourteen value boxes so that each tab handler can then show only the ones that
        /// belong to the table it fills.
        /// </summary>
        private void HideValuePanels()
        {
            txtS_0_0135.Visible = false;
            txtP_0_4078.Visible = false;
            txtP_0_0115.Visible = false;
            txtS_0_0813.Visible = false;
            txtS_0_0040.Visible = false;
            txtP_0_1301.Visible = false;
            txtP_0_1279.Visible = false;
            txtP_0_1291.Visible = false;
            txtP_0_1300.Visible = false;
            txtS_0_0134.Visible = false;
            txtS_0_0145.Visible = false;
            txtP_0_4077.Visible = false;
            txtS_0_0800.Visible = false;
            txtP_0_1377.Visible = false;
        }
        /// <summary>
        /// Like visible_fbtest, but for rows 5 to 8 and their panels. It is also driven by fbTest,
        /// which lets label360 show rows 1 to 4 while keeping rows 5 to 8 hidden.
        /// </summary>
        private void visible_fbtest_Output()
        {
            panel192.Visible = fbTest;
            panel193.Visible = fbTest;
            panel194.Visible = fbTest;
            panel190.Visible = fbTest;
            FB_U5.Visible = fbTest;
            FB_U6.Visible = fbTest;
            FB_U7.Visible = fbTest;
            FB_U8.Visible = fbTest;
            FB_R5.Visible = fbTest;
            FB_R6.Visible = fbTest;
            FB_R7.Visible = fbTest;
            FB_R8.Visible = fbTest;
            FB_L5.Visible = fbTest;
            FB_L6.Visible = fbTest;
            FB_L7.Visible = fbTest;
            FB_L8.Visible = fbTest;
            FB_D5.Visible = fbTest;
            FB_D6.Visible = fbTest;
            FB_D7.Visible = fbTest;
            FB_D8.Visible = fbTest;
            FB_P5.Visible = fbTest;
            FB_P6.Visible = fbTest;
            FB_P7.Visible = fbTest;
            FB_P8.Visible = fbTest;
        }
        #endregion

        private void label155_Click(object sender, EventArgs e)
        {
         
            lblInformationCl();
        }

        /// <summary>
        /// Selects the information view: panel184 is shown, both table sections and all value boxes
        /// are hidden, and fbTest is left false. label155 gets the dark colour and the other two
        /// tab labels the pale one; each tab handler follows this pattern with its own label.
        /// </summary>
        private void lblInformationCl()
        {
            panel184.Visible = true;
            fbTest = false;
            visible_fbtest();
            visible_fbtest_Output();

            HideValuePanels();

            label155.ForeColor = Color.FromArgb(0, 43, 73);
            label361.ForeColor = Color.FromArgb(192, 206, 216);
            label360.ForeColor = Color.FromArgb(192, 206, 216);
            // panel189's width and panel198's size and position change with the chosen tab; the
            // three handlers use widths 20, 182 and 357 for panel189.
            panel189.Size = new Size(20, 2);
            panel198.Size = new Size(685, 2);
            panel198.Location = new Point(195, 57);
        }

        /// <summary>
        /// Selects the view with rows 1 to 8 filled in and sets fieldbustest1 to true. Row 1
        /// depends on ConnectType; rows 2 to 8 are the same for every ConnectType.
        /// </summary>
        private void label361_Click(object sender, EventArgs e)
        {
            panel184.Visible = false;
            fieldbustest1 = true;
            fbTest = true;
            visible_fbtest();
            visible_fbtest_Output();
            HideValuePanels();

            label361.ForeColor = Color.FromArgb(0, 43, 73);
            label155.ForeColor = Color.FromArgb(192, 206, 216);
            label360.ForeColor = Color.FromArgb(192, 206, 216);
            panel189.Size = new Size(182, 2);
            panel198.Size = new Size(536, 2);
            panel198.Location = new Point(370, 57);

            // Setting SelectedIndex to 0 raises ComboLength_SelectedIndexChanged_1 if the index
            // was different. If the table was in words, that handler doubles the old lengths and
            // sets length to "byte". The FB_L texts written below are byte counts and replace
            // whatever it produced, so afterwards the column and length agree.
            ComboLength.SelectedIndex = 0;
            length = "byte";

                // ConnectType 5 or 6 shows S-0-0135 in row 1 with its value box; any other value
                // shows P-0-4078. Each branch also hides the other's value box, which
                // HideValuePanels has already hidden.
                if (ConnectType == 5 || ConnectType == 6)
                {
                    FB_P1.Text = "S-0-0135";
                    FB_D1.Text = "Drive statusword";
                    FB_L1.Text = "2";
                    FB_R1.Text = "0";
                    FB_U1.Text = "-";
                    txtS_0_0135.Visible = true;
                    txtP_0_4078.Visible = false;
                }
                else
                {
                    FB_P1.Text = "P-0-4078";
                    FB_D1.Text = "Fieldbus statusword";
                    FB_L1.Text = "2";                    
                    FB_R1.Text = "0";
                    FB_U1.Text = "-";
                    txtP_0_4078.Visible = true;
                    txtS_0_0135.Visible = false;
                }
                    // Rows 2 to 8 are set unconditionally. The resolution column holds
                    // decimal-comma text such as "0,001", used here only as displayed text.
                    FB_P2.Text = "P-0-0115";
                    FB_D2.Text = "Device control statusword";
                    FB_L2.Text = "2";
                    FB_R2.Text = "0";
                    FB_U2.Text = "-";
                    txtP_0_0115.Visible = true;
                    FB_P3.Text = "S-0-0813";
                    FB_D3.Text = "Pressure";
                    FB_L3.Text = "4";
                    FB_R3.Text = "0,001";
                    FB_U3.Text = "bar";
                    txtS_0_0813.Visible = true;
                    FB_P4.Text = "S-0-0040";
                    FB_D4.Text = "Drive speed";
                    FB_L4.Text = "4";
                    FB_R4.Text = "0,0001";
                    FB_U4.Text = "rpm";
                    txtS_0_0040.Visible = true;
                    FB_P5.Text = "P-0-1301";
                    FB_D5.Text = "Flow rate";
                    FB_L5.Text = "4";
                    FB_R5.Text = "0,0001";
                    FB_U5.Text = "cm³/min";
                    txtP_0_1301.Visible = true;
                    FB_P6.Text = "P-0-1279";
                    FB_D6.Text = "Oil temperature";
                    FB_L6.Text = "4";
                    FB_R6.Text = "0,01";
                    FB_U6.Text = "°C";
                    txtP_0_1279.Visible = true;
                    FB_P7.Text = "P-0-1291";
                    FB_D7.Text = "Oil level";
                    FB_L7.Text = "4";
                    FB_R7.Text = "0,01";
                    FB_U7.Text = "l";
                    txtP_0_1291.Visible = true;
                    FB_P8.Text = "P-0-1300";
                    FB_D8.Text = "Diagnosis number HPU";
                    FB_L8.Text = "4";
                    FB_R8.Text = "0";
                    FB_U8.Text = "-";
                    txtP_0_1300.Visible = true;

        }

        /// <summary>
        /// Selects the view with rows 1 to 4 only: visible_fbtest runs with fbTest true, then
        /// fbTest is set false so visible_fbtest_Output hides rows 5 to 8. fbTest therefore stays
        /// false after this method, and fieldbustest2 is set to true.
        /// </summary>
        private void label360_Click(object sender, EventArgs e)
        {
            panel184.Visible = false;
            fbTest = true;
            visible_fbtest();
            fbTest = false;
            visible_fbtest_Output();
            fieldbustest2 = true;
            HideValuePanels();

            label360.ForeColor = Color.FromArgb(0, 43, 73);
            label155.ForeColor = Color.FromArgb(192, 206, 216);
            label361.ForeColor = Color.FromArgb(192, 206, 216);
            panel189.Size = new Size(357, 2);
            panel198.Size = new Size(361, 2);
            panel198.Location = new Point(545, 57);

            // As in label361_Click, resetting the selector may fire the length handler first; the
            // lengths written next are byte counts.
            ComboLength.SelectedIndex = 0;
            length = "byte";
                FB_P1.Text = "S-0-0800";
                FB_D1.Text = "Pressure setpoint";
                FB_L1.Text = "4";
                FB_R1.Text = "0,001";
                FB_U1.Text = "bar";
                txtS_0_0800.Visible = true;
                FB_P2.Text = "P-0-1377";
                FB_D2.Text = "Speed limitation";
                FB_L2.Text = "4";
                FB_R2.Text = "0,0001";
                FB_U2.Text = "rpm";
                txtP_0_1377.Visible = true;
            // ConnectType 5 or 6 fills rows 3 and 4 with S-0-0134 and S-0-0145. Otherwise row 3
            // shows P-0-4077, and row 4 with panel191 is hidden; those controls stay hidden until
            // visible_fbtest next runs with fbTest true.
            if (ConnectType == 5 || ConnectType == 6)
            {
                FB_P3.Text = "S-0-0134";
                FB_D3.Text = "Master controlword";
                FB_L3.Text = "2";
                FB_R3.Text = "0";
                FB_U3.Text = "-";
                txtS_0_0134.Visible = true;
                FB_P4.Text = "S-0-0145";
                FB_D4.Text = "Signal controlword";
                FB_L4.Text = "2";
                FB_R4.Text = "0";
                FB_U4.Text = "-";
                txtS_0_0145.Visible = true;
            }
            else
            {
                FB_P3.Text = "P-0-4077";
                FB_D3.Text = "Fieldbus controlword";
                FB_L3.Text = "2";
                FB_R3.Text = "0";
                FB_U3.Text = "-";
                txtP_0_4077.Visible = true;
                txtS_0_0145.Visible = false;
                FB_P4.Visible = false;
                FB_D4.Visible = false;
                FB_L4.Visible = false;
                FB_R4.Visible = false;
                FB_U4.Visible = false;
                txtS_0_0040.Visible = false;
                panel191.Visible = false;
            }
    }

        /// <summary>
        /// Rescales the FB_L length column when the unit changes: index 0 means bytes and any other
        /// index means words. length records the unit the column currently shows, so a conversion
        /// happens only on a real change and repeated selections do not halve or double again.
        /// Example: 4 bytes becomes 2 words and then 4 again.
        /// </summary>
        private void ComboLength_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (ComboLength.SelectedIndex == 0)
            {
                if (length == "word")
                {
                    #region FB_L - Length

                    // Each FB_L text must hold an integer that Convert.ToInt16 accepts; nothing in
                    // this handler catches a failure. Hidden rows are converted too, because their
                    // text is still set.
                    lengthValue = Convert.ToInt16(FB_L1.Text);
                    lengthValue *= 2;
                    FB_L1.Text = lengthValue.ToString();
                    lengthValue = Convert.ToInt16(FB_L2.Text);
                    lengthValue *= 2;
                    FB_L2.Text = lengthValue.ToString();
                    lengthValue = Convert.ToInt16(FB_L3.Text);
                    lengthValue *= 2;
                    FB_L3.Text = lengthValue.ToString();
                    lengthValue = Convert.ToInt16(FB_L4.Text);
                    lengthValue *= 2;
                    FB_L4.Text = lengthValue.ToString();
                    lengthValue = Convert.ToInt16(FB_L5.Text);
                    lengthValue *= 2;
                    FB_L5.Text = lengthValue.ToString();
                    lengthValue = Convert.ToInt16(FB_L6.Text);
                    lengthValue *= 2;
                    FB_L6.Text = lengthValue.ToString();
                    lengthValue = Convert.ToInt16(FB_L7.Text);
                    lengthValue *= 2;
                    FB_L7.Text = lengthValue.ToString();
                    lengthValue = Convert.ToInt16(FB_L8.Text);
                    lengthValue *= 2;
                    FB_L8.Text = lengthValue.ToString();



                    length = "byte";

                    #endregion
                }
            }
            else
            {
                if (length == "byte")
                {
                    #region FB_L - Length

                    // The tab handlers only write 2 or 4, so halving gives 1 or 2 words.
                    lengthValue = Convert.ToInt16(FB_L1.Text);
                    lengthValue /= 2;
                    FB_L1.Text = lengthValue.ToString();
                    lengthValue = Convert.ToInt16(FB_L2.Text);
                    lengthValue /= 2;
                    FB_L2.Text = lengthValue.ToString();
                    lengthValue = Convert.ToInt16(FB_L3.Text);
                    lengthValue /= 2;
                    FB_L3.Text = lengthValue.ToString();
                    lengthValue = Convert.ToInt16(FB_L4.Text);
                    lengthValue /= 2;
                    FB_L4.Text = lengthValue.ToString();
                    lengthValue = Convert.ToInt16(FB_L5.Text);
                    lengthValue /= 2;
                    FB_L5.Text = lengthValue.ToString();
                    lengthValue = Convert.ToInt16(FB_L6.Text);
                    lengthValue /= 2;
                    FB_L6.Text = lengthValue.ToString();
                    lengthValue = Convert.ToInt16(FB_L7.Text);
                    lengthValue /= 2;
                    FB_L7.Text = lengthValue.ToString();
                    lengthValue = Convert.ToInt16(FB_L8.Text);
                    lengthValue /= 2;
                    FB_L8.Text = lengthValue.ToString();


                    length = "word";

                    #endregion
                }
            }
        }
        #endregion

        #region CONFIGURATION TAB
        #region Type code

        /// <summary>
        /// Forces upper case while keeping the caret where the user was typing, since assigning
        /// Text would otherwise move it. It works through sender, so any text box wired to it is
        /// handled the same way.
        /// </summary>
        private void tBox_type1_TextChanged(object sender, EventArgs e)
        {
            TextBox tBox = sender as TextBox;

            int caret = tBox.SelectionStart;
            tBox.Text = tBox.Text.ToUpper();
            tBox.SelectionStart = caret;
        }
        /// <summary>
        /// Decodes the third character (index 2) of the type2 code into a cooling description and
        /// CoolType: A gives 1, B or C gives 2, F gives 3, each in either case. Any other character
        /// shows "No cooling detected" and leaves CoolType at its previous value.
        /// </summary>
        private void tBox_type2_TextChanged(object sender, EventArgs e)
        {
            type2 = tBox_type2.Text.ToCharArray();
            try
            {
                // With fewer than three characters this index throws; the catch blanks the label,
                // and CoolType is left unchanged.
                if (type2[2].ToString() == "A")
                {
                    expltype2 = "Water cooling";
                    CoolType = 1;
                }
                else if (type2[2].ToString() == "a")
                {
                    expltype2 = "Water cooling";
                    CoolType = 1;
                }
                else if (type2[2].ToString() == "B")
                {
                    expltype2 = "Water cooling with\r\nwater valve";
                    CoolType = 2;
                }
                else if (type2[2].ToString() == "b")
                {
                    expltype2 = "Water cooling with\r\nwater valve";
                    CoolType = 2;
                }
                else if (type2[2].ToString() == "C")
                {
                    expltype2 = "Water cooling with self\r\nregulating water valve";
                    CoolType = 2;
                }
                else if (type2[2].ToString() == "c")
                {
                    expltype2 = "Water cooling with self\r\nregulating water valve";
                    CoolType = 2;
                }
                else if (type2[2].ToString() == "F")
                {
                    expltype2 = "Compressor cooling";
                    CoolType = 3;
                }
                else if (type2[2].ToString() == "f")
                {
                    expltype2 = "Compressor cooling";
                    CoolType = 3;
                }
                else
                {
                    expltype2 = "No cooling detected";
                }
                lblConfigCool.Text = expltype2.ToString();
            }
            catch
            {
                expltype2 = "";
                lblConfigCool.Text = expltype2.ToString();
            };

        }
        /// <summary>
        /// Decodes type3 in three independent parts: index 0 selects the pump text, index 1 the
        /// motor text, and index 2 the values for label283, label282 and label289. lblConfigDrive1
        /// shows pump and motor joined by "-".
        /// </summary>
        private void tBox_type3_TextChanged(object sender, EventArgs e)
        {
            type3 = tBox_type3.Text.ToCharArray();

            #region Part 1
            try
            {
                // Part 1 writes the label with the motor text left from the previous change, and
                // Part 2 then rewrites it with the current one. With a one-character code Part 2
                // fails, so the label ends as the pump text followed by "-"; with an empty code
                // both parts fail and it shows just "-".
                if (type3[0].ToString() == "A")
                {
                    expltype31 = "A10FZO010";
                }
                else if (type3[0].ToString() == "a")
                {
                    expltype31 = "A10FZO010";
                }
                else if (type3[0].ToString() == "B")
                {
                    expltype31 = "A10FZO016";
                }
                else if (type3[0].ToString() == "b")
                {
                    expltype31 = "A10FZO016";
                }
                else if (type3[0].ToString() == "C")
                {
                    expltype31 = "A10FZO032";
                }
                else if (type3[0].ToString() == "c")
                {
                    expltype31 = "A10FZO032";
                }
                else if (type3[0].ToString() == "D")
                {
                    expltype31 = "A10FZO045";
                }
                else if (type3[0].ToString() == "d")
                {
                    expltype31 = "A10FZO045";
                }
                else if (type3[0].ToString() == "E")
                {
                    expltype31 = "A10FZO063";
                }
                else if (type3[0].ToString() == "e")
                {
                    expltype31 = "A10FZO063";
                }
                else if (type3[0].ToString() == "F")
                {
                    expltype31 = "A10VZO018";
                }
                else if (type3[0].ToString() == "f")
                {
                    expltype31 = "A10VZO018";
                }
                else if (type3[0].ToString() == "G")
                {
                    expltype31 = "A10VZO045";
                }
                else if (type3[0].ToString() == "g")
                {
                    expltype31 = "A10VZO045";
                }
                else
                {
                    expltype31 = "No pump";
                }
                lblConfigDrive1.Text = expltype31.ToString() + "-" + expltype32.ToString();
            }
            catch
            {
                expltype31 = "";
                lblConfigDrive1.Text = expltype31.ToString() + "-" + expltype32.ToString();
            };
            #endregion
            #region Part 2
            try
            {
                // Only A or B, in either case, name a motor; any other character shows "No motor".
                if (type3[1].ToString() == "A")
                {
                    expltype32 = "MS2N07";
                }
                else if (type3[1].ToString() == "a")
                {
                    expltype32 = "MS2N07";
                }
                else if (type3[1].ToString() == "B")
                {
                    expltype32 = "MS2N10";
                }
                else if (type3[1].ToString() == "b")
                {
                    expltype32 = "MS2N10";
                }
                else
                {
                    expltype32 = "No motor";
                }
                lblConfigDrive1.Text = expltype31.ToString() + "-" + expltype32.ToString();
            }
            catch
            {
                expltype32 = "";
                lblConfigDrive1.Text = expltype31.ToString() + "-" + expltype32.ToString();
            };
            #endregion
            #region Card HC2S
            try
            {
                // A and B, in either case, pick their own values; every other character, including
                // C and c, reaches values identical to those for C. With fewer than three
                // characters the empty catch leaves the three labels as they were.
                if (type3[2].ToString() == "A")
                {
                    label283.Text = "HCS03-0070";
                    label282.Text = "63A";
                    label289.Text = @"L1-L3 16…26 mm²
PE       16 mm²";
                }
                else if (type3[2].ToString() == "a")
                {
                    label283.Text = "HCS03-0070";
                    label282.Text = "63A";
                    label289.Text = @"L1-L3 16…26 mm²
PE       16 mm²";
                }
                else if (type3[2].ToString() == "B")
                {
                    label283.Text = "HCS03-0100";
                    label282.Text = "100A";
                    label289.Text = @"L1-L3 35…50 mm²
PE       25 mm²";
                }
                else if (type3[2].ToString() == "b")
                {
                    label283.Text = "HCS03-0100";
                    label282.Text = "100A";
                    label289.Text = @"L1-L3 35…50 mm²
PE       25 mm²";
                }
                else if (type3[2].ToString() == "C")
                {
                    label283.Text = "HCS03-0150";
                    label282.Text = "125A";
                    label289.Text = @"L1-L3 50…70 mm²
PE       25 mm²";
                }
                else
                {
                    label283.Text = "HCS03-0150";
                    label282.Text = "125A";
                    label289.Text = @"L1-L3 50…70 mm²
PE       25 mm²";
                }
            }
            catch
            {   
            }
            #endregion
        }
        /// <summary>
        /// Same layout as type3 for the second drive, without the index-2 part. Here the hyphen is
        /// part of expltype42, so an unknown motor character gives an empty suffix and the label
        /// shows the pump text alone. Only A to E are pump codes here, against A to G for type3,
        /// and other characters give "No second drive".
        /// </summary>
        private void tBox_type4_TextChanged(object sender, EventArgs e)
        {
            type4 = tBox_type4.Text.ToCharArray();

            #region Part 1
            try
            {
                if (type4[0].ToString() == "A")
                {
                    expltype41 = "A10FZO010";
                }
                else if (type4[0].ToString() == "a")
                {
                    expltype41 = "A10FZO010";
                }
                else if (type4[0].ToString() == "B")
                {
                    expltype41 = "A10FZO016";
                }
                else if (type4[0].ToString() == "b")
                {
                    expltype41 = "A10FZO016";
                }
                else if (type4[0].ToString() == "C")
                {
                    expltype41 = "A10FZO032";
                }
                else if (type4[0].ToString() == "c")
                {
                    expltype41 = "A10FZO032";
                }
                else if (type4[0].ToString() == "D")
                {
                    expltype41 = "A10FZO045";
                }
                else if (type4[0].ToString() == "d")
                {
                    expltype41 = "A10FZO045";
                }
                else if (type4[0].ToString() == "E")
                {
                    expltype41 = "A10FZO063";
                }
                else if (type4[0].ToString() == "e")
                {
                    expltype41 = "A10FZO063";
                }
                else
                {
                    expltype41 = "No second drive";
                }
                lblConfigDrive2.Text = expltype41.ToString() + expltype42.ToString();
            }
            catch
            {
                expltype41 = "";
                lblConfigDrive2.Text = expltype41.ToString() + expltype42.ToString();
            };
            #endregion

            #region Part 2
            try
            {
                if (type4[1].ToString() == "A")
                {
                    expltype42 = "-MS2N07";
                }
                else if (type4[1].ToString() == "a")
                {
                    expltype42 = "-MS2N07";
                }
                else if (type4[1].ToString() == "B")
                {
                    expltype42 = "-MS2N10";
                }
                else if (type4[1].ToString() == "b")
                {
                    expltype42 = "-MS2N10";
                }
                else
                {
                    expltype42 = "";
                }
                lblConfigDrive2.Text = expltype41.ToString() + expltype42.ToString();
            }
            catch
            {
                expltype42 = "";
                lblConfigDrive2.Text = expltype41.ToString() + expltype42.ToString();
            }; 
            #endregion
        }
        /// <summary>
        /// Decodes type5: index 0 gives the oil-cooling text and sets Cooling to "Yes" or "No", and
        /// index 1 gives the oil-treatment text with oilFilter, returnFilter, Dewater and
        /// Degassing. Characters not listed leave Cooling at its previous value.
        /// </summary>
        private void tBox_type5_TextChanged(object sender, EventArgs e)
        {
            type5 = tBox_type5.Text.ToCharArray();

            #region Part 1
            try
            {
                // "0" is the only code for no cooling; A or B, in either case, select 4 kW or 10
                // kW. An empty code throws here, and the catch blanks the label, leaving Cooling
                // as it was.
                if (type5[0].ToString() == "0")
                {
                    expltype51 = "No oil cooling";
                    Cooling = "No";
                }
                else if (type5[0].ToString() == "A")
                {
                    expltype51 = "4kW oil cooling";
                    Cooling = "Yes";
                }
                else if (type5[0].ToString() == "a")
                {
                    expltype51 = "4kW oil cooling";
                    Cooling = "Yes";
                }
                else if (type5[0].ToString() == "B")
                {
                    expltype51 = "10kW oil cooling";
                    Cooling = "Yes";
                }
                else if (type5[0].ToString() == "b")
                {
                    expltype51 = "10kW oil cooling";
                    Cooling = "Yes";
                }
                else
                {
                    expltype51 = "Nothing detected";
                }
                lblConfigOilCool.Text = expltype51.ToString();
            }
            catch
            {
                expltype51 = "";
                lblConfigOilCool.Text = expltype51.ToString();
            };
            #endregion

            #region Part 2
            try
            {
                // An unknown character keeps the previous oilFilter and returnFilter values.
                // Dewater and Degassing are cleared first, so only the letter now typed sets them.
                Dewater = false;
                Degassing = false;
                // A code shorter than two characters throws here, after both flags were cleared,
                // so the catch blanks the label and Dewater and Degassing stay false.
                if (type5[1].ToString() == "A")
                {
                    expltype52 = "Pressure filter";
                    oilFilter = "Yes";
                    returnFilter = "No";
                }
                else if (type5[1].ToString() == "a")
                {
                    expltype52 = "Pressure filter";
                    oilFilter = "Yes";
                    returnFilter = "No";
                }
                else if (type5[1].ToString() == "B")
                {
                    // B turns on both filter fields; the two module flags stay cleared.
                    expltype52 = "Pressure filter\r\nReturn flow filter";
                    oilFilter = "Yes";
                    returnFilter = "Yes";
                }
                else if (type5[1].ToString() == "b")
                {
                    expltype52 = "Pressure filter\r\nReturn flow filter";
                    oilFilter = "Yes";
                    returnFilter = "Yes";
                }
                else if (type5[1].ToString() == "C")
                {
                    expltype52 = "Pressure filter\r\nDegassing module\r\nDewatering module";
                    oilFilter = "Yes";
                    returnFilter = "Yes";
                    Dewater = true;
                    Degassing = true;
                }
                else if (type5[1].ToString() == "c")
                {
                    expltype52 = "Pressure filter\r\nDegassing module\r\nDewatering module";
                    oilFilter = "Yes";
                    returnFilter = "Yes";
                    Dewater = true;
                    Degassing = true;
                }
                else if (type5[1].ToString() == "D")
                {
                    // D sets the same four values as C; only the displayed text adds the return
                    // flow filter.
                    expltype52 = "Pressure filter\r\nReturn flow filter\r\nDegassing module\r\nDewatering module";
                    oilFilter = "Yes";
                    returnFilter = "Yes";
                    Dewater = true;
                    Degassing = true;
                }
                else if (type5[1].ToString() == "d")
                {
                    expltype52 = "Pressure filter\r\nReturn flow filter\r\nDegassing module\r\nDewatering module";
                    oilFilter = "Yes";
                    returnFilter = "Yes";
                    Dewater = true;
                    Degassing = true;
                }
                else
                {
                    expltype52 = "Nothing detected";
                }
                lblConfigOilTreat.Text = expltype52.ToString();
            }
            catch
            {
                expltype52 = "";
                lblConfigOilTreat.Text = expltype52.ToString();
            };
            #endregion
        }
        #endregion
        #endregion
    }
}
