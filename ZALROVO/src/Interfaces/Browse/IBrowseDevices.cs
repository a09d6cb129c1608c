using System;

using BelriNor.SiP;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591
namespace ZALROVO.Interfaces.Browse
{
    /// <summary>
	/// interface to serve the user wtih browsing functionality.
	/// </summary>
    /// <para>Date:xx-10-13</para>
    public interface IBrowseDevices : IDisposable
    {        
        /// <summary>
        /// Holds the nodes found by the browse so far. Read it after Begin has run.
        /// </summary>
        SiPNode[] FoundNodes { get;  }
        /// <summary>
        /// Together with SpecificErrorCode, this reports the result of the last browse operation.
        /// </summary>
        BelriNor.SiP.CommonErrorCode CommonErrorCode { get;  }
        UInt32 SpecificErrorCode { get;  }
        
        /// <summary>
        /// Event that reports about the reception of an Ethernet packet in the browser.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Scope = "member", Justification = "As of now, kept as it is for compatibility. This needs to updated for in version ZALROVO-SDK-03")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling of SiP is correct. Also for compatibility")]
        event SiPNodeFoundEventHandler SiPNodeFound;
        
        /// <summary>
        /// Starts the browsing. Brings the network into communication phase 1.
        /// </summary>
        /// <returns>no return value</returns>
        void Begin();
        
        /// <summary>
        /// End of the browsing. Brings the line back to communication phase 0. 
        /// </summary>
        /// <returns>no return value</returns>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", Scope = "type", Justification = "To be updated by next SDK.")]
        void End();
    }

    /// <summary>
	/// Event arguments for <see cref="IBrowseDevices.SiPNodeFound"/>
	/// </summary>
    /// <para>Date: xx-10-13</para>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "type", Justification = "The spelling of SIP is correct. Also for compatibility")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", Scope = "type", Justification = "To be updated by next SDK.")]
    public interface ISiPNodeFoundEventArgs
    {
        /// <summary>
		/// Gives access to the node object of the found node
		/// </summary>
        SiPNode FoundNode { get; }
    }

    /// <summary>
	/// Defines the signature of methods used as handlers for <see cref="IBrowseDevices.SiPNodeFound"/>
	/// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "type", Justification = "The spelling of SiP is correct. Also for compatibility")]
    public delegate void SiPNodeFoundEventHandler(object sender, ISiPNodeFoundEventArgs e);
}
