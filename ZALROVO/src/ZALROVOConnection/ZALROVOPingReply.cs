/*
 * Carries the status, supported message types and error code of one ping; they are fixed at
 * construction, and only code in this assembly can build a reply.
 */
namespace ZALROVO.ZALROVOConnection
{
    using ZALROVO.Enums;
    using ZALROVO.Interfaces;

    public class ZALROVOPingReply : IEALPingReply
    {
        private ZALROVO.Enums.CommonErrorCode _commonErrorCode;
        private EALIPStatus _zalrovoIPStatus;
        private ZALROVO.Enums.MessageType[] _messageTypes;

        /// <summary>
        /// The array reference is kept as passed; only the getter copies it.
        /// </summary>
        internal ZALROVOPingReply(EALIPStatus zalrovoIPStatus, ZALROVO.Enums.MessageType[] messageTypes, ZALROVO.Enums.CommonErrorCode commonErrorCode)
        {
            this._zalrovoIPStatus = zalrovoIPStatus;
            this._messageTypes = messageTypes;
            this._commonErrorCode = commonErrorCode;
        }

        public ZALROVO.Enums.CommonErrorCode CommonErrorCode
        {
            get
            {
                return this._commonErrorCode;
            }
        }

        public EALIPStatus ZALROVOStatus
        {
            get
            {
                return this._zalrovoIPStatus;
            }
        }

        /// <summary>
        /// Returns a shallow copy each time, so callers cannot change the stored array. After a
        /// timeout the array is null, and null is returned.
        /// </summary>
        public ZALROVO.Enums.MessageType[] SupportedMessageType
        {
            get
            {
                if (this._messageTypes == null)
                {
                    return null;
                }
                return (ZALROVO.Enums.MessageType[]) this._messageTypes.Clone();
            }
        }
    }
}
