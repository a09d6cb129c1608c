/*
 * TrendingDataFrame holds one timestamped sample set from a trend fetch, with the values in the
 * Array passed to its internal constructor. Each DataXxx(channelIndex) method reads one element by
 * position through Array.GetValue and converts it with the matching DataTypeConversionHelper
 * method, so the stored element type need not match the requested type. DataAsString joins all
 * elements with single spaces. In simulation every member logs and returns a fixed value: a
 * default DateAndTime, a boxed 10, "abc", or 5.
 */
using System;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Structures;
using ZALROVO.Utils;
using System.Text;
using System.Globalization;
using ZALROVO.Interfaces.Oscilloscope;

namespace ZALROVO.ZALROVOGeneral.Oscilloscope
{
    public class TrendingDataFrame : ITrendingDataFrame
    {
        /// <summary>
        /// Typed as object, but it only ever receives an Array from the constructor, so the Array
        /// casts below succeed; a null array makes DataAsString and every DataXxx method throw
        /// NullReferenceException.
        /// </summary>
        private object _data = null;
        private DateAndTime _dateTimeStamp;

        private IConnectionContainer _connectionContainer;

        internal TrendingDataFrame(DateAndTime dateTimeStamp, Array data, IConnectionContainer connectionContainer)
        {
            _dateTimeStamp = dateTimeStamp;
            _data = data;
            _connectionContainer = connectionContainer;
        }

        /// <summary>
        /// Gets the date time stamp.
        /// </summary>
        /// <value>The date time stamp.</value>
        public DateAndTime DateTimeStamp
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("ZALROVO.Structures.DateAndTime DateTimeStamp");
                    // A new default DateAndTime is built on every simulated read, not a stored
                    // value.
                    return new DateAndTime();
                }
                else
                {
                    return _dateTimeStamp;
                }
            }
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <value>The data.</value>
        public object Data
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("Object Data");
                    // Boxed int 10, not an array, matching the simulated Data of Channel.
                    return 10;
                }
                else
                {
                    return _data;
                }
            }
        }

        /// <summary>
        /// Gets the data converted to string.
        /// </summary>
        public string DataAsString
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("String DataAsString");
                    return "abc";
                }
                else
                {
                    // Reads through the Data property; outside simulation this is the stored
                    // array.
                    Array data = (Array)Data;
                    StringBuilder sb = new StringBuilder();
                    foreach (var item in data)
                    {
                        // InvariantCulture keeps number formatting independent of the machine's
                        // locale, e.g. a float 3.5 becomes "3.5" rather than "3,5".
                        sb.Append(Convert.ToString(item, CultureInfo.InvariantCulture));
                        sb.Append(" ");
                    }
                    // Example: elements 1, 2, 3 build "1 2 3 ", and TrimEnd returns "1 2 3"; an
                    // empty array yields "".
                    return sb.ToString().TrimEnd();
                }
            }
        }

        /// <summary>
        /// Datas the short.
        /// </summary>
        /// <param name="channelIndex">Index of the channel.</param>
        /// <returns>Short data value.</returns>
        public Int16 DataShort(int channelIndex)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("short DataShort(int channelIndex)");
                return 5;
            }
            else
            {
                // GetValue(int) requires a one-dimensional array (otherwise ArgumentException) and
                // an index in 0..Length-1 (otherwise IndexOutOfRangeException).
                object data = ((Array)_data).GetValue(channelIndex);
                // The element is fetched as object and converted by the helper, so a frame storing
                // Int32 values can still be read as Int16.
                Int16 localSubParameter = DataTypeConversionHelper.ConvertToShort(data);
                return localSubParameter;
            }
        }

        /// <summary>
        /// Datas the ushort.
        /// </summary>
        /// <param name="channelIndex">Index of the channel.</param>
        /// <returns>Unsigned Short data value.</returns>
        public UInt16 DataUshort(int channelIndex)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("ushort DataUshort(int channelIndex)");
                // Every typed reader returns 5 in simulation, whatever channelIndex is.
                return 5;
            }
            else
            {
                object data = ((Array)_data).GetValue(channelIndex);
                UInt16 localSubParameter = DataTypeConversionHelper.ConvertToUShort(data);
                return localSubParameter;
            }
        }

        /// <summary>
        /// Datas the int.
        /// </summary>
        /// <param name="channelIndex">Index of the channel.</param>
        /// <returns>Int data value.</returns>
        public Int32 DataInt(int channelIndex)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("int DataInt(int channelIndex)");
                return 5;
            }
            else
            {
                object data = ((Array)_data).GetValue(channelIndex);
                // Same lookup as the other readers; only the conversion method differs.
                Int32 localSubParameter = DataTypeConversionHelper.ConvertToInt(data);
                return localSubParameter;
            }
        }

        /// <summary>
        /// Datas the uint.
        /// </summary>
        /// <param name="channelIndex">Index of the channel.</param>
        /// <returns>Unsigned Int data value.</returns>
        public UInt32 DataUint(int channelIndex)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("uint DataUint(int channelIndex)");
                return 5;
            }
            else
            {
                object data = ((Array)_data).GetValue(channelIndex);
                UInt32 localSubParameter = DataTypeConversionHelper.ConvertToUInt(data);
                return localSubParameter;
            }
        }

        /// <summary>
        /// Datas the long.
        /// </summary>
        /// <param name="channelIndex">Index of the channel.</param>
        /// <returns>Long data value.</returns>
        public Int64 DataLong(int channelIndex)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("long DataLong(int channelIndex)");
                return 5;
            }
            else
            {
                object data = ((Array)_data).GetValue(channelIndex);
                // Whatever element type the frame holds, the helper produces the Int64 returned
                // here.
                Int64 localSubParameter = DataTypeConversionHelper.ConvertToLong(data);
                return localSubParameter;
            }
        }

        /// <summary>
        /// Datas the ulong.
        /// </summary>
        /// <param name="channelIndex">Index of the channel.</param>
        /// <returns>Unsigned Long data value.</returns>
        public UInt64 DataUlong(int channelIndex)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("ulong DataUlong(int channelIndex)");
                return 5;
            }
            else
            {
                object data = ((Array)_data).GetValue(channelIndex);
                UInt64 localSubParameter = DataTypeConversionHelper.ConvertToULong(data);
                return localSubParameter;
            }
        }

        /// <summary>
        /// Datas the float.
        /// </summary>
        /// <param name="channelIndex">Index of the channel.</param>
        /// <returns>Float data value.</returns>
        public Single DataFloat(int channelIndex)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("float DataFloat(int channelIndex)");
                // The int literal 5 is converted implicitly to Single.
                return 5;
            }
            else
            {
                object data = ((Array)_data).GetValue(channelIndex);
                Single localSubParameter = DataTypeConversionHelper.ConvertToFloat(data);
                return localSubParameter;
            }
        }

        /// <summary>
        /// Datas the double.
        /// </summary>
        /// <param name="channelIndex">Index of the channel.</param>
        /// <returns>Double data value.</returns>
        public Double DataDouble(int channelIndex)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("double DataDouble(int channelIndex)");
                return 5;
            }
            else
            {
                // channelIndex is a position within this frame's array, the same position used by
                // every other typed reader.
                object data = ((Array)_data).GetValue(channelIndex);
                Double localSubParameter = DataTypeConversionHelper.ConvertToDouble(data);
                return localSubParameter;
            }
        }
    } // EOF TrendingDataFrame
}
