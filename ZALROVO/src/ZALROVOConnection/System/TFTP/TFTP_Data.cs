/*
 * Builds and parses TFTP packets as raw byte arrays. Create produces ACK, DATA and RRQ/WRQ
 * packets, Modify computes the next block number from an ack, and Read takes the opcode, block
 * number and error details out of a received buffer. The opcode sits in bytes 0 and 1 and the
 * block number in bytes 2 and 3, high byte first.
 */
using System;
using System.Globalization;
using System.Text;

namespace ZALROVO.ZALROVOConnection.System.TFTP
{
    internal class TFTP_Data
    {
        #region SubClasses

        internal static class Create
        {
            /// <summary>
            /// Block1 is the high byte and Block2 the low byte of the block number; the casts keep
            /// only the low 8 bits of each.
            /// </summary>
            internal static byte[] Ack(int Block1, int Block2)
            {
                return new byte[] { 0x00, 0x04, (byte)Block1, (byte)Block2 };
            }

            internal static byte[] Data(byte[] SendData, int Block1, int Block2)
            {
                // The new array is zero-filled, so byte 0 stays 0 and opcode 3 in byte 1 marks the
                // packet as DATA. A 512-byte payload gives a 516-byte packet.
                byte[] Data = new byte[SendData.Length + 4];
                Data[1] = 0x03;
                Data[2] = (byte)Block1;
                Data[3] = (byte)Block2;
                for (int i = 4; i < SendData.Length + 4; i++)
                {
                    Data[i] = SendData[i - 4];
                }

                return Data;
            }

            /// <summary>
            /// Writes the opcode, file name and mode, then the blksize, tsize and timeout options,
            /// with a NUL after each string. With the values the callers pass, the options read
            /// blksize 512, tsize 0 and timeout 10. ASCII encoding turns any non-ASCII character in
            /// the file name into '?'. An opcode other than RRQ or WRQ leaves the two opcode bytes
            /// out.
            /// </summary>
            internal static byte[] RequestData(OperationCodes opCode, string fileName, string mode, int blkSize,
                                             int tSize, int timeout)
            {
                string[] msg = new string[17];
                string str = "";
                string msg1 = "\0";
                switch (opCode)
                {
                    case OperationCodes.RRQ:
                        str = msg1 + Char.ConvertFromUtf32(1);
                        break;
                    case OperationCodes.WRQ:
                        str = msg1 + Char.ConvertFromUtf32(2);
                        break;
                }

                msg[0] = str;
                msg[1] = fileName;
                msg[2] = msg1;
                msg[3] = mode;
                msg[4] = msg1;
                msg[5] = "blksize";
                msg[6] = msg1;
                msg[7] = blkSize.ToString(CultureInfo.InvariantCulture);
                msg[8] = msg1;
                msg[9] = "tsize";
                msg[10] = msg1;
                msg[11] = tSize.ToString(CultureInfo.InvariantCulture);
                msg[12] = msg1;
                msg[13] = "timeout";
                msg[14] = msg1;
                msg[15] = timeout.ToString(CultureInfo.InvariantCulture);
                msg[16] = msg1;
                str = msg[0] + msg[1] + msg[2] + msg[3] + msg[4] + msg[5] + msg[6] + msg[7] + msg[8] + msg[9] + msg[10] + msg[11] + msg[12] +
                      msg[13] + msg[14] + msg[15] + msg[16];
                return Encoding.ASCII.GetBytes(str);
            }

            internal static class Modify
            {
                /// <summary>
                /// Changes Block in place and returns it, holding the number after the acked one.
                /// Ack 0x00,0x05 sets only the low byte, to 6, and keeps Block[0]. Ack 0x00,0xFF
                /// gives {1, 0}, and ack 0xFF,0xFF wraps to {0, 0}.
                /// </summary>
                internal static int[] IncrementBock(byte[] ReceivedData, int[] Block)
                {
                    if (ReceivedData[3] == 0xFF)
                    {
                        if (ReceivedData[2] < 0xFF)
                        {
                            Block[0] = ReceivedData[2] + 1;
                            Block[1] = 0;
                            return Block;
                        }
                        else
                        {
                            Block[0] = 0;
                            Block[1] = 0;
                            return Block;
                        }
                    }
                    else
                    {
                        Block[1] = ReceivedData[3] + 1;
                        return Block;
                    }
                }
            }
        }

        internal class Read
        {
            /// <summary>
            /// Checks if the block number received ( block is expected )
            /// </summary>
            internal static bool CheckBlock(byte[] SentData, byte[] ReceivedData)
            {
                return ReceivedData[2] == SentData[2] && ReceivedData[3] == SentData[3];
            }

            internal static int GetBlockCounter(byte[] data)
            {
                // Bytes 2 and 3 read as one big-endian number; 0x01 and 0x05 give 261.
                return (256 * data[2] + data[3]);
            }

            /// <summary>
            /// READ OpCode for receive's
            /// </summary>
            internal static OperationCodes OpCode(byte[] ReceivedData)
            {
                OperationCodes tOpCode = default(OperationCodes);
                // Only byte 1 is read. Any value without a case, including the request opcodes 1
                // and 2, yields the enum's default value.
                switch (ReceivedData[1])
                {
                    case 0x03:
                        return OperationCodes.DATA;
                    case 0x04:
                        return OperationCodes.ACK;
                    case 0x05:
                        return OperationCodes.ERROR;
                    case 0x06:
                        return OperationCodes.OACK;
                    default:
                        return tOpCode;
                }
            }

            internal class Error
            {
                private short codeProperty;
                private string messageProperty;

                internal Error(byte[] ReceivedData)
                {
                    // The code is the decimal text of byte 2 followed by the decimal text of byte
                    // 3, parsed as Int16. Bytes 0 and 5 give "05", which is 5. A joined text past
                    // the Int16 range, such as "255255" from bytes 255 and 255, makes Parse throw
                    // OverflowException.
                    string f = ReceivedData[2].ToString(CultureInfo.InvariantCulture) +
                               ReceivedData[3].ToString(CultureInfo.InvariantCulture);
                    Code = Int16.Parse(f, CultureInfo.InvariantCulture);
                    Message = "";
                    // The message runs from byte 4 to the first zero byte or the end of the
                    // buffer, with each byte taken as one character.
                    for (int CMessage = 4; CMessage < ReceivedData.Length; CMessage++)
                    {
                        if (ReceivedData[CMessage] == 0)
                        {
                            break;
                        }
                        Message = Message + Char.ConvertFromUtf32(ReceivedData[CMessage]);
                    }
                }

                internal short Code
                {
                    get { return codeProperty; }
                    set { codeProperty = value; }
                }

                internal string Message
                {
                    get { return messageProperty; }
                    set { messageProperty = value; }
                }
            }
        }

        #endregion SubClasses
    }
}
