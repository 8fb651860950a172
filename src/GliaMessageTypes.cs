using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria
{
    /// <summary>
    /// The message types that the connection helpers look for, with the numbers of their
    /// MessageTypes constants.
    /// </summary>
    public enum GliaMessageTypes : uint
    {
        HEART_RATE = MessageTypes.ABI_MESSAGE_HEART_RATE,
        SESSION_CONTROL_SIGNAL = MessageTypes.ABI_MESSAGE_SESSION_CONTROL_SIGNAL,
        MODULE_SIGNAL = MessageTypes.ABI_MESSAGE_MODULE_CONTROL_SIGNAL,
        EYETRACKING = MessageTypes.ABI_MESSAGE_EYE_TRACKING,
        EXPRESSION = MessageTypes.ABI_MESSAGE_EXPRESSION,
        COGNITIVE_LOAD = MessageTypes.ABI_MESSAGE_COGNITIVE_LOAD,
        FACIAL_EMG_FRAME = MessageTypes.ABI_MESSAGE_FACIAL_EMG_FRAME
    }
}
