/*
 * Drives the commissioning form through FormDriver with no drive attached: each test builds a
 * form, types into or clicks controls by name, then reads control properties or private fields by
 * name to check the result. After most clicks, AssertOnCountedPage compares the driver's Page
 * counter with the panel actually in front, so a step that shows the wrong panel or leaves the
 * counter stale fails at that step. The Steps table is shared by two tests and must stay in route
 * order, because each entry assumes the page left by the click before it. Because the class shares
 * the "Drive" collection with SipConnectionTests, xUnit does not run the two classes in parallel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Pdf.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The tool's jobs that need no drive: the type code, the step pages with their checklist,
    /// the section jumps and back buttons, the summary, the PDF protocol and closing the window.
    /// </summary>
    [Collection("Drive")]
    public class FormTests
    {
        /// <summary>Colour of a ticked checklist row and of the current section in the header.</summary>
        private static readonly Color Dark = Color.FromArgb(0, 43, 73);

        /// <summary>Forward buttons from P2 to P27 on the fieldbus route, with the checklist rows ticked after each.</summary>
        private static readonly (string button, int ticked)[] Steps =
        {
            ("button55", 0), ("btnContinue1", 2), ("btnContinue2", 5), ("button1", 6), ("btnContinue6", 6),
            ("btnContinue7", 7), ("button3", 10), ("button5", 10), ("button7", 10), ("button11", 11),
            ("button69", 11), ("button22", 11), ("button26", 11), ("button27", 12), ("button31", 13),
            ("button34", 13), ("button36", 13), ("button38", 13), ("button53", 13), ("button42", 13),
            ("button45", 13), ("button49", 13),
        };

        /// <summary>
        /// Fills only the second and fifth type-code boxes, which pick the cooling and
        /// oil-treatment letters the tests depend on; the caller owns the returned form and must
        /// dispose it.
        /// </summary>
        private static FormDriver WithTypeCode(string type2, string type5)
        {
            var form = new FormDriver();
            form.Type("tBox_type2", type2);
            form.Type("tBox_type5", type5);
            return form;
        }

        /// <summary>The page in front (pages share one place, front first in the z-order) must be the one the counter names.</summary>
        private static void AssertOnCountedPage(FormDriver form, string after)
        {
            // Sorts the visible panels by child index, lowest first; in WinForms index 0 is the
            // front of the z-order, so the first entry is the page the user sees. For example, if
            // P3 and P4 are both visible and P4 has index 0, shown is P4,P3, and the check passes
            // only when Page is 4.
            var shown = Enumerable.Range(1, 35).Select(n => "P" + n).Where(p => form.Get<Panel>(p).Visible)
                .OrderBy(p => form.Form.Controls.GetChildIndex(form.Get<Panel>(p))).ToList();
            // FirstOrDefault gives null when no panel is visible, so the check fails with the list
            // of shown panels instead of throwing.
            Assert.True(shown.FirstOrDefault() == "P" + form.Page, $"after {after}: Page {form.Page}, shown {string.Join(",", shown)}");
        }

        /// <summary>
        /// Forward on page 1 (button43) is refused while the type code is incomplete: boxes 1 and 2
        /// alone still leave the error label up and Page at 1, and only after box 5 is filled does
        /// the form move on.
        /// </summary>
        [Fact]
        public void FirstPageTakesTheTypeCode()
        {
            using (var form = new FormDriver())
            {
                form.Click("button43");
                Assert.True(form.Get<Label>("lblErrorTypecode").Visible);
                form.TypeKeys("tBox_type1", "abc");
                form.TypeKeys("tBox_type2", "AAF");
                form.Click("button43");
                Assert.True(form.Get<Label>("lblErrorTypecode").Visible);
                Assert.Equal(1, form.Page);

                form.TypeKeys("tBox_type5", "0a");
                form.Click("button43");

                // Keys typed in lower case end up upper-cased in the boxes.
                Assert.Equal("ABC", form.Get<TextBox>("tBox_type1").Text);
                Assert.Equal("0A", form.Get<TextBox>("tBox_type5").Text);
                Assert.False(form.Get<Label>("lblErrorTypecode").Visible);
                AssertOnCountedPage(form, "button43");
                // The checklist panel appears once the first step page is reached.
                Assert.True(form.Get<Panel>("Panel_Check").Visible);
            }
        }

        /// <summary>
        /// All cases share one form, so each case sees the state left by the cases before it.
        /// Letters are matched case-insensitively ("xxb" and "xxA" both decode), and for tBox_type2
        /// only the third character counts.
        /// </summary>
        [Fact]
        public void TypeCodeLettersSelectTheUnit()
        {
            using (var form = new FormDriver())
            {
                // Box, text, label, shown text; typed in order, so an unknown letter shows what it keeps.
                var cases = new[]
                {
                    ("tBox_type2", "xxA", "lblConfigCool", "Water cooling"),
                    ("tBox_type2", "xxb", "lblConfigCool", "Water cooling with\r\nwater valve"),
                    ("tBox_type2", "xxC", "lblConfigCool", "Water cooling with self\r\nregulating water valve"),
                    ("tBox_type2", "xxf", "lblConfigCool", "Compressor cooling"),
                    ("tBox_type2", "xxZ", "lblConfigCool", "No cooling detected"),
                    ("tBox_type3", "AB", "lblConfigDrive1", "A10FZO010-MS2N10"),
                    ("tBox_type3", "gaA", "label283", "HCS03-0070"),
                    ("tBox_type3", "gaA", "lblConfigDrive1", "A10VZO045-MS2N07"),
                    ("tBox_type3", "HxB", "label282", "100A"),
                    ("tBox_type3", "HxB", "lblConfigDrive1", "No pump-No motor"),
                    ("tBox_type3", "Dbc", "label283", "HCS03-0150"),
                    ("tBox_type4", "eB", "lblConfigDrive2", "A10FZO063-MS2N10"),
                    ("tBox_type4", "F", "lblConfigDrive2", "No second drive"),
                    ("tBox_type5", "0A", "lblConfigOilCool", "No oil cooling"),
                    ("tBox_type5", "bB", "lblConfigOilCool", "10kW oil cooling"),
                    ("tBox_type5", "bB", "lblConfigOilTreat", "Pressure filter\r\nReturn flow filter"),
                    ("tBox_type5", "AD", "lblConfigOilTreat", "Pressure filter\r\nReturn flow filter\r\nDegassing module\r\nDewatering module"),
                    ("tBox_type5", "bA", "lblConfigOilTreat", "Pressure filter"),
                    ("tBox_type5", "A", "lblConfigOilTreat", ""),
                };
                // Each case is checked right after its own typing, because a later case in the
                // same box would overwrite the label.
                foreach (var (box, text, label, shown) in cases)
                {
                    form.Type(box, text);
                    // Assert.True with a message is used instead of Assert.Equal so that a failure
                    // names the box, the typed text and the label.
                    Assert.True(shown == form.Get<Label>(label).Text, $"{box} {text}: {label} shows \"{form.Get<Label>(label).Text}\"");
                }

                // What the later pages and the protocol read: cooling Z kept the compressor, and the
                // treatment corrected from D to A dropped the degassing and dewatering modules.
                Assert.Equal(3, form.Get<int>("CoolType"));
                // These are private fields read by name; cooling stays "Yes" because the unknown Z
                // left the compressor setting in place.
                Assert.Equal("Yes", form.Get<string>("Cooling"));
                // returnFilter follows the last treatment typed, "A", whose label is empty.
                Assert.Equal("No", form.Get<string>("returnFilter"));
                Assert.False(form.Get<bool>("Degassing") || form.Get<bool>("Dewater"));
                // Typing "AC" sets both flags again, so the flags follow the latest treatment
                // letter instead of staying cleared.
                form.Type("tBox_type5", "AC");
                Assert.True(form.Get<bool>("Degassing") && form.Get<bool>("Dewater"));
            }
        }

        /// <summary>
        /// Walks the whole Steps route with cooling A and treatment D. After each click,
        /// timer1_Tick is called directly so whatever that handler updates is applied before the
        /// page and the ticks are checked.
        /// </summary>
        [Fact]
        public void StepPagesTickTheChecklist()
        {
            using (var form = WithTypeCode("xxA", "0D"))
            {
                form.Click("button43");
                foreach (var (button, ticked) in Steps)
                {
                    form.Click(button);
                    form.Call("timer1_Tick");
                    AssertOnCountedPage(form, button);
                    // A row counts as ticked only when its ForeColor equals Dark.
                    var rows = Enumerable.Range(1, 13).Where(n => form.Get<Label>("lbl_check" + n).ForeColor == Dark);
                    // SequenceEqual against Range(1, ticked) requires the ticks to be an unbroken
                    // run from row 1: after btnContinue2 exactly rows 1 to 5 must be ticked, and
                    // for button55 no row may be ticked.
                    Assert.True(rows.SequenceEqual(Enumerable.Range(1, ticked)), $"after {button}: ticked {string.Join(",", rows)}");
                }
                // label208 shows the number of the page reached after the last forward button.
                Assert.Equal("27", form.Get<Label>("label208").Text);
            }
        }

        /// <summary>The compressor cooler's checklist: row 3 its own, rows 4 and 5 hidden, no shown row over another.</summary>
        private static void AssertCompressorRowsApart(FormDriver form, string after)
        {
            // Requires the visible rows to be exactly this list and to step down by 50 pixels
            // each. The hidden rows 4 and 5 must therefore leave no gap: row 6 sits 50 below row
            // 3.
            var shown = Enumerable.Range(1, 13).Where(n => form.Get<Label>("lbl_check" + n).Visible).ToList();
            Assert.True(shown.SequenceEqual(new[] { 1, 2, 3, 6, 7, 8, 9, 10, 11, 12, 13 }), $"after {after}: shown {string.Join(",", shown)}");
            Assert.Equal("The compressor cooler is connected", form.Get<Label>("lbl_check3").Text);
            var tops = shown.Select(n => form.Get<Label>("lbl_check" + n).Top).ToList();
            Assert.True(tops.Zip(tops.Skip(1), (upper, lower) => lower - upper).All(gap => gap == 50), $"after {after}: rows at {string.Join(",", tops)}");
        }

        /// <summary>
        /// Compressor cooling (letter F) is checked twice: once after the forward steps, and again
        /// after a header jump to lbl_Electronic, so the row layout must also hold when the page is
        /// reached by a jump.
        /// </summary>
        [Fact]
        public void CompressorCoolingShowsItsOwnChecklistRowsApart()
        {
            using (var form = WithTypeCode("xxF", "0A"))
            {
                form.Click("button43");
                // Up to P20, the last step page that shows the checklist.
                foreach (var (button, _) in Steps.Take(15)) form.Click(button);
                Assert.Equal("Compressor cooling unit", form.Get<Label>("label10").Text);
                AssertCompressorRowsApart(form, "the steps");

                form.Click("lbl_Electronic");
                AssertCompressorRowsApart(form, "the jump");
            }
        }

        /// <summary>
        /// Header labels jump straight to their section's page and turn Dark. After that, a fixed
        /// chain of back buttons must return to page 1, with the counter matching the front panel
        /// after every click.
        /// </summary>
        [Fact]
        public void HeaderJumpsAndBackButtonsKeepThePageCounter()
        {
            using (var form = new FormDriver())
            {
                // Every section but Preparation needs the type code first.
                form.Click("lbl_Cooling");
                // Before any type code is typed, the jump is refused with the error label, and the
                // counter must still match the page in front.
                Assert.True(form.Get<Label>("lblErrorTypecode").Visible);
                AssertOnCountedPage(form, "lbl_Cooling");

                form.Type("tBox_type2", "xxA");
                form.Type("tBox_type5", "0A");
                // Order matters: the last jump, lbl_commis to page 21, is where the back chain
                // below starts.
                var jumps = new[] { ("lbl_PuttingUp", 3), ("lbl_Cooling", 4), ("lbl_Hydraulic", 5), ("lbl_Electronic", 11), ("lbl_Dashboard", 35), ("lbl_Preparation", 1), ("lbl_commis", 21) };
                foreach (var (label, page) in jumps)
                {
                    form.Click(label);
                    Assert.Equal(page, form.Page);
                    AssertOnCountedPage(form, label);
                    // The clicked header label takes the Dark colour, marking the current section.
                    Assert.Equal(Dark, form.Get<Label>(label).ForeColor);
                }

                // Back from P21 to P1, with the DI/DO detour through P14 on the way.
                var backs = new[]
                {
                    "button35", "button33", "button32", "button28", "button25", "button68", "button71", "button12",
                    "button8", "button11", "button14", "button71", "button13", "button12",
                    "button6", "btnBack14", "btnBack11", "btnBack10", "btnBack9", "button2", "btnBack4", "btnBack1", "button56",
                };
                // Each button must belong to the page the previous click left in front. button71
                // and button12 are each clicked twice, so their pages come to the front twice on
                // this route.
                foreach (string button in backs)
                {
                    form.Click(button);
                    AssertOnCountedPage(form, button);
                }
                Assert.Equal(1, form.Page);
            }
        }

        /// <summary>Opens the summary page the way a user without a drive can: Dashboard, then Back.</summary>
        private static void OpenSummary(FormDriver form)
        {
            // The Dashboard jump goes to page 35, and button65 is the Back button that opens the
            // summary there.
            form.Click("lbl_Dashboard");
            form.Click("button65");
            AssertOnCountedPage(form, "button65");
        }

        /// <summary>
        /// With a fresh type code, all six step states read INCOMPLETE. Clicking label221 toggles
        /// the first step's field between heights 32 and 282 and shows or hides its explanation.
        /// Setting the drive flags and opening the page again turns the state to DONE.
        /// </summary>
        [Fact]
        public void SummaryFoldsOutEachStep()
        {
            using (var form = WithTypeCode("xxA", "0A"))
            {
                OpenSummary(form);
                var states = new[] { "label104", "label98", "label92", "label88", "label162", "label211" };
                Assert.All(states, state => Assert.Equal("INCOMPLETE", form.Get<Label>(state).Text));
                // This type code (cooling A, treatment 0A) selects the fieldbus test title.
                Assert.Equal("FIELDBUS TEST", form.Get<Label>("label89").Text);

                form.Click("label221");
                Assert.Equal(282, form.Get<Panel>("field1").Height);
                // While field1 is unfolded, field2 below it is hidden.
                Assert.False(form.Get<Panel>("field2").Visible);
                Assert.StartsWith("The bleeding of the drive has not been started.", form.Get<Label>("lblContent").Text);
                form.Click("label221");
                Assert.Equal(32, form.Get<Panel>("field1").Height);
                // Folding back shows the later fields again (field6 stands for them) and hides the
                // explanation text.
                Assert.True(form.Get<Panel>("field6").Visible && !form.Get<Label>("lblContent").Visible);

                // A finished bleeding (the drive job's flags) shows as done when the page is built again.
                form.Set("bleedingstart", true);
                form.Set("bleedingDone", true);
                // button15 and then button65 build the summary again, and the rebuilt page reads
                // the new flags.
                form.Click("button15");
                form.Click("button65");
                Assert.Equal("DONE", form.Get<Label>("label104").Text);
                form.Click("label221");
                Assert.StartsWith("The bleeding of the drive has been done.", form.Get<Label>("lblContent").Text);
            }
        }

        /// <summary>
        /// Checks that the protocol lands on the Desktop inside FormDriver.Home, that exactly one
        /// PDF with two pages results, and that btn_PDF is enabled again afterwards.
        /// </summary>
        [Fact]
        public void PdfProtocolIsWrittenToTheDesktop()
        {
            string desktop = Path.Combine(FormDriver.Home, "Desktop");
            // Guards the later file searches: the form saves to the Desktop special folder, which
            // must be the same folder searched here.
            Assert.Equal(desktop, Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            // An unknown oil-cooling letter leaves that answer unset; the protocol prints it empty.
            using (var form = WithTypeCode("xxA", "XA"))
            {
                OpenSummary(form);
                Exception opening = null;
                // Answer clicks OK on each message box raised while the action runs and returns
                // their texts. The click is wrapped in Record.Exception so that an exception from
                // opening the file is kept and the messages can still be checked.
                var messages = form.Answer(DialogResult.OK, () => opening = Record.Exception(() => form.Click("btn_PDF")));

                Assert.Equal(new[] { "PDF created and saved to your Desktop" }, messages);
                // The finished file is then opened; Mono has no program for it here and throws.
                Assert.True(opening == null || opening is Win32Exception, "opening threw " + opening);
                Assert.True(form.Get<Button>("btn_PDF").Enabled);
            }
            // After the run, no .png files are left on the Desktop.
            Assert.Empty(Directory.GetFiles(desktop, "*.png"));
            // Assert.Single fails if there is no such file or more than one, which is why the file
            // is deleted in the finally block below.
            string pdf = Assert.Single(Directory.GetFiles(desktop, "*_Commissioning_Protocol.pdf"));
            try
            {
                // Reads the whole file as text only to compare its first four characters with the
                // PDF signature.
                Assert.Equal("%PDF", File.ReadAllText(pdf).Substring(0, 4));
                // Import mode opens the file read-only for PdfSharp; the protocol is expected to
                // have two pages.
                Assert.Equal(2, PdfReader.Open(pdf, PdfDocumentOpenMode.Import).PageCount);
            }
            finally
            {
                // Deleting in finally keeps the Single check valid for the next run even when an
                // assertion above fails.
                File.Delete(pdf);
            }
        }

        [Fact]
        public void CloseButtonClosesTheWindow()
        {
            using (var form = new FormDriver())
            {
                // button63 closes the window, which disposes the form; the using block still
                // disposes the driver afterwards.
                form.Click("button63");
                Assert.True(form.Form.IsDisposed);
            }
        }
    }
}
