/*
 * Marks a message body type by the numeric ABI type identifier it reports.
 */
namespace IXVEVO.Cylaria.Messaging.Messages
{
    public interface IDomainType
    {
        uint ABIType { get; }
    }
}
