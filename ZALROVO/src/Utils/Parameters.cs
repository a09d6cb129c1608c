/*
 * Names drive parameters by string identifier and turns raw parameter bytes into typed .NET
 * values. ConvertDataToObject is the only public entry point. It wraps the numeric attribute word
 * in an Attribute object, picks a private helper from that object's TypeCode, and returns what the
 * helper decodes as a plain object. Every helper follows one pattern: a list attribute read for
 * its value gives an array, and anything else, including any min/max read, gives one scalar. The
 * identifier constants are internal and take no part in the conversion.
 */
namespace ZALROVO.Utils {
    using System;
    using System.Globalization;
    using ZALROVO.Exceptions;
    using Attribute = BelriNor.SiP.Attribute;

    /// <summary>
    /// Parameter identifiers and conversion of raw parameter data.
    /// </summary>
    public static class Parameters {
        ////Bitfield l32 or l16
        internal const string P21 = "P-0-0021"; //    Communication Setup          Zu16-l
        /// <summary>
        /// Each identifier is "P-0-" plus a zero-padded four-digit number, the same prefix and
        /// width that HelperClass.MapFCToS3Idn builds with its "P-0-{0:D4}" format. These constants
        /// have no ".0.n" suffix, so they name the whole parameter rather than one element of it.
        /// </summary>
        internal const string P22 = "P-0-0022"; //    Configuration List          Zu16-l
        internal const string P23 = "P-0-0023"; //    IP and MAC                  Zu16-l
        internal const string P24 = "P-0-0024"; //    IP trigger                  Zl
        internal const string P25 = "P-0-0025"; //    SMN Cycle                   Zu16
        internal const string P26 = "P-0-0026"; //    SMN Offset                  Zu16
        internal const string P27 = "P-0-0027"; //    IP Status and Action        Zu16-lo
        internal const string P28 = "P-0-0028"; //    UST1-Serverdata             Zu16-l
        internal const string P29 = "P-0-0029"; //    UST2-Serverdata             Zu16-l
        internal const string P30 = "P-0-0030"; //    Controller Status           Zu16-l
        internal const string P31 = "P-0-0031"; //    UST transient buffer        Zu16
        internal const string P32 = "P-0-0032"; //    Master Identification       Zu16
        internal const string P33 = "P-0-0033"; //    Server Identification       Zu16
        internal const string P36 = "P-0-0036"; //    Unit Communication State    Zu16
        internal const string P37 = "P-0-0037"; //    Unit Error State            Zu16

        /// <summary>
        /// This constant and the three below are numbered 0145 to 0148. Each constant's name
        /// repeats the number in its string, so a search by either form finds it.
        /// </summary>
        internal const string P145 = "P-0-0145"; //    Hardware trigger settings   lois-id

        internal const string P146 = "P-0-0146"; //    SFECC                       lois-w
        internal const string P147 = "P-0-0147"; //    Save                        lois-h
        internal const string P148 = "P-0-0148"; //    Reboot                      lois-h

        /// <summary>
        /// Eight consecutive identifiers, 0270 to 0277, in two blocks of four. 0270 to 0273 are
        /// signal selections 5 to 8, and 0274 to 0277 are the matching measured-value lists 5 to 8.
        /// The n-th entry of each block pairs with the n-th entry of the other.
        /// </summary>
        internal const string P270_SignalSelection5 = "P-0-0270"; // ASCII Signal Name 5
        internal const string P271_SignalSelection6 = "P-0-0271"; // ASCII Signal Name 6
        internal const string P272_SignalSelection7 = "P-0-0272"; // ASCII Signal Name 7
        internal const string P273_SignalSelection8 = "P-0-0273"; // ASCII Signal Name 8
        internal const string P274_ListOfMeasuredValues5 = "P-0-0274"; // ASCII List of Measured Values 5
        internal const string P275_ListOfMeasuredValues6 = "P-0-0275"; // ASCII List of Measured Values 6
        internal const string P276_ListOfMeasuredValues7 = "P-0-0276"; // ASCII List of Measured Values 7
        internal const string P277_ListOfMeasuredValues8 = "P-0-0277"; // ASCII List of Measured Values 8

