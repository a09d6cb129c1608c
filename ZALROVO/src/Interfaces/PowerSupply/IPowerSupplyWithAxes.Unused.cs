/*
 * Contract for power-supply feedback and encoder setup. It reads feedback info and feedback data,
 * and it writes encoder settings. It waits for or polls encoder startup, and it enables, disables,
 * checks and resets feedback for each encoder. The writes come in many overloads that add reboot,
 * startup-check, time-limit and position arguments step by step.
 */
namespace ZALROVO.Interfaces.PowerSupply
{
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Runtime.InteropServices;
    using ZALROVO.Enums;
    using ZALROVO.Structures;

    /// <summary>
    /// Power Supply Interface
    /// </summary>
    [ComVisible(true)]
    public interface IPowerSupplyWithAxes
    {
        #region Methods

        /// <summary>
        /// Returns only whether feedback info is present, as a bool.
        /// </summary>
        bool GetPowerSupplyFeedbackInfoPresentAbsent();

        FeedbackInfo GetPowerSupplyFeedbackInfo(FeedbackOption option);

        /// <summary>
        /// This is the parameterless void form; unlike its two neighbours, it returns no
        /// FeedbackInfo.
        /// </summary>
        void GetPowerSupplyFeedbackInfo();

        /// <summary>
        /// Same as the FeedbackOption overload, with a device index added.
        /// </summary>
        FeedbackInfo GetPowerSupplyFeedbackInfo(ushort deviceIndex, FeedbackOption option);

        EncoderInfo GetFeedbackData(Encoder encoder);

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Required.")]
        FeedbackDataInfo GetFeedbackData(Encoder encoder, FeedbackChannel channel);

        /// <summary>
        /// SetFeedbackData takes a ready FeedbackDataInfo, while SetFeedBackData, spelled with a
        /// capital B, takes the channel and decoding mode separately. C# names are case-sensitive,
        /// so these are two distinct method groups.
        /// </summary>
        void SetFeedbackData(Encoder encoder, FeedbackDataInfo feedbackData);

        void SetFeedBackData(Encoder encoder, FeedbackChannel channel, EnDecodingMode encodingDecondingMode);

        void SetFeedBackData(Encoder encoder, FeedbackChannel channel, EnDecodingMode encodingDecondingMode, RotaryMultiturnResolution rotaryMultiturnBits);

        /// <summary>
        /// The position-range form takes a minimum and a maximum position with an
        /// AbsolutePositionType; the next overload adds a position and a velocity.
        /// </summary>
        void SetFeedBackData(Encoder encoder, FeedbackChannel channel, EnDecodingMode encodingDecondingMode, double minimumPosition, double maximumPosition, AbsolutePositionType positionType);

        void SetFeedBackData(Encoder encoder, FeedbackChannel channel, EnDecodingMode encodingDecondingMode, double minimumPosition, double maximumPosition, AbsolutePositionType positionType, double position, double velocity);

        /// <summary>
        /// Adds a reboot flag; the next two overloads add a startup-check flag and then a time
        /// limit in seconds, as the parameter name states.
        /// </summary>
        void SetFeedbackData(Encoder encoder, FeedbackDataInfo feedbackData, bool rebootAfterExecution);

        void SetFeedbackData(Encoder encoder, FeedbackDataInfo feedbackData, bool rebootAfterExecution, bool checkForEncoderStartupAfterReboot);

        void SetFeedbackData(Encoder encoder, FeedbackDataInfo feedbackData, bool rebootAfterExecution, bool checkForEncoderStartupAfterReboot, int maximumTimeToCheckEncoderStartupInSeconds);

        void SetFeedBackData(Encoder encoder, FeedbackChannel channel, EnDecodingMode encodingDecondingMode, bool rebootAfterExecution);

        void SetFeedBackData(Encoder encoder, FeedbackChannel channel, EnDecodingMode encodingDecondingMode, bool rebootAfterExecution, bool checkForEncoderStartupAfterReboot);

        void SetFeedBackData(Encoder encoder, FeedbackChannel channel, EnDecodingMode encodingDecondingMode, bool rebootAfterExecution, bool checkForEncoderStartupAfterReboot, int maximumTimeToCheckEncoderStartupInSeconds);

        void SetFeedBackData(Encoder encoder, FeedbackChannel channel, EnDecodingMode encodingDecondingMode, bool rebootAfterExecution, bool checkForEncoderStartupAfterReboot, int maximumTimeToCheckEncoderStartupInSeconds, RotaryMultiturnResolution rotaryMultiturnBits);

        void SetFeedBackData(Encoder encoder, FeedbackChannel channel, EnDecodingMode encodingDecondingMode, bool rebootAfterExecution, bool checkForEncoderStartupAfterReboot, int maximumTimeToCheckEncoderStartupInSeconds, double minimumPosition, double maximumPosition, AbsolutePositionType positionType);

        void SetFeedBackData(Encoder encoder, FeedbackChannel channel, EnDecodingMode encodingDecondingMode, bool rebootAfterExecution, bool checkForEncoderStartupAfterReboot, int maximumTimeToCheckEncoderStartupInSeconds, double minimumPosition, double maximumPosition, AbsolutePositionType positionType, double position, double velocity);

        /// <summary>
        /// The time limit here is given in seconds, unlike the int timeouts elsewhere, whose unit
        /// is not named.
        /// </summary>
        void WaitForFeedbackStartup(Encoder encoder, int maximumTimeToCheckEncoderStartupInSeconds);

        /// <summary>
        /// Returns a bool for the given encoder rather than waiting.
        /// </summary>
        bool PollEncoderStartupComplete(Encoder encoder);

        [SuppressMessage("Microsoft.Naming", "CA1706:IdentifiersShouldNotContainUnderscores", Justification = "Keeping Laguna naming structure")]
        void SetEncoderModel(Encoder encoder, LAG_EncoderModel encoderModel);

        /// <summary>
        /// Enable, disable, query and reset each take only the Encoder.
        /// </summary>
        void EnableFeedback(Encoder encoder);

        void DisableFeedback(Encoder encoder);

        bool IsFeedbackEnabled(Encoder encoder);

        void ResetFeedback(Encoder encoder);
        #endregion
    }
}
