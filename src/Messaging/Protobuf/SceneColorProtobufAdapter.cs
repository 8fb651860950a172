/*
 * Pairs the SceneColor domain class with proto_SceneColor under the scene color message type. Each
 * direction casts its argument with as and hands it to the SceneColorExtensions conversion.
 */
using Google.Protobuf;
using IXVEVO.Cylaria.Messaging.Protobuf;
using System;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
	public class SceneColorProtobufAdapter : ISerializerAdapter
	{
		public Type DomainType => typeof(IXVEVO.Cylaria.Messaging.Messages.SceneColor);

		public Type ProtobufType => typeof(proto_SceneColor);

		public uint MessageType => IXVEVO.Cylaria.Messaging.Messages.MessageTypes.ABI_MESSAGE_SCENE_COLOR;

		public IMessage TransformType(object obj)
		{
			return (obj as IXVEVO.Cylaria.Messaging.Messages.SceneColor).TransformType();
		}

		public object TransformType(IMessage obj)
		{
			return (obj as proto_SceneColor).TransformType();
		}
	}
}
