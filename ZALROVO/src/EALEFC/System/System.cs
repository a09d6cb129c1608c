/*
 * Exposes system-level settings of one drive through ISystem. The network identity is held in
 * S-0-1020 (address), S-0-1021 (subnet) and S-0-1022 (gateway), which IPParameter reads and
 * writes. The MAC address is read from the mapped H3.00 identifier, and reboot runs the S-0-1350
 * command. GetIPSuite and SetIpSuite combine the single getters and setters in the order address,
 * subnet, gateway. Each call reads or writes the device directly, targeting the axis given at
 * construction.
 */
using System;
using ZALROVO.Interfaces.System;
using ZALROVO.Structures;
using ZALROVO.ZALROVOConnection;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Axis;
using System.Globalization;
using ZALROVO.Parameter;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.Utils;
using ZALROVO.Enums;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using System.Net;
using System.Runtime.InteropServices;


namespace ZALROVO.EALEFC.System
{
    class System : ISystem
    {
         /// <summary>
         /// These fields choose the drive for every IPParameter, MACAddressParameter and
         /// ParameterHelper call. SystemAxes builds one instance per index, each with its own
         /// details.
         /// </summary>
         IAxisDetails  _axisDetails;
        IConnectionContainer _connectionContainer;
        public System(IConnectionContainer _connectionContainer,IAxisDetails axisDetails)
        {
            this._connectionContainer = _connectionContainer;
            _axisDetails=axisDetails;
        }
        #region ISystem Members

        public void Cleanup()
        {
            throw new NotImplementedException();
        }

        public void ClearError()
        {
            throw new NotImplementedException();
        }

        public string ConvertDiagnosisNumberToText(object diagnosisNumber)
        {
            throw new NotImplementedException();
        }

        public float GetCpuLoad()
        {
            throw new NotImplementedException();
        }

        public float GetCpuLoadMax()
        {
            throw new NotImplementedException();
        }

        public Enums.SystemMode GetCurrentMode()
        {
            throw new NotImplementedException();
        }

        public DateAndTime GetDateAndTimeUtc()
        {
            throw new NotImplementedException();
        }

        public Diagnosis[] GetDiagnosisLog(int startIndex, int numToRead)
        {
            throw new NotImplementedException();
        }

        public DiagnosisTraceLog[] GetDiagnosticTraceLogs()
        {
            throw new NotImplementedException();
        }

        public ErrorMemoryTraceLog[] GetErrorMemoryTraceLogs()
        {
            throw new NotImplementedException();
        }

        public Diagnosis GetDisplayedDiagnosis()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// This function returns Gateway address
        /// </summary>
        /// <returns></returns>
        public string GetGateway()
        {
            // Returns the ToString form of whatever IPParameter.ReadValue yields for S-0-1022, the
            // same parameter SetGateway writes.
            object VALUE = IPParameter.ReadValue(_connectionContainer, _axisDetails, "S-0-1022");
            return VALUE.ToString();
        }


        public string GetHardwareDetails()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// This function returns IP Address on Line (Adapter -1) of Gateway
        /// </summary>
        /// <returns></returns>
        public string GetIpAddress()
        {
            // Reads S-0-1020, the parameter written by SetIpAddress and by the first step of
            // SetIpSuite.
            object VALUE = IPParameter.ReadValue(_connectionContainer, _axisDetails, "S-0-1020");
            return VALUE.ToString();
        }


        public Enums.Language GetLanguage()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// This function returns MAC address on Line (Adapter-1) of Gateway 
        /// </summary>
        /// <returns></returns>
        public string GetMacAddress()
        {
            // Each byte becomes two uppercase hex digits followed by '-'. The bytes 10 and 255
            // give "0A-FF-" before trimming, and "0A-FF" after.
            string AddressString = "";
            Byte[] IDN8004address = null;
            // H3.00 is mapped before the read, as with the bit helpers in the motion classes.
            string s = HelperClass.MapFCToS3Idn("H3.00");
            IDN8004address = MACAddressParameter.ReadMacAddress(_connectionContainer, _axisDetails, s);
            // A null result from ReadMacAddress fails here on Length. An empty array skips the
            // loop and returns an empty string.
            for (int i = 0; i < IDN8004address.Length; i++)
                AddressString = AddressString + IDN8004address[i].ToString("X2", CultureInfo.InvariantCulture) + "-";
            // TrimEnd removes only the trailing separator left by the loop.
            AddressString=AddressString.TrimEnd(new Char[] {'-'});
            return AddressString;
        }


