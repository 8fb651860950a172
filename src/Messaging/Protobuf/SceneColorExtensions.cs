/*
 * Converts scene color data between domain and protobuf classes, building from the smallest part
 * upward. A Color holds four components, EyeSceneColors pairs an ambient and a foveal Color, and
 * SceneColor pairs left and right eye colors with a timestamp. Each level hands its children to
 * the level below through the overloaded TransformType methods.
 */
namespace IXVEVO.Cylaria.Messaging.Protobuf
{
	public static class SceneColorExtensions
	{
		public static proto_Color TransformType(this IXVEVO.Cylaria.Messaging.Messages.Color from)
		{
			var to = new proto_Color();
			to.R = from.R;
			to.G = from.G;
			to.B = from.B;
			to.Y = from.Y;
			return to;
		}

		public static IXVEVO.Cylaria.Messaging.Messages.Color TransformType(this proto_Color from)
		{
			return new IXVEVO.Cylaria.Messaging.Messages.Color(from.R, from.G, from.B, from.Y);
		}

		public static proto_EyeSceneColors TransformType(this IXVEVO.Cylaria.Messaging.Messages.EyeSceneColors from)
		{
			var to = new proto_EyeSceneColors();
			// Null-conditional calls pass a null child through as null instead of converting it.
			// An absent eye or color therefore stays absent in both directions.
			to.Ambient = from.Ambient?.TransformType();
			to.Foveal = from.Foveal?.TransformType();
			return to;
		}

		public static IXVEVO.Cylaria.Messaging.Messages.EyeSceneColors TransformType(this proto_EyeSceneColors from)
		{
			return new IXVEVO.Cylaria.Messaging.Messages.EyeSceneColors(from.Ambient?.TransformType(), from.Foveal?.TransformType());
		}

		public static proto_SceneColor TransformType(this IXVEVO.Cylaria.Messaging.Messages.SceneColor from)
		{
			var to = new proto_SceneColor();
			to.Left = from.Left?.TransformType();
			to.Right = from.Right?.TransformType();
			to.Timestamp = from.Timestamp?.TransformType();
			return to;
		}

		public static IXVEVO.Cylaria.Messaging.Messages.SceneColor TransformType(this proto_SceneColor from)
		{
			var to = new IXVEVO.Cylaria.Messaging.Messages.SceneColor(from.Left?.TransformType(), from.Right?.TransformType());
			to.Timestamp = from.Timestamp?.TransformType();
			return to;
		}

	}
}
