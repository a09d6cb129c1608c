/*
 * uint-backed error codes 1 to 5. Zero has no name.
 */
namespace BelriNor.SiP
{
	public enum SetIpErrorCode : uint
	{
		INVALID_DEVICE_STATE = 1,
		TEMP_IP_NOT_SUPPORTED = 2,
		INVALID_SERVICE_DATA = 3,
		SET_IP_NOT_SUPPORTED = 4,
		INVALID_DHCP_MODE = 5,
	}
}
