/*
 * Converts session control signals between domain and protobuf form, together with the two enums
 * they carry: the signal kind and the licensing model. The enum overloads map case by case. Any
 * value without a match falls back to Unknown, so a value added on one side but not the other is
 * read as Unknown instead of failing. The message overloads use the enum overloads for the signal
 * and the requested license. They copy the endpoint and connection strings, and copy the handshake
 * version list entry by entry.
 */
namespace IXVEVO.Cylaria.Messaging.Protobuf
{
	public static class SessionControlSignalExtensions
	{
		/// <summary>
		/// Maps each domain signal kind to its protobuf counterpart. The license request and
		/// license accept kinds map to the protobuf names that end in Validation.
		/// </summary>
		public static proto_SessionControlSignal.Types.SessionSignal TransformType(this IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal.SessionControlSignalType from)
		{
			switch (from)
			{
				case (IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal.SessionControlSignalType.Unknown):
					{
						return proto_SessionControlSignal.Types.SessionSignal.Unknown;
					}
				case (IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal.SessionControlSignalType.Connect):
					{
						return proto_SessionControlSignal.Types.SessionSignal.Connect;
					}
				case (IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal.SessionControlSignalType.Accept):
					{
						return proto_SessionControlSignal.Types.SessionSignal.Accept;
					}
				case (IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal.SessionControlSignalType.LicenseRequest):
					{
						return proto_SessionControlSignal.Types.SessionSignal.LicenseRequestValidation;
					}
				case (IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal.SessionControlSignalType.LicenseAccept):
					{
						return proto_SessionControlSignal.Types.SessionSignal.LicenseAcceptValidation;
					}
				case (IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal.SessionControlSignalType.Reject):
					{
						return proto_SessionControlSignal.Types.SessionSignal.Reject;
					}
				case (IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal.SessionControlSignalType.ClientReady):
					{
						return proto_SessionControlSignal.Types.SessionSignal.ClientReady;
					}
				case (IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal.SessionControlSignalType.Finalize):
					{
						return proto_SessionControlSignal.Types.SessionSignal.Finalize;
					}
				// Any domain value outside the listed cases, such as an integer cast to the enum,
				// is sent as Unknown.
				default:
					return proto_SessionControlSignal.Types.SessionSignal.Unknown;
			}
		}

		/// <summary>
		/// Reverse of the mapping above. Keep the two directions in step: a case missing on one
		/// side turns that signal into Unknown after a round trip.
		/// </summary>
		public static IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal.SessionControlSignalType TransformType(this proto_SessionControlSignal.Types.SessionSignal from)
		{
			switch (from)
			{
				case (proto_SessionControlSignal.Types.SessionSignal.Unknown):
					{
						return IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal.SessionControlSignalType.Unknown;
					}
				case (proto_SessionControlSignal.Types.SessionSignal.Connect):
					{
						return IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal.SessionControlSignalType.Connect;
					}
				case (proto_SessionControlSignal.Types.SessionSignal.Accept):
					{
						return IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal.SessionControlSignalType.Accept;
					}
				case (proto_SessionControlSignal.Types.SessionSignal.LicenseRequestValidation):
					{
						return IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal.SessionControlSignalType.LicenseRequest;
					}
				case (proto_SessionControlSignal.Types.SessionSignal.LicenseAcceptValidation):
					{
						return IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal.SessionControlSignalType.LicenseAccept;
					}
				case (proto_SessionControlSignal.Types.SessionSignal.Reject):
					{
						return IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal.SessionControlSignalType.Reject;
					}
				case (proto_SessionControlSignal.Types.SessionSignal.ClientReady):
					{
						return IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal.SessionControlSignalType.ClientReady;
					}
				case (proto_SessionControlSignal.Types.SessionSignal.Finalize):
					{
						return IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal.SessionControlSignalType.Finalize;
					}
				// A protobuf enum field can hold numbers not declared in the schema. An
				// unrecognized value from the wire lands here and becomes Unknown.
				default:
					return IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal.SessionControlSignalType.Unknown;
			}
		}

		/// <summary>
		/// Maps the protobuf licensing model to the domain one. RevShare corresponds to Rev_Share,
		/// and UnknownLicense to Unknown.
		/// </summary>
		public static IXVEVO.Cylaria.Messaging.Messages.LicensingModel TransformType(this proto_SessionControlSignal.Types.LicensingModel from)
		{
			switch (from)
			{
				case (proto_SessionControlSignal.Types.LicensingModel.UnknownLicense):
					{
						return IXVEVO.Cylaria.Messaging.Messages.LicensingModel.Unknown;
					}
				case (proto_SessionControlSignal.Types.LicensingModel.Core):
					{
						return IXVEVO.Cylaria.Messaging.Messages.LicensingModel.Core;
					}
				case (proto_SessionControlSignal.Types.LicensingModel.Trial):
					{
						return IXVEVO.Cylaria.Messaging.Messages.LicensingModel.Trial;
					}
				case (proto_SessionControlSignal.Types.LicensingModel.RevShare):
					{
						return IXVEVO.Cylaria.Messaging.Messages.LicensingModel.Rev_Share;
					}
				case (proto_SessionControlSignal.Types.LicensingModel.Enterprise):
					{
						return IXVEVO.Cylaria.Messaging.Messages.LicensingModel.Enterprise;
					}
				// Unrecognized models are read as Unknown.
				default:
					return IXVEVO.Cylaria.Messaging.Messages.LicensingModel.Unknown;
			}
		}

