/*
 * Exercises each SiP client job over TCPConnection against the StandIn fixture, which xUnit
 * creates once and shares across all tests in the class. Each test opens its own connection, calls
 * Begin on a job and then End, which waits for the reply, and checks the error codes and outputs.
 * Write tests confirm their effect by reading the parameter back through ReadEverything. Values
 * written stay in the shared fixture for the rest of the class's tests.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using BelriNor.SiP;
using BelriNor.SiP.Client;
using BelriNor.SiP.Client.Jobs;
using Xunit;

namespace Tests
{
    /// <summary>Each SiP job through TCPConnection against the drive stand-in.</summary>
    [Collection("Drive")]
    public class SipConnectionTests : IClassFixture<StandIn>
    {
        /// <summary>
        /// Passed to Identify, SetIp, Reset and Slaves; the Interfaces test expects the fixture to
        /// report this same address as its node.
        /// </summary>
        private static readonly PhysicalAddress Mac = PhysicalAddress.Parse("02-00-00-00-00-01");
        private readonly StandIn _standIn;

        public SipConnectionTests(StandIn standIn)
        {
            _standIn = standIn;
        }

        /// <summary>
        /// End waits for the reply and sets CommonError; anything but NO_ERROR fails the test.
        /// </summary>
        private static void Check(ClientJob job)
        {
            job.End();
            Assert.Equal(CommonErrorCode.NO_ERROR, job.CommonError);
        }

        /// <summary>Reads a parameter whole and returns its fields as display text.</summary>
        private static string[] ReadEverything(TCPConnection connection, string idn)
        {
            // Uses the whole-parameter read. The returned attribute decides how min, max and data
            // are decoded, and list elements in the data are joined with single spaces.
            using (var job = new ReadEverythingJob())
            {
                job.Begin(connection, 0, Idn.EncodeDWord(idn));
                CommonErrorCode error;
                uint sercosError, attribute, maxListLength;
                DataBlockElements elements;
                ushort status;
                string name, unit;
                byte[] min, max, data;
                job.End(out error, out sercosError, out elements, out status, out name, out attribute, out unit,
                    out min, out max, out maxListLength, out data);
                Assert.Equal(CommonErrorCode.NO_ERROR, error);
                var codec = new BelriNor.SiP.Attribute(attribute);
                // The order fixes the indexes other tests use: 0 name, 1 unit, 2 attribute as
                // eight hex digits, 3 min, 4 max, 5 data. The invariant culture keeps '.' as the
                // decimal mark on every machine.
                return new[] { name, unit, attribute.ToString("X8"), codec.DecodeString(min, CultureInfo.InvariantCulture),
                    codec.DecodeString(max, CultureInfo.InvariantCulture), string.Join(" ", codec.DecodeStringArray(data, CultureInfo.InvariantCulture)) };
            }
        }

        private static byte[] Encode(string idn, string text, TCPConnection connection)
        {
            byte[] raw;
            // Reads the parameter's attribute first (index 2, parsed as hex), so the text is
            // encoded in that parameter's own format; each call costs one extra read.
            new BelriNor.SiP.Attribute(Convert.ToUInt32(ReadEverything(connection, idn)[2], 16)).Encode(text, out raw);
            return raw;
        }

        [Fact]
        public void ConnectNegotiatesAndDisposeEndsPendingJobs()
        {
            // After negotiation, the connection reports Connected and lists the server's message
            // types. Disposing it while a browse is still pending must end that job with
            // CONNECTION_ERROR instead of leaving End waiting.
            var connection = _standIn.Connect();
            Assert.True(connection.IsConnected);
            Assert.Equal(ConnectionState.Connected, connection.State);
            Assert.Contains(MessageType.ReadEverything, connection.ServerMessageTypes);

            var browse = new BrowseJob();
            browse.Begin(connection, IPAddress.Loopback, false, 0, 0xFFFF);
            connection.Dispose();
            browse.End();
            Assert.Equal(CommonErrorCode.CONNECTION_ERROR, browse.CommonError);
        }

        [Fact]
        public void Ping()
        {
            using (var connection = _standIn.Connect())
            using (var job = new PingJob())
            {
                job.Begin(connection);
                Check(job);
            }
        }

        [Fact]
        public void Watchdog()
        {
            using (var connection = _standIn.Connect())
            using (var job = new WatchdogJob())
            {
                job.Begin(connection);
                Check(job);
                // Timeout is the watchdog time reported in the reply.
                Assert.Equal(1000u, job.Timeout);
            }
        }

        [Fact]
        public void SupportedUdpServices()
        {
            using (var connection = _standIn.Connect())
            using (var job = new SupportedUDPServicesJob())
            {
                job.Begin(connection);
                CommonErrorCode error;
                uint sercosError;
                uint[] services;
                job.End(out error, out sercosError, out services);
                // The service list comes back as raw message-type numbers, so Nameplate is cast
                // before the lookup.
                Assert.Contains((uint)MessageType.Nameplate, services);
            }
        }

        [Fact]
        public void ReadEverythingGivesNameUnitLimitsAndData()
        {
            using (var connection = _standIn.Connect())
            {
                // The attribute decides the decoded format: here the limits and value come back
                // with four decimals.
                Assert.Equal(new[] { "Bipolar velocity limit value", "rpm", "04120001", "0.0000", "6000.0000", "3000.0000" },
                    ReadEverything(connection, "S-0-0091.0.0"));
            }
        }

        [Fact]
        public void ReadDescription()
        {
            using (var connection = _standIn.Connect())
            using (var job = new ReadDescriptionJob())
            {
                job.Begin(connection, 0, Idn.EncodeDWord("P-0-0201.0.0"));
                Check(job);
                Assert.Equal("Characteristic curve values", job.Name);
                // IsList marks this parameter as a list, which the read-only and segment tests
                // then decode as an array.
                Assert.True(new BelriNor.SiP.Attribute(job.Attribute).IsList);
            }
        }

        [Fact]
        public void ReadOnlyData()
        {
            using (var connection = _standIn.Connect())
            using (var job = new ReadOnlyDataJob())
            {
                job.Begin(connection, 0, Idn.EncodeDWord("P-0-0201.0.0"));
                Check(job);
                // Decoding the whole data with the list attribute yields every element of the
                // four-element list.
                Assert.Equal(new[] { "10.0", "20.0", "35.5", "50.0" },
                    new BelriNor.SiP.Attribute(job.Attribute).DecodeStringArray(job.Data, CultureInfo.InvariantCulture));
            }
        }

        [Fact]
        public void ReadDataStatus()
        {
            using (var connection = _standIn.Connect())
            using (var job = new ReadDataStatusJob())
            {
                job.Begin(connection, 0, Idn.EncodeDWord("S-0-0099.0.0"));
                Check(job);
                Assert.Equal(0, job.DataStatus);
            }
        }

        [Fact]
        public void ReadSegmentOfAList()
        {
            using (var connection = _standIn.Connect())
            using (var job = new ReadSegmentJob())
            {
                // Asks for 2 elements starting at index 1 of the 4-element list: indexes 1 and 2
                // give "20.0" and "35.5", and available still reports the full length of 4.
                job.Begin(connection, 0, 0, Idn.EncodeDWord("P-0-0201.0.0"), 1, 2);
                CommonErrorCode error;
                uint sercosError, attribute;
                ushort available;
                byte[] data;
                job.End(out error, out sercosError, out attribute, out available, out data);
                Assert.Equal(4, available);
                Assert.Equal(new[] { "20.0", "35.5" }, new BelriNor.SiP.Attribute(attribute).DecodeStringArray(data, CultureInfo.InvariantCulture));
            }
        }

        [Fact]
        public void WriteDataIsReadBack()
        {
            using (var connection = _standIn.Connect())
            using (var job = new WriteDataJob())
            {
                byte[] raw = Encode("P-0-0200.0.0", "-12.5", connection);
                // The data length is passed separately and must match the encoded bytes.
                job.Begin(connection, 0, Idn.EncodeDWord("P-0-0200.0.0"), (uint)raw.Length, raw);
                Check(job);
                // Index 5 is the decoded data; the written text must come back unchanged.
                Assert.Equal("-12.5", ReadEverything(connection, "P-0-0200.0.0")[5]);
            }
        }

        [Fact]
        public void WriteDataBitsChangesOnlyTheMaskedBits()
        {
            using (var connection = _standIn.Connect())
            using (var job = new WriteDataBitsJob())
            {
                string idn = "P-0-0100.0.0";
                // With mask 0011, only bits 0 and 1 take their values from bits (bit 1 set, bit 0
                // cleared). Bit 2 in the expected 0110 lies outside the mask, so it must come from
                // the value already stored.
                byte[] bits = Encode(idn, "0b0000.0000.0000.0000.0000.0000.0000.0010", connection);
                byte[] mask = Encode(idn, "0b0000.0000.0000.0000.0000.0000.0000.0011", connection);
                job.Begin(connection, 0, Idn.EncodeDWord(idn), (uint)bits.Length, bits, mask);
                Check(job);
                Assert.Equal("0b0000.0000.0000.0000.0000.0000.0000.0110", ReadEverything(connection, idn)[5]);
            }
        }

        [Fact]
        public void WriteNameIsReadBack()
        {
            using (var connection = _standIn.Connect())
            using (var job = new WriteNameJob())
            {
                job.Begin(connection, 0, Idn.EncodeDWord("S-0-0011.0.0"), "Diagnostic word");
                Check(job);
                // Index 0 of the read-back is the name.
                Assert.Equal("Diagnostic word", ReadEverything(connection, "S-0-0011.0.0")[0]);
            }
        }

        [Fact]
        public void WriteUnitIsReadBack()
        {
            using (var connection = _standIn.Connect())
            using (var job = new WriteUnitJob())
            {
                job.Begin(connection, 0, Idn.EncodeDWord("S-0-0040.0.0"), "1/min");
                Check(job);
                // Index 1 of the read-back is the unit.
                Assert.Equal("1/min", ReadEverything(connection, "S-0-0040.0.0")[1]);
            }
        }

        [Fact]
        public void WriteAttributeIsReadBack()
        {
            using (var connection = _standIn.Connect())
            using (var job = new WriteAttributeJob())
            {
                job.Begin(connection, 0, Idn.EncodeDWord("S-0-0011.0.0"), 0x70310001u);
                Check(job);
                // Index 2 is the attribute as eight upper-case hex digits.
                Assert.Equal("70310001", ReadEverything(connection, "S-0-0011.0.0")[2]);
            }
        }

        [Fact]
        public void WriteMinMaxIsReadBackAndBoundsLaterWrites()
        {
            using (var connection = _standIn.Connect())
            using (var job = new WriteMinMaxJob())
            using (var write = new WriteDataJob())
            {
                string idn = "P-0-0200.0.0";
                // min and max always travel as 8 bytes
                byte[] min = new byte[8], max = new byte[8];
                Encode(idn, "-20.0", connection).CopyTo(min, 0);
                Encode(idn, "20.0", connection).CopyTo(max, 0);
                job.Begin(connection, 0, Idn.EncodeDWord(idn), min, max);
                Check(job);
                // Skip(3).Take(2) picks min and max from the read-back.
                Assert.Equal(new[] { "-20.0", "20.0" }, ReadEverything(connection, idn).Skip(3).Take(2));

                // 30.0 lies above the new max of 20.0, so the write is refused with
                // SERVICE_SPECIFIC and the code 0x7007 that the test expects.
                byte[] tooLarge = Encode(idn, "30.0", connection);
                write.Begin(connection, 0, Idn.EncodeDWord(idn), (uint)tooLarge.Length, tooLarge);
                write.End();
                Assert.Equal(CommonErrorCode.SERVICE_SPECIFIC, write.CommonError);
                Assert.Equal(0x7007u, write.SpecificError);
            }
        }

        [Fact]
        public void ARequestThatCannotBeEncodedFailsAloneAndTheConnectionGoesOn()
        {
            using (var connection = _standIn.Connect())
            using (var before = new PingJob())
            using (var job = new WriteMinMaxJob())
            using (var after = new ReadOnlyDataJob())
            {
                // Sent together, so the refused request's header would stand between the other two.
                before.Begin(connection);
                // The 2-byte min and max do not fit the 8-byte form, so this request fails on its
                // own with PDU_SIZE_MISMATCH. The ping before it and the read after it must still
                // succeed, and the connection must stay up.
                job.Begin(connection, 0, Idn.EncodeDWord("P-0-1403.0.0"), new byte[2], new byte[2]);
                after.Begin(connection, 0, Idn.EncodeDWord("P-0-1403.0.0"));
                job.End();
                Assert.Equal(CommonErrorCode.PDU_SIZE_MISMATCH, job.CommonError);
                Check(before);
                Check(after);
                Assert.True(connection.IsConnected);
            }
        }

        [Fact]
        public void UnknownIdnEndsWithTheSercosError()
        {
            using (var connection = _standIn.Connect())
            using (var job = new ReadOnlyDataJob())
            {
                // An IDN the fixture does not know ends with SERVICE_SPECIFIC, and the SERCOS code
                // 0x1001 comes back in sercosError.
                job.Begin(connection, 0, Idn.EncodeDWord("P-0-3999.0.0"));
                CommonErrorCode error;
                uint sercosError, attribute;
                byte[] data;
                job.End(out error, out sercosError, out attribute, out data);
                Assert.Equal(CommonErrorCode.SERVICE_SPECIFIC, error);
                Assert.Equal(0x1001u, sercosError);
            }
        }

        [Fact]
        public void Nameplate()
        {
            using (var connection = _standIn.Connect())
            using (var job = new NameplateJob())
            {
                job.Begin(connection);
                CommonErrorCode error;
                uint sercosError;
                NameplateEntry[] entries;
                job.End(out error, out sercosError, out entries);
                // Only checks that some entry value equals "SipDevice"; the keys are not looked
                // at.
                Assert.Contains("SipDevice", entries.Select(e => e.Value));
            }
        }

        [Fact]
        public void Identify()
        {
            using (var connection = _standIn.Connect())
            using (var job = new IdentifyJob())
            {
                job.Begin(connection, Mac);
                Check(job);
            }
        }

        [Fact]
        public void SetIp()
        {
            using (var connection = _standIn.Connect())
            using (var job = new SetIpJob())
            {
                // Only the success of the reply is checked; the address settings are not read
                // back.
                job.Begin(connection, Mac, Mac, 0, IPAddress.Loopback, IPAddress.Parse("255.0.0.0"), IPAddress.Any, false, "sipdevice");
                Check(job);
            }
        }

        [Fact]
        public void Reset()
        {
            using (var connection = _standIn.Connect())
            using (var job = new ResetJob())
            {
                // Resets the one node given by Mac; only the success of the reply is checked.
                job.Begin(connection, 1000, new[] { Mac });
                Check(job);
            }
        }

        [Fact]
        public void Interfaces()
        {
            using (var connection = _standIn.Connect())
            using (var job = new InterfacesJob())
            {
                job.Begin(connection);
                CommonErrorCode error;
                uint sercosError;
                PhysicalAddress node;
                string displayName;
                BelriNor.SiP.Internals.Pdu.SiPNodeInterface[] interfaces;
                job.End(out error, out sercosError, out node, out displayName, out interfaces);
                Assert.Equal(Mac, node);
                // Single fails unless exactly one interface is reported.
                Assert.Equal(IPAddress.Loopback, interfaces.Single().IPAddress);
            }
        }

        [Fact]
        public void Slaves()
        {
            using (var connection = _standIn.Connect())
            using (var job = new SlavesJob())
            {
                job.Begin(connection, Mac);
                CommonErrorCode error;
                uint sercosError;
                SiPSlaveNode[] slaves;
                job.End(out error, out sercosError, out slaves);
                // The fixture reports exactly one slave node, at this address.
                Assert.Equal(IPAddress.Parse("192.0.2.11"), slaves.Single().IPAddress);
            }
        }

        [Fact]
        public void BrowseOnSlaveInterface()
        {
            using (var connection = _standIn.Connect())
            using (var job = new BrowseOnSlaveInterfaceJob())
            {
                job.Begin(connection, Mac, 100);
                CommonErrorCode error;
                uint sercosError;
                SiPMasterNode[] nodes;
                job.End(out error, out sercosError, out nodes);
                // Browsing through the Mac node finds exactly one master node, with a MAC ending
                // in 11.
                Assert.Equal(PhysicalAddress.Parse("02-00-00-00-00-11"), nodes.Single().NodeIdentifier);
            }
        }

        [Fact]
        public void BrowseCollectsNodesUntilTheBusyTimeout()
        {
            // A 500 ms busy timeout makes the browse collect replies until it runs out. End then
            // returns successfully with the one node found at loopback.
            using (var connection = _standIn.Connect(busyTimeout: 500))
            using (var job = new BrowseJob())
            {
                job.Begin(connection, IPAddress.Loopback, false, 0, 0xFFFF);
                CommonErrorCode error;
                uint sercosError;
                SiPNode[] nodes;
                job.End(out error, out sercosError, out nodes);
                Assert.Equal(CommonErrorCode.NO_ERROR, error);
                Assert.Equal(IPAddress.Loopback, nodes.Single().IPAddress);
            }
        }

        [Fact]
        public void KeepAlivePingsHoldTheConnectionOverTheLease()
        {
            // Both connections get a 600 ms lease; only the first has keep-alive pings turned on.
            // The loop waits up to 10 s for the idle one to drop, and at least 500 ms must have
            // passed, so the drop cannot be immediate. A ping on the kept connection then still
            // succeeds after the same time has passed.
            using (var kept = _standIn.Connect(true, 600))
            using (var idle = _standIn.Connect(false, 600))
            {
                // the stand-in drops the idle connection once its lease has run out
                var watch = System.Diagnostics.Stopwatch.StartNew();
                while (idle.IsConnected && watch.ElapsedMilliseconds < 10000) Thread.Sleep(50);
                Assert.False(idle.IsConnected);
                Assert.True(watch.ElapsedMilliseconds >= 500);

                var keptPing = new PingJob();
                keptPing.Begin(kept);
                keptPing.End();
                Assert.Equal(CommonErrorCode.NO_ERROR, keptPing.CommonError);
            }
        }
    }
}
