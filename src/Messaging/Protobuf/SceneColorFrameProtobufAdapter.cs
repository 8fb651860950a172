/*
 * Registers SceneColorFrame with the serializer under the scene color frame message type. Each
 * direction casts its argument with as and passes the result straight to the matching
 * TransformType extension.
 */
using Google.Protobuf;
using IXVEVO.Cylaria.Messaging.Protobuf;
using System;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
	public class SceneColorFrameProtobufAdapter : ISerializerAdapter
	{
		public Type DomainType => typeof(IXVEVO.Cylaria.Messaging.Messages.SceneColorFrame);

		public Type ProtobufType => typeof(proto_SceneColorFrame);

		public uint MessageType => IXVEVO.Cylaria.Messaging.Messages.MessageTypes.ABI_MESSAGE_SCENE_COLOR_FRAME;

		public IMessage TransformType(object obj)
		{
			return (obj as IXVEVO.Cylaria.Messaging.Messages.SceneColorFrame).TransformType();
		}

		public object TransformType(IMessage obj)
		{
			return (obj as proto_SceneColorFrame).TransformType();
		}
	}
}
