/*
 * Turns the jobs waiting in a JobQueue into a series of byte segments for sending, and packs small
 * segments together into one 1024-byte send buffer. Each job first contributes a header segment,
 * encoded from its transaction ID and message type into a shared header buffer. It then
 * contributes the segments it hands out through GetSendBuffer, until that returns an empty one and
 * the next job is dequeued. GetNextSegment is the entry point, and the current job and its pending
 * segment stay in fields between calls, so a segment that did not fit goes first next time.
 * Returned segments point into buffers this class reuses, so the caller has to finish with one
 * before asking for the next.
 */
using System;
using System.Text;
using BelriNor.SiP.Internals.Pdu;

namespace BelriNor.SiP.Internals
{
    internal class SegmentMerger
    {
        private readonly JobQueue _jobs;
        /// <summary>
        /// Job whose segments are being handed out. It is null when no job is active, which makes
        /// the next fetch dequeue a new job.
        /// </summary>
        private IJob _job;
        /// <summary>
        /// Segment fetched but not yet passed on. It survives between GetNextSegment calls when it
        /// did not fit in the send buffer.
        /// </summary>
        private BufferSegment _jobSegment;
        private const int MaxMergingSize = 1024;
        private readonly byte[] _sendBuffer;
        private readonly byte[] _headerBuffer;
        private readonly StringBuilder _logStringBuilder;
        private LogHelper Log
        {
            get;
            set;
        }

        internal SegmentMerger(JobQueue jobQueue, LogHelper log)
        {
            _sendBuffer = new byte[MaxMergingSize];
            HeaderPdu tmp;
            tmp = default(HeaderPdu);
            var headerPdu = tmp;
            // Sized from the fixed length of a default HeaderPdu, so every job's header is encoded
            // into this one reusable buffer.
            _headerBuffer = new byte[headerPdu.FixLength];
            _logStringBuilder = new StringBuilder();
            Log = log;

            _jobs = jobQueue;
        }

        internal BufferSegment GetNextSegment()
        {
            BufferSegment buffer;
            buffer = default(BufferSegment);

            if (_jobSegment.IsEmpty)
            {
                GetNextJobSegment();
                if (_jobSegment.IsEmpty)
                {
                    // Nothing is queued. The default segment has a null buffer, so IsEmpty is true
                    // for the caller.
                    return buffer;
                }
            }
            // A segment larger than the send buffer can't be merged and goes out as it is. temp is
            // a struct copy, so clearing _jobSegment leaves the returned value intact.
            if (_jobSegment.Len > MaxMergingSize)
            {
                BufferSegment temp = _jobSegment;
                _jobSegment.Clear();
                return temp;
            }
            buffer.Buffer = _sendBuffer;
            // The send buffer starts at offset 0 with length 0, so UnusedLen is the full 1024
            // bytes.
            FillSendBuffer(ref buffer);
            return buffer;
        }

        private void GetNextJobSegment()
        {
            _jobSegment.Clear();

            if (_job != null)
            {
                _jobSegment.GetNextSendBuffer(_job);
                if (!_jobSegment.IsEmpty)
                {
                    LogJobSegment();
                    return;
                }
            }
            GetNextJob();
        }

        private void FillSendBuffer(ref BufferSegment segment)
        {
            // A segment is copied only if it fits in the room left. For example, after 300 bytes
            // 724 remain, so an 800-byte segment ends the loop and waits in _jobSegment for the
            // next call. The first pass always copies, because GetNextSegment has already passed
            // on anything over 1024 bytes.
            while (!(_jobSegment.Len > segment.UnusedLen))
            {
                Array.Copy(_jobSegment.Buffer, _jobSegment.Offset, segment.Buffer, segment.Offset + segment.Len, _jobSegment.Len);
                segment.Len += _jobSegment.Len;
                try
                {
                    GetNextJobSegment();
                }
                catch (Exception ex)
                {
                    // A request the job can't encode fails that job alone: its header, the segment
                    // just copied, is taken back and the job ends with the error.
                    segment.Len -= _headerBuffer.Length;
                    Log.Warn(() => "Request not encoded: " + ex.Message);
                    IJob job = _job;
                    // Cleared before signalling and fetching again, so GetNextJobSegment dequeues
                    // the next job instead of asking the failed one for more data.
                    _job = null;
                    ((Client.Jobs.IClientJob)job).SignalError(CommonErrorCode.PDU_SIZE_MISMATCH, 0);
                    GetNextJobSegment();
                }

                // Empty here means the queue ran out, so the buffer is returned with what it
                // already holds.
                if (_jobSegment.IsEmpty)
                {
                    return;
                }
            }
        }

        private void LogJobSegment()
        {
            Log.Info(delegate
             {
                 // The shared builder is reset inside the delegate before each use.
                 _logStringBuilder.Length = 0;
                 _logStringBuilder.AppendFormat(">>: {0} bytes: ", _jobSegment.Len);
                 FormatConverter.BytesToStringBuilder(_logStringBuilder, _jobSegment.Buffer, _jobSegment.Offset, _jobSegment.Len, 256, 16);
                 return _logStringBuilder.ToString();
             }
           );
        }

        private void GetNextJob()
        {
            _job = _jobs.Dequeue();

            if (_job == null) return;

            GetHeaderSegment();
            LogJobSegment();
        }

        private void GetHeaderSegment()
        {
            var headerPdu = new HeaderPdu();
            headerPdu.TransactionId = _job.TransactionID;
            headerPdu.MessageType = _job.SendMessageType;
            // The length Encode returns becomes the header segment's length.
            _jobSegment.Len = headerPdu.Encode(_headerBuffer, 0);
            _jobSegment.Buffer = _headerBuffer;
            _jobSegment.Offset = 0;
        }

        /// <summary>
        /// A mutable struct kept in a field and changed in place. Copying it, as GetNextSegment
        /// does, gives an independent snapshot.
        /// </summary>
        internal struct BufferSegment
        {
            private byte[] _buffer;
            private int _offset;
            private int _len;

            internal bool IsEmpty
            {
                get
                {
                    // A segment with no buffer or with zero length counts as empty.
                    return _buffer == null || _len == 0;
                }
            }

            internal void Clear()
            {
                _buffer = null;
                _offset = 0;
                _len = 0;
            }

            internal int UnusedLen
            {
                get
                {
                    // Room left after the used bytes. It needs a buffer, so it is read only after
                    // Buffer has been set.
                    return _buffer.Length - _offset - _len;
                }
            }

            internal byte[] Buffer
            {
                get
                {
                    return _buffer;
                }
                set
                {
                    _buffer = value;
                }
            }

            internal int Offset
            {
                get
                {
                    return _offset;
                }
                set
                {
                    _offset = value;
                }
            }

            internal int Len
            {
                get
                {
                    return _len;
                }
                set
                {
                    _len = value;
                }
            }

            internal void GetNextSendBuffer(IJob job)
            {
                // The job fills buffer, offset and length in one call. An empty result makes
                // GetNextJobSegment move on to the next job.
                job.GetSendBuffer(out _buffer, out _offset, out _len);
            }
        }
    }
}
