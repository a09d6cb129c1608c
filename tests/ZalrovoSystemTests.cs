/*
 * Exercises the library's system object through connections made by LibraryStandIn: network
 * settings, identity, clock, system target mode, reboot, diagnoses and firmware transfer. Most
 * tests check what lands in the device's parameters. One class fixture keeps one device for all
 * tests, so any test that changes a shared setting puts it back, often in a finally block. Such
 * settings are the address suite, the language, the operating-hours list and the stored image.
 * Firmware moves in 512-byte blocks and raises OnTransfer, OnFinish and OnError during the
 * transfer. NoImageStandIn builds a device from a copy of library.txt without its tftp lines, so a
 * download finds no file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using ZALROVO.Enums;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.System;
using ZALROVO.Structures;
using ZALROVO.Utils;
using ZALROVO.ZALROVOConnection;

namespace Tests
{
    /// <summary>The library's system jobs (connection.System) through new ZALROVOConnection() against the stand-in.</summary>
    [Collection("Drive")]
    public class ZalrovoSystemTests : IClassFixture<LibraryStandIn>
    {
        /// <summary>
        /// This is the image the device serves under its firmware name. Downloads are compared with
        /// it byte for byte.
        /// </summary>
        private static readonly string Image = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "library-firmware.ibf");

        private readonly LibraryStandIn _standIn;

        public ZalrovoSystemTests(LibraryStandIn standIn)
        {
            _standIn = standIn;
        }

        [Fact]
        public void NetworkOfTheConnectedPortIsReadAndWritten()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                ISystem system = connection.System;
                // The suite comes as address, mask and gateway, the same order SetIpSuite takes.
                Assert.Equal(new[] { "127.0.0.1", "255.255.255.0", "192.0.2.1" }, system.GetIPSuite());
                Assert.Equal("02-00-00-00-00-01", system.GetMacAddress());
                system.SetIpSuite("192.0.2.50", "255.255.0.0", "192.0.2.254");
                Assert.Equal(new[] { "192.0.2.50", "255.255.0.0", "192.0.2.254" }, system.GetIPSuite());
                // The original suite is written back so later tests and connections see the
                // address they expect.
                system.SetIpSuite("127.0.0.1", "255.255.255.0", "192.0.2.1");
                // An octet above 255 is refused, and the address read afterwards is unchanged.
                Assert.Throws<ZALROVOException>(() => system.SetIpAddress("300.1.2.3"));
                Assert.Equal("127.0.0.1", system.GetIpAddress());
            }
        }

        [Fact]
        public void IdentityOfTheDrive()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                ISystem system = connection.System;
                system.SetName("Press 7");
                Assert.Equal("Press 7", system.GetName());
                system.SetLanguage(Language.LANGUAGE_ITALIAN);
                Assert.Equal(Language.LANGUAGE_ITALIAN, system.GetLanguage());
                system.SetLanguage(Language.LANGUAGE_ENGLISH);
                // English is restored before the refused USER_DEFINED call, so the language stays
                // English even though that set throws. The diagnosis tests expect English texts.
                Assert.Throws<ZALROVOException>(() => system.SetLanguage(Language.LANGUAGE_USER_DEFINED));
                Assert.Equal("SN-0000000001", system.GetSerialNumber());
                // Worked: 4500000 s / 3600 = 1250 hours.
                Assert.Equal(1250, system.GetOperationHours()); // 4500000 s
                Assert.Equal(35.0f, system.GetTemperature());
                // The "zalrovo" key gives the version of the assembly that holds
                // ZALROVOConnection. A null key throws rather than returning a value.
                Assert.Equal(typeof(ZALROVOConnection).Assembly.GetName().Version.ToString(), system.GetVersionInfo("zalrovo"));
                Assert.Throws<ZALROVOException>(() => system.GetVersionInfo(null));
            }
        }

        [Fact]
        public void ClockIsWrittenAsHundredNanosecondsSince1601LowWordFirst()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                // AddTicks(1230) adds sub-millisecond ticks, so the round trip below shows the
                // clock keeps 100 ns resolution, not just milliseconds.
                var time = new DateAndTime(new DateTime(2025, 7, 14, 16, 5, 9, 250).AddTicks(1230));
                connection.System.SetDateAndTimeUtc(time);
                // The expected parameter value is the tick count since the epoch in the test name.
                // It is written as its low 32 bits, a space, then the high bits.
                long ticks = time.ToSystemDateTime().Ticks - new DateTime(1601, 1, 1).Ticks;
                Assert.Equal(string.Format("{0} {1}", (uint)ticks, ticks >> 32), connection.Parameter.ReadDataAsString("P-0-0197.0.0"));
                Assert.Equal(time.ToStringInternal(), connection.System.GetDateAndTimeUtc().ToStringInternal());
            }
        }

        [Fact]
        public void TargetModeSwitchesParameterModeAndClearErrorResetsTheDiagnosis()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                ISystem system = connection.System;
                // SYSTEMMODE_P2 shows on the first axis as state PM.
                system.SetTargetMode(SystemMode.SYSTEMMODE_P2);
                Assert.Equal((int)DriveState.PM, connection.Motion.Axes[0].GetState());
                system.SetTargetMode(SystemMode.SYSTEMMODE_P1); // sends nothing
                Assert.Equal((int)DriveState.PM, connection.Motion.Axes[0].GetState());
                // SYSTEMMODE_BB brings the axis back to Ab.
                system.SetTargetMode(SystemMode.SYSTEMMODE_BB);
                Assert.Equal((int)DriveState.Ab, connection.Motion.Axes[0].GetState());

                // The displayed diagnosis is set to 0xF1000001 before ClearError. The check shows
                // ClearError replaces it with 00A00013.
                _standIn.Device.Set("S-0-0390.0.0", "0xF1000001");
                system.ClearError();
                Assert.Equal("00A00013", system.GetDisplayedDiagnosis().number.ToString("X8"));
            }
        }

        [Fact]
        public void RebootIsRefusedOutsidePmAndCleanupRebootsAndReconnects()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                ISystem system = connection.System;
                // With a 5000 timeout, the message names 10000 rather than the mode. With 20000,
                // the call passes that check and is refused because the drive is in Ab, not PM.
                Assert.Contains("10000", Assert.Throws<ZALROVOException>(() => system.Reboot(5000)).Message);
                Assert.Contains("PM", Assert.Throws<ZALROVOException>(() => system.Reboot(20000)).Message); // in Ab
                system.SetTargetMode(SystemMode.SYSTEMMODE_P2);
                // Cleanup runs from PM. Afterwards the same connection object is connected again
                // and the axis is back in Ab.
                system.Cleanup();
                Assert.True(connection.IsConnected);
                Assert.Equal((int)DriveState.Ab, connection.Motion.Axes[0].GetState());
            }
        }

        [Fact]
        public void DisplayedDiagnosisWithItsNumberAndTextAndTheNumberAsText()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                // The number comes from S-0-0390 and the text from S-0-0095.
                // ConvertDiagnosisNumberToText returns the table text without the leading number
                // that the displayed text carries.
                _standIn.Device.Set("S-0-0390.0.0", "0xE1000001");
                _standIn.Device.Set("S-0-0095.0.0", "E1000001 Temperature warning");
                Diagnosis shown = connection.System.GetDisplayedDiagnosis();
                Assert.Equal("E1000001", shown.number.ToString("X8"));
                Assert.Equal("E1000001 Temperature warning", shown.text);
                Assert.Equal("Temperature warning", connection.System.ConvertDiagnosisNumberToText(0xE1000001));
            }
        }

        /// <summary>The table read by the helper: the first and the last entry and text, the fallback and a miss.</summary>
        [Theory]
        [InlineData(0xA1000001u, Language.LANGUAGE_GERMAN, "Parametriermodus")]
        [InlineData(0xF1000001u, Language.LANGUAGE_ITALIAN, "Errore tensione di alimentazione")]
        [InlineData(0xE1000001u, Language.LANGUAGE_USER_DEFINED, "Temperature warning")]
        [InlineData(0x12345678u, Language.LANGUAGE_ENGLISH, "")]
        public void TheDiagnosisTableGivesTheTextOfANumberInALanguage(uint number, Language language, string text)
        {
            // This reads the table alone, with no connection. USER_DEFINED takes the fallback and
            // gives the English text of the number. A number not in the table gives an empty
            // string.
            Assert.Equal(text, DiagnosisTableHelper.GetDiagnosticNumberDescription(number, language));
        }

        [Fact]
        public void DiagnosisLogIsNewestFirstWithItsTimesAndTextsInTheDrivesLanguage()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                ISystem system = connection.System;
                // The log texts follow the drive's language. German is set first, and English is
                // put back in finally for the other tests.
                system.SetLanguage(Language.LANGUAGE_GERMAN);
                try
                {
                    // Index 0 is the newest entry. Asking for 10 returns the 3 the drive holds.
                    Diagnosis[] log = system.GetDiagnosisLog(0, 10);
                    Assert.Equal(new[] { "Fehler Versorgungsspannung", "Parametriermodus", "Betriebsbereit" }, log.Select(d => d.text));
                    Assert.Equal(new DateTime(2024, 2, 29, 7, 45, 10), log[0].dateTime.ToSystemDateTime()); // 1709192710 s
                    // A start of 1 skips the newest entry. A start of 3 is past the last entry at
                    // index 2 and gives an empty array rather than an exception.
                    Assert.Equal(new[] { "Parametriermodus" }, system.GetDiagnosisLog(1, 1).Select(d => d.text));
                    Assert.Empty(system.GetDiagnosisLog(3, 1));
                    Assert.Equal(2, system.GetOldestDiagnosisIndex());
                }
                finally
                {
                    system.SetLanguage(Language.LANGUAGE_ENGLISH);
                }
            }
        }

        [Fact]
        public void TraceLogAndErrorMemoryJoinTheirListsAndUnequalListsGiveNull()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                DiagnosisTraceLog[] trace = connection.System.GetDiagnosticTraceLogs();
                Assert.Equal(new[] { 0xA1000002, 0xE1000001, 0xA1000001 }, trace.Select(t => t.diagnosticNumber));
                Assert.Equal(new DateTime(2024, 2, 29, 7, 50, 0), trace[1].dateTime);
                // The detailed diagnostic, the fine time as a double and the coarse time as a uint
                // all come from the same index.
                Assert.Equal(new object[] { 0x105u, 300.25, 102u }, new object[] { trace[1].detailedDiagnostic, trace[1].systemTimeFine, trace[1].systemTimeCoarse });

                ErrorMemoryTraceLog[] errors = connection.System.GetErrorMemoryTraceLogs();
                Assert.Equal(new[] { 0xF1000001, 0xE1000001 }, errors.Select(e => e.diagnosticNumber));
                Assert.Equal(new[] { 1190.5, 1249.0 }, errors.Select(e => e.operatingHours));
                // P-0-0193.0.0 holds the operating-hours list. Cut to one value, it no longer
                // matches the two diagnosis numbers, so the call returns null instead of a short
                // array.
                _standIn.Device.Set("P-0-0193.0.0", "1190.5");
                try
                {
                    Assert.Null(connection.System.GetErrorMemoryTraceLogs());
                }
                finally
                {
                    // The two-value list is restored so the shared device matches the other tests.
                    _standIn.Device.Set("P-0-0193.0.0", "1190.5 1249.0");
                }
            }
        }

        [Fact]
        public void FirmwareNameAndTheFileNameBeforeItsFifthDash()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IFirmwareManagement firmware = connection.System.FirmwareManagement;
                Assert.Equal("FWA-SIPDEVICE-01V00-D5-R01-0001", firmware.GetFirmware());
                // The file name keeps the firmware name up to its fifth dash and adds .ibf, so the
                // name loses its last part "-0001".
                Assert.Equal("FWA-SIPDEVICE-01V00-D5-R01.ibf", firmware.GetFirmwareFilename());
                // Here the fifth dash stands before E, giving FWA_X-A-B-C-D, and the asterisk
                // becomes an underscore.
                Assert.Equal("FWA_X-A-B-C-D.ibf", firmware.GetFirmwareFilename("FWA*X-A-B-C-D-E-F"));
                // A name with only three dashes has no fifth dash, so the call throws.
                Assert.Throws<ZALROVOException>(() => firmware.GetFirmwareFilename("FWA-A-B-C"));
            }
        }

        [Fact]
        public void FirmwareImageComesInOrderedBlocksToAStreamAndAFile()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IFirmwareManagement firmware = connection.System.FirmwareManagement;
                var progress = new List<long>();
                long finished = 0;
                // The handlers are added before any transfer so the progress list sees every
                // block.
                firmware.OnTransfer += (sender, e) => progress.Add(e.BytesTransferred);
                firmware.OnFinish += (sender, e) => finished = e.BytesTransferred;
                byte[] image = File.ReadAllBytes(Image);

                var stream = new MemoryStream();
                firmware.GetFirmwareFileToStream(stream);
                Assert.Equal(image, stream.ToArray());
                // OnTransfer reports the running byte count. The read of the name comes first and
                // is skipped. Then come 512 and 1024 after the two full blocks, and the total
                // after the short last block.
                Assert.Equal(new long[] { 512, 1024, image.Length }, progress.Skip(1)); // after the read of the name
                Assert.Equal(image.Length, finished);

                string file = Path.GetTempFileName();
                try
                {
                    // The file variant must write the same bytes as the stream variant.
                    firmware.GetFirmwareFile(file);
                    Assert.Equal(image, File.ReadAllBytes(file));
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void AWrittenImageIsStoredAndReadBackEvenWhenItsLastBlockIsEmpty()
        {
            // Two full blocks, so an empty block ends the write; line 5 names the file the drive serves.
            string mine = Path.GetTempFileName();
            byte[] head = global::System.Text.Encoding.ASCII.GetBytes("image\n2\n3\n4\nFWA-SIPDEVICE-01V00-D5-R01.ibf\n");
            // The padding cycles a to z with i % 26 and makes the file exactly 1024 bytes,
            // whatever the header length.
            File.WriteAllBytes(mine, head.Concat(Enumerable.Range(0, 1024 - head.Length).Select(i => (byte)('a' + i % 26))).ToArray());
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IFirmwareManagement firmware = connection.System.FirmwareManagement;
                try
                {
                    // SetFirmware uploads the file. Reading it back must return it unchanged,
                    // including across the empty block that closes a 1024-byte upload.
                    firmware.SetFirmware(mine);
                    var stream = new MemoryStream();
                    firmware.GetFirmwareFileToStream(stream);
                    Assert.Equal(File.ReadAllBytes(mine), stream.ToArray());
                }
                finally
                {
                    // The original image is uploaded again so other tests download it as before.
                    firmware.SetFirmware(Image);
                    File.Delete(mine);
                }
            }
        }

        [Fact]
        public void CancelInTheProgressEventStopsADownloadWithoutFinish()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IFirmwareManagement firmware = connection.System.FirmwareManagement;
                bool finished = false;
                // Cancel is set once 512 bytes have arrived, so the download stops after the first
                // block.
                firmware.OnTransfer += (sender, e) => e.Cancel = e.BytesTransferred >= 512;
                firmware.OnFinish += (sender, e) => finished = e.BytesTransferred >= 512;
                var stream = new MemoryStream();
                firmware.GetFirmwareFileToStream(stream);
                Assert.Equal(512, stream.Length);
                // OnFinish is not raised for a cancelled download. Had it been, finished would be
                // true, since 512 bytes had arrived.
                Assert.False(finished);
            }
        }
    }

    /// <summary>The library's drive without the firmware image its firmware name points to.</summary>
    public sealed class NoImageStandIn : StandIn
    {
        public NoImageStandIn() : base(WriteDataFile())
        {
        }

        private static string WriteDataFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "sipdevice-noimage.txt");
            // Every line of library.txt except those starting with "tftp " is kept. The drive is
            // otherwise the same but has no firmware file to serve.
            File.WriteAllLines(path, File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "library.txt"))
                .Where(line => !line.StartsWith("tftp ", StringComparison.Ordinal)));
            return path;
        }
    }

    [Collection("Drive")]
    public class ZalrovoFirmwareErrorTests : IClassFixture<NoImageStandIn>
    {
        private readonly NoImageStandIn _standIn;

        public ZalrovoFirmwareErrorTests(NoImageStandIn standIn)
        {
            _standIn = standIn;
        }

        [Fact]
        public void AFileTheDriveDoesNotHaveEndsWithTheTftpError()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IFirmwareManagement firmware = connection.System.FirmwareManagement;
                TransferErrorEventArgs error = null;
                firmware.OnError += (sender, e) => error = e;
                // The download throws a TFTPException whose message holds "File not found".
                // OnError is also raised, with code 1, the TFTP error code for a missing file.
                Assert.Contains("File not found", Assert.Throws<TFTPException>(() => firmware.GetFirmwareFileToStream(new MemoryStream())).Message);
                Assert.Equal(1, error.ErrorCode);
            }
        }
    }
}
