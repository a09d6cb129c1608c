/*
 * Reads and writes four fields packed into the drive parameter S-0-0346 of one axis: positioning
 * mode in bit 3, start position in bit 4, immediate change or direct acceptance in bit 5, and the
 * velocity transition selector in bits 6 and 7. Each public property forwards to a private Get or
 * Set helper and passes any exception through the connection container's converter. Setters build
 * a mask string with 0 or 1 at the target positions and X everywhere else, then hand it to a new
 * BitsProperty. Getters ask BitArrayParameter for specific bits and map the returned pattern back
 * to an enum value, throwing ZALROVOException on any other pattern. Bit 5 is shared:
 * ImmediateChange and TransitionMode.DirectAcceptance both set it, and every other transition mode
 * writes it as 0.
 */
#define CODE_ANALYSIS

using System;
using System.Diagnostics.CodeAnalysis;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Axis.Modes.DrivePositionControl;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Logging;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.QueueImplementation.Properties;
using ZALROVO.Exceptions;

namespace ZALROVO.Axis
{
    /// <summary>
    /// SuppressMessageAttribute only stays in the compiled metadata because CODE_ANALYSIS is
    /// defined at the top of the file.
    /// </summary>
    [SuppressMessage(
        "Microsoft.Naming", 
        "CA1704:IdentifiersShouldBeSpelledCorrectly", 
        Scope = "class", 
        Justification = "The spelling is correct actually. This needs to updated for in version ZALROVO-SDK-03"
    )]
    public class DcpControlWord: IDCPControlWord
    {
        /// <summary>
        /// Both references are set once in the constructor and select the connection and axis for
        /// every read and write of S-0-0346.
        /// </summary>
        readonly IAxisDetails _axisDetails;
        readonly IConnectionContainer _connectionContainer;

        /// <summary>
        /// Stores the two references as given; nothing is read from or written to the drive until a
        /// property is used.
        /// </summary>
        public DcpControlWord(IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
        }

        /// <summary>
        /// The last group of a mask holds bits 3 down to 0, so its first character is bit 3;
        /// Relative writes 1 there and any other value writes 0, which GetDcpMode reads back as
        /// Absolute.
        /// </summary>
        void SetDcpMode(PositioningMode dcpMode)
        {
            try
            {
                string deviceBitString;
                if (dcpMode == PositioningMode.Relative)
                {
                    deviceBitString = "0bXXXX.XXXX.XXXX.1XXX";
                }
                else
                {
                    deviceBitString = "0bXXXX.XXXX.XXXX.0XXX";
                }

                var dcpMethod = new BitsProperty("S-0-0346", _connectionContainer, _axisDetails);
                dcpMethod.SetNewValue(deviceBitString);
            }
            catch (Exception ex)
            {
                // The Mode setter wraps this call in its own catch, so an error from here passes
                // through CheckAndConvertException twice.
                throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
            }
        }

        /// <summary>
        /// Index 14 is the third character of the third group, which is bit 5; true gives
        /// "0bXXXX.XXXX.XX1X.XXXX", the same pattern GetTransitioMode reads as DirectAcceptance.
        /// </summary>
        void SetImmediateChange(bool immediateChange)
        {
            try
            {
                var dcpImmediateChange = "0bXXXX.XXXX.XXXX.XXXX";
                // Removing one character and inserting one keeps the mask at 21 characters, so the
                // bit positions of every other group stay in place.
                dcpImmediateChange = dcpImmediateChange.Remove(14, 1);
                if (immediateChange)
                {
                    dcpImmediateChange = dcpImmediateChange.Insert(14, "1");
                }
                else
                {
                    dcpImmediateChange = dcpImmediateChange.Insert(14, "0");
                }
                var dcpMethod = new BitsProperty("S-0-0346", _connectionContainer, _axisDetails);
                dcpMethod.SetNewValue(dcpImmediateChange);
            }
            catch (Exception ex)
            {
                throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
            }
        }

        /// <summary>
        /// Index 15 is bit 4; LastTargetPosition writes 0 and CurrentActualPosition writes 1, the
        /// same mapping GetStartPosition reads. Exceptions are converted by the StartPosition
        /// setter, not here.
        /// </summary>
        void SetStartPosition(StartPosition startPosition)
        {
            var dcpStartPosition = "0bXXXX.XXXX.XXXX.XXXX";
            dcpStartPosition = dcpStartPosition.Remove(15, 1);
            switch (startPosition)
            {
                case StartPosition.LastTargetPosition:
                    dcpStartPosition = dcpStartPosition.Insert(15, "0");
                    break;

                case StartPosition.CurrentActualPosition:
                    dcpStartPosition = dcpStartPosition.Insert(15, "1");
                    break;
            }
            var dcpMethod = new BitsProperty("S-0-0346", _connectionContainer, _axisDetails);
            dcpMethod.SetNewValue(dcpStartPosition);
        }

