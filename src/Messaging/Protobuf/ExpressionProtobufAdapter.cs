/*
 * Registers Expression with the serializer adapter scheme under its message-type code. Both
 * conversions delegate to ExpressionExtensions.
 */
using System;

using Google.Protobuf;

using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public class ExpressionProtobufAdapter : ISerializerAdapter
    {
        public Type DomainType => typeof(Expression);

        public Type ProtobufType => typeof(proto_Expression);

        public uint MessageType => MessageTypes.ABI_MESSAGE_EXPRESSION;

        /// <summary>
        /// The cast result is used without a null check, so the argument must be an Expression.
        /// </summary>
        public IMessage TransformType(object obj)
        {
            return (obj as Expression).TransformType();
        }

        public object TransformType(IMessage obj)
        {
            return (obj as proto_Expression).TransformType();
        }
    }
}