        /// <summary>
        /// Returns a boxed scalar, an array or a string, so callers must cast using the same
        /// attribute's type. For example, with a UInt16 list attribute, forMinMax false gives a
        /// ushort[] and forMinMax true gives a single ushort. The type of the result is set
        /// entirely by the attribute word and the flag, never by the length of data.
        /// </summary>
        public static object ConvertDataToObject(byte[] data, uint attribute, bool forMinMax) {
            object dataObj = null;

            // The same Attribute instance both selects the switch branch here and performs the
            // decoding in the helper, so the TypeCode and IsList flags stay consistent between the
            // two steps.
            Attribute attObj = new Attribute(attribute);
            // A null buffer is replaced with an empty one so the helpers never receive null. What
            // Decode produces from zero bytes is decided by Attribute, not here.
            if (data == null) {
                data = new byte[0];
            }

            if (data != null) {
                // Boolean, Char, DBNull, Empty, Object and any TypeCode not named below have no
                // decoder and throw UndefinedFunctionError. Nothing here wraps or converts that
                // exception, so it reaches the caller exactly as thrown.
                switch (attObj.TypeCode) {
                    case System.TypeCode.Boolean:
                        throw new ZALROVOException((int)ErrorCode.UndefinedFunctionError, null);
                    case System.TypeCode.Byte:
                        dataObj = ConvertByteDataBytes(data, forMinMax, attObj);
                        break;
                    case System.TypeCode.Char:
                        throw new ZALROVOException((int)ErrorCode.UndefinedFunctionError, null);
                    case System.TypeCode.DateTime:
                        dataObj = ConvertDateTimeDataBytes(data, forMinMax, attObj);
                        break;
                    case System.TypeCode.DBNull:
                        throw new ZALROVOException((int)ErrorCode.UndefinedFunctionError, null);
                    case System.TypeCode.Decimal:
                        dataObj = ConvertDecimalDataBytes(data, forMinMax, attObj);
                        break;
                    case System.TypeCode.Double:
                        dataObj = ConvertDoubleDataBytes(data, forMinMax, attObj);
                        break;
                    case System.TypeCode.Empty:
                        throw new ZALROVOException((int)ErrorCode.UndefinedFunctionError, null);
                    case System.TypeCode.Int16:
                        dataObj = ConvertInt16DataBytes(data, forMinMax, attObj);
                        break;
                    case System.TypeCode.Int32:
                        dataObj = ConvertInt32DataBytes(data, forMinMax, attObj);
                        break;
                    case System.TypeCode.Int64:
                        dataObj = ConvertInt64DataBytes(data, forMinMax, attObj);
                        break;
                    case System.TypeCode.Object:
                        throw new ZALROVOException((int)ErrorCode.UndefinedFunctionError, null);
                    case System.TypeCode.SByte:
                        dataObj = ConvertSByteDataBytes(data, forMinMax, attObj);
                        break;
                    case System.TypeCode.Single:
                        dataObj = ConvertSingleDataBytes(data, forMinMax, attObj);
                        break;
                    case System.TypeCode.String:
                        dataObj = ConvertStringDataBytes(data, forMinMax, attObj);
                        break;
                    case System.TypeCode.UInt16:
                        dataObj = ConvertUInt16DataBytes(data, forMinMax, attObj);
                        break;
                    case System.TypeCode.UInt32:
                        dataObj = ConvertUInt32DataBytes(data, forMinMax, attObj);
                        break;
                    case System.TypeCode.UInt64:
                        dataObj = ConvertUInt64DataBytes(data, forMinMax, attObj);
                        break;
                    // Catches any TypeCode value outside the named cases, for example a numeric
                    // value cast to TypeCode that the enum does not define.
                    default: // Code for unhandled types
                        throw new ZALROVOException((int)ErrorCode.UndefinedFunctionError, null);
                }
            }

            // This is reached only after a helper has assigned dataObj, because every other branch
            // throws. Value results arrive here boxed.
            return dataObj;
        }

        /// <summary>
        /// The declared type of the out variable chooses which Decode overload runs. Changing
        /// ulong[] to ulong, or the reverse, changes both the decoding and the shape of the
        /// returned object.
        /// </summary>
        private static object ConvertUInt64DataBytes(byte[] data, bool forMinMax, Attribute attributeObjUInt64Parameter) {
            object dataObj;