        public MemoryInfo GetMemoryInfo()
        {
          
            throw new NotImplementedException();
        }

        public string GetName()
        {
            throw new NotImplementedException();
        }

        public int GetNewestDiagnosisIndex()
        {
            throw new NotImplementedException();
        }

        public int GetOldestDiagnosisIndex()
        {
            throw new NotImplementedException();
        }

        public int GetOperationHours()
        {
            throw new NotImplementedException();
        }

        public string GetSerialNumber()
        {
            throw new NotImplementedException();
        }

        public string GetSpecialPath(Enums.SpecialPath pathIdentifier)
        {
            throw new NotImplementedException();
        }

        public SpecialPathInfo GetSpecialPathInfo(Enums.SpecialPath path)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// This function returns the IP Sub Net mask for Line (Adapter-1) of the gateway 
        /// </summary>
        /// <returns></returns>
        public string GetSubnetMask()
        {
            // Reads S-0-1021, the same parameter SetSubnetMask writes.
            object VALUE = IPParameter.ReadValue(_connectionContainer, _axisDetails, "S-0-1021");
            return VALUE.ToString();
        }

        public float GetTemperature()
        {
            throw new NotImplementedException();
        }

        public float GetTemperatureMax()
        {
            throw new NotImplementedException();
        }

        public string GetVersionInfo(string component)
        {

            throw new NotImplementedException();
        }
        /// <summary>
        /// This function will reboot the digital drive
        /// </summary>
        public void Reboot()
        {
            // S-0-1350 runs with the flag set to false and a timeout of int.MaxValue, so the call
            // returns only when ExecuteCommandWithTimeout does.
            ParameterHelper.ExecuteCommandWithTimeout(_connectionContainer, "S-0-1350", int.MaxValue, false, _axisDetails);
        }

        public void SetDateAndTimeUtc(DateAndTime dt)
        {
            throw new NotImplementedException();
        }

        public void SetDiagnosis(DiagnosisCategory category, int number, string diagnosisText)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// This function will set the Gateway address
        /// </summary>
        /// <param name="address"></param>
        public void SetGateway(string address)
        {
            // IPAddress.Parse throws on null or malformed text before anything is written to
            // S-0-1022.
            IPParameter.SetValue(_connectionContainer, _axisDetails, "S-0-1022", IPAddress.Parse(address));
        }


        /// <summary>
        /// This function will set IP ADress for line (Adapter-1)
        /// </summary>
        /// <param name="address"></param>
        public void SetIpAddress(string address)
        {
            // The address is parsed first, so a malformed string throws and leaves S-0-1020
            // unchanged.
            IPParameter.SetValue(_connectionContainer, _axisDetails, "S-0-1020", IPAddress.Parse(address));
        }


        public void SetLanguage(Enums.Language Language)
        {
            throw new NotImplementedException();
        }

        public void SetName(string name)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// This function will set IP Sub Net format For line(Adapter-1) of the gateway
        /// </summary>
        /// <param name="address"></param>
        public void SetSubnetMask(string address)
        {
            IPParameter.SetValue(_connectionContainer, _axisDetails, "S-0-1021", IPAddress.Parse(address));
        }

        public void SetTargetMode(Enums.SystemMode mode)
        {
            throw new NotImplementedException();
        }

        public void Reboot(int timeout)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The array is marshalled to COM callers as a SAFEARRAY of BSTR strings.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
        public string[] GetIPSuite()
        {
            // Makes three separate device reads in the fixed order address, subnet, gateway, which
            // is the index order of the returned array.
            string address=GetIpAddress();
            string subnet=GetSubnetMask();
            string gateway=GetGateway();
            string[] iPSuite = {address,subnet,gateway};
            return iPSuite;
        }

        public void SetIpSuite(string address, string subnet, string gateway)
        {
            // The writes happen one by one. If the subnet or gateway fails to parse, the address
            // or subnet written before it stays written.
            SetIpAddress(address);
            SetSubnetMask(subnet);
            SetGateway(gateway);
        }
        #endregion
    }
}
