/*
 * Converts subscription authorization messages between domain and protobuf form. The connection,
 * executable path, hash and certificate fields are copied as they are. The nested result list goes
 * through its own TransformType overload, and the status and request type enums are mapped case by
 * case inside each method. Both enum switches fall back to Unknown for any value without a
 * matching case. The two methods must therefore list the same cases for a round trip to keep every
 * value.
 */
namespace IXVEVO.Cylaria.Messaging.Protobuf
{
	public static class SubscriptionAuthExtensions
	{
		public static proto_SubscriptionAuth TransformType(this Messages.SubscriptionAuth subscriptionAuth)
		{
			// Strings are assigned without a null check, so each of these domain strings must be
			// non-null, because protobuf string setters reject null. A null result list leaves
			// that field unset.
			var to = new proto_SubscriptionAuth
			{
				ConnectionId = subscriptionAuth.ConnectionId,
				ClientExeFilePath = subscriptionAuth.ClientExeFilePath,
				ClientExeHash = subscriptionAuth.ClientExeHash,
				DigitalCertificate = subscriptionAuth.DigitalCertificate,
				SubscriptionResultList = subscriptionAuth.SubscriptionResultList?.TransformType(),
			};
			// Status uses the SubscriptionResult enum, so it shares its values with subscription
			// results. Pending, Approved and Rejected map by name. Anything else, including the
			// domain Unknown, becomes Unknown.
			switch (subscriptionAuth.Status)
			{
				case Messages.SubscriptionResult.SubscriptionResultType.Pending:
					to.Status = proto_SubscriptionResult.Types.SubscriptionResultType.Pending;
					break;
				case Messages.SubscriptionResult.SubscriptionResultType.Approved:
					to.Status = proto_SubscriptionResult.Types.SubscriptionResultType.Approved;
					break;
				case Messages.SubscriptionResult.SubscriptionResultType.Rejected:
					to.Status = proto_SubscriptionResult.Types.SubscriptionResultType.Rejected;
					break;
				default:
					to.Status = proto_SubscriptionResult.Types.SubscriptionResultType.Unknown;
					break;
			}
			// Each listed kind maps to the protobuf value of the same name. Any other value is
			// sent as Unknown.
			switch (subscriptionAuth.Type)
			{
				case Messages.SubscriptionAuth.SubscriptionAuthType.AuthRequest:
					to.Type = proto_SubscriptionAuth.Types.SubscriptionAuthType.AuthRequest;
					break;
				case Messages.SubscriptionAuth.SubscriptionAuthType.AuthResponse:
					to.Type = proto_SubscriptionAuth.Types.SubscriptionAuthType.AuthResponse;
					break;
				case Messages.SubscriptionAuth.SubscriptionAuthType.QueryRequest:
					to.Type = proto_SubscriptionAuth.Types.SubscriptionAuthType.QueryRequest;
					break;
				case Messages.SubscriptionAuth.SubscriptionAuthType.QueryResponse:
					to.Type = proto_SubscriptionAuth.Types.SubscriptionAuthType.QueryResponse;
					break;
				case Messages.SubscriptionAuth.SubscriptionAuthType.DeleteRequest:
					to.Type = proto_SubscriptionAuth.Types.SubscriptionAuthType.DeleteRequest;
					break;
				case Messages.SubscriptionAuth.SubscriptionAuthType.DeleteResponse:
					to.Type = proto_SubscriptionAuth.Types.SubscriptionAuthType.DeleteResponse;
					break;
				case Messages.SubscriptionAuth.SubscriptionAuthType.ImportRequest:
					to.Type = proto_SubscriptionAuth.Types.SubscriptionAuthType.ImportRequest;
					break;
				case Messages.SubscriptionAuth.SubscriptionAuthType.ImportResponse:
					to.Type = proto_SubscriptionAuth.Types.SubscriptionAuthType.ImportResponse;
					break;
				case Messages.SubscriptionAuth.SubscriptionAuthType.UpdateRequest:
					to.Type = proto_SubscriptionAuth.Types.SubscriptionAuthType.UpdateRequest;
					break;
				default:
					to.Type = proto_SubscriptionAuth.Types.SubscriptionAuthType.Unknown;
					break;
			}
			return to;
		}

