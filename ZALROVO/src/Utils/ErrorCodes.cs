/*
 * Turns numeric status codes into readable English messages through two static lookups over
 * private string fields. GetErrorCode covers codes whose texts describe service channel, element,
 * list segment and channel availability errors, and for any other value builds an "unknown"
 * sentence. GetErrorCodeForSymbolVarRW covers a smaller set about applications, symbolic names and
 * data access, and for any other value returns the bare hex code. The two tables reuse several
 * numbers with different meanings, so the caller must pick the method that matches where the code
 * came from. CODE_ANALYSIS is defined because SuppressMessage is conditional on that symbol, so
 * without it the suppressions below would not be kept in the assembly.
 */
#define CODE_ANALYSIS

namespace ZALROVO.Utils
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;

	/// <summary>
	/// Holds only static members. The message fields are set by their initializers before either
	/// lookup reads them.
	/// </summary>
	public static class ErrorCodes
	{
		/// <summary>
		/// The suppressions cover the long flat switch below and the uint parameter, which is not a
		/// CLS-compliant type in a public signature.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Scope = "member", Justification = "Current code is more readable.")]
		[SuppressMessage("Microsoft.Design", "CS3001", Scope = "member", Justification = "Suppressed CLS compliance warning. This needs to updated for in version ZALROVO-SDK-03")]
		public static string GetErrorCode(uint errorCode)
		{
			// Every branch assigns this, default included, so it is definitely assigned at the
			// return.
			string res;
			// Each case matches one exact value. Nearby numbers that are not listed, such as
			// 0x3001, 0x7001 or 0x7016, go to default rather than to a related message.
			switch (errorCode)
			{
				// Zero maps to a "no error" text, so a zero status still yields a readable
				// sentence; 0xD000 does the same further down.
				case 0x000:
					res = x0000;
					break;
				case 0x001:
					res = x0001;
					break;
				case 0x009:
					res = x0009;
					break;
				// Going by the texts, the high hex digit picks the element concerned: 0x1xxx IDN,
				// 0x2xxx name, 0x3xxx attribute, 0x4xxx unit, 0x5xxx minimum and 0x6xxx maximum
				// input value, and 0x7xxx operation data. The low digit picks the failure: 1 not
				// supported, 2 too short, 3 too long, 4 cannot be changed, 5 write-protected. For
				// example, 0x4003 reads "Unit transmission too long".
				case 0x1001:
					res = x1001;
					break;
				case 0x1009:
					res = x1009;
					break;
				case 0x2001:
					res = x2001;
					break;
				case 0x2002:
					res = x2002;
					break;
				case 0x2003:
					res = x2003;
					break;
				case 0x2004:
					res = x2004;
					break;
				case 0x2005:
					res = x2005;
					break;
				case 0x3002:
					res = x3002;
					break;
				case 0x3003:
					res = x3003;
					break;
				case 0x3004:
					res = x3004;
					break;
				case 0x3005:
					res = x3005;
					break;
				case 0x4001:
					res = x4001;
					break;
				case 0x4002:
					res = x4002;
					break;
				case 0x4003:
					res = x4003;
					break;
				case 0x4004:
					res = x4004;
					break;
				case 0x4005:
					res = x4005;
					break;
				case 0x5001:
					res = x5001;
					break;
				case 0x5002:
					res = x5002;
					break;
				case 0x5003:
					res = x5003;
					break;
				case 0x5004:
					res = x5004;
					break;
				case 0x5005:
					res = x5005;
					break;
				case 0x6001:
					res = x6001;
					break;
				case 0x6002:
					res = x6002;
					break;
				case 0x6003:
					res = x6003;
					break;
				case 0x6004:
					res = x6004;
					break;
				case 0x6005:
					res = x6005;
					break;
				case 0x7002:
					res = x7002;
					break;
				case 0x7003:
					res = x7003;
					break;
				case 0x7004:
					res = x7004;
					break;
				case 0x7005:
					res = x7005;
					break;
				case 0x7006:
					res = x7006;
					break;
				case 0x7007:
					res = x7007;
					break;
				case 0x7008:
					res = x7008;
					break;
				case 0x7009:
					res = x7009;
					break;
				case 0x700A:
					res = x700A;
					break;
				case 0x700B:
					res = x700B;
					break;
				case 0x700C:
					res = x700C;
					break;
				case 0x700D:
					res = x700D;
					break;
				case 0x700E:
					res = x700E;
					break;
				case 0x700F:
					res = x700F;
					break;
				case 0x7010:
					res = x7010;
					break;
				case 0x7011:
					res = x7011;
					break;
				case 0x7012:
					res = x7012;
					break;
				case 0x7013:
					res = x7013;
					break;
				case 0x7014:
					res = x7014;
					break;
				case 0x7015:
					res = x7015;
					break;
				// The 0x71xx range holds list segment errors whose texts refer to S-0-0394,
				// S-0-0395 and S-0-0397.
				case 0x7101:
					res = x7101;
					break;
				case 0x7102:
					res = x7102;
					break;
				case 0x7103:
					res = x7103;
					break;
				case 0x7104:
					res = x7104;
					break;
				case 0x7105:
					res = x7105;
					break;
				case 0x7106:
					res = x7106;
					break;
				case 0x7107:
					res = x7107;
					break;
				case 0x7108:
					res = x7108;
					break;
				case 0x7109:
					res = x7109;
					break;
				case 0x710A:
					res = x710A;
					break;
				// The 0xDxxx range describes whether the service channel itself can be used, as
				// distinct from errors about a particular element.
				case 0xD000:
					res = xD000;
					break;
				case 0xD001:
					res = xD001;
					break;
				case 0xD002:
					res = xD002;
					break;
				case 0xD003:
					res = xD003;
					break;
				case 0xD004:
					res = xD004;
					break;
				case 0xD005:
					res = xD005;
					break;
				case 0xD006:
					res = xD006;
					break;
				default:
					// The "X" format gives uppercase hex with no prefix and no zero padding, so
					// 0x7016 ends the message with "7016" and 255 ends it with "FF".
					// InvariantCulture keeps the output the same whatever the thread culture is.
					res = "Unknown service specific error. Eroor code is: " + errorCode.ToString(@"X", CultureInfo.InvariantCulture);
					break;
			}
			// The shown code never returns null, because every path assigns either a field
			// initialized to a literal or a concatenation.
			return res;
		}

		/// <summary>
		/// Looks codes up in a separate table. For example, 0x1001 yields "The symbol is
		/// undefined." here, while GetErrorCode gives "IDN not supported" for the same number.
		/// </summary>
		public static string GetErrorCodeForSymbolVarRW(uint errorCode)
		{
			string res;
			switch (errorCode)
			{
				// There is no case for 0, so a zero code falls to default and returns just "0".
				case 0x0001:
					res = x0001_None_Application;
					break;
				case 0x0002:
					res = x0002_Application_name;
					break;
				// Going by the texts, 0x1xxx covers symbolic name problems and 0x2xxx covers
				// reading or writing the data itself.
				case 0x1001:
					res = x1001_Symbol_undefined;
					break;
				case 0x1002:
					res = x1002_Symbol_to_long;
					break;
				case 0x1003:
					res = x1003_Symbol_undefined;
					break;
				case 0x1004:
					res = x1004_Symbol_is_branch;
					break;
				case 0x2001:
					res = x2001_Data_to_long;
					break;
				case 0x2002:
					res = x2002_Data_unknown;
					break;
				case 0x2003:
					res = x2003_Data_read_access_error;
					break;
				case 0x2004:
					res = x2004_Data_write_access_error;
					break;
				case 0x2005:
					res = x2005_Data_size_error;
					break;
				default:
					// Returns only the hex digits, with no sentence around them. For example,
					// 0x3001 gives "3001", so an unlisted code comes back as a short hex string
					// rather than a message.
					res = errorCode.ToString(@"X", CultureInfo.InvariantCulture);
					break;
			}
			return res;
		}

		/// <summary>
		/// Messages for GetErrorCodeForSymbolVarRW. Each field is read by exactly one case of that
		/// switch.
		/// </summary>
		private static string x0001_None_Application = "A PLC Application is not available.";
		private static string x0002_Application_name = "Error name of the application is not defined.";
		private static string x1001_Symbol_undefined = "The symbol is undefined.";
		private static string x1002_Symbol_to_long = "The symbolic name is too long and can not be processed.";
		private static string x1003_Symbol_undefined = "The symbolic name of a node could not be determined.";
		private static string x1004_Symbol_is_branch = "The symbolic name references a Branch Node.";
		private static string x2001_Data_to_long = "The data is too long and can not be provided.";
		private static string x2002_Data_unknown = "The data can not be interpreted and provided.";
		private static string x2003_Data_read_access_error = "The data can not be read.";
		private static string x2004_Data_write_access_error = "The data may not be written.";
		private static string x2005_Data_size_error = "The given data length does not match the data length of the destination.";

		/// <summary>
		/// Messages for GetErrorCode, named after the code that selects them. x0001 is a separate
		/// field from x0001_None_Application, so editing one text leaves the other table unchanged.
		/// </summary>
		private static string x0000 = "No error in the service channel.";
		private static string x0001 = "Service channel not open";
		private static string x0009 = "Invalid access to closing the service channel";
		private static string x1001 = "IDN not supported";
		private static string x1009 = "Invalid access to element 1";
		private static string x2001 = "Name not supported";
		private static string x2002 = "Name transmission too short";
		private static string x2003 = "Name transmission too long";
		private static string x2004 = "Name cannot be changed";
		private static string x2005 = "Name is write-protected at this time";
		private static string x3002 = "Attribute transmission too short";
		private static string x3003 = "Attribute transmission too long";
		private static string x3004 = "Attribute cannot be changed";
		private static string x3005 = "Attribute is write-protected at this time";
		private static string x4001 = "Unit not supported";
		private static string x4002 = "Unit transmission too short";
		private static string x4003 = "Unit transmission too long";
		private static string x4004 = "Unit cannot be changed";
		private static string x4005 = "Unit is write-protected at this time";
		private static string x5001 = "Minimum input value not supported";
		private static string x5002 = "Minimum input value transmission too short";
		private static string x5003 = "Minimum input value transmission too long";
		private static string x5004 = "Minimum input value cannot be changed";
		private static string x5005 = "Minimum input value is write-protected at this time";
		private static string x6001 = "Maximum input value not supported";
		private static string x6002 = "Maximum input value transmission too short";
		private static string x6003 = "Maximum input value transmission too long";
		private static string x6004 = "Maximum input value cannot be changed";
		private static string x6005 = "Maximum input value is write-protected at this time";
		private static string x7002 = "Operation data transmission too short";
		private static string x7003 = "Operation data transmission too long";
		private static string x7004 = "Operation data cannot be changed";
		private static string x7005 = "Operation data is write-protected at this communication phase";
		private static string x7006 = "Operation data is smaller than the minimum input value";
		private static string x7007 = "Operation data is greater than the maximum input value";
		private static string x7008 = "Invalid operation data";
		private static string x7009 = "Operation data write protected by a password";
		private static string x700A = "Operation data is write protected, it is configured cyclically";
		private static string x700B = "Invalid indirect addressing";
		private static string x700C = "Operation data is write protected, due to other settings";
		private static string x700D = "Invalid floating point number";
		private static string x700E = "Operation data is write protected at parameterization level";
		private static string x700F = "Operation data is write protected at operating level";
		private static string x7010 = "Procedure command already active";
		private static string x7011 = "Procedure command not interruptible";
		private static string x7012 = "Procedure command at this time not executable";
		private static string x7013 = "Procedure command not executable";
		private static string x7014 = "The received current length of list parameter does not match to expectation";
		private static string x7015 = "Operation data is not yet created completely";
		/// <summary>
		/// These list segment texts name the parameters involved, so the numbers inside the strings
		/// are part of the message, not codes that are looked up.
		/// </summary>
		private static string x7101 = "IDN in S-0-0394 not valid";
		private static string x7102 = "Empty list in S-0-0397 not allowed for write access";
		private static string x7103 = "Maximum length of the list in S -0-0394 is exceeded by take-over of the list segment.";
		private static string x7104 = "Read access only: The length of the list segment as of the list index exceeds the current length of the list in S-0-0394.";
		private static string x7105 = "IDN in S-0-0394 is write protected";
		private static string x7106 = "Operation data in list segment is smaller than the minimum input value";
		private static string x7107 = "Operation data in list segment is greater than the maximum input value";
		private static string x7108 = "Invalid list index in S-0-0395";
		private static string x7109 = "Parameter in IDN S-0-0394 does not have variable length";
		private static string x710A = "IDN S-0-0397 not permitted as operation data in S-0-0394";
		private static string xD000 = "no error";
		private static string xD001 = "service channel (temporarily) not available";
		private static string xD002 = "service channel engaged by an application";
		private static string xD003 = "service channel busy, slave is processing previous request";
		private static string xD004 = "sercos Slave not reachable";
		private static string xD005 = "service channel transaction aborted";
		private static string xD006 = "writing this element is not supported by the service channel";
	}
}
