/*
 * Implements six click handlers that make a summary page behave like an accordion. Each handler
 * toggles one of field1 to field6 between a 32-pixel-high collapsed header and an expanded panel,
 * and writes a status report into the single shared lblContent label. All six share the panelopen
 * flag: whichever handler runs while it is true takes its collapse branch, and opening any panel
 * hides the other five fields. The report texts are chosen from flags and values held elsewhere on
 * the form, such as bleeding state, pressures, connection type, page visits and the status text
 * box. The header label's arrow shows the state: up while open, down while closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Commissioning_Tool.Forms
{
	public partial class InstallationForm : Form
	{
		#region Mouse Click
		/// <summary>
		/// Toggles field1, expanding it to 282 pixels and reporting the bleeding result from two
		/// flags. If bleedingstart is false, the not-started text is shown whatever bleedingDone
		/// holds. Only when both are true is the completed text shown.
		/// </summary>
		private void label221_Click(object sender, EventArgs e)
		{
			if (!panelopen)
			{
				field1.Size = new Size(600, 282);
				panelopen = true;
				label221.Text = "˄";
				field2.Visible = false;
				field3.Visible = false;
				field4.Visible = false;
				field5.Visible = false;
				field6.Visible = false;
				lblContent.Visible = true;
				// lblContent is one label reused by every panel, so each handler repositions and
				// resizes it before writing its text.
				lblContent.Location = new Point(55, 135);
				lblContent.Size = new Size(590, 150);
				if(bleedingstart)
				{
					if(bleedingDone)
					{
						lblContent.Text = "The bleeding of the drive has been done. The bleeding process completed the required time of 30s.";
					} else
					{
						lblContent.Text = "The bleeding of the drive has been started. The bleeding process did not complete the required 30s. " +
							"It is recommended to repeat the bleeding process to make sure that the timer runs down completely.";
					}
				} else
				{
					lblContent.Text = "The bleeding of the drive has not been started. It is recommended to repeat the bleeding " +
						"process and to make sure that the timer runs down completely.";
				}
			}
			else
			{
				// Collapsing restores the 32-pixel header height and shows the other five fields
				// again. lblContent is hidden but not cleared; the next opening overwrites its
				// text.
				field1.Size = new Size(600, 32);
				panelopen = false;
				label221.Text = "˅";
				field2.Visible = true;
				field3.Visible = true;
				field4.Visible = true;
				field5.Visible = true;
				field6.Visible = true;
				lblContent.Visible = false;
			}
		}

		/// <summary>
		/// Reports the pressure relief valve step by checking changePressure, then
		/// pressureReliefStart, then correctPressure in that order. Only all three true gives the
		/// completed text, and the first false one decides which incomplete text appears.
		/// </summary>
		private void label222_Click(object sender, EventArgs e)
		{
			if (!panelopen)
			{
				field2.Size = new Size(600, 232);
				panelopen = true;
				label222.Text = "˄";
				field1.Visible = false;
				field3.Visible = false;
				field4.Visible = false;
				field5.Visible = false;
				field6.Visible = false;
				lblContent.Visible = true;
				lblContent.Location = new Point(55, 185);
				lblContent.Size = new Size(590, 150);
				if (!changePressure)
				{
					lblContent.Text = "On the pressure relief valve setting page, no pressure was entered in column A1 by the user. The pressure relief valve " +
						"may have been set correctly before. Since it was not adjusted during this commissioning, the step is marked as incomplete.";
				}
				else
				{
					if (!pressureReliefStart)
					{
						// enteredPressure and calcSysPressure are joined by string concatenation,
						// so each appears in its default ToString form, directly followed by the
						// unit with no space.
						lblContent.Text = "On the pressure relief valve setting page, the user has entered a pressure in column A1 of " + enteredPressure + "bar. " +
					 	   "However, the drive was not started. The pressure relief valve may have been set correctly to " + calcSysPressure + "bar before. Since it was not adjusted " +
						   "during this commissioning, this step is marked as incomplete.";
					} else
					{
						if (!correctPressure)
						{
							lblContent.Text = "On the pressure relief valve setting page, the user has entered a pressure in column A1 of " + enteredPressure + "bar and the drive was started. " +
								"However, the system pressure did not reach the calculated set pressure (A2) of " + calcSysPressure + "bar. Therefore this step is declared incomplete.";
						}
						else
						{
							lblContent.Text = "On the pressure relief valve setting page, the user has entered a pressure in column A1 of " + enteredPressure + "bar and the drive was started. " +
								"The system pressure has reached the calculated set pressure (A2) of " + calcSysPressure + "bar and the process has been successfully completed.";
						}
					}
				}

			}
			else
			{
				field2.Size = new Size(600, 32);
				panelopen = false;
				label222.Text = "˅";
				field1.Visible = true;
				field3.Visible = true;
				field4.Visible = true;
				field5.Visible = true;
				lblContent.Visible = false;
				field6.Visible = true;
			}
		}

		/// <summary>
		/// Maps ConnectType to a connection description: 6, 4, 3, 5 and 2 each have their own text.
		/// Any other value, including zero or a negative number, is treated as no selection.
		/// </summary>
		private void label223_Click(object sender, EventArgs e)
		{
			if (!panelopen)
			{
				field3.Size = new Size(600, 182);
				panelopen = true;
				label223.Text = "˄";
				field1.Visible = false;
				field2.Visible = false;
				field4.Visible = false;
				field5.Visible = false;
				field6.Visible = false;
				lblContent.Visible = true;
				lblContent.Location = new Point(55, 235);
				lblContent.Size = new Size(590, 130);
				// typeSelected stays true only for the five recognised codes. It gates the second
				// sentence, which says whether the choice reached the device.
				bool typeSelected = true;
				if (ConnectType == 6)
				{
					lblContent.Text = "The user has selected Fieldbus - SERCOS as connection type.";
				}
				else if (ConnectType == 4)
				{
					lblContent.Text = "The user has selected Fieldbus - ProfiNet as connection type.";
				}
				else if (ConnectType == 3)
				{
					lblContent.Text = "The user has selected Fieldbus - EtherNet as connection type.";
				}
				else if (ConnectType == 5)
				{
					lblContent.Text = "The user has selected Fieldbus - EtherCat as connection type.";
				}
				else if(ConnectType == 2)
				{
					lblContent.Text = "The user has selected DIDO (Digital input/Digital output) as connection type.";
				}
				else
				{
					lblContent.Text = "The user did not select any connection type. The previously activated connection " +
						"type on the CytroBox was not changed.";
					typeSelected = false;
				}
				if (typeSelected)
				{
					// The transfer counts as confirmed only when tBox_FKM holds the same digits as
					// ConnectType and the status box does not read Not connected. For example,
					// ConnectType 4 with tBox_FKM showing 4 and a connected status gives the
					// success text, while tBox_FKM showing 3 gives the retry text.
					if (tBox_FKM.Text != ConnectType.ToString() || tBox_Status.Text == "Not connected")
					{
						lblContent.Text += " The selected connection type was not sent to the CytroBox. Please try again or " +
							"select the connection type with IndraWorks.";
					} else
					{
						lblContent.Text += " The selected connection type was successfully sent to the CytroBox";
					}
				}
				label223.Text = "˄";
			}
			else
			{
				field3.Size = new Size(600, 32);
				panelopen = false;
				label223.Text = "˅";
				field1.Visible = true;
				field2.Visible = true;
				field4.Visible = true;
				field5.Visible = true;
				field6.Visible = true;
				lblContent.Visible = false;
			}
		}

		/// <summary>
		/// Unlike the first three handlers, this one also moves field4 to y 100 while open, so the
		/// expanded panel starts near the top. On collapse it returns to y 250.
		/// </summary>
		private void label225_Click(object sender, EventArgs e)
		{
			if (!panelopen)
			{
				field4.Size = new Size(600, 182);
				field4.Location = new Point(50, 100);
				panelopen = true;
				label225.Text = "˄";
				field1.Visible = false;
				field2.Visible = false;
				field3.Visible = false;
				field5.Visible = false;
				field6.Visible = false;
				lblContent.Visible = true;
				lblContent.Location = new Point(55,105);
				lblContent.Size = new Size(590, 150);
				// Branches on the Connect string; any value other than DIDO is reported as a
				// fieldbus connection.
				if (Connect == "DIDO")
				{
					if(seeDIDO)
					{
						lblContent.Text = "The user has opened page 31 and checked the DIDO parameters.";
					} else
					{
						lblContent.Text = "The user has not opened page 31. Therefore the DIDO parameters were not checked and the category is declared as incomplete.";
					}
					// The pressure and speed from the DIDO text boxes are appended whenever the
					// status box does not read Not connected, whether or not the page was seen.
					if (tBox_Status.Text != "Not connected")
					{
						lblContent.Text += "On the CytroBox a control pressure of " + txtPressureDIDO.Text + "bar and a speed limit of " + txtSpeedDIDO.Text + "rpm is set";
					}
				}
				else
				{
					// The fieldbus check counts as complete only when both fieldbustest1 and
					// fieldbustest2 are true; if either is false, the incomplete text is shown.
					if (fieldbustest1 == false || fieldbustest2 == false)
					{
						lblContent.Text = "The Fieldbus connection was not completely checked. On page 31 the connection to the " +
							"upper PLC is tested. Since the tabs 'Input' and 'Ouput' were not opened, this category is incomplete.";
					}
					else
					{
						lblContent.Text = "The Fieldbus connection was completely checked. The user has checked the input and output " +
							"parameters on page 31.";
					}
				}
			}
			else
			{
				field4.Size = new Size(600, 32);
				field4.Location = new Point(50, 250);
				panelopen = false;
				label225.Text = "˅";
				field1.Visible = true;
				field2.Visible = true;
				field3.Visible = true;
				field5.Visible = true;
				field6.Visible = true;
				lblContent.Visible = false;
			}
		}

		/// <summary>
		/// Moves field5 to y 100 while open and back to y 300 on collapse. The taller 200-pixel
		/// lblContent leaves room for the five-line function list.
		/// </summary>
		private void label227_Click(object sender, EventArgs e)
		{
			if (!panelopen)
			{
				field5.Size = new Size(600, 232);
				field5.Location = new Point(50, 100);
				panelopen = true;
				label227.Text = "˄";
				field1.Visible = false;
				field2.Visible = false;
				field3.Visible = false;
				field4.Visible = false;
				field6.Visible = false;
				lblContent.Visible = true;
				lblContent.Location = new Point(55, 105);
				lblContent.Size = new Size(590, 200);
				if(seeFunc)
				{
					// The connection status is checked inside both seeFunc branches, so a
					// disconnected status gives the same text whether or not the page was viewed.
					// seeFunc only switches between the opened and not opened wording.
					if(tBox_Status.Text == "Not connected")
					{
						lblContent.Text = "The commissioning wizard is not connected to a CytroBox. Therefore no functions could be activated " +
							"or deactivated";
					} else
					{
						// Each F_ value is concatenated after its caption, one per line, with
						// lines separated by CRLF.
						lblContent.Text = "Page 32 to activate or deactivate the functions has been opened and reviewed by the user." +
							"The functions were automatically activated on the CytroBox as follows:\r\n" +
							"Cooling: " + F_CoolO + "\r\nDegassing: " + F_Degas + "\r\nDewatering: " + F_Dewater + "\r\nMonitoring oil filter: " + F_Oilfilter + "\r\nMonitoring return filter: " + F_Returnfilter;
					}
				} else
				{
					if (tBox_Status.Text == "Not connected")
					{
						lblContent.Text = "The commissioning wizard is not connected to a CytroBox. Therefore no functions could be activated " +
							"or deactivated";
					}
					else
					{
						lblContent.Text = "Page 32 to activate or deactivate the functions has not been opened and reviewed by the user." +
							"The functions were automatically activated on the CytroBox as follows:\r\n" +
							"Cooling: " + F_CoolO + "\r\nDegassing: " + F_Degas + "\r\nDewatering: " + F_Dewater + "\r\nMonitoring oil filter: " + F_Oilfilter + "\r\nMonitoring return filter: " + F_Returnfilter;
					}
				}
			}
			else
			{
				field5.Size = new Size(600, 32);
				field5.Location = new Point(50, 300);
				panelopen = false;
				label227.Text = "˅";
				field1.Visible = true;
				field2.Visible = true;
				field3.Visible = true;
				field4.Visible = true;
				field6.Visible = true;
				lblContent.Visible = false;
			}
		}

		/// <summary>
		/// Moves field6 to y 100 while open and back to y 350 on collapse. At 282 pixels it shares
		/// the tallest expanded height with field1.
		/// </summary>
		private void label228_Click(object sender, EventArgs e)
		{
			if (!panelopen)
			{
				field6.Size = new Size(600, 282);
				field6.Location = new Point(50, 100);
				panelopen = true;
				label228.Text = "˄";
				field1.Visible = false;
				field2.Visible = false;
				field3.Visible = false;
				field4.Visible = false;
				field5.Visible = false;
				lblContent.Visible = true;
				lblContent.Location = new Point(55, 105);
				lblContent.Size = new Size(590, 200);
				if(seeOil)
				{
					if (tBox_Status.Text == "Not connected")
					{
						lblContent.Text = "The commissioning wizard is not connected to a CytroBox. Therefore no oil parameters were " +
							"sent to the CytroBox";
					}
					else
					{
						// The table aligns its columns with literal runs of spaces, so values of
						// different lengths from the limit text boxes shift the columns out of
						// line.
						lblContent.Text = "Page 33 to set the oil parameters has been opened and reviewed by the user." +
							"The following parameters were sent to the drive:\r\n\r\n" +
                                    "                                Error            Warning            Warning            Error" +
                                    "\r\noil temperature:       " + txtErrorTempMin.Text + "°C                 " + txtWarningTempMin.Text + "°C                  " + txtWarningTempMax.Text + "°C              " + txtErrorTempMax.Text + "C" +
									"\r\noil level:                   " + txtErrorOilLevelMin.Text + "l                  " + txtWarningOilLevelMin.Text + "l                   " + txtWarningOilLevelMax.Text + "l               " + txtErrorOilLevelMax.Text + "l";
					}
				} else
				{
					// As in label227_Click, a disconnected status overrides seeOil. When
					// connected, the only differences from the seen case are the not opened
					// wording and the word automatically.
					if (tBox_Status.Text == "Not connected")
					{
						lblContent.Text = "The commissioning wizard is not connected to a CytroBox. Therefore no oil parameters were " +
							"sent to the CytroBox";
					}
					else
					{
						lblContent.Text = "Page 33 to set the oil parameters has not been opened and reviewed by the user." +
							"The following parameters were automatically sent to the drive:\r\n\r\n" +
                                    "                                Error            Warning            Warning            Error" +
                                    "\r\noil temperature:       " + txtErrorTempMin.Text + "°C                 " + txtWarningTempMin.Text + "°C                  " + txtWarningTempMax.Text + "°C              " + txtErrorTempMax.Text + "C" +
									"\r\noil level:                   " + txtErrorOilLevelMin.Text + "l                  " + txtWarningOilLevelMin.Text + "l                   " + txtWarningOilLevelMax.Text + "l               " + txtErrorOilLevelMax.Text + "l";
					}
				}
			}
			else
			{
				field6.Size = new Size(600, 32);
				field6.Location = new Point(50, 350);
				panelopen = false;
				label228.Text = "˅";
				field1.Visible = true;
				field2.Visible = true;
				field3.Visible = true;
				field4.Visible = true;
				field5.Visible = true;
				lblContent.Visible = false;
			}
		}
		#endregion
	}
}