		/// <summary>
		/// Reverse conversion, from the protobuf message to the domain class.
		/// </summary>
		public static Messages.SubscriptionAuth TransformType(this proto_SubscriptionAuth protoSubscriptionAuth)
		{
			// Protobuf strings are never null, so unset fields arrive here as empty strings. A
			// message without a result list leaves the domain list null.
			var result = new Messages.SubscriptionAuth
			{
				ConnectionId = protoSubscriptionAuth.ConnectionId,
				ClientExeFilePath = protoSubscriptionAuth.ClientExeFilePath,
				ClientExeHash = protoSubscriptionAuth.ClientExeHash,
				DigitalCertificate = protoSubscriptionAuth.DigitalCertificate,
				SubscriptionResultList = protoSubscriptionAuth.SubscriptionResultList?.TransformType(),
			};
			// An unrecognized status number from the wire, which a protobuf enum field can hold,
			// falls to the default and is read as Unknown.
			switch (protoSubscriptionAuth.Status)
			{
				case proto_SubscriptionResult.Types.SubscriptionResultType.Pending:
					result.Status = Messages.SubscriptionResult.SubscriptionResultType.Pending;
					break;
				case proto_SubscriptionResult.Types.SubscriptionResultType.Approved:
					result.Status = Messages.SubscriptionResult.SubscriptionResultType.Approved;
					break;
				case proto_SubscriptionResult.Types.SubscriptionResultType.Rejected:
					result.Status = Messages.SubscriptionResult.SubscriptionResultType.Rejected;
					break;
				default:
					result.Status = Messages.SubscriptionResult.SubscriptionResultType.Unknown;
					break;
			}
			// Uses the same names as the outgoing switch. A new request kind needs a case in both
			// switches, or it becomes Unknown after a round trip.
			switch (protoSubscriptionAuth.Type)
			{
				case proto_SubscriptionAuth.Types.SubscriptionAuthType.AuthRequest:
					result.Type = Messages.SubscriptionAuth.SubscriptionAuthType.AuthRequest;
					break;
				case proto_SubscriptionAuth.Types.SubscriptionAuthType.AuthResponse:
					result.Type = Messages.SubscriptionAuth.SubscriptionAuthType.AuthResponse;
					break;
				case proto_SubscriptionAuth.Types.SubscriptionAuthType.QueryRequest:
					result.Type = Messages.SubscriptionAuth.SubscriptionAuthType.QueryRequest;
					break;
				case proto_SubscriptionAuth.Types.SubscriptionAuthType.QueryResponse:
					result.Type = Messages.SubscriptionAuth.SubscriptionAuthType.QueryResponse;
					break;
				case proto_SubscriptionAuth.Types.SubscriptionAuthType.DeleteRequest:
					result.Type = Messages.SubscriptionAuth.SubscriptionAuthType.DeleteRequest;
					break;
				case proto_SubscriptionAuth.Types.SubscriptionAuthType.DeleteResponse:
					result.Type = Messages.SubscriptionAuth.SubscriptionAuthType.DeleteResponse;
					break;
				case proto_SubscriptionAuth.Types.SubscriptionAuthType.ImportRequest:
					result.Type = Messages.SubscriptionAuth.SubscriptionAuthType.ImportRequest;
					break;
				case proto_SubscriptionAuth.Types.SubscriptionAuthType.ImportResponse:
					result.Type = Messages.SubscriptionAuth.SubscriptionAuthType.ImportResponse;
					break;
				case proto_SubscriptionAuth.Types.SubscriptionAuthType.UpdateRequest:
					result.Type = Messages.SubscriptionAuth.SubscriptionAuthType.UpdateRequest;
					break;
				default:
					result.Type = Messages.SubscriptionAuth.SubscriptionAuthType.Unknown;
					break;
			}
			return result;
		}
	}
}