        /// <summary>
        /// DirectAcceptance writes only bit 5 and leaves bits 6 and 7 as X, so an earlier velocity
        /// selector remains in those bits.
        /// </summary>
        void SetTransitionMode(TransitionMode transitionMode)
        {
            var dcpTransitionMode = "0bXXXX.XXXX.XXXX.XXXX";
            if (transitionMode == TransitionMode.DirectAcceptance)
            {
                dcpTransitionMode = dcpTransitionMode.Remove(14, 1);
                dcpTransitionMode = dcpTransitionMode.Insert(14, "1");
            }
            else
            {
                // Indices 12 to 14 are bits 7, 6 and 5 in that order; VelocityBlock1 inserts
                // "010", giving bit 7 = 0, bit 6 = 1, bit 5 = 0, so every velocity mode also
                // clears bit 5.
                dcpTransitionMode = dcpTransitionMode.Remove(12, 3);
                switch (transitionMode)
                {
                    case TransitionMode.VelocityZero:
                        dcpTransitionMode = dcpTransitionMode.Insert(12, "000");
                        break;

                    case TransitionMode.VelocityBlock1:
                        dcpTransitionMode = dcpTransitionMode.Insert(12, "010");
                        break;

                    case TransitionMode.VelocityBlock2:
                        dcpTransitionMode = dcpTransitionMode.Insert(12, "100");
                        break;
                }
            }
            var dcpMethod = new BitsProperty("S-0-0346", _connectionContainer, _axisDetails);
            dcpMethod.SetNewValue(dcpTransitionMode);
        }

        PositioningMode GetDcpMode()
        {
            PositioningMode dcpMode;
            // The returned string shows only bit 3 with X elsewhere; any pattern other than the
            // two cases throws ZALROVO_MOTION_UNKNOWN_DCP_STATE01.
            var bitString = BitArrayParameter.GetBits("S-0-0346", _connectionContainer, _axisDetails, 3);
            switch (bitString)
            {
                case "0bXXXX.XXXX.XXXX.1XXX":
                    dcpMode = PositioningMode.Relative;
                    break;

                case "0bXXXX.XXXX.XXXX.0XXX":
                    dcpMode = PositioningMode.Absolute;
                    break;

                default:
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_MOTION_UNKNOWN_DCP_STATE01);
            }
            return dcpMode;
        }

        bool GetImmediateChange()
        {
            // Reads bit 5, so this also returns true after TransitionMode was set to
            // DirectAcceptance.
            var immediateChange = BitArrayParameter.GetBitStatus("S-0-0346", 5, _connectionContainer, _axisDetails);
            return immediateChange;
        }

        StartPosition GetStartPosition()
        {
            // A set bit 4 maps to CurrentActualPosition, and a clear bit 4 maps to
            // LastTargetPosition.
            return BitArrayParameter.GetBitStatus("S-0-0346", 4, _connectionContainer, _axisDetails) ? 
                StartPosition.CurrentActualPosition : StartPosition.LastTargetPosition;
        }

        /// <summary>
        /// Uses two separate reads of the parameter: bit 5 first, and bits 6 and 7 only when bit 5
        /// is clear.
        /// </summary>
        TransitionMode GetTransitioMode()
        {
            TransitionMode transitionMode;
            var bitString = BitArrayParameter.GetBits("S-0-0346", _connectionContainer, _axisDetails, 5);
            if (bitString == "0bXXXX.XXXX.XX1X.XXXX")
            {
                transitionMode = TransitionMode.DirectAcceptance;
            }
            else if (bitString == "0bXXXX.XXXX.XX0X.XXXX")
            {
                // "0bXXXX.XXXX.10XX.XXXX" means bit 7 = 1 and bit 6 = 0, which is VelocityBlock2,
                // the value SetTransitionMode writes as "100"; both bits set falls to the default
                // case and throws.
                bitString = BitArrayParameter.GetBits("S-0-0346", _connectionContainer, _axisDetails, 6, 7);
                switch (bitString)
                {
                    case "0bXXXX.XXXX.00XX.XXXX":
                        transitionMode = TransitionMode.VelocityZero;
                        break;

                    case "0bXXXX.XXXX.01XX.XXXX":
                        transitionMode = TransitionMode.VelocityBlock1;
                        break;

                    case "0bXXXX.XXXX.10XX.XXXX":
                        transitionMode = TransitionMode.VelocityBlock2;
                        break;

                    default:
                        throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_MOTION_UNKNOWN_TRANSITION_MODE);
                }
            }
            else
            {
                throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_MOTION_UNKNOWN_TRANSITION_MODE);
            }
            return transitionMode;
        }

        #region IControlWordMotionCommand implementation

        /// <summary>
        /// Nothing is cached; each get and each set goes to the drive parameter again.
        /// </summary>
        public PositioningMode Mode 
        {
            get
            {
                try
                {
                    return GetDcpMode();
                }
                catch (Exception ex)
                {
                    // Every accessor casts the container to ICheckException and throws whatever
                    // CheckAndConvertException returns, tagged MotionReadInternal for writes as
                    // well as reads.
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
                }
            }

            set
            {
                try
                {
                    SetDcpMode(value);
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
                }
            }
        }

        /// <summary>
        /// Because bit 5 is shared, setting this to false after TransitionMode = DirectAcceptance
        /// makes TransitionMode read its value from bits 6 and 7 instead.
        /// </summary>
        public bool ImmediateChange 
        {
            get
            {
                try
                {
                    return GetImmediateChange();
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
                }
            }

            set
            {
                try
                {
                    SetImmediateChange(value);
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
                }
            }
        }

        public StartPosition StartPosition 
        {
            get
            {
                try
                {
                    return GetStartPosition();
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
                }
            }

            set
            {
                try
                {
                    SetStartPosition(value);
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
                }
            }
        }

        /// <summary>
        /// Setting a velocity mode here writes bit 5 as 0, so ImmediateChange reads false
        /// afterwards.
        /// </summary>
        public TransitionMode TransitionMode 
        {
            get
            {
                try
                {
                    return GetTransitioMode();
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
                }
            }

            set
            {
                try
                {
                    SetTransitionMode(value);
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
                }
            }
        }

        #endregion
    }
}
