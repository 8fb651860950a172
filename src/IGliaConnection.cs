using System;
using IXVEVO.Cylaria.Messaging;
using Messages = IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria
{
    /// <summary>
    /// Provides an interface to GliaConnection which is the principal point of contact when working with Glia
    /// programmatically.
    /// </summary>
    public interface IGliaConnection : IDisposable
    {
        /// <summary>
        /// Method that takes a Messaging IDomain type as an argument and sends it across the channel held between Glia
        /// and the calling user code.
        /// </summary>
        /// <typeparam name="T">Messaging IDomainType</typeparam>
        /// <param name="message">Message to send</param>
        /// <returns>true on success false on error</returns>
        bool Send<T>(T message) where T : Messages.IDomainType;

        /// <summary>
        /// Receive method that is implicitly blocking (waits indefinitely for a message) and returns an ITransportMessage upon completion
        /// </summary>
        /// <returns>ITransportMessage</returns>
        ITransportMessage Receive();

        /// <summary>
        /// Receive that takes a specified timeout as an argument that will wait for a maximum of the alloted time specified.  If successful it returns an ITransportMessage.
        /// </summary>
        /// <param name="timeout">(in milliseconds)</param>
        /// <returns>ITransportMessage</returns>
        ITransportMessage Receive(ushort timeout);


        /// <summary>
        /// The build method allows user code to pass a Messaging ITransportMessage message that will then be returned
        /// reconstituted as a Messaging IDomainType
        /// </summary>
        /// <typeparam name="T">Messaging IDomainType</typeparam>
        /// <param name="message">Messaging ITransportMessage</param>
        /// <returns>Messaging IDomainType</returns>
        T Build<T>(ITransportMessage message) where T : Messages.IDomainType;
    }
}
