/*
 * Exposes a drive's application through a connection container and axis details. Information, name
 * and run state come from parameter reads, and symbols come from walking the logic object's node
 * tree. Start, stop and reset each build a task object and execute it at once. Version information
 * arrives as one uint array that is split by position into a timestamp and fixed ranges of packed
 * ASCII text. Calls without a timeout give the tasks 10000, while the overloads pass the caller's
 * value through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZALROVO.Interfaces.Logic;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.QueueImplementation.Tasks.SpecificTask.Logic;
using ZALROVO.QueueImplementation.Tasks.SpecificTask;
using ZALROVO.Enums;
using ZALROVO.Parameter.ParameterReadWrite;
using System.Globalization;
using ZALROVO.Structures;

// ReSharper disable once CheckNamespace
namespace ZALROVO.ZALROVOConnection.Logic
{
    internal class Application : IApplication
    {
        #region internal fields

        /// <summary>
        /// Selects the axis that every parameter read and task in this class targets.
        /// </summary>
        private IAxisDetails _axisDetails;
        private IConnectionContainer _connectionContainerForApplication;
        /// <summary>
        /// Used only by FillSymbols to read child symbol nodes.
        /// </summary>
        private ILogic _logic; 

        #endregion

        #region ctor

        /// <summary>
        /// Stores the three references as given; nothing is checked for null, so a missing one only
        /// shows up when a method that uses it runs.
        /// </summary>
        public Application(IConnectionContainer connectionContainer, IAxisDetails axisDetails, ILogic logic)
        {
            _connectionContainerForApplication = connectionContainer;
            _axisDetails = axisDetails;
            _logic = logic;
        }

        #endregion

        #region IApplication Members

        /// <summary>
        /// Reads the whole array in one call and decodes it by position: element 0 is a timestamp,
        /// element 1 is not read, and elements 2 to 321 hold five text fields.
        /// </summary>
        public Structures.ApplicationInfo GetInfoOfApplication()
        {
            ZALROVO.Structures.ApplicationInfo ret = new Structures.ApplicationInfo();

            // The result is cast straight to uint[], so any other returned type throws
            // InvalidCastException here.
            uint[] applicationVersionInformation = (uint[])ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.ParameterHelper.ReadData(_connectionContainerForApplication, "P-0-1363", false, _axisDetails);
            
            // Element 0 counts seconds from the Unix epoch; for example, 86400 gives one day after
            // it. The DateTime kind is unspecified and no time zone conversion is applied.
            DateTime MDKToolStartTime = new DateTime(1970, 1, 1);
            MDKToolStartTime = MDKToolStartTime.AddSeconds(applicationVersionInformation[0]);
            ret.dateTime = new ZALROVO.Structures.DateAndTime(MDKToolStartTime);
            
            // Ranges are inclusive at four characters per element: 2 to 17 is 16 elements, so a
            // name holds at most 64 characters, while the profile range 66 to 321 allows 1024.
            ret.name = GetString(applicationVersionInformation, 2, 17);
            ret.description = GetString(applicationVersionInformation, 18, 33);
            ret.Version = GetString(applicationVersionInformation, 34, 49);
            ret.author = GetString(applicationVersionInformation, 50, 65);
            ret.profile = GetString(applicationVersionInformation, 66, 321);

            return ret;
        }

        public Structures.ApplicationOpState GetOperationStateOfApplication()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Tests the status word against three patterns in a fixed order and keeps the first match.
        /// A word matching both the first and the third pattern therefore reports STATE_RUN, and if
        /// none matches the result stays STATE_NONE.
        /// </summary>
        public ApplicationState GetStateOfApplication()
        {
            ApplicationState retVal = ApplicationState.STATE_NONE;

            string statusWord = BitArrayParameter.GetBits(_connectionContainerForApplication, _axisDetails, "P-0-1351");
            if (BitArrayParameter.IsBitStatusSame(statusWord, "0bXXXX.XXXX.XXXX.XXX1"))
            {
                retVal = ApplicationState.STATE_RUN;
            }
            else if (BitArrayParameter.IsBitStatusSame(statusWord, "0bXXXX.XXXX.XXXX.XX1X"))
            { 
                retVal = ApplicationState.STATE_BP;
            }
            else if (BitArrayParameter.IsBitStatusSame(statusWord, "0bXXXX.XXXX.XXX1.XXXX"))
            {
                retVal = ApplicationState.STATE_STOP;
            }

            return retVal;
        }

        /// <summary>
        /// Collects full dotted symbol paths, starting below the Application node.
        /// </summary>
        public object GetSymbolsOfApplication()
        {
            List<string> symbols = new List<string>();
            try
            {
                FillSymbols(symbols, "Application");
            }
            catch (Exception)
            {
                // Falls back to walking from the root only if the first walk threw before adding
                // anything. A walk that failed part way returns its partial list, and an exception
                // from the fallback walk propagates to the caller.
                if (symbols.Count == 0)
                {
                    FillSymbols(symbols, "");
                }
            }

            // Returned as a string[] typed as object; it is empty if no leaves were found.
            return symbols.ToArray();
        }

        public object GetTaskInfoOfApplication()
        {
            throw new NotImplementedException();
        }

        public object ReadMemoryAreaAsByteArray(ApplicationMemoryArea area, int byteOffset, int byteLength)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Dispatches to the matching private reset with the default timeout; a mode outside the
        /// three listed cases does nothing.
        /// </summary>
        public void ResetApplication(ApplicationResetMode mode)
        {
            switch (mode)
            {
                case ApplicationResetMode.RESET_COLD:
                    ResetCold();
                    break;
                case ApplicationResetMode.RESET_ORIGIN:
                    ResetOrigin();
                    break;
                case ApplicationResetMode.RESET_WARM:
                    ResetWarm();
                    break;
            }
        }

        /// <summary>
        /// Same dispatch as above, but the caller's timeout is forwarded to the task.
        /// </summary>
        public void ResetApplication(ApplicationResetMode mode, int timeout)
        {
            switch (mode)
            {
                case ApplicationResetMode.RESET_COLD:
                    ResetCold(timeout);
                    break;
                case ApplicationResetMode.RESET_ORIGIN:
                    ResetOrigin(timeout);
                    break;
                case ApplicationResetMode.RESET_WARM:
                    ResetWarm(timeout);
                    break;
            }
        }

        public void RestoreRetainOfApplication(string path)
        {
            throw new NotImplementedException();
        }

        public void SaveRetainOfApplication(string path)
        {
            throw new NotImplementedException();
        }

        public void StartApplication()
        {
            // Uses the same default of 10000 as the stop and reset tasks; the task receives this
            // instance as well as the connection and axis.
            TaskStartApplication startApplicationTask = new TaskStartApplication(_connectionContainerForApplication, _axisDetails,this, 10000);
            
            //Execute the task
            startApplicationTask.Execute();
        }

        public void StartApplication(int timeout)
        {
            TaskStartApplication startApplicationTask = new TaskStartApplication(_connectionContainerForApplication, _axisDetails, this, timeout);

            //Execute the task
            startApplicationTask.Execute();
        }

        public void StopApplication()
        {
            TaskStopApplication stopApplicationTask = new TaskStopApplication(_connectionContainerForApplication, _axisDetails, this, 10000);

            //Execute the task
            stopApplicationTask.Execute();
        }

        public void StopApplication(int timeout)
        {
            TaskStopApplication stopApplicationTask = new TaskStopApplication(_connectionContainerForApplication, _axisDetails, this, timeout);

            //Execute the task
            stopApplicationTask.Execute();
        }

        public void WriteMemoryAreaAsByteArray(ApplicationMemoryArea area, int byteOffset, int byteLength, Array data)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Read from the drive on every access, with no caching; the result goes through ToString,
        /// so a null result throws NullReferenceException.
        /// </summary>
        public string NameOfApplication
        {
            get 
            {
                string appName = "";
                appName = ParameterHelper.ReadData(_connectionContainerForApplication, "P-0-1361", false, _axisDetails).ToString();
                return appName;
            }
        } 

        #endregion

         #region Static Private methods

        /// <summary>
        /// Gets the readable string from uint array
        /// </summary>
        /// <param name="data">input data</param>
        /// <param name="startIndex">string start offset</param>
        /// <param name="endIndex">string end offset</param>
        /// <returns></returns>
        private static string GetString(uint[] data, int startIndex, int endIndex)
        {
            // Appends the text of each element from startIndex to endIndex and stops after the
            // first element that contains a NUL byte. That element's other bytes are still
            // appended, so elements holding "ABCD" and "EF\0\0" give "ABCDEF  ", which trims to
            // "ABCDEF". The array must reach endIndex unless a terminator appears earlier,
            // otherwise IndexOutOfRangeException is thrown.
            string retVal = "";

            //Keep calling GetString method until the string end is found or 
            //all uints have been get read
            for (int index = startIndex; index <= endIndex; index++)
            {
                bool stringEndFound = false;
                // Each uint is split into four bytes in the platform's byte order, least
                // significant first on little-endian hardware. The bytes are decoded as ASCII,
                // where bytes above 127 become '?'.
                retVal = retVal + GetString(data[index], out stringEndFound);
                if (stringEndFound == true)
                {
                    break;
                }
            }
            
            //Trim the string of any "mismatch" characters
            retVal = retVal.Trim();

            // Trim also removes the spaces that replaced NUL bytes.
            return retVal;
        }

        /// <summary>
        /// Gets the readable string from a uint value
        /// </summary>
        /// <param name="uintValue">uint value to be read</param>
        /// <param name="stringEndFound">flag indicating that the end of string is found</param>
        /// <returns></returns>
        internal static string GetString(uint uintValue, out bool stringEndFound)
        {
            //Get Bytes from Uint
            byte[] byteData = BitConverter.GetBytes(uintValue);

            //Get string from the read bytes
            string charData = global::System.Text.Encoding.ASCII.GetString(byteData, 0, byteData.Length);

            //Check whether there are any string ends
            stringEndFound = charData.Contains("\0");

            //Replace all the "\0" with spaces to get the remaining strings and return it
            return charData.Replace('\0', ' ');
        } 

        #endregion

        #region Private internal methods

        /// <summary>
        /// Depth-first walk: each branch recurses with its full dotted path as the new node name,
        /// and every other node is added as a leaf. Each level costs one ReadNodes call, and an
        /// exception stops the walk while keeping whatever was already added to the list.
        /// </summary>
        private void FillSymbols(IList<string> symbols, string nodeName)
        {
            SymbolNode[] childNodes = _logic.ReadNodes(nodeName);

            foreach (SymbolNode node in childNodes)
            {
                // Joined under InvariantCulture, so node "Application" with child "X" gives
                // "Application.X".
                string name = string.Format(CultureInfo.InvariantCulture, "{0}.{1}", nodeName, node.Name);
                if (node.Type == SymbolNodeType.Branch)
                {
                    FillSymbols(symbols, name);
                }
                else
                {
                    symbols.Add(name);
                }
            }
        }
        
        private void ResetWarm()
        {
            TaskResetWarm resetWarmTask = new TaskResetWarm(_connectionContainerForApplication, _axisDetails, this, 10000);
            
            //Execute the task
            resetWarmTask.Execute();
        }

        private void ResetCold()
        {
            TaskResetCold resetColdTask = new TaskResetCold(_connectionContainerForApplication, _axisDetails, this, 10000);

            //Execute the task
            resetColdTask.Execute();
        }

        /// <summary>
        /// Unlike the warm and cold reset tasks, the origin task is not given this instance.
        /// </summary>
        private void ResetOrigin()
        {
            TaskResetOrigin resetOriginTask = new TaskResetOrigin(_connectionContainerForApplication, _axisDetails, 10000);

            //Execute the task
            resetOriginTask.Execute();
        }

        /// <summary>
        /// These overloads match the ones above but take the timeout from ResetApplication(mode,
        /// timeout).
        /// </summary>
        private void ResetWarm(int timeout)
        {
            TaskResetWarm resetWarmTask = new TaskResetWarm(_connectionContainerForApplication, _axisDetails, this, timeout);

            //Execute the task
            resetWarmTask.Execute();
        }

        private void ResetCold(int timeout)
        {
            TaskResetCold resetColdTask = new TaskResetCold(_connectionContainerForApplication, _axisDetails, this, timeout);

            //Execute the task
            resetColdTask.Execute();
        }

        private void ResetOrigin(int timeout)
        {
            TaskResetOrigin resetOriginTask = new TaskResetOrigin(_connectionContainerForApplication, _axisDetails, timeout);

            //Execute the task
            resetOriginTask.Execute();
        }

        #endregion
    }
} 
