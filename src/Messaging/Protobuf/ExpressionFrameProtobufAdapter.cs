/*
 * Registers ExpressionFrame with the serializer adapter scheme under its message-type code. Both
 * conversions delegate to ExpressionFrameExtensions.
 */
using System;

using Google.Protobuf;

using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public class ExpressionFrameProtobufAdapter : ISerializerAdapter
    {
        public Type DomainType => typeof(ExpressionFrame);

        public Type ProtobufType => typeof(proto_ExpressionFrame);

        public uint MessageType => MessageTypes.ABI_MESSAGE_EXPRESSION_FRAME;

        /// <summary>
        /// The cast result goes to the extension method without a null check, so the argument must
        /// be an ExpressionFrame.
        /// </summary>
        public IMessage TransformType(object obj)
        {
            return (obj as ExpressionFrame).TransformType();
        }

        public object TransformType(IMessage obj)
        {
            return (obj as proto_ExpressionFrame).TransformType();
        }
    }
}
