/*
 * Names which eye a value concerns; Both is 3, the numeric OR of Left and Right, though the enum
 * is not marked Flags.
 */
namespace IXVEVO.Cylaria.Messaging.Messages
{
    public enum WhichEye
    {
        Unknown = 0,
        Left = 1,
        Right = 2,
        Both = 3
    }
}
