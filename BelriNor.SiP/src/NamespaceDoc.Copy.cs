namespace BelriNor.SiP
{
	/// <summary>
	/// Common interfaces and supplementary classes that are shared between the Server and the Client side of a SIP based product.
	/// </summary>
	[System.Runtime.CompilerServices.CompilerGenerated]
	class NamespaceDoc
	{
	}
}
