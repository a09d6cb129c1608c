/*
 * Exercises the SiP logic jobs against a live TCPConnection from the shared LibraryStandIn
 * fixture, and the symbol conversions they rely on. Each connected test opens its own connection,
 * calls Begin on a job and then End, and checks the values End hands back through its out
 * parameters. Some tests reuse one job for a second Begin/End pair on the same connection. The
 * tests without a connection check SymbolDescription, SymbolHelperClass, MldTime and SymbolNode
 * directly. Collection("Drive") keeps these tests from running in parallel with any other class in
 * that xUnit collection.
 */
using System;
using System.Linq;
using BelriNor.SiP;
using BelriNor.SiP.Client;
using BelriNor.SiP.Client.Jobs.LogicJobs;
using Xunit;

namespace Tests
{
    /// <summary>The SiP logic jobs through TCPConnection against the stand-in's library.txt, and the symbol rules they rest on.</summary>
    [Collection("Drive")]
    public class SipLogicTests : IClassFixture<LibraryStandIn>
    {
        /// <summary>
        /// Prefix joined to short symbol names, so "grid[1,2]" becomes the full path
        /// "Application.Main.grid[1,2]".
        /// </summary>
        private const string Main = "Application.Main.";
        /// <summary>
        /// xUnit builds one fixture for the whole class and hands the same instance to every test's
        /// constructor.
        /// </summary>
        private readonly LibraryStandIn _standIn;

        public SipLogicTests(LibraryStandIn standIn)
        {
            _standIn = standIn;
        }

        /// <summary>
        /// Turns spaced hex text into bytes, two digits per byte, so the expected values can be
        /// grouped for reading.
        /// </summary>
        private static byte[] Hex(string hex)
        {
            hex = hex.Replace(" ", string.Empty);
            // Example: "0A 1F" becomes "0A1F", which has length 4, so there are two pairs, giving
            // bytes 0x0A and 0x1F. A stray odd digit at the end is dropped by the integer
            // division.
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
        }

        [Fact]
        public void ReadApplicationsListsTheApplication()
        {
            using (TCPConnection connection = _standIn.Connect())
            using (var job = new ReadApplicationsJob())
            {
                // Begin sends the request, and End gives the outcome through out parameters. The
                // asserts only check the error code and the application names.
                job.Begin(connection, 0, null, null);
                job.End(out CommonErrorCode error, out uint sercosError, out string[] applications);
                Assert.Equal(CommonErrorCode.NO_ERROR, error);
                Assert.Equal(new[] { "PumpControl" }, applications);
            }
        }

        [Fact]
        public void ReadNodesGivesTheNodesBelowAPathAndRefusesAnUnknownOne()
        {
            using (TCPConnection connection = _standIn.Connect())
            {
                var job = new ReadNodesJob();
                job.Begin(connection, "Application.Main", 0, null, null);
                job.End(out CommonErrorCode error, out uint sercosError, out SymbolNode[] nodes);
                // Children are listed only one level below the path, and the count 34 belongs to
                // the fixture's symbol set.
                Assert.Equal(34, nodes.Length);
                Assert.Equal(new[] { "enable:Leafe", "valves:Array" }, new[] { nodes[0], nodes[19] }.Select(n => n.Name + ":" + n.Type));
                // The same job object is reused for a second request on the same connection.
                job.Begin(connection, "Application.Nope", 0, null, null);
                job.End(out error, out sercosError, out nodes);
                // An unknown path does not throw. End reports SERVICE_SPECIFIC with sercos code
                // 0x1003 and an empty node array.
                Assert.Equal(new object[] { CommonErrorCode.SERVICE_SPECIFIC, 0x1003u, 0 }, new object[] { error, sercosError, nodes.Length });
            }
        }

        [Fact]
        public void ReadSymbolDescriptionOfAnArrayAndOfOneElement()
        {
            using (TCPConnection connection = _standIn.Connect())
            {
                var job = new ReadSymbolDescriptionJob();
                job.Begin(connection, Main + "grid", 0, null, null);
                job.End(out CommonErrorCode error, out uint sercosError, out ushort type, out ushort access, out uint typeSize, out uint dimension, out SymbolDimensionDetails[] dimensions);
                Assert.Equal(new object[] { (ushort)3, (ushort)3, 2u, 2u }, new object[] { type, access, typeSize, dimension });
                // The bounds look inclusive: [0,1] by [1,3] gives 2 × 3 = 6 elements, which
                // matches the six values in the two-dimensional case of the conversion theory
                // below.
                Assert.Equal(new[] { new SymbolDimensionDetails(0, 1), new SymbolDimensionDetails(1, 3) }, dimensions);
                // Round-trips the dimension list through its byte form and expects equal details
                // back.
                Assert.Equal(dimensions, SymbolDimensionDetails.ParseFromByteArray(SymbolDimensionDetails.ParseToByteArray(dimensions), 0));
                job.Begin(connection, Main + "grid[1,2]", 0, null, null);
                job.End(out error, out sercosError, out type, out access, out typeSize, out dimension, out dimensions);
                // An element reports the array's type and size but dimension 0.
                Assert.Equal(new object[] { (ushort)3, 2u, 0u }, new object[] { type, typeSize, dimension });
            }
        }

