/*
 * Exercises the drive library's logic interface end to end. Each test opens a connection through
 * the shared LibraryStandIn, hands its Logic and the connection to a lambda, and disposes the
 * connection afterwards. The class runs in the "Drive" collection, so it never runs in parallel
 * with the other classes that change the same Device values. Tests that write a value put the old
 * one back, so later tests see the same starting values. Covered are application information and
 * commands, the symbol tree, symbol descriptions, reads and writes of each type, and the error
 * codes raised for bad input.
 */
using System;
using System.Linq;
using BelriNor.SiP;
using Xunit;
using ZALROVO.Enums;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.Logic;
using ZALROVO.Structures;

namespace Tests
{
    /// <summary>The logic jobs of connection.Logic through new ZALROVOConnection() against the stand-in's library.txt.</summary>
    [Collection("Drive")]
    public class ZalrovoLogicTests : IClassFixture<LibraryStandIn>
    {
        /// <summary>
        /// Prefix of every symbol under the Main branch, so for example "enable" becomes
        /// "Application.Main.enable".
        /// </summary>
        private const string Main = "Application.Main.";
        /// <summary>
        /// xUnit creates this once for the class; tests change its Device directly to steer what
        /// the library reads.
        /// </summary>
        private readonly LibraryStandIn _standIn;

        public ZalrovoLogicTests(LibraryStandIn standIn)
        {
            _standIn = standIn;
        }

        /// <summary>
        /// Disposes the connection even when an assertion throws, so a failing test does not leave
        /// it open for the next one. The job also gets the connection so it can read raw parameters
        /// such as P-0-1350 beside the logic calls.
        /// </summary>
        private void WithLogic(Action<ILogicWithAxes, IEALConnection> job)
        {
            using (IEALConnection connection = _standIn.ConnectDrive()) job(connection.Logic, connection);
        }

        [Fact]
        public void ApplicationCountNamesAndInformation()
        {
            WithLogic((logic, _) =>
            {
                // The Device holds exactly one application, so index 0 is the only valid one. The
                // count, the name list, GetNameOfApplication and the Applications indexer must all
                // agree on it.
                Assert.Equal(1, logic.GetNumberOfApplications());
                Assert.Equal(new[] { "PumpControl" }, logic.GetAllApplicationNames());
                Assert.Equal("PumpControl", logic.GetNameOfApplication(0));
                Assert.Equal("PumpControl", logic.Applications[0].NameOfApplication);
                ApplicationInfo info = logic.GetApplication(0).GetInfoOfApplication();
                // The six date and time fields are compared as one array, so a single mismatch
                // shows every field at once.
                Assert.Equal(new uint[] { 2023, 11, 14, 22, 13, 20 }, new[] { info.dateTime.year, info.dateTime.month, info.dateTime.day, info.dateTime.hour, info.dateTime.minute, info.dateTime.second });
                Assert.Equal(new[] { "PumpControl", "Hydraulic pump logic", "1.2.0", "Stand-in", "" }, new[] { info.name, info.description, info.Version, info.author, info.profile });

                // A name filling its 16 words has no terminator: it ends with its field; "Hi" is word 18, low byte first.
                _standIn.Device.Set("P-0-1363.0.0", "0 0" + string.Concat(Enumerable.Repeat(" 0x41414141", 16)) + " 0x00006948" + string.Concat(Enumerable.Repeat(" 0", 303)));
                // Reading again after the Set shows GetInfoOfApplication reads P-0-1363 afresh.
                // The 16 words of 0x41414141 give 16 × 4 = 64 characters, and the trailing zero
                // words leave the version empty.
                info = logic.Applications[0].GetInfoOfApplication();
                Assert.Equal(new[] { new string('A', 64), "Hi", "" }, new[] { info.name, info.description, info.Version });
            });
        }

