/*
 * Pairs one domain type with one protobuf type and a message number, and converts objects in both
 * directions.
 */
using System;
using Google.Protobuf;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public interface ISerializerAdapter
    {
        Type DomainType { get; }
        
        Type ProtobufType { get; }

        uint MessageType { get; }
        IMessage TransformType(object obj);

        object TransformType(IMessage obj);
    }
}
