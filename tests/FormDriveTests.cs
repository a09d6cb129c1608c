/*
 * Tests the commissioning form end to end: each test opens the real form through FormDriver, walks
 * it to a page by clicks and typing, and checks both what the form shows and what the StandIn
 * fixture's device holds afterwards. Values are fed to the form by calling Set on the device and
 * letting the form's polling pick them up, which Until waits for by pumping messages. Drive and
 * DriveList read the device back over a connection of their own, so they see what the form wrote.
 * Connected, ToReliefValve and AtDiDo must run in that order to reach the later pages. The device
 * keeps its values from one test to the next, so each test sets the values it relies on first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using BelriNor.SiP;
using Xunit;
using ZALROVO.Interfaces;

namespace Tests
{
    /// <summary>
    /// The commissioning tool's drive jobs, started from the real form against the drive stand-in:
    /// connecting, the drive runs, the interface choice, the parameter pages, saving, resetting and
    /// closing; then the rules they rest on.
    /// </summary>
    [Collection("Drive")]
    public class FormDriveTests : IClassFixture<StandIn>
    {
        /// <summary>
        /// The message each oil box shows when a value outside its limits is entered with Enter.
        /// </summary>
        private const string Refused = "Entered parameter is outside of safety relevant limits.";

        /// <summary>
        /// One device for the whole class, as IClassFixture gives; [Collection("Drive")] keeps
        /// xUnit from running these tests in parallel with others in the collection, since they
        /// share it and the static ConnectionBase.SiPPort.
        /// </summary>
        private readonly StandIn _standIn;

        public FormDriveTests(StandIn standIn)
        {
            _standIn = standIn;
        }

        [Fact]
        public void ConnectTakesTheCheckedAddressAndPollsTheLiveValues()
        {
            using (var form = new FormDriver())
            {
                // Only type code boxes 2 and 5 are filled and the electronics pages are skipped,
                // unlike Connected; the data page still opens.
                form.Type("tBox_type2", "XXA");
                form.Type("tBox_type5", "AB");
                form.Click("button43");
                form.Raise("lbl_commis", "Click");
                foreach (string forward in new[] { "button36", "button38", "button53", "button42", "button45", "button49" }) form.Click(forward);
                Assert.True(form.Get<Panel>("Panel_Data").Visible);

                // 300 is over 255, so leaving the box shows "Wrong IP address"; a valid address
                // leaves it without any message.
                form.Type("TBoxIP", "300.1.1.1");
                Assert.Equal(new[] { "Wrong IP address" }, form.Answer(DialogResult.OK, () => form.Raise("TBoxIP", "Leave")));
                form.Type("TBoxIP", "127.0.0.1");
                Assert.Empty(form.Answer(DialogResult.OK, () => form.Raise("TBoxIP", "Leave")));
                form.Click("BtnConnect");

                // Once connected, Connect is disabled and the address can no longer be edited.
                Assert.False(form.Get<Button>("BtnConnect").Enabled);
                Assert.True(form.Get<TextBox>("TBoxIP").ReadOnly);
                _standIn.Device.Set("S-0-0813.0.0", "12.5");
                // ToString() with the current culture, so the expected text has the same decimal
                // separator as the form's.
                Until(form, () => form.Get<TextBox>("txtPressure").Text == 12.5.ToString());
                // Read right after the pressure appears, without waiting of their own.
                Assert.Equal(31.5.ToString(), form.Get<TextBox>("txtOilTemperature").Text);
                Assert.Equal("110", form.Get<TextBox>("txtOilLevel").Text);
            }
        }

        [Fact]
        public void BleedingCountsThirtySecondsWithTorqueThenStopsAndStopsOnTheButton()
        {
            using (FormDriver form = Connected())
            {
                // Declining the start prompt leaves P-0-1401 at 0 while polling goes on.
                form.Answer(DialogResult.Cancel, () => form.Click("btnStart"));
                Assert.Equal(new[] { "0" }, Drive("P-0-1401.0.0"));
                _standIn.Device.Set("S-0-0813.0.0", "7");
                Until(form, () => form.Get<TextBox>("txtPressure").Text == "7"); // still polled

                Assert.Equal(new[] { "The CytroBox will start with 10 bar and a maximum of 200 rpm" },
                    form.Answer(DialogResult.OK, () => form.Click("btnStart")));
                // With the timer stopped, the test calls timer_30s_Tick itself, so the count runs
                // one tick per call and not by the clock.
                form.Get<Timer>("timer_30s").Stop(); // its ticks are run here
                // The written values are the 10 bar and 200 rpm of the prompt; P-0-1401 is the
                // line called Drive enable in parameters.txt.
                Assert.Equal(new[] { "1", "10.0", "200.0" }, Drive("P-0-1401.0.0", "P-0-1403.0.0", "P-0-1404.0.0"));
                // A tick before the drive shows its torque leaves it starting.
                Assert.Empty(form.Answer(DialogResult.OK, () => form.Call("timer_30s_Tick")));
                Assert.Equal("Stop Drive", form.Get<Button>("btnStart").Text);
                Until(form, () => form.Get<Label>("label319").Text == "Drive with torque" && form.Get<TextBox>("txtrpm").Text == "180");

                // Counting starts once the torque shows: 29 ticks leave 30 - 29 = 1 s, and the
                // 30th ends the run.
                for (int i = 0; i < 29; i++) form.Call("timer_30s_Tick");
                Assert.Equal("Remaining Time: 1s", form.Get<Label>("label204").Text);
                // Continue (button70) stays disabled until bleeding has succeeded.
                Assert.False(form.Get<Button>("button70").Enabled);
                form.Call("timer_30s_Tick");
                Assert.Equal("Bleeding successfull!", form.Get<Label>("label204").Text);
                Assert.True(form.Get<Button>("button70").Enabled);
                // The end of the run writes these three values; closing the window during a run
                // writes the same ones.
                Assert.Equal(new[] { "0", "0b0000.0000.0000.0000", "0b0111.0000.0000.0000" }, Drive("P-0-1401.0.0", "P-0-4085.0.0", "P-0-0120.0.0"));

                form.Answer(DialogResult.OK, () => form.Click("btnStart"));
                Assert.Equal("Stop Drive", form.Get<Button>("btnStart").Text);
                // A second press while running stops the drive without a prompt and turns the
                // button back to Start Drive.
                form.Click("btnStart");
                Assert.Equal("Start Drive", form.Get<Button>("btnStart").Text);
                Assert.Equal(new[] { "0" }, Drive("P-0-1401.0.0"));
            }
        }

        [Fact]
        public void AStopTheDriveRefusesIsShownAndTheDriveStaysOn()
        {
            // A copy of parameters.txt in which P-0-1401's line has 1 in one column in place of 0;
            // with it the device refuses the stop, as the asserts below expect.
            string dataFile = Path.Combine(FormDriver.Home, "refusing.txt");
            File.WriteAllText(dataFile, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "parameters.txt"))
                .Replace("P-0-1401.0.0 | Drive enable | 0x00110001 | | 0 | 1 |", "P-0-1401.0.0 | Drive enable | 0x00110001 | | 1 | 1 |"));
            // Port 0 lets the system pick a free port, which is read back from refusing.Port and
            // given to the form's connections through ConnectionBase.SiPPort.
            using (var refusing = new SipDevice.Device(IPAddress.Loopback, 0, dataFile))
            {
                refusing.Start();
                ConnectionBase.SiPPort = (ushort)refusing.Port;
                try
                {
                    using (FormDriver form = Connected())
                    {
                        form.Answer(DialogResult.OK, () => form.Click("btnStart"));
                        form.Get<Timer>("timer_30s").Stop();
                        Assert.Equal(new[] { "Error: Stop Drive wasn't successful" }, form.Answer(DialogResult.OK, () => form.Click("btnStart")));
                        Assert.Equal("Stop Drive", form.Get<Button>("btnStart").Text);
                        // Closing while the drive is still on shows a message, answered here with
                        // OK.
                        form.Answer(DialogResult.OK, () => form.Form.Close());
                    }
                }
                finally
                {
                    // Restored even when an assert fails, since SiPPort is static and the other
                    // tests use the shared device.
                    ConnectionBase.SiPPort = (ushort)_standIn.Device.Port;
                }
            }
        }

        [Fact]
        public void ReliefValveRunStartsWithTheSettingsAndTurnsGreenAtTheValveSetting()
        {
            using (FormDriver form = Connected())
            {
                ToReliefValve(form);
                form.Type("txtMaxSystemPressure", "230");
                // For 230 bar the form shows a valve setting of 250, a control pressure of 280 and
                // the settings 280 bar and 300.
                Assert.Equal(new[] { "250", "280", "280", "300" }, new[]
                {
                    form.Get<Label>("lblValveSetting").Text, form.Get<Label>("lblControlPressureValve").Text,
                    form.Get<TextBox>("txtPressureSetting").Text, form.Get<TextBox>("txtSpeedSetting").Text
                });

                // Starting the run shows a single Attention message and writes the pressure and
                // speed settings to the drive.
                List<string> texts = form.Answer(DialogResult.OK, () => form.Click("btnStop"));
                Assert.StartsWith("Attention:", Assert.Single(texts));
                Assert.Equal(new[] { "1", "280.0", "300.0" }, Drive("P-0-1401.0.0", "P-0-1403.0.0", "P-0-1404.0.0"));
                Assert.Equal("Stop at 250 bar", form.Get<Label>("label85").Text);
                var pressure = form.Get<TextBox>("txtPressure");
                // During the run the pressure box is moved into the settings panel; stopping puts
                // it back into panel60.
                Assert.Same(form.Get<Panel>("panel_Settings"), pressure.Parent);

                // 250.8 is above the 250 bar valve setting, so the box turns green and
                // correctPressure is set.
                _standIn.Device.Set("S-0-0813.0.0", "250.8");
                Until(form, () => pressure.BackColor == Color.Green);
                Assert.True(form.Get<bool>("correctPressure"));

                form.Click("btnStop");
                Assert.Equal(new[] { "0" }, Drive("P-0-1401.0.0"));
                Assert.Same(form.Get<Panel>("panel60"), pressure.Parent);
            }
        }

        /// <summary>
        /// Row 1: fieldbus with module 2 shows the tile page P29, where Profinet is chosen and
        /// module 4 written. Row 2: DI/DO with module 6 skips P29 and writes module 2.
        /// </summary>
        [Theory]
        [InlineData("button7", "2", "Pbox_ProfiNet", "4", "0b1111.1111.1111.1101", "P31")]
        [InlineData("button8", "6", null, "2", "0b1111.1111.0000.0000", "P31DIDO")]
        public void ANewInterfaceIsWrittenWithTheModuleAndTheDriveRebooted(string interfaceButton, string module, string tile,
            string newModule, string mask, string nextPage)
        {
            // Set before connecting so the first polls already show the module; P-0-1370 is
            // cleared so the assert below shows whether the change wrote it.
            _standIn.Device.Set("P-0-4089.0.1", module);
            _standIn.Device.Set("P-0-1370.0.0", "0b0000.0000.0000.0000.0000.0000.0000.0000");
            using (FormDriver form = Connected(interfaceButton))
            {
                Until(form, () => form.Get<TextBox>("tBox_FKM").Text == module);
                ToReliefValve(form);
                form.Click("button51");
                if (tile != null)
                {
                    Assert.True(form.Get<Panel>("P29").Visible);
                    form.Raise(tile, "Click");
                    form.Click("button58");
                }

                Assert.True(form.Get<Panel>("P30").Visible);
                Assert.Equal(new[] { newModule, mask, "0b0000.0000.0000.0011", "0b0000.0000.0000.0000", "0b1000.0000.0000.0000" },
                    Drive("P-0-4089.0.1", "P-0-4084.0.0", "S-0-1350.0.0", "S-0-0424.0.0", "P-0-0115.0.0"));
                // Only the change to module 2 writes this pattern; otherwise P-0-1370 keeps the
                // zero set above.
                Assert.Equal(newModule == "2" ? "0b0111.1100.1111.1110.1000.0101.0000.0000" : "0b0000.0000.0000.0000.0000.0000.0000.0000",
                    Drive("P-0-1370.0.0")[0]);

                Until(form, () => form.Get<TextBox>("tBox_FKM").Text == newModule);
                form.Click("button60");
                Assert.True(form.Get<Panel>(nextPage).Visible);
                // Both rows end on form page 31, though on different panels.
                Assert.Equal(31, form.Page);
            }
        }

        [Fact]
        public void FieldbusTestTabsShowTheModulesWordsAndTheLiveValues()
        {
            _standIn.Device.Set("P-0-4089.0.1", "5");
            using (FormDriver form = Connected())
            {
                Until(form, () => form.Get<TextBox>("tBox_FKM").Text == "5");
                ToReliefValve(form);
                form.Click("button51");
                // Module 5 colours the EtherCAT tile with the same red the status panel uses for
                // errors.
                Assert.Equal(Color.FromArgb(223, 0, 36), form.Get<Panel>("Panel_EtherCat").BackColor);
                form.Click("button58");
                Assert.True(form.Get<Panel>("P31").Visible);

                _standIn.Device.Set("P-0-0115.0.0", "0b1000.0000.0000.0010");
                form.Raise("label361", "Click");
                Assert.Equal(new[] { "S-0-0135", "P-0-0115", "S-0-0813" }, Texts(form, "FB_P1", "FB_P2", "FB_P3"));
                Assert.True(form.Get<TextBox>("txtS_0_0135").Visible);
                // 0b1000.0000.0000.0010 is 32768 + 2 = 32770, shown in decimal.
                Until(form, () => form.Get<TextBox>("txtP_0_0115").Text == "32770");
                Assert.Equal("49160", form.Get<TextBox>("txtS_0_0135").Text);

                form.Raise("label360", "Click");
                Assert.Equal(new[] { "S-0-0800", "P-0-1377", "S-0-0134", "S-0-0145" }, Texts(form, "FB_P1", "FB_P2", "FB_P3", "FB_P4"));
                Assert.Equal("1500", form.Get<TextBox>("txtP_0_1377").Text);
                // Both tab flags are set once each tab has been opened.
                Assert.True(form.Get<bool>("fieldbustest1") && form.Get<bool>("fieldbustest2"));
            }
        }

        [Fact]
        public void DiDoParametersAreWrittenToTheirSlotsAndGiveTheFlow()
        {
            using (FormDriver form = AtDiDo())
            {
                Assert.True(form.Get<Panel>("P31DIDO").Visible);
                // Waits for the first polls to fill both boxes, so no later first poll overwrites
                // what is entered.
                Until(form, () => form.Get<TextBox>("txtSpeedDIDO").Text != "" && form.Get<TextBox>("txtDisplacement").Text != "");
                Assert.Empty(Enter(form, "txtSpeedDIDO", "1200"));
                Assert.Empty(Enter(form, "txtDisplacement", "50"));
                // Each box writes one slot of its array parameter: speed goes to slot 110 of
                // P-0-1311, displacement to slot 160 of P-0-1389.
                Assert.Equal(1200.0, DriveList("P-0-1311.0.0")[110]);
                Assert.Equal(50.0, DriveList("P-0-1389.0.0")[160]);
                form.Call("timer_copy_Tick");
                // For these entries the form shows 60, which is 1200 × 50 / 1000.
                Assert.Equal("60", form.Get<TextBox>("txtCalculateFlowRate").Text);
            }
        }

        [Fact]
        public void FunctionTogglesWriteTheirBitsOfP1380()
        {
            _standIn.Device.Set("P-0-1380.0.0", "0b0000.0000.0000.0000.0000.0000.0000.0000");
            using (FormDriver form = AtDiDo())
            {
                form.Click("button62");
                Assert.True(form.Get<Panel>("P32").Visible);
                // Opening the page presets bits 21, 20 and 2 of P-0-1380, cleared above.
                Assert.Equal(new[] { "0b0000.0000.0011.0000.0000.0000.0000.0100" }, Drive("P-0-1380.0.0"));
                form.Pump(1000); // as the user looks at the page: a poll from before the presets is read anew
                form.Raise("Toggle_Returnfilter", "Click");
                // The return filter toggle clears bit 21 (0011 to 0001 in bits 23-20), the oil
                // cooler toggle then clears bit 2, leaving only bit 20, as the labels show.
                Assert.Equal(new[] { "0b0000.0000.0001.0000.0000.0000.0000.0100" }, Drive("P-0-1380.0.0"));
                form.Raise("Toggle_OilCool", "Click");
                Assert.Equal(new[] { "0b0000.0000.0001.0000.0000.0000.0000.0000" }, Drive("P-0-1380.0.0"));
                Assert.Equal(new[] { "0", "1", "0" }, Texts(form, "P1380Bit2", "P1380Bit20", "P1380Bit21"));
            }
        }

        [Fact]
        public void OilParametersAreWrittenToTheirSlotsAndEndCoolingBelowTheStart()
        {
            using (FormDriver form = AtDiDo())
            {
                form.Click("button62");
                form.Click("button20");
                Assert.True(form.Get<Panel>("P33").Visible);
                Assert.Empty(Enter(form, "txtWarningTempMax", "62"));
                Assert.Empty(Enter(form, "tBox_CoolStart", "55"));
                // Waits until the polled start shows 55 before end cooling is entered.
                Until(form, () => form.Get<TextBox>("tBox_CoolStart").Text == "55");
                Assert.Empty(Enter(form, "txtEndCooling", "40", "txtEndCooling_KeyPress"));
                double[] slots = DriveList("P-0-1389.0.0");
                // Slot 18 holds the start minus the end cooling, 55 - 40 = 15; slots 19 and 26
                // hold the start and the warning maximum.
                Assert.Equal(new[] { 15.0, 55.0, 62.0 }, new[] { slots[18], slots[19], slots[26] });
            }
        }

        [Fact]
        public void DashboardShowsTheSensorsAndNotInstalledOnes()
        {
            using (FormDriver form = Connected())
            {
                form.Raise("lbl_Dashboard", "Click");
                Assert.True(form.Get<Panel>("P35").Visible);
                _standIn.Device.Set("P-0-1273.0.0", "3.5");
                _standIn.Device.Set("S-0-0813.0.0", "1");
                // 3.5 in P-0-1273 less a pressure of 1 gives the shown 2.5.
                Until(form, () => form.Get<TextBox>("txtFilterPollution").Text == 2.5.ToString());
                // Sensors that are not installed show n.i.
                Assert.Equal(new[] { "n.i.", "35", "18", "n.i.", "n.i." },
                    Texts(form, "txtOxygenContent", "txtWaterContent", "txtParticleContentS", "txtParticleContentXL", "txtLiquidDetec"));
                Assert.Equal(new[] { "38", "30" }, Texts(form, "txtControllerTemp2", "txtMotorTemp2"));
            }
        }

        [Fact]
        public void SaveParametersWritesTheParameterFileToTheDesktop()
        {
            // FormDriver.Home is where the form's Desktop folder lies; the file is deleted after
            // the form has been disposed.
            string file = Path.Combine(FormDriver.Home, "Desktop", "Commissioning_Parameters.par");
            using (FormDriver form = AtDiDo())
            {
                form.Click("button62");
                form.Click("button20");
                form.Click("button54");
                Assert.Equal(new[] { "Parameter File successfully saved to Desktop" }, form.Answer(DialogResult.OK, () => form.Click("button17")));
                string[] lines = File.ReadAllLines(file);
                Assert.Equal("SERCOS-ASCII", lines[0]);
                // The parameter file names both array parameters written on the earlier pages.
                Assert.Contains("P-0-1389.0.0", lines);
                Assert.Contains("P-0-1380.0.0", lines);
            }
            File.Delete(file);
        }

        [Fact]
        public void ResetClearsTheDrivesError()
        {
            using (FormDriver form = Connected())
            {
                _standIn.Device.Set("P-0-1413.0.0", "4711");
                // Bits 15 and 13 are set, so the status shows Drive Error together with the error
                // number.
                _standIn.Device.Set("P-0-0115.0.0", "0b1010.0000.0000.0000");
                Until(form, () => form.Get<TextBox>("txtErrorNr").Text == "4711" && form.Get<Label>("label318").Text == "Drive Error");
                form.Click("button9");
                // Reset writes S-0-0099 as zero and the error number then reads back 0; the labels
                // clear with the next polls.
                Assert.Equal(new[] { "0b0000.0000.0000.0000", "0" }, Drive("S-0-0099.0.0", "P-0-1413.0.0"));
                Until(form, () => form.Get<TextBox>("txtErrorNr").Text == "0" && form.Get<Label>("label318").Text == "");
            }
        }

        [Fact]
        public void ClosingTheWindowDuringARunStopsTheDrive()
        {
            using (FormDriver form = Connected())
            {
                form.Answer(DialogResult.OK, () => form.Click("btnStart"));
                Assert.Equal(new[] { "1" }, Drive("P-0-1401.0.0"));
                // Closing the window during a run writes the same stop values as the end of
                // bleeding.
                form.Form.Close();
                Assert.Equal(new[] { "0", "0b0000.0000.0000.0000", "0b0111.0000.0000.0000" }, Drive("P-0-1401.0.0", "P-0-4085.0.0", "P-0-0120.0.0"));
            }
        }

        /// <summary>
        /// Editing with Enter: each oil box writes a value inside its limits (inclusive) and refuses
        /// one outside with the message; end cooling outside takes 45; the relief valve's pressure
        /// limits.
        /// </summary>
        [Fact]
        public void EditingWithEnterRefusesValuesOutsideTheSafetyLimits()
        {
            using (FormDriver form = Connected())
            {
                // Each entry: box, slot of P-0-1389, lowest and highest value the box takes.
                var limits = new[]
                {
                    Tuple.Create("tBox_CoolStart", 19, 20, 65), Tuple.Create("txtErrorTempMin", 27, -10, 70),
                    Tuple.Create("txtWarningTempMin", 25, -10, 70), Tuple.Create("txtWarningTempMax", 26, -10, 70),
                    Tuple.Create("txtErrorTempMax", 28, -10, 70), Tuple.Create("txtErrorOilLevelMin", 73, 65, 145),
                    Tuple.Create("txtWarningOilLevelMin", 71, 65, 150), Tuple.Create("txtWarningOilLevelMax", 72, 65, 150),
                    Tuple.Create("txtErrorOilLevelMax", 74, 65, 150)
                };
                foreach (var limit in limits)
                {
                    // One below the lowest and one above the highest each give the message, two in
                    // all.
                    Assert.Equal(new[] { Refused, Refused }, Enter(form, limit.Item1, (limit.Item3 - 1).ToString())
                        .Concat(Enter(form, limit.Item1, (limit.Item4 + 1).ToString())));
                    // Both limits are accepted and written, so the limits count as inside.
                    foreach (int bound in new[] { limit.Item3, limit.Item4 })
                    {
                        Assert.Empty(Enter(form, limit.Item1, bound.ToString()));
                        Assert.Equal(bound, DriveList("P-0-1389.0.0")[limit.Item2]);
                    }
                }
                // The loop's last write to the cooling start was its highest value, 65.
                Until(form, () => form.Get<TextBox>("tBox_CoolStart").Text == "65");
                Assert.Equal(new[] { Refused }, Enter(form, "txtEndCooling", "66", "txtEndCooling_KeyPress"));
                Assert.Equal(20.0, DriveList("P-0-1389.0.0")[18]); // 65 - 45

                ToReliefValve(form);
                // Typing 360 shows the message at once, without Enter.
                Assert.Equal(new[] { "Entered value exceeds safety relevant limits" },
                    form.Answer(DialogResult.OK, () => form.Type("txtMaxSystemPressure", "360")));
                form.Type("txtMaxSystemPressure", "300");
                List<string> texts = form.Answer(DialogResult.OK, () => form.Click("btnStop"));
                // 300 is taken by the box, but starting the run with it shows the error as the
                // second message and leaves the drive off.
                Assert.StartsWith("Error: The entered Pressure exceeds 315 bar", texts[1]);
                Assert.Equal(new[] { "0" }, Drive("P-0-1401.0.0"));
                // Polling still brings values after the refused run.
                _standIn.Device.Set("S-0-0813.0.0", "42");
                Until(form, () => form.Get<TextBox>("txtPressure").Text == "42");
            }
        }

        /// <summary>Status word P-0-0115: bit 1 ready, bit 2 warning, bit 13 error, bits 15-14 the power section; the panel's colour.</summary>
        [Fact]
        public void StatusWordShowsReadinessWarningErrorAndPowerSection()
        {
            Color red = Color.FromArgb(223, 0, 36), blue = Color.FromArgb(0, 204, 255), orange = Color.FromArgb(251, 176, 52);
            var words = new[]
            {
                Tuple.Create("0b0000.0000.0000.0000", new[] { "", "", "", "Control and power section not ready" }, red),
                Tuple.Create("0b1000.0000.0000.0010", new[] { "Drive ready", "", "", "Control section ready" }, blue),
                Tuple.Create("0b0100.0000.0000.0100", new[] { "", "- Warning", "", "Control and power section ready" }, orange),
                Tuple.Create("0b1100.0000.0000.0110", new[] { "Drive ready", "- Warning", "", "Drive with torque" }, blue),
                Tuple.Create("0b1110.0000.0000.0110", new[] { "Drive ready", "- Warning", "Drive Error", "Drive with torque" }, red)
            };
            using (FormDriver form = Connected())
            {
                foreach (var word in words)
                {
                    _standIn.Device.Set("P-0-0115.0.0", word.Item1);
                    // Drops "0b" and the dots and reads the bits in base 2, e.g.
                    // 0b1000.0000.0000.0010 gives 32770, the decimal the status box shows.
                    string value = Convert.ToUInt16(word.Item1.Substring(2).Replace(".", ""), 2).ToString();
                    Until(form, () => form.Get<TextBox>("txtStatus").Text == value);
                    form.Get<Panel>("Panel_Status").BackColor = red; // kept where no bit gives a colour
                    // Called directly so the labels follow the polled word at once.
                    form.Call("timer_Status_Tick");
                    Assert.Equal(word.Item2, Texts(form, "label313", "label317", "label318", "label319"));
                    // The status box joins the first three labels with single spaces, so empty
                    // labels still leave their spaces.
                    Assert.Equal(word.Item2[0] + " " + word.Item2[1] + " " + word.Item2[2], form.Get<TextBox>("tBox_Status").Text);
                    Assert.Equal(word.Item3, form.Get<Panel>("Panel_Status").BackColor);
                }
            }
        }

        /// <summary>A box whose parameter is a slot number writes that slot of its array and no other; one with an IDN writes that IDN.</summary>
        [Fact]
        public void EditTakesASlotOfTheArrayOrTheNamedParameter()
        {
            using (FormDriver form = Connected())
            {
                foreach (var slot in new[] { Tuple.Create("txtDisplacement", "P-0-1389.0.0", 160), Tuple.Create("txtPressureDIDO", "P-0-1311.0.0", 100) })
                {
                    // The whole array is read before and compared after, with only the expected
                    // slot changed, so a write to any other slot fails the test.
                    double[] values = DriveList(slot.Item2);
                    Assert.Empty(Enter(form, slot.Item1, "77"));
                    values[slot.Item3] = 77;
                    Assert.Equal(values, DriveList(slot.Item2));
                }
                Assert.Empty(Enter(form, "txtSpeedLimitation", "2500"));
                // A box named by its IDN writes S-0-0091, which reads back with four decimals.
                Assert.Equal(new[] { "2500.0000" }, Drive("S-0-0091.0.0"));
            }
        }

        /// <summary>
        /// The form as a user brings it to the bleeding page: type code, the interface chosen on
        /// the electronics pages (button7 fieldbus, button8 DI/DO), the commissioning pages, then
        /// the stand-in's address in the IP box and Connect; returned once the polled values show.
        /// </summary>
        private static FormDriver Connected(string interfaceButton = "button7")
        {
            var form = new FormDriver();
            form.Type("tBox_type1", "AB");
            form.Type("tBox_type2", "XXA");
            form.Type("tBox_type3", "ABA");
            form.Type("tBox_type5", "AB");
            form.Click("button43");
            form.Raise("lbl_Electronic", "Click");
            form.Click("button5");
            form.Click(interfaceButton);
            form.Raise("lbl_commis", "Click");
            foreach (string forward in new[] { "button36", "button38", "button53", "button42", "button45", "button49" }) form.Click(forward);
            form.Type("TBoxIP", "127.0.0.1");
            form.Click("BtnConnect");
            // The oil level showing marks the first completed poll.
            Until(form, () => form.Get<TextBox>("txtOilLevel").Text == "110");
            return form;
        }

        /// <summary>
        /// On to the relief valve's settings tab. Bleeding, which opens the way there, has its own
        /// test, so its Continue button is enabled here.
        /// </summary>
        private static void ToReliefValve(FormDriver form)
        {
            // Enabled by hand here; the Bleeding test checks when the form enables it.
            form.Get<Button>("button70").Enabled = true;
            form.Click("button70");
            form.Raise("lblSettings", "Click");
        }

        /// <summary>Connected with DI/DO chosen and the drive's module already DI/DO, so the routing leads straight to the DI/DO page.</summary>
        private FormDriver AtDiDo()
        {
            // Set before connecting, so the module already matches DI/DO and the routing does not
            // pass through the interface change.
            _standIn.Device.Set("P-0-4089.0.1", "2");
            FormDriver form = Connected("button8");
            Until(form, () => form.Get<TextBox>("tBox_FKM").Text == "2");
            ToReliefValve(form);
            form.Click("button51");
            return form;
        }

        /// <summary>
        /// Types a value and presses Enter with no pumping in between, so a poll cannot overwrite
        /// the typed text first (the user's keys stop the polling); returns the messages shown.
        /// </summary>
        private static List<string> Enter(FormDriver form, string box, string text, string handler = "TextBox_KeyPress")
        {
            var textBox = form.Get<TextBox>(box);
            return form.Answer(DialogResult.OK, () =>
            {
                // Setting Text and calling the handler directly sends Enter without any message
                // pumping in between.
                textBox.Text = text;
                form.Call(handler, textBox, new KeyPressEventArgs('\r'));
            });
        }

        /// <summary>Pumps until the condition holds (the polling brings the drive's values), at most 5 s.</summary>
        private static void Until(FormDriver form, Func<bool> condition)
        {
            // Checks the condition before each pump, so a condition that already holds costs no
            // pumping.
            for (int i = 0; i < 100 && !condition(); i++) form.Pump();
            // Fails the test when the condition still does not hold after the last pump.
            Assert.True(condition());
        }

        private static string[] Texts(FormDriver form, params string[] controls)
        {
            return Array.ConvertAll(controls, control => form.Get<Control>(control).Text);
        }

        /// <summary>The stand-in's values as display text, read over a connection of its own.</summary>
        private string[] Drive(params string[] idns)
        {
            // A connection of its own through the fixture, opened and closed for each read, so the
            // form's connection is left alone.
            using (IEALConnection connection = _standIn.ConnectDrive())
                return Array.ConvertAll(idns, idn => connection.Parameter.ReadDataAsString(idn));
        }

        private double[] DriveList(string idn)
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
                return connection.Parameter.ReadDataArrayDouble(idn);
        }
    }
}
