/*
 * Moves the installation wizard forward one step at a time. Skip reads the shared Page counter,
 * shows and positions the panel for the next step, and updates the stage indicator: the
 * highlighted stage label and the two bar segments panel_Regl and panel_Regr. It also reveals
 * checklist rows, sets the Check flags and then increments Page. The Page tests are separate if
 * statements rather than an else chain, so a block that changes Page can let a later block run in
 * the same call, and some blocks return early to skip the final increment. The three click
 * handlers change Page themselves for the first step and for two side paths that do not go through
 * Skip.
 */
using System;
using System.Windows.Forms;

namespace Commissioning_Tool.Forms
{
    public partial class InstallationForm : Form
    {
        /// <summary>
        /// Advances the wizard from the current Page value. Every step panel is placed at (0, 146)
        /// with size 1184 x 490, just below the stage bar. Earlier panels stay Visible unless a
        /// block hides them, which only happens at Page 28 and 32, or unless a handler hides them.
        /// A Page value with no block, such as 15 or 26, only gets the final increment and the
        /// display does not change.
        /// </summary>
        private void Skip()
        {
            // Step 2 moves the bar to the Putting up stage. The dark colour (0, 43, 73) marks the
            // active stage label and the light colour (192, 206, 216) marks every other label. In
            // every Skip block that moves it, the right segment ends at x = 1150; here 310 + 840 =
            // 1150.
            if (Page == 2)
            {
                P3.Visible = true;
                P3.Location = new System.Drawing.Point(0, 146);
                P3.Size = new System.Drawing.Size(1184, 490);
                // The left segment grows from stage to stage (169, 295, 402, 529, 664, 837 across
                // the blocks below), while the right segment starts further right and gets
                // shorter.
                panel_Regl.Size = new System.Drawing.Size(169, 2);
                lbl_Preparation.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_PuttingUp.ForeColor = System.Drawing.Color.FromArgb(0, 43, 73);
                lbl_Cooling.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Hydraulic.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Electronic.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_commis.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Dashboard.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                panel_Regr.Size = new System.Drawing.Size(840, 2);
                panel_Regr.Location = new System.Drawing.Point(310, 139);

                // Reveals checklist rows 1 and 2 with their icons. Their Check1 and Check2 flags
                // are set only by the next step's block.
                Panel_Check.Visible = true;
                Panel_Data.Visible = true;
                lbl_check1.Visible = true;
                lbl_check2.Visible = true;
                pictureBox10.Visible = true;
                pictureBox11.Visible = true;
            }

            // Step 3 shows the cooling instructions on P4, and their content depends on CoolType.
            // CoolType 2 and any value other than 3 show the same water-cooling text and rows 3 to
            // 5, differing only in the title. CoolType 3 shows the compressor text with a single
            // check row.
            if (Page == 3)
            {
                P4.Visible = true;
                P4.Location = new System.Drawing.Point(0, 146);
                P4.Size = new System.Drawing.Size(1184, 490);
                panel_Regl.Size = new System.Drawing.Size(295, 2);
                lbl_Preparation.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_PuttingUp.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Cooling.ForeColor = System.Drawing.Color.FromArgb(0, 43, 73);
                lbl_Hydraulic.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Electronic.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_commis.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Dashboard.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                panel_Regr.Size = new System.Drawing.Size(735, 2);
                panel_Regr.Location = new System.Drawing.Point(415, 139);

                Panel_Check.Visible = true;
                Panel_Data.Visible = true;
                // Marks check items 1 and 2, whose rows the previous step revealed.
                Check1 = true;
                Check2 = true;
                if (CoolType == 2)
                {
                    // Water cooling with a valve: same image, text, captions and rows as the
                    // default branch, under its own title.
                    label10.Text = "Water cooling with valve";
                    label10.Location = new System.Drawing.Point(344, 21);
                    Pbox_Cooling_Ex.Image = Properties.Resources.Cooling_Water;
                    Pbox_Cooling_Ex.Size = new System.Drawing.Size(125, 300);
                    pictureBox20.Visible = true;
                    lbl_Cooling_Ex1.Text = "Connect the cooling water supply to the two push-in connections (d=12mm) as supply and return flow (Pos. 1+2). \r\nThis will cool the electric motor and the hydraulic fluid.";
                    lbl_Cooling_Ex1.Size = new System.Drawing.Size(430, 137);
                    lbl_Cooling_Ex2.Text = "Max. particle size: 100 µm\r\nMax. cooling water input temperature: 15…25°C\r\nMin. cooling water flow: 20 l / min\r\nMax. glycol content: 30 %\r\nMax. cooling water pressure: < 6 bar";

                    // The numbered captions 1 and 2 label the positions on the water image, so the
                    // compressor branch hides them.
                    label8.Visible = true;
                    label8.Location = new System.Drawing.Point(30, 340);
                    label8.Size = new System.Drawing.Size(148, 15);
                    label8.Text = "1 Cooling water (input)";
                    label9.Visible = true;
                    label9.Location = new System.Drawing.Point(30, 359);
                    label9.Size = new System.Drawing.Size(159, 15);
                    label9.Text = "2 Cooling water (output)";
                    // panel4 and panel5 are sized for the longer water text. The compressor branch
                    // shrinks panel4's height from 348 to 200 and panel5's from 165 to 90.
                    panel4.Location = new System.Drawing.Point(350, 65);
                    panel4.Size = new System.Drawing.Size(470, 348);
                    panel5.Visible = true;
                    panel5.Location = new System.Drawing.Point(20, 163);
                    panel5.Size = new System.Drawing.Size(430, 165);

                    pictureBox12.Visible = true;
                    pictureBox13.Visible = true;
                    pictureBox2.Visible = true;
                    lbl_check3.Visible = true;
                    lbl_check4.Visible = true;
                    lbl_check5.Visible = true;

                    // The row captions are written on every pass because the compressor branch
                    // reuses lbl_check3 with different text; without this, the compressor wording
                    // would remain after switching back.
                    lbl_check3.Text = "Water meets the requirements";
                    lbl_check4.Text = "Water connection is correct and tight";
                    lbl_check5.Text = "The optional oil cooling unit is connected";
                }
                else if (CoolType == 3)
                {
                    label10.Text = "Compressor cooling unit";
                    label10.Location = new System.Drawing.Point(344, 21);
                    Pbox_Cooling_Ex.Image = Properties.Resources.Cooling_Unit;
                    Pbox_Cooling_Ex.Size = new System.Drawing.Size(247, 309);
                    // pictureBox20 is shown only together with the water image and is hidden for
                    // the compressor unit.
                    pictureBox20.Visible = false;
                    lbl_Cooling_Ex1.Text = "Follow the operating instructions for connecting the compressor cooler";
                    lbl_Cooling_Ex1.Size = new System.Drawing.Size(430, 137);
                    lbl_Cooling_Ex2.Text = "Detailed information in RD51057-B";
                    // Only this branch positions lbl_Cooling_Ex2, at (40, 45), to fit the short
                    // reference line.
                    lbl_Cooling_Ex2.Location = new System.Drawing.Point(40, 45);
                    label8.Visible = false;
                    label9.Visible = false;
                    panel4.Location = new System.Drawing.Point(350, 65);
                    panel4.Size = new System.Drawing.Size(470, 200);
                    panel5.Visible = true;
                    panel5.Location = new System.Drawing.Point(20, 90);
                    panel5.Size = new System.Drawing.Size(430, 90);
                    lbl_check3.Text = "The compressor cooler is connected";
                    pictureBox12.Visible = true;
                    lbl_check3.Visible = true;
                    // Only row 3 remains for this cooling type. The icons pictureBox13 and
                    // pictureBox2 belong to rows 4 and 5 and are hidden together with those
                    // labels.
                    pictureBox13.Visible = false;
                    pictureBox2.Visible = false;
                    lbl_check4.Visible = false;
                    lbl_check5.Visible = false;

                    // With check rows 4 and 5 hidden, rows 6 to 13 are moved up into their places,
                    // a 50 px pitch from y = 165 below row 3: row 6 at 165, row 13 at 515.
                    pictureBox3.Location = new System.Drawing.Point(55, 165);
                    // Each row pairs an icon at x = 55 with its label at x = 79 on the same y, so
                    // both members of a pair must be moved together.
                    lbl_check6.Location = new System.Drawing.Point(79, 165);
                    pictureBox18.Location = new System.Drawing.Point(55, 215);
                    lbl_check7.Location = new System.Drawing.Point(79, 215);
                    pictureBox100.Location = new System.Drawing.Point(55, 265);
                    lbl_check8.Location = new System.Drawing.Point(79, 265);
                    pictureBox101.Location = new System.Drawing.Point(55, 315);
                    lbl_check9.Location = new System.Drawing.Point(79, 315);
                    pictureBox102.Location = new System.Drawing.Point(55, 365);
                    lbl_check10.Location = new System.Drawing.Point(79, 365);
                    pictureBox103.Location = new System.Drawing.Point(55, 415);
                    lbl_check11.Location = new System.Drawing.Point(79, 415);
                    pictureBox104.Location = new System.Drawing.Point(55, 465);
                    lbl_check12.Location = new System.Drawing.Point(79, 465);
                    pictureBox105.Location = new System.Drawing.Point(55, 515);
                    lbl_check13.Location = new System.Drawing.Point(79, 515);
                }
                else
                {
                    // Default branch for any CoolType other than 2 or 3. It matches the CoolType 2
                    // branch apart from the title, so a change to the water text or layout has to
                    // be made in both branches.
                    label10.Text = "Water cooling";
                    label10.Location = new System.Drawing.Point(344, 21);
                    Pbox_Cooling_Ex.Image = Properties.Resources.Cooling_Water;
                    Pbox_Cooling_Ex.Size = new System.Drawing.Size(125, 300);
                    pictureBox20.Visible = true;
                    lbl_Cooling_Ex1.Text = "Connect the cooling water supply to the two push-in connections (d=12mm) as supply and return flow (Pos. 1+2). \r\nThis will cool the electric motor and the hydraulic fluid.";
                    lbl_Cooling_Ex1.Size = new System.Drawing.Size(430, 137);
                    lbl_Cooling_Ex2.Text = "Max. particle size: 100 µm\r\nMax. cooling water input temperature: 15…25°C\r\nMin. cooling water flow: 20 l / min\r\nMax. glycol content: 30 %\r\nMax. cooling water pressure: < 6 bar";

                    label8.Visible = true;
                    label8.Location = new System.Drawing.Point(30, 340);
                    label8.Size = new System.Drawing.Size(148, 15);
                    label8.Text = "1 Cooling water (input)";
                    label9.Visible = true;
                    label9.Location = new System.Drawing.Point(30, 359);
                    label9.Size = new System.Drawing.Size(159, 15);
                    label9.Text = "2 Cooling water (output)";
                    panel4.Location = new System.Drawing.Point(350, 65);
                    panel4.Size = new System.Drawing.Size(470, 348);
                    panel5.Visible = true;
                    panel5.Location = new System.Drawing.Point(20, 163);
                    panel5.Size = new System.Drawing.Size(430, 165);

                    pictureBox12.Visible = true;
                    pictureBox13.Visible = true;
                    pictureBox2.Visible = true;
                    lbl_check3.Visible = true;
                    lbl_check4.Visible = true;
                    lbl_check5.Visible = true;

                    lbl_check3.Text = "Water meets the requirements";
                    lbl_check4.Text = "Water connection is correct and tight";
                    lbl_check5.Text = "The optional oil cooling unit is connected";
                }
            }

            // Step 4 moves the bar to the Hydraulic stage, marks check items 3 to 5 from the
            // cooling step and reveals rows 6 to 10 with their icons.
            if (Page == 4)
            {
                P5.Visible = true;
                P5.Location = new System.Drawing.Point(0, 146);
                P5.Size = new System.Drawing.Size(1184, 490);
                panel_Regl.Size = new System.Drawing.Size(402, 2);
                lbl_Preparation.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_PuttingUp.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Cooling.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Hydraulic.ForeColor = System.Drawing.Color.FromArgb(0, 43, 73);
                lbl_Electronic.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_commis.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Dashboard.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                panel_Regr.Size = new System.Drawing.Size(608, 2);
                panel_Regr.Location = new System.Drawing.Point(542, 139);

                // Both side panels are set visible again at each stage change, so they reappear
                // even if another path hid them.
                Panel_Check.Visible = true;
                Panel_Data.Visible = true;
                Check3 = true;
                Check4 = true;
                Check5 = true;
                lbl_check6.Visible = true;
                lbl_check7.Visible = true;
                lbl_check8.Visible = true;
                lbl_check9.Visible = true;
                lbl_check10.Visible = true;
                pictureBox3.Visible = true;
                pictureBox18.Visible = true;
                pictureBox100.Visible = true;
                pictureBox101.Visible = true;
                pictureBox102.Visible = true;
            }

            if (Page == 5)
            {
                // Step 5 shows P6 and marks check item 6.
                P6.Visible = true;
                P6.Location = new System.Drawing.Point(0, 146);
                P6.Size = new System.Drawing.Size(1184, 490);
                Check6 = true;
            }

            if (Page == 6)
            {
                // Step 6 only shows P7; it sets no check flag.
                P7.Visible = true;
                P7.Location = new System.Drawing.Point(0, 146);
                P7.Size = new System.Drawing.Size(1184, 490);
            }

            if (Page == 7)
            {
                // Step 7 shows P8 and marks check item 7.
                P8.Visible = true;
                P8.Location = new System.Drawing.Point(0, 146);
                P8.Size = new System.Drawing.Size(1184, 490);
                Check7 = true;
            }

            // Step 8 shows P11 directly, switches to the Electronic stage and then adds 2 to Page.
            // Because the Page tests are separate if statements, Page is now 10, so the Page 10
            // block below runs in the same call and shows P11 again. The final increment then
            // leaves Page at 11, so one call goes from 8 to 11.
            if (Page == 8)
            {
                P11.Visible = true;
                P11.Location = new System.Drawing.Point(0, 146);
                P11.Size = new System.Drawing.Size(1184, 490);
                panel_Regl.Size = new System.Drawing.Size(529, 2);
                lbl_Preparation.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_PuttingUp.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Cooling.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Hydraulic.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Electronic.ForeColor = System.Drawing.Color.FromArgb(0, 43, 73);
                lbl_commis.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Dashboard.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                panel_Regr.Size = new System.Drawing.Size(473, 2);
                panel_Regr.Location = new System.Drawing.Point(677, 139);

                Panel_Check.Visible = true;
                Panel_Data.Visible = true;
                Check8 = true;
                // Check9 and Check10 are set only when the Degassing or Dewater option is on.
                // Otherwise they keep whatever value they already had.
                if (Degassing) { Check9 = true; }
                if (Dewater) { Check10 = true; }

                // Rows 11 to 13 and their icons are revealed here for the electronic stage.
                lbl_check11.Visible = true;
                lbl_check12.Visible = true;
                lbl_check13.Visible = true;
                pictureBox103.Visible = true;
                pictureBox104.Visible = true;
                pictureBox105.Visible = true;
                Page += 2;
            }

            // Runs only when Page is 9 on entry, which the Page 8 block above jumps past. It shows
            // P10, marks check item 7 and reveals row 8.
            if (Page == 9)
            {
                P10.Visible = true;
                P10.Location = new System.Drawing.Point(0, 146);
                P10.Size = new System.Drawing.Size(1184, 490);
                Check7 = true;
                lbl_check8.Visible = true;
                pictureBox100.Visible = true;
            }

            if (Page == 10)
            {
                // Besides a call that starts at Page 10, this block also runs right after the Page
                // 8 block has raised Page to 10.
                P11.Visible = true;
                P11.Location = new System.Drawing.Point(0, 146);
                P11.Size = new System.Drawing.Size(1184, 490);
            }

            if (Page == 11)
            {
                P12.Visible = true;
                P12.Location = new System.Drawing.Point(0, 146);
                P12.Size = new System.Drawing.Size(1184, 490);
            }

            if (Page == 12)
            {
                // Step 12 shows P11 again and reveals row 10 with its icon.
                P11.Visible = true;
                P11.Location = new System.Drawing.Point(0, 146);
                P11.Size = new System.Drawing.Size(1184, 490);
                lbl_check10.Visible = true;
                pictureBox102.Visible = true;
            }

            // Step 13 picks the panel by Connect, using an exact, case-sensitive string
            // comparison. For "Fieldbus", P15 is shown and Page rises to 14, so the Page 14 block
            // also runs and the call ends at 15. For any other value, P14 is shown and the call
            // ends at 14. Check11 is set in both cases.
            if (Page == 13)
            {
                if (Connect == "Fieldbus")
                {
                    P15.Visible = true;
                    P15.Location = new System.Drawing.Point(0, 146);
                    P15.Size = new System.Drawing.Size(1184, 490);
                    Page++;
                }
                else
                {
                    P14.Visible = true;
                    P14.Location = new System.Drawing.Point(0, 146);
                    P14.Size = new System.Drawing.Size(1184, 490);

                }
                Check11 = true;
            }

            if (Page == 14)
            {
                P15.Visible = true;
                P15.Location = new System.Drawing.Point(0, 146);
                P15.Size = new System.Drawing.Size(1184, 490);
            }

            if (Page == 16)
            {
                // No block handles Page 15, so a call made there only moves Page on to 16 before
                // this step can show P17.
                P17.Visible = true;
                P17.Location = new System.Drawing.Point(0, 146);
                P17.Size = new System.Drawing.Size(1184, 490);
            }

            if (Page == 17)
            {
                // Step 17 shows P18 and reveals row 11 with its icon.
                P18.Visible = true;
                P18.Location = new System.Drawing.Point(0, 146);
                P18.Size = new System.Drawing.Size(1184, 490);
                lbl_check11.Visible = true;
                pictureBox103.Visible = true;
            }

            if (Page == 18)
            {
                // Step 18 shows P19 and marks check item 12; step 19 below does the same for P20
                // and item 13.
                P19.Visible = true;
                P19.Location = new System.Drawing.Point(0, 146);
                P19.Size = new System.Drawing.Size(1184, 490);
                Check12 = true;
            }

            if (Page == 19)
            {
                P20.Visible = true;
                P20.Location = new System.Drawing.Point(0, 146);
                P20.Size = new System.Drawing.Size(1184, 490);
                Check13 = true;
            }

            // Step 20 enters the commissioning stage: the right bar segment becomes 300 wide at x
            // = 850, and both side panels are hidden. No later Skip block shows Panel_Check again;
            // only Page 34 brings back Panel_Data.
            if (Page == 20)
            {
                P21.Visible = true;
                P21.Location = new System.Drawing.Point(0, 146);
                P21.Size = new System.Drawing.Size(1184, 490);
                panel_Regl.Size = new System.Drawing.Size(664, 2);
                lbl_Preparation.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_PuttingUp.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Cooling.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Hydraulic.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Electronic.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_commis.ForeColor = System.Drawing.Color.FromArgb(0, 43, 73);
                lbl_Dashboard.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                panel_Regr.Size = new System.Drawing.Size(300, 2);
                panel_Regr.Location = new System.Drawing.Point(850, 139);
                Panel_Check.Visible = false;
                Panel_Data.Visible = false;
            }

            if (Page == 21)
            {
                // Pages 21 to 25 each only show the next panel, P22 to P26. Page 26 has no block
                // of its own.
                P22.Visible = true;
                P22.Location = new System.Drawing.Point(0, 146);
                P22.Size = new System.Drawing.Size(1184, 490);
            }

            if (Page == 22)
            {
                P23.Visible = true;
                P23.Location = new System.Drawing.Point(0, 146);
                P23.Size = new System.Drawing.Size(1184, 490);
            }


            if (Page == 23)
            {
                P24.Visible = true;
                P24.Location = new System.Drawing.Point(0, 146);
                P24.Size = new System.Drawing.Size(1184, 490);
            }

            if (Page == 24)
            {
                P25.Visible = true;
                P25.Location = new System.Drawing.Point(0, 146);
                P25.Size = new System.Drawing.Size(1184, 490);
            }

            if (Page == 25)
            {
                P26.Visible = true;
                P26.Location = new System.Drawing.Point(0, 146);
                P26.Size = new System.Drawing.Size(1184, 490);
            }

            // Step 27 shows P28 and stops the drive. The drive_active test means Stop_Drive is
            // called only while the drive is flagged as running.
            if (Page == 27)
            {
                P28.Visible = true;
                P28.Location = new System.Drawing.Point(0, 146);
                P28.Size = new System.Drawing.Size(1184, 490);

                if (drive_active)
                {
                    Stop_Drive();
                }
            }

            // Step 28 chooses the bus setup path. Some branches fall through to the final
            // increment and end at 29. Others return early and add their own increments, because
            // the return skips the final Page++.
            if (Page == 28)
            {
                if (drive_active)
                {
                    Stop_Drive();
                }

                // Fieldbus branch. It preselects the panel that matches the current tBox_FKM value
                // by painting it (223, 0, 36), the colour the Page 29 block reads back, and then
                // shows P29. Page stays 28 here, so the Page 29 block does not run in this call,
                // and the call ends at 29.
                if (Connect == "Fieldbus")
                {
                    // The text values 3, 4, 5 and 6 select the EtherNet, ProfiNet, EtherCat and
                    // SERCOS panels. Any other text highlights none of them.
                    if (tBox_FKM.Text == "3") Panel_EtherNet.BackColor = System.Drawing.Color.FromArgb(223, 0, 36);
                    if (tBox_FKM.Text == "4") Panel_ProfiNet.BackColor = System.Drawing.Color.FromArgb(223, 0, 36);
                    if (tBox_FKM.Text == "5") Panel_EtherCat.BackColor = System.Drawing.Color.FromArgb(223, 0, 36);
                    if (tBox_FKM.Text == "6") Panel_SERCOS.BackColor = System.Drawing.Color.FromArgb(223, 0, 36);
                    P29.Visible = true;
                    P29.Location = new System.Drawing.Point(0, 146);
                    P29.Size = new System.Drawing.Size(1184, 490);
                    // Resets txtPressure's background to the light grey; only the Fieldbus branch
                    // does this.
                    txtPressure.BackColor = System.Drawing.Color.FromArgb(242, 244, 246);
                }
                else if (Connect == "DIDO")
                {
                    // DIDO branch. If ConnectType differs from tBox_FKM, SelectFKM runs, P30 is
                    // shown, Reboot runs, and Page goes from 28 to 30 through the two increments.
                    // If they match, P31DIDO is shown, seeDIDO is set, and Page goes to 31 (2 +
                    // 1). Both paths return, so the final increment does not apply.
                    if (ConnectType.ToString() != tBox_FKM.Text)
                    {
                        SelectFKM();
                        P29.Visible = false;
                        P30.Visible = true;
                        P30.Location = new System.Drawing.Point(0, 146);
                        P30.Size = new System.Drawing.Size(1184, 490);
                        Reboot();
                        Page++;
                        Page++;
                        return;
                    }
                    else
                    {
                        P31DIDO.Visible = true;
                        P31DIDO.Location = new System.Drawing.Point(0, 146);
                        P31DIDO.Size = new System.Drawing.Size(1184, 490);
                        seeDIDO = true;
                        Page += 2;
                        Page++;
                        return;
                    }
                }
                else if (tBox_FKM.Text == "2")
                {
                    // Reached only when Connect is neither "Fieldbus" nor "DIDO" and tBox_FKM
                    // holds "2". It hides P29 to P31, shows P31DIDO, sets seeDIDO and returns with
                    // Page at 31.
                    P29.Visible = false;
                    P30.Visible = false;
                    P31.Visible = false;
                    P31DIDO.Visible = true;
                    seeDIDO = true;
                    P31DIDO.Location = new System.Drawing.Point(0, 146);
                    P31DIDO.Size = new System.Drawing.Size(1184, 490);
                    Page += 2;
                    Page++;
                    return;
                }
                else
                {
                    // Any other case gets the same panel preselection and P29 as the Fieldbus
                    // branch, but txtPressure's colour is left as it is. The call ends at 29
                    // through the final increment.
                    if (tBox_FKM.Text == "3") Panel_EtherNet.BackColor = System.Drawing.Color.FromArgb(223, 0, 36);
                    if (tBox_FKM.Text == "4") Panel_ProfiNet.BackColor = System.Drawing.Color.FromArgb(223, 0, 36);
                    if (tBox_FKM.Text == "5") Panel_EtherCat.BackColor = System.Drawing.Color.FromArgb(223, 0, 36);
                    if (tBox_FKM.Text == "6") Panel_SERCOS.BackColor = System.Drawing.Color.FromArgb(223, 0, 36);
                    P29.Visible = true;
                    P29.Location = new System.Drawing.Point(0, 146);
                    P29.Size = new System.Drawing.Size(1184, 490);

                }
            }

            // Step 29 turns the highlighted panel back into ConnectType. It checks SERCOS,
            // ProfiNet, EtherNet and EtherCat in that order, so the first highlighted one wins. If
            // none is highlighted, ConnectType keeps its earlier value. The test compares exact
            // colours, so a highlight must be set through FromArgb(223, 0, 36) to be recognised.
            if (Page == 29)
            {
                if (Panel_SERCOS.BackColor == System.Drawing.Color.FromArgb(223, 0, 36))
                {
                    ConnectType = 6;
                }
                else if (Panel_ProfiNet.BackColor == System.Drawing.Color.FromArgb(223, 0, 36))
                {
                    ConnectType = 4;
                }
                else if (Panel_EtherNet.BackColor == System.Drawing.Color.FromArgb(223, 0, 36))
                {
                    ConnectType = 3;
                }
                else if (Panel_EtherCat.BackColor == System.Drawing.Color.FromArgb(223, 0, 36))
                {
                    ConnectType = 5;
                }

                // When the chosen type differs from tBox_FKM, SelectFKM and Reboot run with P30
                // shown, and the final increment ends the call at 30, where the reset step
                // follows. When they match, P31 is shown and the call returns at 31, jumping over
                // step 30.
                if (tBox_FKM.Text != ConnectType.ToString())
                {
                    SelectFKM();
                    P30.Visible = true;
                    P30.Location = new System.Drawing.Point(0, 146);
                    P30.Size = new System.Drawing.Size(1184, 490);
                    Reboot();
                }
                else
                {
                    P31.Visible = true;
                    P31.Location = new System.Drawing.Point(0, 146);
                    P31.Size = new System.Drawing.Size(1184, 490);
                    panel184.Location = new System.Drawing.Point(30, 150);

                    // ComboLength is set back to its first entry whenever P31 is shown on this
                    // path.
                    ComboLength.SelectedIndex = 0;
                    lblInformationCl();
                    Page++;
                    Page++;
                    return;
                }
            }

            // Step 30 writes two values to tBox_Reset in turn and passes the box to Edit_TextBox
            // after each write. Each write has its own try, so a failure in the first still lets
            // the second run. A failure only shows a message box, and the step continues either
            // way.
            if (Page == 30)
            {
                try { TextBox b = tBox_Reset; tBox_Reset.Text = "0b0000.0000.0000.0011"; Edit_TextBox(b); }
                catch (Exception) { MessageBox.Show("Error: Reset wasn't successful"); }
                try { TextBox b = tBox_Reset; tBox_Reset.Text = "0b0000.0000.0000.0000"; Edit_TextBox(b); }
                catch (Exception) { MessageBox.Show("Error: Reset backwards wasn't successful"); }

                // After the reset, P31DIDO is shown when tBox_FKM holds "2"; otherwise P31 is
                // shown. Either way the final increment ends the call at 31.
                if (tBox_FKM.Text == "2")
                {                    
                    P31DIDO.Visible = true;
                    P31DIDO.Location = new System.Drawing.Point(0, 146);
                    P31DIDO.Size = new System.Drawing.Size(1184, 490);
                    seeDIDO = true;
                }
                else
                {
                    P31.Visible = true;
                    P31.Location = new System.Drawing.Point(0, 146);
                    P31.Size = new System.Drawing.Size(1184, 490);
                    panel184.Location = new System.Drawing.Point(30, 150);
                    lblInformationCl();
                    ComboLength.SelectedIndex = 0;
                }
            }

            // Step 31 shows the functions panel P32 and applies the Cooling, oilFilter and
            // returnFilter answers. Exactly "Yes" sets the flag and writes "1" to the matching
            // P1380 bit box. Any other non-empty text clears the flag and writes "0". Null or
            // empty leaves both untouched. Toggle_Switch runs after each write, so it is called
            // zero to three times here.
            if (Page == 31)
            {
                P32.Visible = true;
                P32.Location = new System.Drawing.Point(0, 146);
                P32.Size = new System.Drawing.Size(1184, 490);
                seeFunc = true;

                if (Cooling == "Yes")
                {
                    F_CoolO = true;
                    P1380Bit2.Text = "1";
                    Toggle_Switch();                    
                }
                else if (!String.IsNullOrEmpty(Cooling))
                {
                    F_CoolO = false;
                    P1380Bit2.Text = "0";
                    Toggle_Switch();
                }
                if (oilFilter == "Yes")
                {
                    F_Oilfilter = true;
                    P1380Bit20.Text = "1";
                    Toggle_Switch();
                }
                else if (!String.IsNullOrEmpty(oilFilter))
                {
                    F_Oilfilter = false;
                    P1380Bit20.Text = "0";
                    Toggle_Switch();
                }
                if (returnFilter == "Yes")
                {
                    F_Returnfilter = true;
                    P1380Bit21.Text = "1";
                    Toggle_Switch();
                }
                else if (!String.IsNullOrEmpty(returnFilter))
                {
                    F_Returnfilter = false;
                    P1380Bit21.Text = "0";
                    Toggle_Switch();
                }
            }

            // Step 32 hides P31, shows the oil panel P33 and sets seeOil, which the summary on the
            // next step reads.
            if (Page == 32)
            {
                P31.Visible = false;                
                P33.Visible = true;
                P33.Location = new System.Drawing.Point(0, 146);
                P33.Size = new System.Drawing.Size(1184, 490);
                seeOil = true;
            }

            // Step 33 builds the summary on P34. It first returns all six fields to a collapsed
            // layout: each 600 x 32, fields 4 to 6 at y = 250, 300 and 350, the six marker labels
            // reset to "˅", panelopen cleared and lblContent hidden. The summary therefore opens
            // the same way whatever was expanded before.
            if (Page == 33)
            {
                P34.Visible = true;
                P34.Location = new System.Drawing.Point(0, 146);
                P34.Size = new System.Drawing.Size(1184, 490);
                field1.Size = new System.Drawing.Size(600, 32);
                field2.Size = new System.Drawing.Size(600, 32);
                field3.Size = new System.Drawing.Size(600, 32);
                field4.Size = new System.Drawing.Size(600, 32);
                field4.Location = new System.Drawing.Point(50, 250);
                field5.Size = new System.Drawing.Size(600, 32);
                field5.Location = new System.Drawing.Point(50, 300);
                field6.Size = new System.Drawing.Size(600, 32);
                field6.Location = new System.Drawing.Point(50, 350);
                panelopen = false;
                label221.Text = "˅";
                label222.Text = "˅";
                label223.Text = "˅";
                label225.Text = "˅";
                label227.Text = "˅";
                label228.Text = "˅";
                field1.Visible = true;
                field2.Visible = true;
                field3.Visible = true;
                field4.Visible = true;
                field5.Visible = true;
                field6.Visible = true;
                lblContent.Visible = false;

                // upperPLC has to be computed before the status rows below, which read it. It is
                // true only when tBox_FKM matches ConnectType and tBox_Status is not exactly "Not
                // connected".
                if ((tBox_FKM.Text != ConnectType.ToString()) || (tBox_Status.Text == "Not connected")) upperPLC = false;
                else upperPLC = true;

                // Each status row shows either DONE with the Done image or INCOMPLETE with the
                // Incomplete image, based on flags set on earlier steps.
                if (bleedingDone) { label104.Text = "DONE"; pictureBox34.Image = Properties.Resources.Done; }
                else { label104.Text = "INCOMPLETE"; pictureBox34.Image = Properties.Resources.Incomplete; }
                if (correctPressure) { label98.Text = "DONE"; pictureBox33.Image = Properties.Resources.Done; }
                else { label98.Text = "INCOMPLETE"; pictureBox33.Image = Properties.Resources.Incomplete; }
                // The bus row is INCOMPLETE when ConnectType is 10 or upperPLC is false.
                if ((ConnectType == 10) || (!upperPLC)) { label92.Text = "INCOMPLETE"; pictureBox31.Image = Properties.Resources.Incomplete; }
                else { label92.Text = "DONE"; pictureBox31.Image = Properties.Resources.Done; }
                // For DIDO, the row is titled DIDO PARAMETERS and depends on seeDIDO from step 28
                // or 30. Otherwise it is titled FIELDBUS TEST and needs fieldbustest1 or
                // fieldbustest2.
                if (Connect == "DIDO")
                {
                    label89.Text = "DIDO PARAMETERS";
                    if (seeDIDO) { label88.Text = "DONE"; pictureBox24.Image = Properties.Resources.Done; }
                    else { label88.Text = "INCOMPLETE"; pictureBox24.Image = Properties.Resources.Incomplete; }
                }
                else
                {
                    label89.Text = "FIELDBUS TEST";
                    if (fieldbustest1 || fieldbustest2) { label88.Text = "DONE"; pictureBox24.Image = Properties.Resources.Done; }
                    else { label88.Text = "INCOMPLETE"; pictureBox24.Image = Properties.Resources.Incomplete; }
                }
                // The function and oil rows also need a connection, so seeFunc or seeOil alone
                // does not count while tBox_Status reads "Not connected".
                if ((!seeFunc) || (tBox_Status.Text == "Not connected")) { label162.Text = "INCOMPLETE"; pictureBox36.Image = Properties.Resources.Incomplete; }
                else { label162.Text = "DONE"; pictureBox36.Image = Properties.Resources.Done; }
                if ((!seeOil) || (tBox_Status.Text == "Not connected")) { label211.Text = "INCOMPLETE"; pictureBox39.Image = Properties.Resources.Incomplete; }
                else { label211.Text = "DONE"; pictureBox39.Image = Properties.Resources.Done; }
            }

            // Step 34 shows the dashboard panel P35 and highlights the Dashboard label. The left
            // bar segment reaches 837, the right segment shrinks to 164 at x = 986 (986 + 164 =
            // 1150), and Panel_Data is shown again while Panel_Check stays hidden.
            if (Page == 34)
            {
                Panel_Data.Visible = true;
                P35.Visible = true;
                P35.Location = new System.Drawing.Point(0, 146);
                P35.Size = new System.Drawing.Size(1184, 490);

                lbl_commis.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Dashboard.ForeColor = System.Drawing.Color.FromArgb(0, 43, 73);
                lbl_PuttingUp.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Cooling.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Hydraulic.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Electronic.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                lbl_Preparation.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
                panel_Regl.Size = new System.Drawing.Size(837, 2);
                panel_Regr.Size = new System.Drawing.Size(164, 2);
                panel_Regr.Location = new System.Drawing.Point(986, 139);
                Panel_Check.Visible = false;
            }

            // Shared increment for every block that does not return. Blocks that already moved
            // Page get this increment on top, for example 13 to 14 inside the Fieldbus branch and
            // then 15 here.
            Page++;
        }

