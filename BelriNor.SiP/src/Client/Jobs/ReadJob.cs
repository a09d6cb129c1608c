/*
 * Shared request side of the parameter read jobs. Both Begin overloads lead to the one that first
 * calls the subclass's ResetJob and clears the send state. It then stores slave index, slave
 * extension and EIDN in a PduReadRequest and starts the base operation. GetSendBuffer hands out
 * the encoded request once and then a null buffer. Subclasses supply the message types and parse
 * the reply in GetReceiveBuffer.
 */
using System;
using BelriNor.SiP.Internals.Pdu;


namespace BelriNor.SiP.Client.Jobs
{
  ///<summary>Abstract base class for job to acquire a SERCOS IDN</summary>
  public abstract class ReadJob : ClientJob
  {
    /// <summary>
    /// 0 before the request is handed out, 1 after it, 2 once the end of sending has been reported;
    /// any other value throws.
    /// </summary>
    private int _sendState;
    /// <summary>
    /// Holds the parameter's addressing between Begin and GetSendBuffer.
    /// </summary>
    private PduReadRequest _request;

    /// <summary>
    /// Implementations clear all parsed results and their own receive state; called at the start of
    /// each run.
    /// </summary>
    protected abstract void ResetJob();

    ///<summary>Start asynchronous operation</summary>
    ///<param name="connection">The connection object for socket access and other functions</param>
    ///<param name="eidn">The element, E, of the identification number (IDN)</param>
    ///<param name="slaveIndex">Slave index</param>
    ///<param name="userCallback">AsyncCallback method invoked when operation completes</param>
    ///<param name="asyncState">User-provided object that distinguishes this from other operations</param>
    ///<returns>An IAsyncResult that references the asynchronous operation</returns>
    public IAsyncResult Begin(IConnection connection, ushort slaveIndex, uint eidn,
      AsyncCallback userCallback = null, object asyncState = null) 
    {
      // Without a slave extension argument, 0 is sent as the extension.
      return Begin(connection, slaveIndex, 0, eidn, userCallback, asyncState);
    }

    ///<summary>Start asynchronous operation</summary>
    ///<param name="connection">The connection object for socket access and other functions</param>
    ///<param name="eidn">The element, E, of the identification number (IDN)</param>
    ///<param name="slaveIndex">Slave index</param>
    ///<param name="slaveExtention">Slave extender</param>
    ///<param name="userCallback">AsyncCallback method invoked when operation completes</param>
    ///<param name="asyncState">User-provided object that distinguishes this from other operations</param>
    ///<returns>An IAsyncResult that references the asynchronous operation</returns>
    public IAsyncResult Begin(IConnection connection, ushort slaveIndex, ushort slaveExtention, uint eidn,
      AsyncCallback userCallback = null, object asyncState = null)
    {
      // The reset comes before the base Begin, so no state from a previous run is visible once the
      // operation starts.
      ResetJob();
      _sendState = 0;
      _request.SlaveIndex = slaveIndex;
      _request.SlaveExtension = slaveExtention;
      _request.Eidn = eidn;

      // Start low-level operation
      return Begin(connection, userCallback, asyncState);
    }
    
    public override void GetSendBuffer(out byte[] buffer, out int offset, out int numBytes)
    {
      offset = 0;

      if (_sendState == 0)
      {
        numBytes = _request.FixLength;
        buffer = new byte[numBytes];
        // The request is encoded at send time from the values stored by Begin.
        _request.Encode(buffer, 0);
        _sendState = 1;
      } 
      else if (_sendState == 1)
      {
        // The second call reports that nothing more is to be sent; a third call throws.
        _sendState = 2;
        buffer = null;
        numBytes = 0;
      }
      else
        throw new InvalidOperationException();
    }
  }
}