        /// <summary>Each command waits for its state through P-0-1351 and leaves its P-0-1350 bit cleared.</summary>
        [Fact]
        public void StartStopAndResetsWaitForTheirState()
        {
            // Start, stop and reset exist both on the IApplication and on logic; the test mixes
            // the two to show they act on the same application.
            WithLogic((logic, connection) =>
            {
                IApplication application = logic.Applications[0];
                application.StartApplication(100);
                Assert.Equal(ApplicationState.STATE_RUN, application.GetStateOfApplication());
                // A P-0-1350 word of all zeros, read through connection.Parameter, is how the test
                // sees that the start bit was cleared again.
                Assert.Equal("0b0000.0000.0000.0000", connection.Parameter.ReadDataAsString("P-0-1350.0.0"));
                logic.StopApplication(100);
                Assert.Equal(ApplicationState.STATE_STOP, application.GetStateOfApplication());
                // Warm and cold resets both leave the application stopped, so each round starts it
                // again first.
                foreach (ApplicationResetMode mode in new[] { ApplicationResetMode.RESET_WARM, ApplicationResetMode.RESET_COLD })
                {
                    logic.StartApplication(100);
                    application.ResetApplication(mode, 100);
                    Assert.Equal(ApplicationState.STATE_STOP, application.GetStateOfApplication());
                }
                // An origin reset removes the application: the state becomes STATE_NONE and the
                // count 0. Index 0 is then out of range, and GetNameOfApplication throws with the
                // code checked below.
                logic.ResetApplication(ApplicationResetMode.RESET_ORIGIN, 100);
                Assert.Equal(ApplicationState.STATE_NONE, application.GetStateOfApplication());
                Assert.Equal(0, logic.GetNumberOfApplications());
                Assert.Equal(-263979002, Assert.Throws<ZALROVOException>(() => logic.GetNameOfApplication(0)).ExceptionValue);
                Assert.Equal("0b0000.0000.0000.0000", connection.Parameter.ReadDataAsString("P-0-1350.0.0"));
                // The IApplication taken before the origin reset can still start it, which brings
                // the count back to 1.
                application.StartApplication(100);
                Assert.Equal(1, logic.GetNumberOfApplications());
            });
        }

        [Fact]
        public void SymbolsOfTheApplicationWalkTheBranchesToLeavesAndArrays()
        {
            WithLogic((logic, _) =>
            {
                // The cast shows the returned object is a string array. Its 35 entries hold Main's
                // symbols at index 0 and 19 and Diag's status as the last one.
                var symbols = (string[])logic.Applications[0].GetSymbolsOfApplication();
                Assert.Equal(35, symbols.Length);
                Assert.Equal(new[] { Main + "enable", Main + "valves", "Application.Diag.status" }, new[] { symbols[0], symbols[19], symbols[34] });
                // ReadNodes returns only the direct children of the given path, and both children
                // are branches rather than leaves.
                SymbolNode[] nodes = logic.ReadNodes("Application");
                Assert.Equal(new[] { "Main", "Diag" }, Array.ConvertAll(nodes, n => n.Name));
                Assert.All(nodes, n => Assert.Equal(ZALROVO.Structures.SymbolNodeType.Branch, n.Type));
            });
        }

        [Fact]
        public void InformationOfSymbolGivesTypeAccessSizeAndDimensions()
        {
            WithLogic((logic, _) =>
            {
                // grid holds 2-byte signed integers in two dimensions. The bounds 0..1 and 1..3
                // give 2 × 3 = 6 elements, matching the six shorts read from it in the next test.
                ZALROVO.Structures.SymbolDescription grid = logic.GetInformationOfSymbol(Main + "grid");
                Assert.Equal(new object[] { Symbol_Type_DispayFormat.Integer_SignedDecimal, ZALROVO.Structures.SymbolAccessRights.READWRITE, 2u, 2u },
                    new object[] { grid.TypeAndDispayFormat, grid.AccessRight, grid.TypeSize, grid.NumberOfDimensions });
                Assert.Equal(new[] { 0, 1, 1, 3 }, new[] { grid.DimensionDetails[0].StartIndex, grid.DimensionDetails[0].EndIndex, grid.DimensionDetails[1].StartIndex, grid.DimensionDetails[1].EndIndex });
            });
        }

        /// <summary>Each type and size comes back as its own .NET type.</summary>
        [Theory]
        [InlineData("enable", true)]
        [InlineData("mode", (byte)3)]
        [InlineData("count", (ushort)1200)]
        [InlineData("cycles", 4000000000u)]
        [InlineData("total", 18000000000000000000ul)]
        [InlineData("offset", (sbyte)-5)]
        [InlineData("delta", (short)-300)]
        [InlineData("position", -100000)]
        [InlineData("energy", -5000000000L)]
        [InlineData("flags", (ushort)0xA5)]
        [InlineData("speed", 12.5f)]
        [InlineData("pressure", 215.25)]
        [InlineData("label", "Pump A")]
        [InlineData("comment", "ANSI text")]
        [InlineData("title", "Wide text")]
        [InlineData("positions[2]", -2)]
        public void ReadVariableBySymbolGivesEachType(string symbol, object expected)
        {
            // Assert.Equal on object compares the boxed values, and a boxed byte 3 does not equal
            // a boxed int 3. Each InlineData row therefore casts to the exact .NET type the read
            // must return. "positions[2]" reads a single element by index.
            WithLogic((logic, _) => Assert.Equal(expected, logic.ReadVariableBySymbol(Main + symbol)));
        }

