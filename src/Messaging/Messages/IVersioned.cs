/*
 * Lets a message type carry a readable and writable MessageVersion.
 */
namespace IXVEVO.Cylaria.Messaging.Messages
{
    public interface IVersioned
    {
        MessageVersion MessageVersion { get; set; }
    }
}
