/*
 * Sends a request that assigns network settings to a device, addressed by node identifier and
 * nearest MAC address. The settings are DHCP mode, IP address, subnet, gateway, host name and a
 * persistence flag. Begin normalises the host name and computes its coded length, which is written
 * into the fixed request part. GetSendBuffer then hands out the fixed part, the host name only
 * when its length is non-zero, and finally a null buffer. No response body is read: the first
 * receive call signals completion.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using BelriNor.SiP.Internals;
using BelriNor.SiP.Internals.Pdu;


namespace BelriNor.SiP.Client.Jobs
{
  ///<summary>Job to Set the IP address</summary>
  public sealed class SetIpJob : ClientJob
  {
    /// <summary>
    /// 0 fixed part next, 1 host name next, 2 end of sending next, 3 done; any other value throws.
    /// </summary>
    private int _sendState;
    private PhysicalAddress _nodeIdentifier;
    private PhysicalAddress _macAddress;
    private byte _dhcpMode;
    private IPAddress _ipAddress;
    private IPAddress _subnet;
    private IPAddress _gateway;
    private bool _storePersistent;
    /// <summary>
    /// Coded length of the trimmed host name; it is sent inside the fixed part and also sizes the
    /// host name buffer, so the two always agree.
    /// </summary>
    private UInt32 _hostNameLength;
    private string _hostName;

    ///<summary>Start asynchronous operation</summary>
    ///<param name="connection">The connection object for socket access and other functions</param>
    ///<param name="nodeIdentifier">Node identifier (MAC address)</param>
    ///<param name="macAddress">Hardware address (MAC address) that is closest to the target device</param>
    ///<param name="dhcpMode">The values are defined in the SiPDhcpMode enumeration.</param>
    ///<param name="ipAddress">The IP address that will be assigned to the target device if DHCP is disabled</param>
    ///<param name="subnet">The subnet mask that belongs to the IP address</param>
    ///<param name="gateway">The gateway address that belongs to the IP address</param>
    ///<param name="storePersistent">Bool indication if command shall be persistent or not.</param>
    ///<param name="hostName">The Hostname that will be given to the target device</param>
    ///<param name="userCallback">AsyncCallback method invoked when operation completes</param>
    ///<param name="asyncState">User-provided object that distinguishes this from other operations</param>
    ///<returns>An IAsyncResult that references the asynchronous operation</returns>

    public IAsyncResult Begin(IConnection connection, PhysicalAddress nodeIdentifier, PhysicalAddress macAddress, 
      byte dhcpMode, IPAddress ipAddress, IPAddress subnet,IPAddress gateway, bool storePersistent, string hostName,
      AsyncCallback userCallback = null, object asyncState = null)
    {
      // A null host name is treated as empty, so Trim and CodingLen always receive a string.
      if (hostName == null)
        hostName = string.Empty;

      _sendState = 0;
      _nodeIdentifier = nodeIdentifier;
      _macAddress = macAddress;
      _dhcpMode = dhcpMode;
      _ipAddress = ipAddress;
      _subnet = subnet;
      _gateway = gateway;
      _storePersistent = storePersistent;
      // The name is trimmed before its length is taken, so " node1 " and "node1" send the same
      // bytes and the same length.
      _hostName = hostName.Trim();
      _hostNameLength = (UInt32) SiPCoding.CodingLen(_hostName);
      
      // Start low-level operation
      return Begin(connection, userCallback, asyncState);
    }


    ///<summary>Finish asynchronous operation</summary>
    ///<param name="errorCode">CommonErrorCode</param>
    ///<param name="sercosError">MDT value in case of an ERROR_RESPONSE</param>
    public void End(out CommonErrorCode errorCode, out uint sercosError)
    {
      End();

      errorCode = this.InternalCommonError;
      sercosError = this.InternalSpecificError;
    }


    ///<summary>Gets the type of SiP telegram to send</summary>
    public override MessageType SendMessageType
    {
      get { return MessageType.SetIp; }
    }


    ///<summary>Gets the type of SiP telegram to receive</summary>
    public override MessageType ReceiveMessageType
    {
      get { return MessageType.SetIpResponse; }
    }

    public override void GetSendBuffer(out byte[] buffer, out int offset, out int numBytes)
    {
      offset = 0;

      if (_sendState == 0)
      {
        numBytes = PduSetIpRequest.FixLength;
        buffer = new byte[numBytes];

        PduSetIpRequest.Encode(buffer, offset, _nodeIdentifier, _macAddress,
                               _dhcpMode, _ipAddress, _subnet, _gateway, _storePersistent, _hostNameLength);

        // An empty host name skips state 1 entirely, so the sequence becomes the fixed part
        // followed directly by the null buffer.
        if (_hostNameLength > 0)
          _sendState = 1;
        else
          _sendState = 2;
      }
      else if (_sendState == 1)
      {
        // This buffer is sized with the same length already written into the fixed part.
        numBytes = (Int32) _hostNameLength;
        buffer = new byte[numBytes];

        PduSetIpRequest.EncodeHostName(buffer, offset, _hostName);
        _sendState = 2;
      }
      else if (_sendState == 2)
      {
        // The third call reports that nothing more is to be sent; any further call throws.
        buffer = null;
        numBytes = 0;
        _sendState = 3;
      }
      else
        throw new InvalidOperationException();
    }

    /// <summary>
    /// No response payload is read: completion is signalled on the first call without requesting
    /// any bytes.
    /// </summary>
    public override void GetReceiveBuffer(ref byte[] buffer, out int offset, out int numBytes)
    {
      // nothing to do
      buffer = null;
      offset = 0;
      numBytes = 0;
      SignalCompleted();
    }
  }
}