            // A min/max read always yields one value, even when the parameter itself is a list.
            if (attributeObjUInt64Parameter.IsList &&
                !forMinMax) {
                ulong[] convertedData;
                attributeObjUInt64Parameter.Decode(data, out convertedData);
                dataObj = convertedData;
            } else {
                ulong convertedData;
                attributeObjUInt64Parameter.Decode(data, out convertedData);
                dataObj = convertedData;
            }

            return dataObj;
        }

        /// <summary>
        /// Same pattern for 32-bit unsigned values: uint[] when the attribute is a list and
        /// forMinMax is false, otherwise one uint.
        /// </summary>
        private static object ConvertUInt32DataBytes(byte[] data, bool forMinMax, Attribute attributeObjOfParameter) {
            object dataObj;

            if (attributeObjOfParameter.IsList &&
                !forMinMax) {
                uint[] convertedData;
                attributeObjOfParameter.Decode(data, out convertedData);
                dataObj = convertedData;
            } else {
                uint convertedData;
                attributeObjOfParameter.Decode(data, out convertedData);
                dataObj = convertedData;
            }

            return dataObj;
        }

        /// <summary>
        /// Same pattern for 16-bit unsigned values: ushort[] or a single ushort.
        /// </summary>
        private static object ConvertUInt16DataBytes(byte[] data, bool forMinMax, Attribute attributeObjOfUint16) {
            object dataObj;

            if (attributeObjOfUint16.IsList && !forMinMax) {
                ushort[] convertedData;
                attributeObjOfUint16.Decode(data, out convertedData);
                dataObj = convertedData;
            } else {
                ushort convertedData;
                attributeObjOfUint16.Decode(data, out convertedData);
                dataObj = convertedData;
            }

            return dataObj;
        }

        /// <summary>
        /// Both branches make the identical Decode call, so a list attribute still yields one
        /// string rather than an array. InvariantCulture keeps the decoded text independent of the
        /// machine's regional settings.
        /// </summary>
        private static object ConvertStringDataBytes(byte[] data, bool forMinMax, Attribute attributeOfStringParameter) {
            object dataObj;

            if (attributeOfStringParameter.IsList && !forMinMax) {
                string convertedData;
                attributeOfStringParameter.Decode(data, out convertedData, CultureInfo.InvariantCulture);
                dataObj = convertedData;
            } else {
                string convertedData;
                attributeOfStringParameter.Decode(data, out convertedData, CultureInfo.InvariantCulture);
                dataObj = convertedData;
            }

            return dataObj;
        }

        /// <summary>
        /// Same pattern for single-precision values: float[] or one float.
        /// </summary>
        private static object ConvertSingleDataBytes(byte[] data, bool forMinMax, Attribute attributeObjOfSingleParameter) {
            object dataObj;

            if (attributeObjOfSingleParameter.IsList && !forMinMax) {
                float[] convertedData;
                attributeObjOfSingleParameter.Decode(data, out convertedData);
                dataObj = convertedData;
            } else {
                float convertedData;
                attributeObjOfSingleParameter.Decode(data, out convertedData);
                dataObj = convertedData;
            }

            return dataObj;
        }

        /// <summary>
        /// Same pattern for signed bytes: sbyte[] or one sbyte.
        /// </summary>
        private static object ConvertSByteDataBytes(byte[] data, bool forMinMax, Attribute attributeObjOfSbyte) {
            object dataObj;

            if (attributeObjOfSbyte.IsList && !forMinMax) {
                sbyte[] convertedData;
                attributeObjOfSbyte.Decode(data, out convertedData);
                dataObj = convertedData;
            } else {
                sbyte convertedData;
                attributeObjOfSbyte.Decode(data, out convertedData);
                dataObj = convertedData;
            }

            return dataObj;
        }

        /// <summary>
        /// Same pattern for 64-bit signed values: long[] or one long.
        /// </summary>
        private static object ConvertInt64DataBytes(byte[] data, bool forMinMax, Attribute attributeObjOfInt64) {
            object dataObj;

            if (attributeObjOfInt64.IsList && !forMinMax) {
                long[] convertedData;
                attributeObjOfInt64.Decode(data, out convertedData);
                dataObj = convertedData;
            } else {
                long convertedData;
                attributeObjOfInt64.Decode(data, out convertedData);
                dataObj = convertedData;
            }

            return dataObj;
        }