        [Fact]
        public void ReadArraysDateAndTimeTypesAndText()
        {
            WithLogic((logic, _) =>
            {
                // Bool8 arrays come back as sbyte values of 1 and 0.
                Assert.Equal(new sbyte[] { 1, 0, 1, 0 }, logic.ReadVariableBySymbolArrayBool8(Main + "valves"));
                Assert.Equal(new short[] { 1, 2, 3, 4, 5, 6 }, logic.ReadVariableBySymbolArrayShort(Main + "grid"));
                Assert.Equal(new[] { "inlet", "outlet", "bypass" }, logic.ReadVariableBySymbolArrayString(Main + "names"));
                // The second total exceeds long.MaxValue, so the full unsigned 64-bit range must
                // come through.
                Assert.Equal(new ulong[] { 1, 18000000000000000000 }, logic.ReadVariableBySymbolArrayULong(Main + "totals"));
                Assert.Equal(new MLD_Date_And_Time(2023, 11, 14, 22, 13, 20), logic.ReadVariableBySymbol(Main + "started"));
                Assert.Equal(new MLD_LTime(1, 1, 1, 1, 1, 2, 3), logic.ReadVariableBySymbol(Main + "elapsed"));
                Assert.Equal(new[] { new MLD_Date_And_Time(2023, 11, 14, 22, 13, 20), new MLD_Date_And_Time(2023, 11, 14, 23, 13, 20) }, logic.ReadVariableBySymbol(Main + "stamps"));
                Assert.Equal("TIME#1d1h1m1s1ms", logic.ReadVariableBySymbol(Main + "cycle").ToString());
                // The string form gives an IEC-style DT# text for a date and time, and joins the
                // elements of an array with single spaces, as the speeds row shows.
                Assert.Equal("DT#2023-11-14-22:13:20", logic.ReadVariableBySymbolAsString(Main + "started"));
                Assert.Equal("0.5 1.5 2.5 3.5", logic.ReadVariableBySymbolAsString(Main + "speeds"));
            });
        }

        /// <summary>Each type's value written is read back; the old value is written back after.</summary>
        [Theory]
        [InlineData("enable", false)]
        [InlineData("mode", (byte)255)]
        [InlineData("counts", new ushort[] { 1, 2, 65535 })]
        [InlineData("limits", new uint[] { 0, uint.MaxValue })]
        [InlineData("total", ulong.MaxValue)]
        [InlineData("offsets", new sbyte[] { -128, 0, 127 })]
        [InlineData("delta", short.MinValue)]
        [InlineData("positions[1]", int.MaxValue)]
        [InlineData("energies", new[] { long.MinValue, 7L })]
        [InlineData("flags", (ushort)0xBEEF)]
        [InlineData("speeds", new[] { -1.25f, 0f, 1e30f, 3f })]
        [InlineData("pressure", 1e300)]
        [InlineData("label", "Pump C")]
        [InlineData("comment", "ANSI new")]
        [InlineData("title", "Wide new")]
        public void WriteVariableBySymbolOfEachTypeIsReadBack(string symbol, object value)
        {
            // Plural symbols take arrays. Extremes such as 255, ulong.MaxValue, short.MinValue and
            // 1e300 check that no value is cut to a smaller range.
            WithLogic((logic, _) => WriteReadAndRestore(logic, symbol, value));
        }

        /// <summary>
        /// Reads the old value first and writes it back last, so the Device values shared with the
        /// other tests are unchanged.
        /// </summary>
        private static void WriteReadAndRestore(ILogic logic, string symbol, object value)
        {
            object old = logic.ReadVariableBySymbol(Main + symbol);
            logic.WriteVariableBySymbol(Main + symbol, value);
            Assert.Equal(value, logic.ReadVariableBySymbol(Main + symbol));
            logic.WriteVariableBySymbol(Main + symbol, old);
        }

