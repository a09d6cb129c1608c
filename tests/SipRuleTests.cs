/*
 * Checks the transport rules beneath the jobs: how SegmentMerger packs queued frames, how replies
 * that arrive split or merged reach their jobs, how busy replies and silence bear on a job's
 * timeout, and that an empty reply section is accepted. Connected tests use a ScriptedPeer whose
 * callback gets each request's transaction id, type and stream and writes whatever bytes it
 * chooses, so the test controls framing and timing. NullConnection lets a job be begun without a
 * network so the merger can read its buffers.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using BelriNor.SiP;
using BelriNor.SiP.Client;
using BelriNor.SiP.Client.Jobs;
using BelriNor.SiP.Internals;
using Xunit;

namespace Tests
{
    public class SipRuleTests
    {
        /// <summary>
        /// Reply message types that the ScriptedPeer frames carry.
        /// </summary>
        private const uint WatchdogResponse = 102, PingResponse = 66, BusyResponse = 68;

        private static TCPConnection Connect(ScriptedPeer peer, uint busyTimeout)
        {
            // Only the busy timeout differs between tests; the other constructor arguments are the
            // same for each.
            return new TCPConnection(peer.EndPoint, false, 10000, busyTimeout, 0);
        }

        [Fact]
        public void MergerPacksQueuedFramesIntoOneSegmentAndSendsLargeBodiesAlone()
        {
            var queue = new JobQueue();
            var merger = new SegmentMerger(queue, new LogHelper(typeof(SipRuleTests)));
            for (uint tid = 1; tid <= 3; tid++) queue.Enqueue(new PingJob { TransactionID = tid });
            var large = new WriteDataJob();
            // Begin on a NullConnection builds the send buffers without sending anything. The
            // transaction id is set afterwards and still appears in the segment.
            large.Begin(new NullConnection(), 0, 0x28, 2000, new byte[2000]);
            large.TransactionID = 4;
            queue.Enqueue(large);

            var merged = merger.GetNextSegment();
            // Four 8-byte frame heads with ids 1 to 4 sit at offsets 0, 8, 16 and 24. The large
            // write's head goes with the pings, while its 12 + 2000 body bytes follow alone as the
            // next segment.
            Assert.Equal(4 * 8, merged.Len);
            Assert.Equal(new uint[] { 1, 2, 3, 4 }, Enumerable.Range(0, 4).Select(i => BitConverter.ToUInt32(merged.Buffer, i * 8)));
            Assert.Equal(12 + 2000, merger.GetNextSegment().Len);
            // Once the queue and the pending body are used up, the merger returns an empty
            // segment.
            Assert.True(merger.GetNextSegment().IsEmpty);
        }

        [Fact]
        public void RepliesSplitIntoSingleBytesAndMergedInOneWriteReachTheirJobs()
        {
            var tids = new System.Collections.Generic.List<uint>();
            using (var peer = new ScriptedPeer((tid, type, stream) =>
            {
                tids.Add(tid);
                // The callback waits until both requests have arrived, so the two replies can go
                // out in one stream.
                if (tids.Count < 2) return;
                byte[] both = ScriptedPeer.Frame(tids[0], WatchdogResponse, 1500).Concat(ScriptedPeer.Frame(tids[1], WatchdogResponse, 2500)).ToArray();
                // Each byte is written and flushed on its own, so the client must put frames back
                // together from single bytes and also split two frames apart.
                foreach (byte b in both)
                {
                    stream.WriteByte(b);
                    stream.Flush();
                }
            }))
            using (var connection = Connect(peer, 5000))
            using (var first = new WatchdogJob())
            using (var second = new WatchdogJob())
            {
                // NoDelay turns off TCP send coalescing so both requests go out at once.
                connection.NoDelay = true;
                first.Begin(connection);
                second.Begin(connection);
                CommonErrorCode error;
                uint sercosError, firstMs, secondMs;
                first.End(out error, out sercosError, out firstMs);
                second.End(out error, out sercosError, out secondMs);
                // Each job gets its own value, showing that replies are matched to jobs by
                // transaction id.
                Assert.Equal(new uint[] { 1500, 2500 }, new[] { firstMs, secondMs });
            }
        }

        [Fact]
        public void BusyRepliesKeepAJobAlivePastTheBusyTimeoutAndSilenceEndsItWithTimeout()
        {
            using (var peer = new ScriptedPeer((tid, type, stream) =>
            {
                if (tid == 2) return; // the first ping after the connect goes unanswered
                // Four busy frames 200 ms apart keep the job waiting at least 800 ms, past the 500
                // ms busy timeout, before the real reply arrives.
                for (int i = 0; i < 4; i++)
                {
                    Thread.Sleep(200);
                    stream.Write(ScriptedPeer.Frame(tid, BusyResponse), 0, 8);
                }
                stream.Write(ScriptedPeer.Frame(tid, PingResponse), 0, 8);
            }))
            using (var connection = Connect(peer, 500))
            {
                var watch = Stopwatch.StartNew();
                var unanswered = new PingJob();
                unanswered.Begin(connection);
                unanswered.End();
                Assert.Equal(CommonErrorCode.TIMEOUT, unanswered.CommonError);
                // With no reply at all, the job ends with TIMEOUT near the 500 ms busy timeout;
                // the range allows for scheduling delay.
                Assert.InRange(watch.ElapsedMilliseconds, 400, 3000);

                watch.Restart();
                var busy = new PingJob();
                busy.Begin(connection);
                busy.End();
                Assert.Equal(CommonErrorCode.NO_ERROR, busy.CommonError);
                Assert.True(watch.ElapsedMilliseconds >= 800);
            }
        }

        [Fact]
        public void AnEmptyReplySectionIsNotAConnectionError()
        {
            using (var peer = new ScriptedPeer((tid, type, stream) =>
            {
                // two nameplate entries, the first with an empty value
                byte[] reply = ScriptedPeer.Frame(tid, 90, 2).Concat(new byte[] { 1, 0, 0, 0, 0, 2, 1, 0, 0, 0, (byte)'X' }).ToArray();
                stream.Write(reply, 0, reply.Length);
            }))
            using (var connection = Connect(peer, 5000))
            using (var job = new NameplateJob())
            {
                job.Begin(connection);
                CommonErrorCode error;
                uint sercosError;
                NameplateEntry[] entries;
                job.End(out error, out sercosError, out entries);
                Assert.Equal(CommonErrorCode.NO_ERROR, error);
                // The empty first entry comes back as an empty string, and the job still ends with
                // NO_ERROR.
                Assert.Equal(new[] { "", "X" }, entries.Select(e => e.Value));
            }
        }

        /// <summary>Lets a job be begun only to reach its send buffers.</summary>
        private sealed class NullConnection : IConnection
        {
            /// <summary>
            /// Begin reaches ScheduleSend, which does nothing here, so no bytes ever leave and only
            /// the job's buffers exist.
            /// </summary>
            public void ScheduleSend(IJob job) { }
            public int ReactorThreadID { get { return 0; } }
            public uint UDPResponseTimeout { get { return 0; } }
            public void RemoveJob(IJob job) { }
            public void Dispose() { }
        }
    }
}