		/// <summary>
		/// Reverse of the licensing mapping, with the same fallback to UnknownLicense for any value
		/// not listed.
		/// </summary>
		public static proto_SessionControlSignal.Types.LicensingModel TransformType(this IXVEVO.Cylaria.Messaging.Messages.LicensingModel from)
		{
			switch (from)
			{
				case (IXVEVO.Cylaria.Messaging.Messages.LicensingModel.Unknown):
					{
						return proto_SessionControlSignal.Types.LicensingModel.UnknownLicense;
					}
				case (IXVEVO.Cylaria.Messaging.Messages.LicensingModel.Core):
					{
						return proto_SessionControlSignal.Types.LicensingModel.Core;
					}
				case (IXVEVO.Cylaria.Messaging.Messages.LicensingModel.Trial):
					{
						return proto_SessionControlSignal.Types.LicensingModel.Trial;
					}
				case (IXVEVO.Cylaria.Messaging.Messages.LicensingModel.Rev_Share):
					{
						return proto_SessionControlSignal.Types.LicensingModel.RevShare;
					}
				case (IXVEVO.Cylaria.Messaging.Messages.LicensingModel.Enterprise):
					{
						return proto_SessionControlSignal.Types.LicensingModel.Enterprise;
					}
				default:
					return proto_SessionControlSignal.Types.LicensingModel.UnknownLicense;
			}
		}

		/// <summary>
		/// Builds the protobuf signal from the domain one. Every string goes through a
		/// null-to-empty check, because protobuf string fields reject null. SessionLicense is
		/// always created and its members are read directly, so the domain SessionLicense must not
		/// be null when this is called.
		/// </summary>
		public static proto_SessionControlSignal TransformType(this IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal from)
		{
			var to = new proto_SessionControlSignal
			{
				Signal = TransformType(from.Signal),
				EndpointUuid = from.EndpointUuid == null ? "" : from.EndpointUuid,
				EndpointInUri = from.EndpointInUri == null ? "" : from.EndpointInUri,
				EndpointOutUri = from.EndpointOutUri == null ? "" : from.EndpointOutUri,
				ConnectionName = from.ConnectionName == null ? "" : from.ConnectionName,
				ConnectionId = from.ConnectionId == null ? "" : from.ConnectionId,
				ReasonForRejection = from.ReasonForRejection == null ? "" : from.ReasonForRejection,
				EndpointAbiVersion = from.EndpointAbiVersion == null ? "" : from.EndpointAbiVersion,
				SessionLicense = new proto_SessionControlSignal.Types.SessionLicense
				{
					ClientId = from.SessionLicense.ClientId == null ? "" : from.SessionLicense.ClientId,
					AccessKey = from.SessionLicense.AccessKey == null ? "" : from.SessionLicense.AccessKey,
					RequestedLicense = TransformType(from.SessionLicense.RequestedLicense),
					IsRunningInEditor = from.SessionLicense.IsRunningInEditor
				}
			};
			// HandshakeVersions on the generated message is a getter-only repeated field, so
			// versions are appended one by one instead of assigned. The domain HandShakeVersions
			// must be non-null for this loop.
			foreach (var version in from.HandShakeVersions)
			{
				to.HandshakeVersions.Add(version);
			}
			return to;
		}

		public static IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal TransformType(this proto_SessionControlSignal from)
		{
			IXVEVO.Cylaria.Messaging.Messages.SessionLicense license;
			// A message without a license gives a default SessionLicense instead of null. The
			// outgoing conversion reads SessionLicense members directly, so this keeps a round
			// trip from failing there.
			if (from.SessionLicense != null)
			{
				license = new IXVEVO.Cylaria.Messaging.Messages.SessionLicense
				{
					AccessKey = from.SessionLicense.AccessKey,
					ClientId = from.SessionLicense.ClientId,
					RequestedLicense = TransformType(from.SessionLicense.RequestedLicense),
					IsRunningInEditor = from.SessionLicense.IsRunningInEditor
				};
			}
			else
			{
				license = new IXVEVO.Cylaria.Messaging.Messages.SessionLicense();
			}
			// Versions are copied into a new list, so the domain object does not keep a reference
			// to the protobuf collection.
			var versions = new System.Collections.Generic.List<uint>();
			foreach (var version in from.HandshakeVersions)
			{
				versions.Add(version);
			}
			// Arguments follow the constructor's order, with license and versions placed before
			// the rejection reason and the ABI version. Protobuf strings are never null, so unset
			// fields arrive as empty strings.
			return new IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal(from.Signal.TransformType(), from.EndpointUuid, from.EndpointInUri, from.EndpointOutUri, from.ConnectionName, from.ConnectionId, license, versions, from.ReasonForRejection, from.EndpointAbiVersion);
		}
	}
}
