/*
 * Names four expression states numbered 1 to 4, so zero has no member.
 */
namespace IXVEVO.Cylaria.Messaging.Messages
{
    public enum MacroExpressionStates
    {
        smiling = 1,
        frowning,
        talking,
        neutral
    }
}
