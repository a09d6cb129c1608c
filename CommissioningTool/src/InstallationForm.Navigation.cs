/*
 * Runs the form's step-by-step installation wizard. Each page is a panel (P1 to P35, plus P31DIDO)
 * shown in the same content area at (0,146), sized 1184×490, while the page it replaces is hidden.
 * Forward and back handlers swap panels and keep the shared Page counter in step, moving it by as
 * many pages as they pass over. Several handlers branch on the Connect string chosen at the
 * Fieldbus or DI/DO step. Breadcrumb label handlers jump straight to a section, first stopping an
 * active drive, and redraw the progress bar made of panel_Regl and panel_Regr.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Commissioning_Tool.Forms
{
    public partial class InstallationForm : Form
    {
        /// <summary>
        /// Fieldbus branch of the connection step. It fills the texts shared with the DI/DO branch,
        /// moves from P12 to P13 and records Connect as "Fieldbus". Later back handlers test that
        /// value to decide how many pages to step back over. panel28 is made 322 high here against
        /// 130 in the DI/DO branch. ConnectType is not changed by this handler.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            label42.Text = "Fieldbus";
            label44.Text = "The CytroBox can be connected with the higher-level machine control via the Multi-Ethernet interface 22X1 (Pos. 5). Interface 22X2 (Pos. 6) is used for connecting further devices in ring or line topology. Please connect the supplied network cable without effort.";
            lbl_check11.Text = "The Fieldbus port\r\nis connected";
            panel28.Size = new Size(350, 322);
            P12.Visible = false;

            P13.Visible = true;
            P13.Location = new Point(0, 146);
            P13.Size = new Size(1184, 490);

            // pictureBox68 is shown only in this branch and hidden in button8_Click, so each
            // branch must set it because both reuse P13.
            pictureBox68.Visible = true;
            // Page rises by one per page moved forward; the back handlers subtract exactly the
            // number of pages they return over.
            Page++;
            // Connect is compared by exact string against "Fieldbus" and "DIDO" in this file, so
            // the spelling here must match those tests.
            Connect = "Fieldbus";
        }

        /// <summary>
        /// DI/DO branch of the same step. It reuses P13 with DI/DO texts, a shorter panel28 and
        /// pictureBox68 hidden, records Connect as "DIDO" and sets ConnectType to 2. button65_Click
        /// compares ConnectType with tBox_FKM.Text, so after this choice the upper-PLC summary row
        /// can only be DONE when that box reads exactly "2".
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            P12.Visible = false;
            label42.Text = "DI/DO";
            label44.Text = "Connect 20X1 for DI/DO signals (Pos.1). Please use the supplied line connector.";
            lbl_check11.Text = "The DIDO ports\r\nare connected";
            panel28.Size = new Size(350, 130);
            P13.Visible = true;
            P13.Location = new Point(0, 146);
            P13.Size = new Size(1184, 490);
            pictureBox68.Visible = false;
            Page++;
            Connect = "DIDO";
            ConnectType = 2;
        }

        /// <summary>
        /// Forward from P15 to P16, the reverse of button68_Click; one page, so Page rises by one.
        /// </summary>
        private void button69_Click(object sender, EventArgs e)
        {
            P15.Visible = false;

            P16.Visible = true;
            P16.Location = new Point(0, 146);
            P16.Size = new Size(1184, 490);

            Page++;
        }

        /// <summary>
        /// Forward from P26 to P27. It also swaps the side panels: Panel_Check is hidden and
        /// Panel_Data shown. button64_Click, which steps back from P27, does not touch these two
        /// panels.
        /// </summary>
        private void Button49_Click(object sender, EventArgs e)
        {
            P26.Visible = false;

            P27.Visible = true;
            P27.Location = new Point(0, 146);
            P27.Size = new Size(1184, 490);

            Panel_Check.Visible = false;
            Panel_Data.Visible = true;

            Page++;
        }

        /// <summary>
        /// Forward from P31DIDO to P32. It sets seeFunc, which the summary in button65_Click reads,
        /// and writes the Cooling and returnFilter answers into the P1380 bit boxes. Each answer
        /// has three outcomes: "Yes" sets the bits to "1", any other non-empty text sets them to
        /// "0", and null or empty leaves flags, boxes and Toggle_Switch untouched. Example: Cooling
        /// "No" gives F_CoolO false, P1380Bit2 "0", then one Toggle_Switch call.
        /// </summary>
        private void button62_Click(object sender, EventArgs e)
        {
            P31DIDO.Visible = false;

            P32.Visible = true;
            P32.Location = new Point(0, 146);
            P32.Size = new Size(1184, 490);
            seeFunc = true;
            Page++;
            if (Cooling == "Yes")
            {
                F_CoolO = true;
                P1380Bit2.Text = "1";
                // Toggle_Switch is called after each group of writes. It therefore runs twice when
                // both answers are set, once when only one is, and not at all when neither is.
                Toggle_Switch();
            }
            else if (!String.IsNullOrEmpty(Cooling))
            {
                F_CoolO = false;
                P1380Bit2.Text = "0";
                Toggle_Switch();
            }

            // One answer drives two flags and two bits together: F_Oilfilter with F_Returnfilter,
            // and bits 20 and 21 with the same text.
            if (returnFilter == "Yes")
            {
                F_Oilfilter = true;
                F_Returnfilter = true;
                P1380Bit20.Text = "1";
                P1380Bit21.Text = "1";
                Toggle_Switch();
            }
            else if (!String.IsNullOrEmpty(returnFilter))
            {
                F_Oilfilter = false;
                F_Returnfilter = false;
                P1380Bit20.Text = "0";
                P1380Bit21.Text = "0";
                Toggle_Switch();
            }
        }

        /// <summary>
        /// Closes the form; no page, flag or drive state is touched first.
        /// </summary>
        private void btn_Home(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Back from P2 to P1. Unlike btnBack1_Click, this handler leaves the progress bar and
        /// breadcrumb colours as they are.
        /// </summary>
        private void button56_Click_1(object sender, EventArgs e)
        {
            P2.Visible = false;

            P1.Visible = true;
            P1.Location = new Point(0, 146);
            P1.Size = new Size(1184, 490);
            Page--;
        }
        /// <summary>
        /// Back from P3 to P2, also rewinding the progress bar to the first section. panel_Regl
        /// shrinks to 20 wide and panel_Regr starts at x 171 with width 979. Its right end stays at
        /// 1150, as in every progress-bar state set in this file (for example 293 + 857 or 504 +
        /// 646).
        /// </summary>
        private void btnBack1_Click(object sender, EventArgs e)
        {
            P3.Visible = false;

            P2.Visible = true;
            P2.Location = new Point(0, 146);
            P2.Size = new Size(1184, 490);

            panel_Regl.Size = new Size(20, 2);
            panel_Regr.Size = new Size(979, 2);
            panel_Regr.Location = new Point(171, 139);
            // The section returned to gets the dark colour (0,43,73) and the section left gets the
            // light one (192,206,216). Every breadcrumb label in this file uses the same pair.
            lbl_Preparation.ForeColor = Color.FromArgb(0, 43, 73);
            lbl_PuttingUp.ForeColor = Color.FromArgb(192, 206, 216);

            Page--;
        }

        /// <summary>
        /// Back from P4 to P3, moving the progress bar to the PuttingUp position: the left part is
        /// 160 wide and the right part runs from 293 with width 857.
        /// </summary>
        private void btnBack4_Click_1(object sender, EventArgs e)
        {
            P3.Visible = true;
            P3.Location = new Point(0, 146);
            P3.Size = new Size(1184, 490);

            P4.Visible = false;
            lbl_PuttingUp.ForeColor = Color.FromArgb(0, 43, 73);
            panel_Regl.Size = new Size(160, 2);
            lbl_Cooling.ForeColor = Color.FromArgb(192, 206, 216);
            panel_Regr.Size = new Size(857, 2);
            panel_Regr.Location = new Point(293, 139);
            Page--;
        }

        /// <summary>
        /// Back from P5 to P4, putting the progress bar at the Cooling position: the left part is
        /// 280 wide and the right part runs from 391 to 1150.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            P4.Visible = true;
            P5.Visible = false;
            P4.Location = new Point(0, 146);
            P4.Size = new Size(1184, 490);

            panel_Regl.Size = new Size(280, 2);
            panel_Regr.Size = new Size(759, 2);
            panel_Regr.Location = new Point(391, 139);
            lbl_Cooling.ForeColor = Color.FromArgb(0, 43, 73);
            lbl_Hydraulic.ForeColor = Color.FromArgb(192, 206, 216);
            Page--;
        }

        /// <summary>
        /// Back from P6 to P5. Only the two panels and Page change; the progress bar is left alone.
        /// </summary>
        private void btnBack9_Click_1(object sender, EventArgs e)
        {
            P5.Visible = true;

            P6.Visible = false;
            P5.Location = new Point(0, 146);
            P5.Size = new Size(1184, 490);
            Page--;
        }

        /// <summary>
        /// Back from P7 to P6, one page, so Page drops by one.
        /// </summary>
        private void btnBack10_Click_1(object sender, EventArgs e)
        {
            P6.Visible = true;

            P7.Visible = false;
            P6.Location = new Point(0, 146);
            P6.Size = new Size(1184, 490);

            Page--;
        }

        /// <summary>
        /// Back from P8 to P7, one page, so Page drops by one.
        /// </summary>
        private void btnBack11_Click_1(object sender, EventArgs e)
        {
            P7.Visible = true;

            P8.Visible = false;
            P7.Location = new Point(0, 146);
            P7.Size = new Size(1184, 490);
            Page--;
        }

        /// <summary>
        /// Back from P9 to P8, one page, so Page drops by one.
        /// </summary>
        private void btnBack12_Click_1(object sender, EventArgs e)
        {
            P8.Visible = true;

            P9.Visible = false;
            P8.Location = new Point(0, 146);
            P8.Size = new Size(1184, 490);
            Page--;
        }

        /// <summary>
        /// Back from P10 to P9, one page, so Page drops by one.
        /// </summary>
        private void btnBack13_Click_1(object sender, EventArgs e)
        {
            P9.Visible = true;

            P10.Visible = false;
            P9.Location = new Point(0, 146);
            P9.Size = new Size(1184, 490);
            Page--;
        }

        /// <summary>
        /// Back from P11 straight to P8, passing over P10 and P9. All three are hidden so only P8
        /// remains, and Page drops by 3 to match the page shown. The progress bar returns to the
        /// Hydraulic position (left 378, right 504 + 646 = 1150), and lbl_check8 is coloured dark.
        /// </summary>
        private void btnBack14_Click_1(object sender, EventArgs e)
        {
            lbl_Hydraulic.ForeColor = Color.FromArgb(0, 43, 73);
            lbl_Electronic.ForeColor = Color.FromArgb(192, 206, 216);
            panel_Regl.Size = new Size(378, 2);
            panel_Regr.Size = new Size(646, 2);
            panel_Regr.Location = new Point(504, 139);

            lbl_check8.ForeColor = Color.FromArgb(0, 43, 73);
            P11.Visible = false;
            P10.Visible = false;
            P9.Visible = false;
            P8.Visible = true;
            P8.Location = new Point(0, 146);
            P8.Size = new Size(1184, 490);
            Page = Page - 3;
        }

        /// <summary>
        /// Back from P12 to P11, one page.
        /// </summary>
        private void button6_Click_1(object sender, EventArgs e)
        {
            P11.Visible = true;

            P12.Visible = false;
            P11.Location = new Point(0, 146);
            P11.Size = new Size(1184, 490);
            Page--;
        }

        /// <summary>
        /// Back from P13 to P12, where the Fieldbus or DI/DO choice is made. Connect keeps its last
        /// value until button7 or button8 is pressed again.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            P12.Visible = true;

            P13.Visible = false;
            P12.Location = new Point(0, 146);
            P12.Size = new Size(1184, 490);
            Page--;
        }

        /// <summary>
        /// Back from P14 to P13, one page.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            P13.Visible = true;


            P14.Visible = false;
            P13.Location = new Point(0, 146);
            P13.Size = new Size(1184, 490);
            Page--;
        }

        /// <summary>
        /// Back from P15, depending on the connection. With "DIDO" it returns one page to P14. With
        /// any other value, including "Fieldbus" or an unset Connect, it returns to P13, hides P14
        /// as well and subtracts 2 for the two pages stepped back.
        /// </summary>
        private void button71_Click(object sender, EventArgs e)
        {
            if (Connect == "DIDO")
            {
                P14.Visible = true;
                P14.Location = new Point(0, 146);
                P14.Size = new Size(1184, 490);
                P15.Visible = false;
                Page--;
            }
            else
            {
                P13.Visible = true;
                P13.Location = new Point(0, 146);
                P13.Size = new Size(1184, 490);
                P15.Visible = false;
                P14.Visible = false;
                Page = Page - 2;
            }

        }

        /// <summary>
        /// Back from P16 to P15, the reverse of button69_Click.
        /// </summary>
        private void button68_Click(object sender, EventArgs e)
        {
            P16.Visible = false;

            P15.Visible = true;
            P15.Location = new Point(0, 146);
            P15.Size = new Size(1184, 490);

            Page--;
        }

        /// <summary>
        /// Back from P17 to P16, one page.
        /// </summary>
        private void button25_Click(object sender, EventArgs e)
        {

            P16.Visible = true;
            P16.Location = new Point(0, 146);
            P16.Size = new Size(1184, 490);


            P17.Visible = false;
            Page--;
        }

        /// <summary>
        /// Back from P18 to P17, one page.
        /// </summary>
        private void button28_Click_1(object sender, EventArgs e)
        {
            P17.Visible = true;
            P17.Location = new Point(0, 146);
            P17.Size = new Size(1184, 490);

            P18.Visible = false;
            Page--;
        }

        /// <summary>
        /// Back from P19 to P18, one page.
        /// </summary>
        private void button32_Click(object sender, EventArgs e)
        {
            P18.Visible = true;
            P18.Location = new Point(0, 146);
            P18.Size = new Size(1184, 490);

            P19.Visible = false;
            Page--;
        }

        /// <summary>
        /// Back from P20 to P19, one page.
        /// </summary>
        private void button33_Click_1(object sender, EventArgs e)
        {
            P19.Visible = true;
            P19.Location = new Point(0, 146);
            P19.Size = new Size(1184, 490);

            P20.Visible = false;
            Page--;
        }

        /// <summary>
        /// Back from P21 to P20. It also puts the progress bar back at the Electronic position
        /// (left 491, right 622 + 528 = 1150), greys lbl_commis and shows Panel_Check again.
        /// </summary>
        private void button35_Click_1(object sender, EventArgs e)
        {
            P20.Visible = true;
            P20.Location = new Point(0, 146);
            P20.Size = new Size(1184, 490);

            lbl_commis.ForeColor = Color.FromArgb(192, 206, 216);
            lbl_Electronic.ForeColor = Color.FromArgb(0, 43, 73);
            panel_Regl.Size = new Size(491, 2);
            panel_Regr.Size = new Size(528, 2);
            panel_Regr.Location = new Point(622, 139);
            Panel_Check.Visible = true;

            P21.Visible = false;
            Page--;
        }

        /// <summary>
        /// Back from P22 to P21, one page.
        /// </summary>
        private void button37_Click_1(object sender, EventArgs e)
        {
            P21.Visible = true;
            P21.Location = new Point(0, 146);
            P21.Size = new Size(1184, 490);



            P22.Visible = false;
            Page--;
        }

        /// <summary>
        /// Back from P23 to P22, one page.
        /// </summary>
        private void button52_Click(object sender, EventArgs e)
        {
            P22.Visible = true;
            P22.Location = new Point(0, 146);
            P22.Size = new Size(1184, 490);



            P23.Visible = false;
            Page--;
        }

        /// <summary>
        /// Back from P24 to P23, one page.
        /// </summary>
        private void button41_Click_1(object sender, EventArgs e)
        {
            P23.Visible = true;
            P23.Location = new Point(0, 146);
            P23.Size = new Size(1184, 490);

            P24.Visible = false;
            Page--;
        }

        /// <summary>
        /// Back from P25 to P24, one page.
        /// </summary>
        private void button44_Click(object sender, EventArgs e)
        {
            P24.Visible = true;
            P24.Location = new Point(0, 146);
            P24.Size = new Size(1184, 490);

            P25.Visible = false;
            Page--;
        }

        /// <summary>
        /// Back from P26 to P25, one page.
        /// </summary>
        private void button46_Click(object sender, EventArgs e)
        {
            P25.Visible = true;
            P25.Location = new Point(0, 146);
            P25.Size = new Size(1184, 490);

            P26.Visible = false;
            Page--;
        }

        /// <summary>
        /// Back from P27 to P26. P26 is shown first, then Stop_Drive is called, but only while
        /// drive_active is set, before P27 is hidden.
        /// </summary>
        private void button64_Click(object sender, EventArgs e)
        {
            P26.Visible = true;
            P26.Location = new Point(0, 146);
            P26.Size = new Size(1184, 490);

            if (drive_active)
            {
                Stop_Drive();
            }

            P27.Visible = false;
            Page--;
        }

        /// <summary>
        /// Back from P28 to P27, with the same conditional Stop_Drive call as button64_Click.
        /// </summary>
        private void button50_Click(object sender, EventArgs e)
        {

            P27.Visible = true;
            P27.Location = new Point(0, 146);
            P27.Size = new Size(1184, 490);
            if (drive_active)
            {
                Stop_Drive();
            }

            P28.Visible = false;
            Page--;
        }


        /// <summary>
        /// Back from P29 to P28, one page.
        /// </summary>
        private void button57_Click(object sender, EventArgs e)
        {
            P28.Visible = true;
            P28.Location = new Point(0, 146);
            P28.Size = new Size(1184, 490);


            P29.Visible = false;
            Page--;
        }

        /// <summary>
        /// Back from P30. With Connect "Fieldbus" it goes one page to P29. With any other value it
        /// goes to P28, hides P29 as well and subtracts 2.
        /// </summary>
        private void button59_Click(object sender, EventArgs e)
        {
            if (Connect == "Fieldbus")
            {
                P29.Visible = true;
                P29.Location = new Point(0, 146);
                P29.Size = new Size(1184, 490);

                P30.Visible = false;
                Page--;
            }
            else
            {
                P28.Visible = true;
                P28.Location = new Point(0, 146);
                P28.Size = new Size(1184, 490);


                P29.Visible = false;
                P30.Visible = false;
                Page = Page - 2;
            }

        }

        /// <summary>
        /// Back from P31DIDO. "Fieldbus" returns to P29 with Page - 2, and any other value returns
        /// to P28 with Page - 3. P30 is hidden in both cases, and P29 in the second, so only the
        /// target page stays visible.
        /// </summary>
        private void button61_Click(object sender, EventArgs e)
        {
            if (Connect == "Fieldbus")
            {
                P29.Visible = true;
                P29.Location = new Point(0, 146);
                P29.Size = new Size(1184, 490);

                P31DIDO.Visible = false;
                P30.Visible = false;
                Page = Page - 2;
            }
            else
            {
                P28.Visible = true;
                P28.Location = new Point(0, 146);
                P28.Size = new Size(1184, 490);


                P31DIDO.Visible = false;
                P30.Visible = false;
                P29.Visible = false;
                Page = Page - 3;
            }
        }
        /// <summary>
        /// Back from P31 straight to P29, two pages, so Page drops by 2.
        /// </summary>
        private void button74_Click(object sender, EventArgs e)
        {
            P31.Visible = false;

            P29.Visible = true;
            P29.Location = new Point(0, 146);
            P29.Size = new Size(1184, 490);
            Page = Page - 2;
        }

        /// <summary>
        /// Back from P32 to the page before it, which depends on the connection. "DIDO" goes to
        /// P31DIDO and sets seeDIDO, which the summary's DIDO row reads. Any other value goes to
        /// P31, moves panel184, selects the first ComboLength entry and calls lblInformationCl.
        /// Both branches lower Page by one.
        /// </summary>
        private void button21_Click_1(object sender, EventArgs e)
        {
            P32.Visible = false;
            if (Connect == "DIDO")
            {
                P31DIDO.Visible = true;
                P31DIDO.Location = new Point(0, 146);
                P31DIDO.Size = new Size(1184, 490);
                Page--;
                seeDIDO = true;
            }
            else
            {
                P31.Visible = true;
                P31.Location = new Point(0, 146);
                P31.Size = new Size(1184, 490);
                panel184.Location = new Point(30, 150);
                // Setting SelectedIndex to 0 throws ArgumentOutOfRangeException if ComboLength has
                // no items, so it must already be filled.
                ComboLength.SelectedIndex = 0;
                lblInformationCl();
                Page--;
            }
        }

        /// <summary>
        /// Back from P33 to P32; seeFunc is set here as well as on the forward move in
        /// button62_Click.
        /// </summary>
        private void button72_Click(object sender, EventArgs e)
        {
            P33.Visible = false;

            P32.Visible = true;
            P32.Location = new Point(0, 146);
            P32.Size = new Size(1184, 490);
            seeFunc = true;
            Page--;
        }

        /// <summary>
        /// Back from P34 to P33, setting seeOil, which the label211 row of the summary reads.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            P34.Visible = false;

            P33.Visible = true;
            P33.Location = new Point(0, 146);
            P33.Size = new Size(1184, 490);
            Page--;
            seeOil = true;
        }

        /// <summary>
        /// Back from P35 to P34. It puts the progress bar at the lbl_commis step, shows Panel_Data
        /// instead of Panel_Check and restores the six fields to one layout. It then recomputes
        /// every summary row from flags set on earlier pages. Each row gets a DONE or INCOMPLETE
        /// text together with the matching Done or Incomplete image, so text and picture agree.
        /// </summary>
        private void button65_Click(object sender, EventArgs e)
        {

            P34.Visible = true;
            P34.Location = new Point(0, 146);
            P34.Size = new Size(1184, 490);

            lbl_commis.ForeColor = Color.FromArgb(0, 43, 73);
            lbl_Dashboard.ForeColor = Color.FromArgb(192, 206, 216);
            panel_Regl.Size = new Size(609, 2);
            panel_Regr.Size = new Size(375, 2);
            panel_Regr.Location = new Point(775, 139);
            Panel_Check.Visible = false;
            Panel_Data.Visible = true;

            P35.Visible = false;
            Page--;

            // All six fields are made 600 wide, and fields 4 to 6 are placed 50 apart at y 250,
            // 300 and 350. panelopen and the six arrow labels are reset along with them, so the
            // state flag and the layout match.
            field1.Size = new Size(600, 32);
            field2.Size = new Size(600, 32);
            field3.Size = new Size(600, 32);
            field4.Size = new Size(600, 32);
            field4.Location = new Point(50, 250);
            field5.Size = new Size(600, 32);
            field5.Location = new Point(50, 300);
            field6.Size = new Size(600, 32);
            field6.Location = new Point(50, 350);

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

            // upperPLC is true only when tBox_FKM shows exactly ConnectType as a number and
            // tBox_Status is not "Not connected". Example: ConnectType 2 with tBox_FKM "2" and any
            // other status gives true, while tBox_FKM "02" gives false.
            if (tBox_FKM.Text != ConnectType.ToString() || tBox_Status.Text == "Not connected")
            {
                upperPLC = false;
            }
            else
            {
                upperPLC = true;
            }

            // bleedingDone and correctPressure each map directly to one row, with no connection
            // check.
            if (bleedingDone)
            {
                label104.Text = "DONE";
                pictureBox34.Image = Commissioning_Tool.Properties.Resources.Done;
            }
            else
            {
                label104.Text = "INCOMPLETE";
                pictureBox34.Image = Commissioning_Tool.Properties.Resources.Incomplete;
            }

            if (correctPressure)
            {
                label98.Text = "DONE";
                pictureBox33.Image = Commissioning_Tool.Properties.Resources.Done;
            }
            else
            {
                label98.Text = "INCOMPLETE";
                pictureBox33.Image = Commissioning_Tool.Properties.Resources.Incomplete;
            }
            // The upper-PLC row is INCOMPLETE whenever ConnectType is 10, even if upperPLC is
            // true.
            if (ConnectType == 10 || upperPLC == false)
            {
                label92.Text = "INCOMPLETE";
                pictureBox31.Image = Commissioning_Tool.Properties.Resources.Incomplete;
            }
            else
            {
                label92.Text = "DONE";
                pictureBox31.Image = Commissioning_Tool.Properties.Resources.Done;
            }

            // This row changes its title with the connection. For "DIDO" it follows seeDIDO; for
            // any other Connect value it is DONE when either fieldbus test flag is set.
            if (Connect == "DIDO")
            {
                label89.Text = "DIDO PARAMETERS";
                if (seeDIDO)
                {
                    label88.Text = "DONE";
                    pictureBox24.Image = Commissioning_Tool.Properties.Resources.Done;
                }
                else
                {
                    label88.Text = "INCOMPLETE";
                    pictureBox24.Image = Commissioning_Tool.Properties.Resources.Incomplete;
                }
            }
            else
            {
                label89.Text = "FIELDBUS TEST";
                if (fieldbustest1 || fieldbustest2)
                {
                    label88.Text = "DONE";
                    pictureBox24.Image = Commissioning_Tool.Properties.Resources.Done;
                }
                else
                {
                    label88.Text = "INCOMPLETE";
                    pictureBox24.Image = Commissioning_Tool.Properties.Resources.Incomplete;
                }
            }

            // The seeFunc and seeOil rows also fall back to INCOMPLETE whenever tBox_Status reads
            // "Not connected", whatever the flag holds.
            if (seeFunc == false || tBox_Status.Text == "Not connected")
            {
                label162.Text = "INCOMPLETE";
                pictureBox36.Image = Commissioning_Tool.Properties.Resources.Incomplete;
            }
            else
            {
                label162.Text = "DONE";
                pictureBox36.Image = Commissioning_Tool.Properties.Resources.Done;
            }

            if (seeOil == false || tBox_Status.Text == "Not connected")
            {
                label211.Text = "INCOMPLETE";
                pictureBox39.Image = Commissioning_Tool.Properties.Resources.Incomplete;
            }
            else
            {
                label211.Text = "DONE";
                pictureBox39.Image = Commissioning_Tool.Properties.Resources.Done;
            }
        }

        /// <summary>
        /// Breadcrumb jump to the first section. If a drive is running, the settings panel is first
        /// put back into one fixed layout and Stop_Drive is called. Then every Pages_ method runs,
        /// P1 is shown and Page is set directly to 1. Unlike the other breadcrumb handlers here,
        /// this one does not require a type code.
        /// </summary>
        private void lbl_Preparation_Click(object sender, EventArgs e)
        {
            if (drive_active)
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
                panel60.Visible = true;
                // Controls.Add moves each control out of its current parent into panel60. Their
                // location, font and colours are therefore set again to fit that panel.
                panel60.Controls.Add(txtPressure);
                panel60.Controls.Add(label141);
                panel60.Controls.Add(label38);
                txtPressure.Location = new Point(152, 10);
                // The fonts are rebuilt in pixel units, 16 px here and 14 px for label141; the
                // last argument is the GDI character set.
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
                // Stop_Drive runs after the layout is restored and stays inside the drive_active
                // check, so it is never called with no active drive.
                Stop_Drive();
            }
            // Visi is cleared before the Pages_ methods run. Every breadcrumb handler calls them
            // for all six sections on each jump.
            Visi = false;
            this.Pages_Preparation();
            this.Pages_Cooling();
            this.Pages_PuttingUp();
            this.Pages_Hydraulic();
            this.Pages_Electronic();
            this.Pages_Commissioning();

            P35.Visible = false;
            P1.Visible = true;
            P1.Location = new Point(0, 146);
            P1.Size = new Size(1184, 490);

            // Progress bar in its first-section state; 180 + 970 keeps the right end at 1150.
            panel_Regl.Size = new Size(20, 2);
            panel_Regr.Size = new Size(970, 2);
            panel_Regr.Location = new Point(180, 139);

            lbl_Preparation.ForeColor = Color.FromArgb(0, 43, 73);
            lbl_PuttingUp.ForeColor = Color.FromArgb(192, 206, 216);
            lbl_Cooling.ForeColor = Color.FromArgb(192, 206, 216);
            lbl_Hydraulic.ForeColor = Color.FromArgb(192, 206, 216);
            lbl_Electronic.ForeColor = Color.FromArgb(192, 206, 216);
            lbl_commis.ForeColor = Color.FromArgb(192, 206, 216);
            lbl_Dashboard.ForeColor = Color.FromArgb(192, 206, 216);
            // Page is assigned an absolute value here instead of counted, so any earlier count is
            // replaced.
            Page = 1;
        }

        /// <summary>
        /// Jump to the PuttingUp section. An active drive is stopped the same way as in
        /// lbl_Preparation_Click, and then a type code is required. With tBox_type5 empty, only
        /// lblErrorTypecode is shown and neither pages nor Page change. Otherwise all Pages_
        /// methods run, Page becomes 2 and Skip is called; no panel is made visible directly here.
        /// </summary>
        private void lbl_PuttingUp_Click(object sender, EventArgs e)
        {
            if (drive_active)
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
                panel60.Visible = true;
                panel60.Controls.Add(txtPressure);
                panel60.Controls.Add(label141);
                panel60.Controls.Add(label38);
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
            // Only an exactly empty text is refused; a type code made of spaces passes this check.
            if (tBox_type5.Text == "")
            {
                lblErrorTypecode.Visible = true;
            }
            else
            {
                lblErrorTypecode.Visible = false;
                Visi = false;
                this.Pages_Preparation();
                this.Pages_Cooling();
                this.Pages_PuttingUp();
                this.Pages_Hydraulic();
                this.Pages_Electronic();
                this.Pages_Commissioning();

                P35.Visible = false;
                Page = 2;
                this.Skip();
            }

        }

        /// <summary>
        /// Jump to the Cooling section, with the same drive stop and type-code check as
        /// lbl_PuttingUp_Click, but Pages_PuttingUp runs before Pages_Cooling. It then hides P2,
        /// calls Check_PuttingUp for the section before, sets Page to 3 and calls Skip.
        /// </summary>
        private void lbl_Cooling_Click(object sender, EventArgs e)
        {
            if (drive_active)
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
                panel60.Visible = true;
                panel60.Controls.Add(txtPressure);
                panel60.Controls.Add(label141);
                panel60.Controls.Add(label38);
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
            // With no type code the jump is refused; the current page and Page stay as they were.
            if (tBox_type5.Text == "")
            {
                lblErrorTypecode.Visible = true;
            }
            else
            {
                lblErrorTypecode.Visible = false;
                Visi = false;
                this.Pages_Preparation();
                this.Pages_PuttingUp();
                this.Pages_Cooling();
                this.Pages_Hydraulic();
                this.Pages_Electronic();
                this.Pages_Commissioning();


                P35.Visible = false;
                P2.Visible = false;
                Check_PuttingUp();
                Page = 3;
                this.Skip();
            }

        }

        /// <summary>
        /// Jump to the Hydraulic section, with the same drive stop and type-code check. It then
        /// hides P2, calls Check_Cooling for the section before, sets Page to 4 and calls Skip.
        /// </summary>
        private void lbl_Hydraulic_Click(object sender, EventArgs e)
        {
            if (drive_active)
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
                panel60.Visible = true;
                panel60.Controls.Add(txtPressure);
                panel60.Controls.Add(label141);
                panel60.Controls.Add(label38);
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
            // With no type code only lblErrorTypecode is shown, and no Pages_ or Check_ method
            // runs.
            if (tBox_type5.Text == "")
            {
                lblErrorTypecode.Visible = true;
            }
            else
            {
                lblErrorTypecode.Visible = false;
                Visi = false;
                this.Pages_Preparation();
                this.Pages_PuttingUp();
                this.Pages_Cooling();
                this.Pages_Hydraulic();
                this.Pages_Electronic();
                this.Pages_Commissioning();


                P35.Visible = false;
                P2.Visible = false;
                Check_Cooling();
                Page = 4;
                this.Skip();
            }

        }
    }
}