        [Fact]
        public void WriteDateAndTimeTypesTwoDimensionsBool8AndText()
        {
            WithLogic((logic, _) =>
            {
                // Date-and-time and time types are checked in both array and single form. uptime
                // is written with MldLTime, a different type from MLD_LTime.
                WriteReadAndRestore(logic, "stamps", new[] { new MLD_Date_And_Time(2000, 1, 1, 0, 0, 0), new MLD_Date_And_Time(2024, 2, 29, 23, 59, 58) });
                WriteReadAndRestore(logic, "elapsed", new MLD_LTime(2, 3, 4, 5, 6, 7, 8));
                WriteReadAndRestore(logic, "spans", new[] { new MLD_LTime(0, 0, 0, 1, 0, 0, 0), new MLD_LTime(0, 0, 0, 0, 0, 0, 1) });
                WriteReadAndRestore(logic, "uptime", new MldLTime(1, 2, 3, 4, 5, 6, 7));
                // A two-dimensional array is written row by row: {9,8,7},{6,5,4} reads back flat
                // as 9, 8, 7, 6, 5, 4, matching grid's 2 × 3 bounds. The next write restores 1..6.
                logic.WriteVariableBySymbol(Main + "grid", new short[,] { { 9, 8, 7 }, { 6, 5, 4 } });
                Assert.Equal(new short[] { 9, 8, 7, 6, 5, 4 }, logic.ReadVariableBySymbolArrayShort(Main + "grid"));
                logic.WriteVariableBySymbol(Main + "grid", new short[] { 1, 2, 3, 4, 5, 6 });
                // Writing element 1 alone changes only that entry, from 0 to 1.
                logic.WriteVariableBySymbolBool8(Main + "valves[1]", 1);
                Assert.Equal(new sbyte[] { 1, 1, 1, 0 }, logic.ReadVariableBySymbolArrayBool8(Main + "valves"));
                // The -1 written last reads back as 0, so only 1 stays set. The same write also
                // restores the original 1, 0, 1, 0.
                logic.WriteVariableBySymbolArrayBool8(Main + "valves", new sbyte[] { 1, 0, 1, -1 });
                Assert.Equal(new sbyte[] { 1, 0, 1, 0 }, logic.ReadVariableBySymbolArrayBool8(Main + "valves"));
                // The DT# text form round-trips; the last write restores the original timestamp.
                logic.WriteVariableBySymbolAsString(Main + "started", "DT#2030-06-15-12:00:00");
                Assert.Equal("DT#2030-06-15-12:00:00", logic.ReadVariableBySymbolAsString(Main + "started"));
                logic.WriteVariableBySymbolAsString(Main + "started", "DT#2023-11-14-22:13:20");
            });
        }

        [Fact]
        public void MistakesTheCodeChecksFor()
        {
            WithLogic((logic, _) =>
            {
                // Both codes are a shared base value plus an offset, so the unknown symbol and the
                // read-only write differ only in 0x1001 versus 0x2004.
                var unknown = Assert.Throws<NotSupportedZALROVOException>(() => logic.ReadVariableBySymbol(Main + "nope"));
                Assert.Equal(-263913472 + 0x1001, unknown.ExceptionValue);
                var readOnly = Assert.Throws<NotSupportedZALROVOException>(() => logic.WriteVariableBySymbol("Application.Diag.status", (ushort)1));
                Assert.Equal(-263913472 + 0x2004, readOnly.ExceptionValue);
                // For a missing index the Applications indexer returns null, while GetApplication
                // throws. Index 2 in GetNameOfApplication gives a different code from the one seen
                // after an origin reset.
                Assert.Null(logic.Applications[1]);
                Assert.Throws<ZALROVOException>(() => logic.GetApplication(1));
                Assert.Equal(-263979003, Assert.Throws<ZALROVOException>(() => logic.GetNameOfApplication(2)).ExceptionValue);
                // A null array is refused with its own ZALROVOException code; Assert.Throws needs
                // that exact type, so any other exception fails the test.
                Assert.Equal(-264892406, Assert.Throws<ZALROVOException>(() => logic.WriteVariableBySymbolArrayBool8(Main + "valves", null)).ExceptionValue);
                // A 21-character string is longer than label holds, so the write throws.
                Assert.Throws<ZALROVOException>(() => logic.WriteVariableBySymbol(Main + "label", new string('x', 21)));
            });
        }
    }
}
