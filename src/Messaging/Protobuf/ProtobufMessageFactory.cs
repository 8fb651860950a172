/*
 * Frames domain messages for transport and reads them back. A frame is a 4-byte header length
 * written by BitConverter in machine byte order, then a protobuf PackageDeclaration header, then
 * the protobuf body. For example, a 20-byte header and a 100-byte body give 4 + 20 + 100 = 124
 * bytes, with the body starting at offset 24. CreateMessage builds a frame, ParseMessage decodes
 * only its header, and BuildMessage then decodes the body into the requested type, all through the
 * IAdapterRegistry.
 */
using System.IO;
using System;
using IXVEVO.Cylaria.Errors;
using IXVEVO.Cylaria.Messaging.Messages;
using Google.Protobuf;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public class ProtobufMessageFactory : IMessageFactory
    {
        protected IAdapterRegistry m_adapterRegistry;

        protected string m_signature;

        /// <summary>
        /// Must match the 4-byte Int32 that BitConverter writes and that both readers decode.
        /// </summary>
        protected const int HEADER_DESCRIPTOR_SIZE = 4; // length is stored in 4 bytes

        private const string DEFAULT_MESSAGE_VERSION = "1.0.0";

        public ProtobufMessageFactory(string signature, IAdapterRegistry registry)
        {
            m_adapterRegistry = registry;
            m_signature = signature;
        }

        public ProtobufMessageFactory(string signature) : this(signature, new ProtobufAdapterRegistry())
        {
        }

        /// <summary>
        /// Moves information off the body and into the header: the registry id, plus sensor info
        /// and version when the body implements ISensorInfo or IVersioned. BuildMessage later puts
        /// these back on the decoded object. A body that is not versioned is stamped with
        /// DEFAULT_MESSAGE_VERSION.
        /// </summary>
        protected PackageDeclaration GenerateHeader<T>(T body, string destination)
        {
            var header = new PackageDeclaration();
            header.MessageType = m_adapterRegistry.GetMessageType<T>();
            header.Sender = m_signature;
            header.Destination = destination;

            ISensorInfo sensorInfoMessage = body as ISensorInfo;
            if (sensorInfoMessage != null)
            {
                header.SensorInfo = sensorInfoMessage.SensorInfo;
            }

            IVersioned versionedMessage = body as IVersioned;
            if (versionedMessage != null)
            {
                header.Version = versionedMessage.MessageVersion.ToString();
            }
            else
            {
                header.Version = DEFAULT_MESSAGE_VERSION;
            }

            return header;
        }

        public TransportMessage CreateMessage<T>(T body, string destination = "") where T : IDomainType
        {
            if (body == null)
            {
                throw new SerializationError("Cannot serialize null object of type=" + typeof(T));
            }

            // The header is built first, so an unregistered T fails in GetMessageType before any
            // conversion.
            var header = GenerateHeader(body, destination);
            IMessage protobufBody = m_adapterRegistry.Transform<T>((object)body);
            var bodyLength = protobufBody.CalculateSize();
            // BodyLength must be set before the header is converted and sized, because its value
            // changes the header's encoded length.
            header.BodyLength = (ulong)bodyLength;
            IMessage protobufHeader = m_adapterRegistry.Transform<PackageDeclaration>(header);
            var headerLength = protobufHeader.CalculateSize();

            if (headerLength <= 0)
            {
                throw new SerializationError("Unable to write header: header is empty");
            }

            var bufferSize = bodyLength + HEADER_DESCRIPTOR_SIZE + headerLength;
            MemoryStream stream = new MemoryStream(bufferSize);
            // Writes the header length prefix. BitConverter.GetBytes(int) yields exactly
            // HEADER_DESCRIPTOR_SIZE bytes.
            stream.Write(BitConverter.GetBytes(headerLength), 0, HEADER_DESCRIPTOR_SIZE);

            m_adapterRegistry.Serialize(protobufHeader, stream);
            m_adapterRegistry.Serialize(protobufBody, stream);

            // GetBuffer returns the stream's backing array, which can be longer than the written
            // data, so stream.Position is passed as the real frame length.
            var buffer = stream.GetBuffer();
            return new TransportMessage(header, ref buffer, (int)stream.Position);
        }

        /// <summary>
        /// Decodes only the header. The whole array is kept in the TransportMessage so that
        /// BuildMessage can later slice out the body.
        /// </summary>
        public TransportMessage ParseMessage(ref byte[] message)
        {
            if (message.Length < 1)
            {
                throw new SerializationError("Asked to parse empty message");
            }

            if (message.Length < HEADER_DESCRIPTOR_SIZE)
            {
                throw new SerializationError("Unable to parse header: message is too short");
            }

            // Read in machine byte order, matching CreateMessage. A value that is negative, zero,
            // or larger than the bytes after the prefix is rejected below.
            int protobufHeaderSize = BitConverter.ToInt32(message, 0);
            if (protobufHeaderSize > int.MaxValue || protobufHeaderSize < 0)
            {
                throw new SerializationError("Unable to parse header: header is too large");
            }

            if (protobufHeaderSize == 0)
            {
                throw new SerializationError("Unable to parse header: header size is 0");
            }

            if (protobufHeaderSize > message.Length - HEADER_DESCRIPTOR_SIZE)
            {
                throw new SerializationError("Unable to parse header: header exceeds message length");
            }

            // The stream is bounded to the header bytes, so ParseFrom stops at the header's end
            // and does not run into the body.
            MemoryStream stream = new MemoryStream(message, HEADER_DESCRIPTOR_SIZE, protobufHeaderSize);

            proto_PackageDeclaration protobufHeader = m_adapterRegistry.Deserialize<proto_PackageDeclaration>(MessageTypes.ABI_MESSAGE_DECLARATION, stream);

            PackageDeclaration header = m_adapterRegistry.Transform<PackageDeclaration>(protobufHeader);

            return new TransportMessage(header, ref message, message.Length);
        }


        /// <summary>
        /// Re-reads the header length from the buffer itself, then checks the header's BodyLength
        /// against the bytes that follow. For example, 124 bytes with a 20-byte header leave 100,
        /// so a BodyLength of 101 is rejected. The body is parsed by the header's MessageType but
        /// converted by T's adapter, so T must match what was sent.
        /// </summary>
        public T BuildMessage<T>(TransportMessage message) where T : IDomainType
        {
            var buffer = message.Message;
            if (buffer == null || buffer.Length < HEADER_DESCRIPTOR_SIZE)
            {
                throw new SerializationError("Unable to parse body: message is too short");
            }

            int headerSize = BitConverter.ToInt32(buffer, 0);
            if (headerSize <= 0 || headerSize > buffer.Length - HEADER_DESCRIPTOR_SIZE)
            {
                throw new SerializationError("Unable to parse body: header size exceeds message length");
            }

            int offset = (HEADER_DESCRIPTOR_SIZE + headerSize);
            ulong bodyLength = message.Header.BodyLength;
            if (bodyLength > (ulong)(buffer.Length - offset))
            {
                throw new SerializationError("Unable to parse body: body length exceeds message length");
            }

            // The int cast stays in range, because bodyLength was just bounded by an int
            // difference.
            MemoryStream stream = new MemoryStream(buffer, offset, (int)bodyLength);

            IMessage deserializedProtobuf = m_adapterRegistry.Deserialize<IMessage>(message.Header.MessageType, stream);

            T domainObject = m_adapterRegistry.Transform<T>(deserializedProtobuf);

            // Restores the fields that GenerateHeader moved into the header, overwriting whatever
            // the adapter set.
            ISensorInfo sensorInfoMessage = domainObject as ISensorInfo;
            if (sensorInfoMessage != null)
            {
                sensorInfoMessage.SensorInfo = message.Header.SensorInfo;
            }

            IVersioned versionedMessage = domainObject as IVersioned;
            if (versionedMessage != null)
            {
                versionedMessage.MessageVersion = new MessageVersion(message.Header.Version);
            }

            return domainObject;
        }
    }
}
