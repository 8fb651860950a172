/*
 * Lists license kinds, with Unknown as zero and the others numbered 1 to 4 in the order declared.
 */
namespace IXVEVO.Cylaria.Messaging.Messages
{
    public enum LicensingModel
    {
        Unknown = 0,
        Core,
        Trial,
        Enterprise,
        Rev_Share
    }
}