        /// <summary>One symbol of each kind the code decodes, read by its data and decoded by its description.</summary>
        [Theory]
        [InlineData("enable", "True")]
        [InlineData("cycles", "4000000000")]
        [InlineData("position", "-100000")]
        [InlineData("pressure", "215.25")]
        [InlineData("label", "Pump A")]
        [InlineData("started", "DT#2023-11-14-22:13:20")]
        [InlineData("grid[1,2]", "5")]
        public void ReadSymbolOnlyDataOfEachKind(string symbol, string expected)
        {
            using (TCPConnection connection = _standIn.Connect())
            using (var job = new ReadSymbolOnlyDataJob())
            {
                // The description is fetched first because both ParseBytesToValue and
                // ConvertSymbolValueAsString need its type and size to read the raw data.
                SymbolDescription description = SymbolHelperClass.GetSymbolDescription(connection, 0, Main + symbol, out CommonErrorCode error, out uint sercosError);
                job.Begin(connection, Main + symbol, 0, null, null);
                job.End(out error, out sercosError, out uint length, out byte[] data);
                SymbolHelperClass.ParseBytesToValue(description, data, out int parsingError, out object value);
                Assert.Equal(expected, SymbolHelperClass.ConvertSymbolValueAsString(description, value));
            }
        }

        [Fact]
        public void ReadSymbolEverythingGivesDescriptionDimensionsAndData()
        {
            using (TCPConnection connection = _standIn.Connect())
            using (var job = new ReadSymbolEverythingJob())
            {
                job.Begin(connection, Main + "names", 0, null, null);
                job.End(out CommonErrorCode error, out uint sercosError, out ushort type, out ushort access, out uint typeSize, out uint stringSize, out SymbolDimensionDetails[] dimensions, out byte[] data);
                // The 33 data bytes are 3 elements (bounds 0 to 2) of 11 bytes each (string size
                // 11, type size 1).
                Assert.Equal(new object[] { (ushort)5, (ushort)3, 1u, 11u, 33 }, new object[] { type, access, typeSize, stringSize, data.Length });
                Assert.Equal(new[] { new SymbolDimensionDetails(0, 2) }, dimensions);
                // The second element starts at byte 11, right after the first 11-byte slot.
                Assert.Equal("outlet", System.Text.Encoding.ASCII.GetString(data, 11, 6));
            }
        }

        [Fact]
        public void WriteSymbolDataIsReadBackAndAWrongLengthIsRefused()
        {
            using (TCPConnection connection = _standIn.Connect())
            {
                var write = new WriteSymbolDataJob();
                // Only element 2 is written, 4 bytes long, and the length argument must match that
                // element's size.
                write.Begin(connection, Main + "speeds[2]", 0, 4, Hex("0000C8C1"), null, null);
                write.End(out CommonErrorCode error, out uint sercosError);
                Assert.Equal(CommonErrorCode.NO_ERROR, error);
                var read = new ReadSymbolOnlyDataJob();
                read.Begin(connection, Main + "speeds", 0, null, null);
                read.End(out error, out sercosError, out uint length, out byte[] data);
                // Reading the whole array back gives 16 bytes. The written bytes sit in the third
                // 4-byte group, at bytes 8 to 11, and the other elements are unchanged.
                Assert.Equal(Hex("0000003F 0000C03F 0000C8C1 00006040"), data);
                // A 2-byte write to a 4-byte element is refused with SERVICE_SPECIFIC and sercos
                // code 0x2005.
                write.Begin(connection, Main + "speeds[2]", 0, 2, Hex("0000"), null, null);
                write.End(out error, out sercosError);
                Assert.Equal(new object[] { CommonErrorCode.SERVICE_SPECIFIC, 0x2005u }, new object[] { error, sercosError });
            }
        }

