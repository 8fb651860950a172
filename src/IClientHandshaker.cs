using Messages = IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria
{
    /// <summary>
    /// Handshake provider interface for use with GliaConnection.  Handshaker is responsible for
    /// making the transition from Session Control domain to specific protocols like REQREP and PUBSUB.
    /// </summary>
    public interface IClientHandshaker
    {
        /// <summary>
        /// Updates and maintains progress on the underlying handshake with Glia
        /// </summary>
        void Update();

        /// <summary>
        /// Checks to see if the handshake with Glia is completed.
        /// </summary>
        /// <returns>True if handshake is complete</returns>
        bool IsHandshakeComplete();


        /// <summary>
        /// Helper method, checks to see if the underlying user code has asked us to build a channel to Glia
        /// </summary>
        bool IsChannelBuilt();

        /// <summary>
        /// Assuming the handshake and build was successful this method provides access to the built channel
        /// </summary>
        /// <returns>The constructed channel to be used for communications between the user code and Glia</returns>
        Messaging.Channel GetBuiltChannel();
    }
}
