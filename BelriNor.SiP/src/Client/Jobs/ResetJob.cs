/*
 * Sends a reset request carrying a timeout and a list of node identifiers. Begin stores both and
 * wraps the caller's callback so that ResetErrorStateOnTimeout runs before the caller is notified.
 * The request is encoded in one buffer sized for the fixed part plus the identifiers. No response
 * body is read: the first receive call signals completion at once. End reports only the two error
 * codes.
 */
using System;
using System.Net.NetworkInformation;
using BelriNor.SiP.Internals.Pdu;


namespace BelriNor.SiP.Client.Jobs
{
  ///<summary>Job to Reset the SiP client</summary>
  public sealed class ResetJob : ClientJob
  {
    /// <summary>
    /// 0 before the request is handed out, 1 after it, 2 once the end of sending has been reported;
    /// any other value throws.
    /// </summary>
    private int _sendState;
    private uint _timeout;
    /// <summary>
    /// The caller's array is stored by reference and encoded only when GetSendBuffer runs, so
    /// changes made to it in between are sent.
    /// </summary>
    private PhysicalAddress[] _nodeIdentifiers;


    ///<summary>Start asynchronous operation</summary>
    ///<param name="connection">The connection object for socket access and other functions</param>
    ///<param name="timeout">Timeout parameter</param>
    ///<param name="nodeIdentifiers">Node identifiers (MAC addresses)</param>
    ///<param name="userCallback">AsyncCallback method invoked when operation completes</param>
    ///<param name="asyncState">User-provided object that distinguishes this from other operations</param>
    ///<returns>An IAsyncResult that references the asynchronous operation</returns>
    public IAsyncResult Begin(IConnection connection, uint timeout, PhysicalAddress[] nodeIdentifiers,
      AsyncCallback userCallback = null, object asyncState = null)
    {
      _sendState = 0;
      _timeout = timeout;
      _nodeIdentifiers = nodeIdentifiers;

      // The wrapper replaces the caller's callback, so ResetErrorStateOnTimeout runs on completion
      // even when no user callback was given, and always before the user callback sees the result.
      AsyncCallback asyncCallback = delegate(IAsyncResult ar)
      {
        ResetErrorStateOnTimeout();
        // Does userCallback exist?
        if (userCallback != null)
        {
          userCallback(ar);
        }
      };

      // Start low-level operation
      return Begin(connection, asyncCallback, asyncState);
    }


    ///<summary>Finish asynchronous operation</summary>
    ///<param name="errorCode">CommonErrorCode</param>
    ///<param name="specificErrorCode">Error code specific for the command</param>
    public void End(out CommonErrorCode errorCode, out uint specificErrorCode)
    {
      End();

      errorCode = this.InternalCommonError;
      specificErrorCode = this.InternalSpecificError;
    }


    ///<summary>Gets the type of SiP telegram to send</summary>
    public override MessageType SendMessageType
    {
      get { return MessageType.Reset; }
    }


    ///<summary>Gets the type of SiP telegram to receive</summary>
    public override MessageType ReceiveMessageType
    {
      get { return MessageType.ResetResponse; }
    }

    public override void GetSendBuffer(out byte[] buffer, out int offset, out int numBytes)
    {
      offset = 0;

      if (_sendState == 0)
      {
        // The size is the fixed part plus what NodeIdentifiersLength reports for the array, so a
        // single buffer holds the whole request.
        numBytes = PduResetRequest.FixLength + PduResetRequest.NodeIdentifiersLength(_nodeIdentifiers);
        buffer = new byte[numBytes];

        PduResetRequest.Encode(buffer, offset, _timeout, _nodeIdentifiers);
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