        /// <summary>Text to value to bytes and bytes to value to text, for each type, size and an array in two dimensions.</summary>
        [Theory]
        [InlineData("Readwrite [] BinaryNumberBinary 1 0", "True", "01")]
        [InlineData("Readwrite [] UnsignedIntegerUnsignedDecimal 2 0", "1200", "B004")]
        [InlineData("Readwrite [] UnsignedIntegerHexadecimal 4 0", "DEADBEEF", "EFBEADDE")]
        [InlineData("Readwrite [] IntegerSignedDecimal 8 0", "-2", "FEFFFFFFFFFFFFFF")]
        [InlineData("Readwrite [] FloatingPointNumber 4 0", "12.5", "00004841")]
        [InlineData("Readwrite [] FloatingPointNumber 8 0", "-0.5", "000000000000E0BF")]
        [InlineData("Readwrite [] String 1 6", "Pump", "50756D700000")]
        [InlineData("Readwrite [] String 2 3", "Ok", "4F006B000000")]
        [InlineData("Readwrite [] DateAndTime 4 0", "DT#2023-11-14-22:13:20", "00F15365")]
        [InlineData("Readwrite [] DateAndTime 8 0", "LTIME#1d1h1m1s1ms2us3ns", "134A0F00 CD5F0100")]
        [InlineData("Readwrite [] Time 4 0", "TIME#1d1h1m1s1ms", "C9385E05")]
        [InlineData("Readwrite [] Time 8 0", "LTIME#1d1h1m1s1ms2us3ns", "130CF9F5E8510000")]
        [InlineData("Readwrite [0,1][1,3] IntegerSignedDecimal 2 0", "1 2 3 4 5 -6", "0100 0200 0300 0400 0500 FAFF")]
        [InlineData("Readwrite [1,2] UnsignedIntegerHexadecimal 1 0", "A 1F", "0A1F")]
        public void SymbolValuesConvertBetweenTextAndBytes(string description, string text, string bytes)
        {
            // Each case goes text to value to bytes, checks the bytes, then goes bytes to value to
            // text and expects the input text again. For "String 2 3", three 2-byte characters
            // make six bytes, and "Ok" is filled out with zeros.
            SymbolDescription symbol = SymbolDescription.Parse(description);
            object value = SymbolHelperClass.ConvertValueAsStringToSymbolValue("s", text, symbol);
            SymbolHelperClass.ConvertSymbolValueToBytes("s", value, symbol, out byte[] encoded);
            Assert.Equal(Hex(bytes), encoded);
            SymbolHelperClass.ParseBytesToValue(symbol, Hex(bytes), out int parsingError, out object decoded);
            Assert.Equal(text, SymbolHelperClass.ConvertSymbolValueAsString(symbol, decoded));
        }

        [Fact]
        public void TimesMayLeaveOutTheUnitsBeforeTheirMilliseconds()
        {
            // The leading day, hour, minute and second units may be left out, and ToString always
            // writes every unit, with 0 for those left out.
            Assert.Equal("TIME#0d0h0m0s500ms", MldTime.Parse("TIME#500ms").ToString());
            Assert.Equal("LTIME#0d0h0m0s500ms0us0ns", MldLTime.Parse("LTIME#500ms").ToString());
        }

        [Fact]
        public void ValuesTheSymbolCannotHoldAreRefused()
        {
            SymbolDescription text = SymbolDescription.Parse("Readwrite [] String 1 6");
            // Six characters are refused for a six-byte string symbol, while "Pump" with four
            // characters fits with two zero bytes.
            Assert.Throws<Exception>(() => SymbolHelperClass.ConvertSymbolValueToBytes("s", "Pumps!", text, out byte[] encoded));
            SymbolDescription date = SymbolDescription.Parse("Readwrite [] DateAndTime 4 0");
            // A 1969 date is refused for the 4-byte DateAndTime form.
            Assert.Throws<Exception>(() => SymbolHelperClass.ConvertSymbolValueToBytes("s", new MldDateAndTime(1969, 12, 31, 23, 59, 59), date, out byte[] encoded));
            // An Undefined type does not throw. It reports SipSymbolUndefinedDisplayFormat through
            // parsingError.
            SymbolHelperClass.ParseBytesToValue(SymbolDescription.Parse("Readwrite [] Undefined 4 0"), new byte[4], out int parsingError, out object value);
            Assert.Equal(SymbolHelperClass.SipSymbolUndefinedDisplayFormat, parsingError);
        }

        /// <summary>A node is its type, the byte length of its UTF-8 name and the name.</summary>
        [Fact]
        public void SymbolNodesDecodeTypeLengthAndUtf8Name()
        {
            // The first node has type 0, name length 4 and "Main". The second has type 3 and name
            // length 8 for seven characters, because "ä" takes two bytes in UTF-8.
            SymbolNode[] nodes = SymbolNode.ParseFromBytes(Hex("00000000 04000000 4D61696E 03000000 08000000 56656E74696CC3A4"));
            Assert.Equal(new[] { "Main:Branch", "Ventilä:Array" }, nodes.Select(n => n.Name + ":" + n.Type));
        }
    }
}
