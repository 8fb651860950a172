/*
 * Defines the session-control message and the license details it carries. SessionControlSignal is
 * a domain type: it reports its ABI type number and a message version, and carries a signal kind,
 * endpoint identifiers and URIs, a connection name and id, a list of handshake versions and an ABI
 * version string. The static factory methods build Connect, LicenseRequest and ClientReady signals
 * by starting from the parameterless constructor and overriding a few properties. Equality
 * compares every field by value, and SessionLicense is compared through its own Equals.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    public class SessionControlSignal : IDomainType, IVersioned
    {
        /// <summary>
        /// Every constructor assigns this one shared instance to MessageVersion, so new signals all
        /// reference the same object unless a caller replaces it.
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        public uint ABIType
        {
            get { return MessageTypes.ABI_MESSAGE_SESSION_CONTROL_SIGNAL; }
        }

        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// Sets every string to empty and the handshake list to a new empty list, so Equals, which
        /// calls SequenceEqual on that list, always has a list to work with; EndpointAbiVersion
        /// starts at 0.0.0.
        /// </summary>
        public SessionControlSignal()
        {
            Signal = SessionControlSignalType.Unknown;
            SessionLicense = new SessionLicense();
            ReasonForRejection = "";
            EndpointUuid = "";
            EndpointInUri = "";
            EndpointOutUri = "";
            ConnectionName = "";
            ConnectionId = "";
            HandShakeVersions = new List<uint>();
            MessageVersion = LatestMessageVersion;
            EndpointAbiVersion = "0.0.0";
        }

        /// <summary>
        /// Copies identity and license fields from the connection context into a fresh
        /// SessionLicense. EndpointInUri, EndpointOutUri and ConnectionId are not assigned here and
        /// stay null, whereas the parameterless constructor sets them to empty strings, so the two
        /// kinds of signal do not compare Equal on those fields.
        /// </summary>
        public SessionControlSignal(ConnectionContext connectionContext,
                                    SessionControlSignalType signal,
                                    List<uint> handshakeVersions,
                                    string endpointAbiVersion = "0.0.0")
        {
            SessionLicense = new SessionLicense();
            Signal = signal;
            ReasonForRejection = "";
            EndpointUuid = connectionContext.UUID;
            SessionLicense.ClientId = connectionContext.ClientID;
            SessionLicense.AccessKey = connectionContext.AccessKey;
            ConnectionName = connectionContext.ConnectionName;
            SessionLicense.RequestedLicense = connectionContext.License;
            SessionLicense.IsRunningInEditor = connectionContext.IsEditorContext;
            // Stores the caller's list itself rather than a copy, so later changes to that list
            // show up in this signal and in its hash.
            HandShakeVersions = handshakeVersions;
            EndpointAbiVersion = endpointAbiVersion;
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Stores every argument as given, nulls included. handshakeVersions should be non-null,
        /// because Equals calls SequenceEqual on it and SequenceEqual throws ArgumentNullException
        /// for a null source.
        /// </summary>
        public SessionControlSignal(SessionControlSignalType signal,
                                    string endpointUuid,
                                    string endpointInUri,
                                    string endpointOutUri,
                                    string connectionName,
                                    string connectionId,
                                    SessionLicense sessionLicense,
                                    List<uint> handshakeVersions,
                                    string reasonForRejection = "",
                                    string endpointAbiVersion = "0.0.0")
        {
            Signal = signal;
            EndpointUuid = endpointUuid;
            EndpointInUri = endpointInUri;
            EndpointOutUri = endpointOutUri;
            SessionLicense = sessionLicense;
            ConnectionName = connectionName;
            ConnectionId = connectionId;
            HandShakeVersions = handshakeVersions;
            ReasonForRejection = reasonForRejection;
            MessageVersion = LatestMessageVersion;
            EndpointAbiVersion = endpointAbiVersion;
        }

        public SessionControlSignalType Signal { get; set; }
        public string EndpointUuid { get; set; }
        public string EndpointInUri { get; set; }
        public string EndpointOutUri { get; set; }
        public string ConnectionName { get; set; }
        public string ConnectionId { get; set; }
        public string ReasonForRejection { get; set; }
        public SessionLicense SessionLicense { get; set; }
        public List<uint> HandShakeVersions { get; set; }
        public string EndpointAbiVersion { get; set; }

        /// <summary>
        /// Starts from the parameterless defaults, so unset strings are empty and the license is a
        /// fresh default SessionLicense. Only this factory sets EndpointAbiVersion, to
        /// GliaConstants.ABI_CURRENT_VERSION; the other two factories leave it at 0.0.0.
        /// </summary>
        public static SessionControlSignal CreateConnectSignal(string connectionName, List<uint> handshakeVersions)
        {
            return new SessionControlSignal
            {
                Signal = SessionControlSignalType.Connect,
                ConnectionName = connectionName,
                HandShakeVersions = handshakeVersions,
                EndpointAbiVersion = GliaConstants.ABI_CURRENT_VERSION
            };
        }

        /// <summary>
        /// The given license object replaces the default one by reference, and a null argument
        /// leaves SessionLicense null.
        /// </summary>
        public static SessionControlSignal CreateLicenseRequestValidationSignal(string endpointUuid,
            SessionLicense sessionLicense)
        {
            return new SessionControlSignal
            {
                Signal = SessionControlSignalType.LicenseRequest,
                EndpointUuid = endpointUuid,
                SessionLicense = sessionLicense
            };
        }

        /// <summary>
        /// Sets only the signal kind and the endpoint UUID; every other field keeps the
        /// parameterless defaults.
        /// </summary>
        public static SessionControlSignal CreateClientReadySignal(string endpointUuid)
        {
            return new SessionControlSignal
            {
                Signal = SessionControlSignalType.ClientReady,
                EndpointUuid = endpointUuid
            };
        }

        /// <summary>
        /// Returns false for null and for any object that is not a SessionControlSignal. Handshake
        /// versions must match element by element and in order. MessageVersion.Equals is called on
        /// this instance's value, so that value must be non-null.
        /// </summary>
        public override bool Equals(object obj)
        {
            var item = obj as SessionControlSignal;

            if (item is null)
            {
                return false;
            }

            return Signal == item.Signal
                   && EndpointUuid == item.EndpointUuid
                   && EndpointInUri == item.EndpointInUri
                   && EndpointOutUri == item.EndpointOutUri
                   && ConnectionName == item.ConnectionName
                   && ConnectionId == item.ConnectionId
                   && HandShakeVersions.SequenceEqual(item.HandShakeVersions)
                   && ReasonForRejection == item.ReasonForRejection
                   && EndpointAbiVersion == item.EndpointAbiVersion
                   && MessageVersion.Equals(item.MessageVersion)
                   && EqualityComparer<SessionLicense>.Default.Equals(SessionLicense, item.SessionLicense);
        }

        /// <summary>
        /// MessageVersion is left out of the hash. That is allowed, since equal objects still hash
        /// alike; the list is hashed by its contents, in order, as Equals compares it.
        /// </summary>
        public override int GetHashCode()
        {
            // Each field is folded in as hash = hash * -1521134295 + fieldHash, and int overflow
            // wraps in C#'s default unchecked context. EqualityComparer<string>.Default returns 0
            // for a null string, so null strings hash without throwing.
            var hashCode = -2033802948;
            hashCode = hashCode * -1521134295 + Signal.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(EndpointUuid);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(EndpointInUri);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(EndpointOutUri);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ConnectionName);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ConnectionId);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ReasonForRejection);
            hashCode = hashCode * -1521134295 + EqualityComparer<SessionLicense>.Default.GetHashCode(SessionLicense);
            hashCode = hashCode * -1521134295 + SequenceHash.Of(HandShakeVersions);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(EndpointAbiVersion);

            return hashCode;
        }

        /// <summary>
        /// Values after Unknown are implicit, from Connect as 1 through Finalize as 7, so inserting
        /// a member shifts every value after it.
        /// </summary>
        public enum SessionControlSignalType
        {
            Unknown = 0,
            Connect,
            Accept,
            LicenseRequest,
            LicenseAccept,
            Reject,
            ClientReady,
            Finalize
        }
    }

    /// <summary>
    /// String properties start empty and RequestedLicense starts as Core rather than Unknown; these
    /// initializers run before either constructor body, and the four-argument constructor then
    /// overwrites them.
    /// </summary>
    public class SessionLicense
    {
        public string ClientId { get; set; } = "";
        public string AccessKey { get; set; } = "";
        public LicensingModel RequestedLicense { get; set; } = LicensingModel.Core;
        public bool IsRunningInEditor { get; set; }

        public SessionLicense(string clientId, string accessKey, LicensingModel requestedLicense,
            bool isRunningInEditor)
        {
            ClientId = clientId;
            AccessKey = accessKey;
            RequestedLicense = requestedLicense;
            IsRunningInEditor = isRunningInEditor;
        }

        public SessionLicense()
        {
        }

        /// <summary>
        /// Compares all four properties by value, and returns false for null or for an object of
        /// another type.
        /// </summary>
        public override bool Equals(object obj)
        {
            var item = obj as SessionLicense;

            if (item is null)
            {
                return false;
            }

            return ClientId == item.ClientId
                   && AccessKey == item.AccessKey
                   && RequestedLicense == item.RequestedLicense
                   && IsRunningInEditor == item.IsRunningInEditor;
        }

        /// <summary>
        /// Hashes the same four properties that Equals compares, so equal licenses always hash
        /// alike; null strings contribute 0 through the default comparer.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 1268796725;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ClientId);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(AccessKey);
            hashCode = hashCode * -1521134295 + RequestedLicense.GetHashCode();
            hashCode = hashCode * -1521134295 + IsRunningInEditor.GetHashCode();
            return hashCode;
        }
    }
}
