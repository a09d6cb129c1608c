/*
 * Turns loosely typed values, such as the byte C# reads for 128 or a double from a parsed number,
 * into the exact signed, unsigned or floating type a field needs. Two families share one rule: the
 * ConvertToX methods and their array forms return typed values, and
 * ConvertUserDataToRequiredDataType picks a boxed result by TypeCode, sending each array element
 * back through itself. For most targets, a float or double that would need rounding or narrowing
 * throws ZALROVOException, while an integer target out of range surfaces as OverflowException from
 * Convert. Other inputs go to Convert with the invariant culture. The class has no fields, so
 * calls share no state.
 */
using System;
using System.Globalization;
using ZALROVO.Exceptions;

namespace ZALROVO.Utils
{
    /// <summary>
    /// Converts user-supplied values into the numeric types a data description requires, and throws
    /// ZALROVOException where a fractional value would be silently rounded.
    /// </summary>
    internal static class DataTypeConversionHelper
    {
        #region Signed Integer
        #region Int16 (short)

        /// <summary>
        /// A float or double is accepted only if it is whole. Any other input goes to
        /// Convert.ToInt16 as is. Values outside the short range throw OverflowException from
        /// Convert, not ZALROVOException.
        /// </summary>
        internal static short ConvertToShort(object obj)
        {
            // A null obj throws NullReferenceException here at GetType, before any Convert call.
            // The exact type test means only a boxed float takes this branch, and only a boxed
            // double takes the next one.
            if (obj.GetType() == typeof(float))
            {
                // Convert rounds to the nearest whole number, with halves going to the even one,
                // before the whole-number test runs. So 2.5f becomes 2, and an out-of-range value
                // such as 40000.5f throws OverflowException here rather than ZALROVOException.
                short convertValue = Convert.ToInt16(obj, CultureInfo.InvariantCulture);
                float floatValue = (float)obj;
                // The short is widened back to float for the comparison, so the two are equal only
                // when the input had no fraction. For example, 3.0f gives 3 and passes, while 2.5f
                // gives 2 and throws.
                if (convertValue != floatValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else if (obj.GetType() == typeof(double))
            {
                // Same test for double. For example, -7.0 becomes -7 and is returned, while -7.25
                // becomes -7, differs from the input and throws.
                short convertValue = Convert.ToInt16(obj, CultureInfo.InvariantCulture);
                double doubleValue = (double)obj;
                if (convertValue != doubleValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else
            {
                // Strings are parsed with the invariant culture, so "123" gives 123. Integer types
                // are range-checked, so an int 40000 throws OverflowException.
                return Convert.ToInt16(obj, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// obj must be a one-dimensional array. A non-array becomes null through the as cast, and
        /// Length then throws NullReferenceException. An empty array gives an empty short[]. The
        /// first element that fails throws, so no partial result is ever returned.
        /// </summary>
        internal static short[] ConvertToShortArray(object obj)
        {
            Array arrayObj = obj as Array;
            short[] value = new short[arrayObj.Length];
            for (int i = 0; i < arrayObj.Length; i++)
            {
                // GetValue boxes each element, so mixed element types are allowed. For example,
                // object[] { 1.0, "2", (byte)3 } gives { 1, 2, 3 }, because each element takes its
                // own branch in ConvertToShort.
                short convertValue = ConvertToShort(arrayObj.GetValue(i));
                value[i] = convertValue;
            }
            return value;
        }

        #endregion

        #region Int32 (int)

        /// <summary>
        /// Same rule as ConvertToShort for the int range: whole floats and doubles pass, fractional
        /// ones throw ZALROVOException, and out-of-range values throw OverflowException.
        /// </summary>
        internal static int ConvertToInt(object obj)
        {
            if (obj.GetType() == typeof(float))
            {
                // Rounding goes to even here too, so 7.5f becomes 8, then 8 differs from 7.5f and
                // the call throws ZALROVOException. A value past the int range, such as 3e9f,
                // throws OverflowException first.
                int convertValue = Convert.ToInt32(obj, CultureInfo.InvariantCulture);
                float floatValue = (float)obj;
                if (convertValue != floatValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else if (obj.GetType() == typeof(double))
            {
                // A double such as 100000.0 passes here even though it would overflow
                // ConvertToShort, because only the int range applies.
                int convertValue = Convert.ToInt32(obj, CultureInfo.InvariantCulture);
                double doubleValue = (double)obj;
                if (convertValue != doubleValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else
            {
                // A long 5 gives 5, while a long 3000000000 throws OverflowException because it is
                // past int.MaxValue.
                return Convert.ToInt32(obj, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Follows the same contract as ConvertToShortArray: a one-dimensional array is required,
        /// the output has the input's length, and the first element that fails throws.
        /// </summary>
        internal static int[] ConvertToIntArray(object obj)
        {
            Array arrayObj = obj as Array;
            int[] value = new int[arrayObj.Length];
            for (int i = 0; i < arrayObj.Length; i++)
            {
                int convertValue = ConvertToInt(arrayObj.GetValue(i));
                value[i] = convertValue;
            }
            return value;
        }

        #endregion

        #region Int64 (long)

        /// <summary>
        /// Keeps the same rule for the long range. For example, 42.0 gives 42, 42.5 throws
        /// ZALROVOException, and a value past the long range throws OverflowException from Convert.
        /// </summary>
        internal static long ConvertToLong(object obj)
        {
            if (obj.GetType() == typeof(float))
            {
                // The value is converted first and then compared with the original float, as in
                // ConvertToShort.
                long convertValue = Convert.ToInt64(obj, CultureInfo.InvariantCulture);
                float floatValue = (float)obj;
                if (convertValue != floatValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else if (obj.GetType() == typeof(double))
            {
                // A double such as -1.0 gives -1 and passes, because long is signed.
                long convertValue = Convert.ToInt64(obj, CultureInfo.InvariantCulture);
                double doubleValue = (double)obj;
                if (convertValue != doubleValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else
            {
                // A ulong above long.MaxValue throws OverflowException here, and a string such as
                // "-5" parses to -5.
                return Convert.ToInt64(obj, CultureInfo.InvariantCulture);
            }
        }

        #endregion
        #endregion

        #region Unsigned Integer

        #region UInt16 (ushort)

        /// <summary>
        /// Unsigned target. A negative input fails in one of two ways, depending on where rounding
        /// lands. For example, -1.0 throws OverflowException from Convert, while -0.4 rounds to 0,
        /// passes Convert, and then throws ZALROVOException because 0 differs from -0.4.
        /// </summary>
        internal static ushort ConvertToUShort(object obj)
        {
            if (obj.GetType() == typeof(float))
            {
                // Conversion runs before the whole-number test, so values at or past 65535.5 throw
                // OverflowException and never reach the comparison.
                ushort convertValue = Convert.ToUInt16(obj, CultureInfo.InvariantCulture);
                float floatValue = (float)obj;
                if (convertValue != floatValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else if (obj.GetType() == typeof(double))
            {
                // 65535.0 is the largest double accepted, and 0.0 is the smallest.
                ushort convertValue = Convert.ToUInt16(obj, CultureInfo.InvariantCulture);
                double doubleValue = (double)obj;
                if (convertValue != doubleValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else
            {
                // Strings are parsed with the invariant culture, so "65535" passes and "-1" throws
                // OverflowException.
                return Convert.ToUInt16(obj, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Each element is converted by ConvertToUShort in index order, so the first negative,
        /// fractional or too-large element throws.
        /// </summary>
        internal static ushort[] ConvertToUShortArray(object obj)
        {
            Array arrayObj = obj as Array;
            ushort[] value = new ushort[arrayObj.Length];
            for (int i = 0; i < arrayObj.Length; i++)
            {
                ushort convertValue = ConvertToUShort(arrayObj.GetValue(i));
                value[i] = convertValue;
            }
            return value;
        }

        #endregion

        #region UInt32 (uint)

        /// <summary>
        /// Same rule for the uint range of 0 to 4294967295. For example, 4294967295.0 passes,
        /// 4294967296.0 throws OverflowException, and 10.5 throws ZALROVOException.
        /// </summary>
        internal static uint ConvertToUInt(object obj)
        {
            if (obj.GetType() == typeof(float))
            {
                uint convertValue = Convert.ToUInt32(obj, CultureInfo.InvariantCulture);
                float floatValue = (float)obj;
                if (convertValue != floatValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else if (obj.GetType() == typeof(double))
            {
                // The uint result is widened to double for the comparison, and every uint fits a
                // double exactly.
                uint convertValue = Convert.ToUInt32(obj, CultureInfo.InvariantCulture);
                double doubleValue = (double)obj;
                if (convertValue != doubleValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else
            {
                // Integer inputs are range-checked, so an int -3 throws OverflowException rather
                // than wrapping.
                return Convert.ToUInt32(obj, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The result has the input's length. An empty array gives an empty uint[], and the first
        /// bad element throws.
        /// </summary>
        internal static uint[] ConvertToUIntArray(object obj)
        {
            Array arrayObj = obj as Array;
            uint[] value = new uint[arrayObj.Length];
            for (int i = 0; i < arrayObj.Length; i++)
            {
                uint convertValue = ConvertToUInt(arrayObj.GetValue(i));
                value[i] = convertValue;
            }
            return value;
        }

        #endregion

        #region UInt64 (ulong)

        /// <summary>
        /// Same rule for the ulong range. A negative or fractional float or double never comes back
        /// as a ulong, because it fails either in Convert or in the comparison that follows.
        /// </summary>
        internal static ulong ConvertToULong(object obj)
        {
            if (obj.GetType() == typeof(float))
            {
                ulong convertValue = Convert.ToUInt64(obj, CultureInfo.InvariantCulture);
                float floatValue = (float)obj;
                if (convertValue != floatValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else if (obj.GetType() == typeof(double))
            {
                // For example, 8.0 gives 8 and passes, while 8.5 rounds to 8 and throws
                // ZALROVOException.
                ulong convertValue = Convert.ToUInt64(obj, CultureInfo.InvariantCulture);
                double doubleValue = (double)obj;
                if (convertValue != doubleValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else
            {
                // Strings such as "18446744073709551615" parse with the invariant culture, and
                // negative integers throw OverflowException.
                return Convert.ToUInt64(obj, CultureInfo.InvariantCulture);
            }
        }

        #endregion
        #endregion

        #region Float

        /// <summary>
        /// Only a double gets the exactness test here. Every other input goes straight to
        /// Convert.ToSingle.
        /// </summary>
        internal static float ConvertToFloat(object obj)
        {
            if (obj.GetType() == typeof(double))
            {
                // Convert.ToSingle does not throw on overflow: a double such as 1e300 becomes
                // float Infinity, and the comparison below then rejects it.
                float convertValue = Convert.ToSingle(obj, CultureInfo.InvariantCulture);
                double doubleValue = (double)obj;
                // The float is widened back to double, so the two match only when the double is
                // exactly representable. For example, 0.5 passes, while 0.1 and 1e300 throw. NaN
                // also throws, because NaN never equals itself.
                if (convertValue != doubleValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else
            {
                // Strings use the invariant culture, so "1.5" always parses as one and a half,
                // whatever culture the thread has.
                return Convert.ToSingle(obj, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Elements go through ConvertToFloat one by one, so a single inexact double anywhere in
        /// the array throws for the whole call.
        /// </summary>
        internal static float[] ConvertToFloatArray(object obj)
        {
            Array arrayObj = obj as Array;
            float[] value = new float[arrayObj.Length];
            for (int i = 0; i < arrayObj.Length; i++)
            {
                float convertValue = ConvertToFloat(arrayObj.GetValue(i));
                value[i] = convertValue;
            }
            return value;
        }

        #endregion

        #region Double

        internal static double ConvertToDouble(object obj)
        {
            return Convert.ToDouble(obj, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// An empty array gives an empty double[], and an element that Convert rejects throws.
        /// </summary>
        internal static double[] ConvertToDoubleArray(object obj)
        {
            Array arrayObj = obj as Array;
            double[] value = new double[arrayObj.Length];
            for (int i = 0; i < arrayObj.Length; i++)
            {
                double convertValue = ConvertToDouble(arrayObj.GetValue(i));
                value[i] = convertValue;
            }
            return value;
        }

        #endregion

        /// <summary>
        /// Converts the User defined data to required datatype defined in the ARXML
        /// Ex :  <DATA8>128</DATA8> has datatype int16 i.e short and so C# treats the data as byte(0-255), so we need to 
        /// convert the C# data to required datatype(short).
        /// </summary>
        /// <param name="userData">User defined data to accomodated in the respective datatype</param>
        /// <param name="requiredDataType">Datatype defined in the ARXML</param>
        /// <returns>User defined data that supports the specified datatype in the ARXML</returns>
        internal static object ConvertUserDataToRequiredDataType(object userData, TypeCode requiredDataType)
        {
            // newData starts as the input, so a TypeCode that none of the branches handles, such
            // as TypeCode.String, returns userData unchanged. A null userData throws
            // NullReferenceException at GetType.
            object newData = userData;
            Type type = newData.GetType();
            // An array is handled as a whole, and its elements are later fed back into this method
            // one at a time, so elements and scalars follow the same rules.
            if (type.IsArray)
            {
                newData = ConvertUserDataToRequiredDataTypeForArray(userData, requiredDataType, newData);
            }
            else
            {
                // Each scalar branch returns a value boxed as exactly the requested type, which
                // the unboxing cast in ConvertElements relies on.
                if (requiredDataType == TypeCode.SByte)
                {
                    return ConvertUserDataToRequiredDataTypeForSbyte(userData);
                }
                else if (requiredDataType == TypeCode.Int16)
                {
                    return ConvertUserDataToRequiredDataTypeForInt16(userData);
                }
                else if (requiredDataType == TypeCode.Int32)
                {
                    return ConvertUserDataToRequiredDataTypeForInt32(userData);
                }
                else if (requiredDataType == TypeCode.Int64)
                {
                    return ConvertUserDataToRequiredDataTypeForInt64(userData);
                }
                else if (requiredDataType == TypeCode.Byte)
                {
                    return ConvertUserDataToRequiredDataTypeForByte(userData);
                }
                else if (requiredDataType == TypeCode.UInt16)
                {
                    return ConvertUserDataToRequiredDataTypeForUint16(userData);
                }
                else if (requiredDataType == TypeCode.UInt32)
                {
                    return ConvertUserDataToRequiredDataTypeForUint32(userData);
                }
                else if (requiredDataType == TypeCode.UInt64)
                {
                    return ConvertUserDataToRequiredDataTypeForUint64(userData);
                }
                else if (requiredDataType == TypeCode.Single)
                {
                    return ConvertUserDataToRequiredDataTypeForSingle(userData);
                }
                else if (requiredDataType == TypeCode.Double)
                {
                    // Double needs no loss test, so the conversion is done inline instead of
                    // through a helper, and it returns a boxed double.
                    return Convert.ToDouble(userData, CultureInfo.InvariantCulture);
                }
            }
            // Only arrays and unhandled TypeCodes reach this return.
            return newData;
        }

        /// <summary>
        /// Handles only SByte, Int16, Int32, Int64, Byte, UInt16, UInt32, UInt64, Single and Double; any other code returns
        /// newData untouched. Each element is converted through the scalar path, so the first
        /// element that would lose data throws and no partial array is returned.
        /// </summary>
        private static object ConvertUserDataToRequiredDataTypeForArray(object userData, TypeCode requiredDataType, object newData)
        {
            // userData already passed the IsArray check, so the as cast yields the array itself.
            Array arrayObj = userData as Array;
            if (requiredDataType == TypeCode.SByte)
            {
                // Each T matches its TypeCode, so the unboxing cast succeeds. For example,
                // TypeCode.Int16 with object[] { (byte)128, 2.0 } gives short[] { 128, 2 }.
                newData = ConvertElements<sbyte>(arrayObj, requiredDataType);
            }
            else if (requiredDataType == TypeCode.Int16)
            {
                newData = ConvertElements<short>(arrayObj, requiredDataType);
            }
            else if (requiredDataType == TypeCode.Int32)
            {
                newData = ConvertElements<int>(arrayObj, requiredDataType);
            }
            else if (requiredDataType == TypeCode.Byte)
            {
                newData = ConvertElements<byte>(arrayObj, requiredDataType);
            }
            else if (requiredDataType == TypeCode.UInt16)
            {
                newData = ConvertElements<ushort>(arrayObj, requiredDataType);
            }
            else if (requiredDataType == TypeCode.UInt32)
            {
                newData = ConvertElements<uint>(arrayObj, requiredDataType);
            }
            else if (requiredDataType == TypeCode.Int64)
            {
                newData = ConvertElements<long>(arrayObj, requiredDataType);
            }
            else if (requiredDataType == TypeCode.UInt64)
            {
                newData = ConvertElements<ulong>(arrayObj, requiredDataType);
            }
            else if (requiredDataType == TypeCode.Single)
            {
                newData = ConvertElements<float>(arrayObj, requiredDataType);
            }
            else if (requiredDataType == TypeCode.Double)
            {
                newData = ConvertElements<double>(arrayObj, requiredDataType);
            }
            // With an unhandled TypeCode, the newData passed in comes back as it arrived.
            return newData;
        }

        /// <summary>
        /// The scalar path returns each element boxed as exactly the required type, which the
        /// unboxing cast to T relies on.
        /// </summary>
        private static T[] ConvertElements<T>(Array arrayObj, TypeCode requiredDataType)
        {
            // An empty input array gives an empty T[], with no elements converted.
            T[] value = new T[arrayObj.Length];
            for (int i = 0; i < arrayObj.Length; i++)
            {
                // Each element re-enters ConvertUserDataToRequiredDataType with the same TypeCode,
                // so it is range-checked and loss-checked like a scalar.
                value[i] = (T)ConvertUserDataToRequiredDataType(arrayObj.GetValue(i), requiredDataType);
            }
            return value;
        }

        /// <summary>
        /// Returns a boxed float. A double that float cannot represent exactly, such as 0.1, throws
        /// ZALROVOException. For example, 0.25 is accepted.
        /// </summary>
        private static object ConvertUserDataToRequiredDataTypeForSingle(object userData)
        {
            if (userData.GetType() == typeof(double))
            {
                // As in ConvertToFloat, a double too large for float becomes Infinity here, so it
                // is rejected by the comparison rather than by Convert.
                float convertValue = Convert.ToSingle(userData, CultureInfo.InvariantCulture);
                double doubleValue = (double)userData;
                if (convertValue != doubleValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else
            {
                // Integer and string inputs convert directly, for example int 7 to 7f and "2.5" to
                // 2.5f.
                return Convert.ToSingle(userData, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Returns a boxed ulong. Fractional floats and doubles throw ZALROVOException, and negative or
        /// too-large values throw OverflowException from Convert.
        /// </summary>
        private static object ConvertUserDataToRequiredDataTypeForUint64(object userData)
        {
            // For example, 1.5f rounds to 2 in Convert, and 2 differs from 1.5f, so the call
            // throws ZALROVOException.
            if (userData.GetType() == typeof(float))
            {
                ulong convertValue = Convert.ToUInt64(userData, CultureInfo.InvariantCulture);
                float floatValue = (float)userData;
                if (convertValue != floatValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else if (userData.GetType() == typeof(double))
            {
                // Negative doubles below -0.5 throw OverflowException in Convert. Those between
                // -0.5 and 0 round to 0 and then fail the comparison.
                ulong convertValue = Convert.ToUInt64(userData, CultureInfo.InvariantCulture);
                double doubleValue = (double)userData;
                if (convertValue != doubleValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else
            {
                // Integer inputs are range-checked, so a negative int throws OverflowException.
                return Convert.ToUInt64(userData, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Returns a boxed uint. Whole floats and doubles up to 4294967295 pass. For example, 12.0
        /// gives 12, and 12.5 rounds to 12 and throws ZALROVOException.
        /// </summary>
        private static object ConvertUserDataToRequiredDataTypeForUint32(object userData)
        {
            if (userData.GetType() == typeof(float))
            {
                uint convertValue = Convert.ToUInt32(userData, CultureInfo.InvariantCulture);
                float floatValue = (float)userData;
                if (convertValue != floatValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else if (userData.GetType() == typeof(double))
            {
                // Conversion precedes the comparison, so 5e9 throws OverflowException rather than
                // ZALROVOException.
                uint convertValue = Convert.ToUInt32(userData, CultureInfo.InvariantCulture);
                double doubleValue = (double)userData;
                if (convertValue != doubleValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else
            {
                return Convert.ToUInt32(userData, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Returns a boxed ushort for values 0 to 65535. For example, 300.0 gives 300, 70000.0
        /// throws OverflowException, and 0.75 rounds to 1 and throws ZALROVOException.
        /// </summary>
        private static object ConvertUserDataToRequiredDataTypeForUint16(object userData)
        {
            if (userData.GetType() == typeof(float))
            {
                ushort convertValue = Convert.ToUInt16(userData, CultureInfo.InvariantCulture);
                float floatValue = (float)userData;
                if (convertValue != floatValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else if (userData.GetType() == typeof(double))
            {
                ushort convertValue = Convert.ToUInt16(userData, CultureInfo.InvariantCulture);
                double doubleValue = (double)userData;
                if (convertValue != doubleValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else
            {
                return Convert.ToUInt16(userData, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Returns a boxed byte for 0 to 255. For example, 255.0 passes, 256.0 throws
        /// OverflowException, and 12.5 rounds to 12, differs from the input and throws
        /// ZALROVOException.
        /// </summary>
        private static object ConvertUserDataToRequiredDataTypeForByte(object userData)
        {
            if (userData.GetType() == typeof(float))
            {
                byte convertValue = Convert.ToByte(userData, CultureInfo.InvariantCulture);
                float floatValue = (float)userData;
                if (convertValue != floatValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else if (userData.GetType() == typeof(double))
            {
                byte convertValue = Convert.ToByte(userData, CultureInfo.InvariantCulture);
                double doubleValue = (double)userData;
                if (convertValue != doubleValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else
            {
                // A byte input comes back unchanged, a string "200" gives 200, and an int 300
                // throws OverflowException.
                return Convert.ToByte(userData, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Returns a boxed long. Whole floats and doubles pass, for example -3.0 to -3, while 0.5
        /// rounds to 0 and throws ZALROVOException.
        /// </summary>
        private static object ConvertUserDataToRequiredDataTypeForInt64(object userData)
        {
            if (userData.GetType() == typeof(float))
            {
                long convertValue = Convert.ToInt64(userData, CultureInfo.InvariantCulture);
                float floatValue = (float)userData;
                if (convertValue != floatValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else if (userData.GetType() == typeof(double))
            {
                long convertValue = Convert.ToInt64(userData, CultureInfo.InvariantCulture);
                double doubleValue = (double)userData;
                if (convertValue != doubleValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else
            {
                // A ulong above long.MaxValue throws OverflowException here.
                return Convert.ToInt64(userData, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Returns a boxed int. Fractional floats and doubles throw ZALROVOException, and out-of-range
        /// values throw OverflowException.
        /// </summary>
        private static object ConvertUserDataToRequiredDataTypeForInt32(object userData)
        {
            if (userData.GetType() == typeof(float))
            {
                // Conversion comes first, so 3e9f throws OverflowException before the whole-number
                // test.
                int convertValue = Convert.ToInt32(userData, CultureInfo.InvariantCulture);
                float floatValue = (float)userData;
                if (convertValue != floatValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else if (userData.GetType() == typeof(double))
            {
                int convertValue = Convert.ToInt32(userData, CultureInfo.InvariantCulture);
                double doubleValue = (double)userData;
                if (convertValue != doubleValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else
            {
                return Convert.ToInt32(userData, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Returns a boxed short. This is where a byte such as 128 widens to short 128, as in the
        /// summary example. A fractional float or double throws ZALROVOException.
        /// </summary>
        private static object ConvertUserDataToRequiredDataTypeForInt16(object userData)
        {
            // For example, 128.0 gives 128, and 128.5 rounds to 128, differs from the input and
            // throws.
            if (userData.GetType() == typeof(float))
            {
                short convertValue = Convert.ToInt16(userData, CultureInfo.InvariantCulture);
                float floatValue = (float)userData;
                if (convertValue != floatValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else if (userData.GetType() == typeof(double))
            {
                short convertValue = Convert.ToInt16(userData, CultureInfo.InvariantCulture);
                double doubleValue = (double)userData;
                if (convertValue != doubleValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else
            {
                // A byte 128 goes through this line and becomes short 128.
                return Convert.ToInt16(userData, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Returns a boxed sbyte for -128 to 127. For example, -128.0 passes, and a byte 128 throws
        /// OverflowException in Convert because 128 exceeds sbyte.MaxValue.
        /// </summary>
        private static object ConvertUserDataToRequiredDataTypeForSbyte(object userData)
        {
            if (userData.GetType() == typeof(float))
            {
                sbyte convertValue = Convert.ToSByte(userData, CultureInfo.InvariantCulture);
                float floatValue = (float)userData;
                if (convertValue != floatValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else if (userData.GetType() == typeof(double))
            {
                // -3.5 rounds to -4 in Convert, and -4 differs from -3.5, so the call throws
                // ZALROVOException.
                sbyte convertValue = Convert.ToSByte(userData, CultureInfo.InvariantCulture);
                double doubleValue = (double)userData;
                if (convertValue != doubleValue)
                {
                    throw new ZALROVOException(ZalrovoRetVal.ZALROVO_INVALID_DATA,
                        null, "Parsing may lead to loss of data, so we are unable to parse it.!");
                }
                else
                {
                    return convertValue;
                }
            }
            else
            {
                return Convert.ToSByte(userData, CultureInfo.InvariantCulture);
            }
        }
    }
}
