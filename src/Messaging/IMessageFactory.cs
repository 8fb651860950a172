/*
 * Turns domain objects into transport messages, parses raw bytes into transport messages, and
 * rebuilds typed domain objects from them; destination defaults to an empty string.
 */
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging
{
    public interface IMessageFactory
    {
        TransportMessage CreateMessage<T>(T body, string destination = "") where T : IDomainType;

        TransportMessage ParseMessage(ref byte[] message);

        T BuildMessage<T>(TransportMessage message) where T : IDomainType;
    }
}