        /// <summary>
        /// Same pattern for 32-bit signed values: int[] or one int.
        /// </summary>
        private static object ConvertInt32DataBytes(byte[] data, bool forMinMax, Attribute attributeObjOfInt32) {
            object dataObj;

            if (attributeObjOfInt32.IsList && !forMinMax) {
                int[] convertedData;
                attributeObjOfInt32.Decode(data, out convertedData);
                dataObj = convertedData;
            } else {
                int convertedData;
                attributeObjOfInt32.Decode(data, out convertedData);
                dataObj = convertedData;
            }

            return dataObj;
        }

        /// <summary>
        /// Same pattern for 16-bit signed values: short[] or one short.
        /// </summary>
        private static object ConvertInt16DataBytes(byte[] data, bool forMinMax, Attribute attributeObjOfInt16) {
            object dataObj;

            if (attributeObjOfInt16.IsList && !forMinMax) {
                short[] convertedData;
                attributeObjOfInt16.Decode(data, out convertedData);
                dataObj = convertedData;
            } else {
                short convertedData;
                attributeObjOfInt16.Decode(data, out convertedData);
                dataObj = convertedData;
            }

            return dataObj;
        }

        /// <summary>
        /// Converts bytes to data. It produces double[] for list parameters
        /// when not reading limits, otherwise a single double.
        /// </summary>
        private static object ConvertDoubleDataBytes(byte[] data, bool forMinMax, Attribute attributeObjOfDouble) {
            object dataObj;

            // Only the list-and-not-limits case takes the array overload. A limit read of a list
            // parameter falls to the scalar branch below.
            if (attributeObjOfDouble.IsList && !forMinMax) {
                double[] convertedData;
                attributeObjOfDouble.Decode(data, out convertedData);
                dataObj = convertedData;
            } else {
                double convertedData;
                attributeObjOfDouble.Decode(data, out convertedData);
                dataObj = convertedData;
            }

            return dataObj;
        }

        /// <summary>
        /// Converts bytes to data. It produces decimal[] for list parameters
        /// when not reading limits, otherwise a single decimal.
        /// </summary>
        private static object ConvertDecimalDataBytes(byte[] data, bool forMinMax, Attribute attributeObjOfDecimal) {
            object dataObj;

            // The scalar branch returns a boxed decimal, so a caller casting the result to double
            // fails at run time. It has to unbox as decimal first.
            if (attributeObjOfDecimal.IsList && !forMinMax) {
                decimal[] convertedData;
                attributeObjOfDecimal.Decode(data, out convertedData);
                dataObj = convertedData;
            } else {
                decimal convertedData;
                attributeObjOfDecimal.Decode(data, out convertedData);
                dataObj = convertedData;
            }

            return dataObj;
        }

        /// <summary>
        /// Converts bytes to data. It produces DateTime[] for list
        /// parameters when not reading limits, otherwise a single DateTime.
        /// </summary>
        private static object ConvertDateTimeDataBytes(byte[] data, bool forMinMax, Attribute attributeObjOfDateTime) {
            object dataObj;

            // Whether the array holds one DateTime per element depends on Attribute's decoding of
            // the bytes, which this method does not check.
            if (attributeObjOfDateTime.IsList && !forMinMax) {
                DateTime[] convertedData;
                attributeObjOfDateTime.Decode(data, out convertedData);
                dataObj = convertedData;
            } else {
                DateTime convertedData;
                attributeObjOfDateTime.Decode(data, out convertedData);
                dataObj = convertedData;
            }

            return dataObj;
        }

        /// <summary>
        /// For a list attribute the result is a byte[], the same type as the input buffer. Callers
        /// therefore have to rely on the attribute, not on the result's type, to know that the
        /// bytes were decoded.
        /// </summary>
        private static object ConvertByteDataBytes(byte[] data, bool forMinMax, Attribute attributeObjOfByteParameter) {
            object dataObj;

            // A byte list read for its limits returns a single byte, like every other type.
            if (attributeObjOfByteParameter.IsList && !forMinMax) {
                byte[] convertedData;
                attributeObjOfByteParameter.Decode(data, out convertedData);
                dataObj = convertedData;
            } else {
                byte convertedData;
                attributeObjOfByteParameter.Decode(data, out convertedData);
                dataObj = convertedData;
            }

            return dataObj;
        }
    }
}
