/*
 * Converts between domain objects and protobuf IMessage instances, serializes and deserializes
 * them over streams, and maps a type to its numeric message type.
 */
using System.IO;
using Google.Protobuf;
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public interface IAdapterRegistry
    {
        IMessage Transform<T>(object obj);

        T Transform<T>(IMessage obj);

        T Deserialize<T>(uint type, Stream stream) where T : IMessage;

        void Serialize(IMessage obj, Stream stream);

        uint GetMessageType<T>();
    }
}