        /// <summary>
        /// Starts the wizard from P1. Both type code boxes must be non-empty, or the error label is
        /// shown and nothing else changes. Only the empty string is rejected, so a box holding
        /// spaces passes. On success P2 is shown with Panel_Check visible and Panel_Data hidden,
        /// and Page advances by one without calling Skip.
        /// </summary>
        private void button43_Click(object sender, EventArgs e)
        {
            // The error label is hidden first, so correcting the entry and clicking again clears
            // an earlier error.
            lblErrorTypecode.Visible = false;
            if ((tBox_type2.Text == "")|| (tBox_type5.Text == "")) { lblErrorTypecode.Visible = true; }
            else
            {
                P1.Visible = false;
                P2.Visible = true;
                P2.Location = new System.Drawing.Point(0, 146);
                P2.Size = new System.Drawing.Size(1184, 490);
                Panel_Check.Visible = true;
                Panel_Data.Visible = false;
                Page++;

            }

        }

        /// <summary>
        /// Side path out of P9. It hides P9, shows P11 directly, marks check item 8 and reveals
        /// rows 9 and 10. It moves the bar to the Electronic stage with its own widths, left 353
        /// and right 670 at x = 484, and then advances Page by one without calling Skip.
        /// </summary>
        private void btnYes1_Click(object sender, EventArgs e)
        {
            P9.Visible = false;
            P11.Visible = true;
            P11.Location = new System.Drawing.Point(0, 146);
            P11.Size = new System.Drawing.Size(1184, 490);
            Check8 = true;
            lbl_check9.Visible = true;
            pictureBox101.Visible = true;
            lbl_check10.Visible = true;
            pictureBox102.Visible = true;
            lbl_Hydraulic.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
            lbl_Electronic.ForeColor = System.Drawing.Color.FromArgb(0, 43, 73);
            lbl_PuttingUp.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
            lbl_Cooling.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
            lbl_commis.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
            lbl_Dashboard.ForeColor = System.Drawing.Color.FromArgb(192, 206, 216);
            panel_Regl.Size = new System.Drawing.Size(353, 2);
            panel_Regr.Size = new System.Drawing.Size(670, 2);
            panel_Regr.Location = new System.Drawing.Point(484, 139);
            Panel_Check.Visible = true;
            Panel_Data.Visible = true;
            Page++;
        }

        /// <summary>
        /// Hides P11, advances Page by one and marks check item 10. It shows no panel itself, so
        /// what appears next depends on panels that are already visible or on a later call to Skip.
        /// </summary>
        private void button47_Click(object sender, EventArgs e)
        {
            P11.Visible = false;
            Page++;
            Check10 = true;
        }
    }
}
