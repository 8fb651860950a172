using IXVEVO.Cylaria.Errors;
using IXVEVO.Cylaria.Messaging.Messages;
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace IXVEVO.Cylaria.Messaging
{
    /// <summary>
    /// Wraps one inbound and one outbound facade. Filtering applies only when the ABI version is
    /// exactly "1.0.0". In that case message types above 39 are refused, and subscription lists are
    /// answered locally. Any other version string passes everything through.
    /// </summary>
    public class Channel : IDisposable
    {
        /// <summary>
        /// The builder holds the protocol and disposes it. For the protocols shown here, that
        /// closes the transports every built channel uses, so keep the builder alive until those
        /// channels are done.
        /// </summary>
        public class ChannelBuilder : IDisposable
        {
            public ChannelBuilder(IChannelProtocol protocol)
            {
                m_protocol = protocol;
            }

            public Channel Build(string abiVersion = GliaConstants.ABI_INVALID_VERSION)
            {
                // Both facades and the built channel share this single factory instance.
                var factory = m_protocol.MessageFactory;

                var inbound = new InboundFacade(m_protocol.InboundTransport, factory);
                var outbound = new OutboundFacade(m_protocol.OutboundTransport, factory);

                return new Channel(inbound, outbound, factory, abiVersion);
            }

            protected virtual void Dispose(bool disposing)
            {
                if (!m_isAlreadyDisposed)
                {
                    if (disposing)
                    {
                        // Dispose of managed resources.
                        m_protocol.Dispose();
                    }

                    m_isAlreadyDisposed = true;
                }
            }

            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }

            private IChannelProtocol m_protocol;
            private bool m_isAlreadyDisposed = false;
        }

        public Channel(InboundFacade inbound, OutboundFacade outbound, IMessageFactory messageFactory, string abiVersion = GliaConstants.ABI_INVALID_VERSION)
        {
            m_inboundFacade = inbound;
            m_outboundFacade = outbound;
            m_abiVersion = abiVersion;
            m_messageFactory = messageFactory;
            // Unbounded queue that is read before the transport on every receive. It holds locally
            // made subscription results, and messages that arrived after an earlier receive had
            // already timed out.
            m_injectedMessage = new BlockingCollection<TransportMessage>();
        }

        /// <summary>
        /// This overload does not keep the protocol, so disposing the channel closes its transports
        /// but not the protocol object.
        /// </summary>
        public Channel(IChannelProtocol protocol, string abiVersion = GliaConstants.ABI_INVALID_VERSION) : this(
            new InboundFacade(protocol.InboundTransport, protocol.MessageFactory),
            new OutboundFacade(protocol.OutboundTransport, protocol.MessageFactory),
            protocol.MessageFactory,
            abiVersion
            )
        {

        }

        /// <summary>
        /// The version is compared as an exact string. Example: type 40 gives false under "1.0.0"
        /// and true under "2.0.0", while type 39 passes under both.
        /// </summary>
        private bool IsMessageTypeForAbi(uint messageType)
        {
            const uint v1MaxMessageID = 39;

            if (GliaConstants.LEGACY_ABI_VERSION_1_0_0 == m_abiVersion && messageType > v1MaxMessageID)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A null message counts as not allowed, so Send and SendToDestination return false for it
        /// instead of throwing.
        /// </summary>
        private bool IsMessageTypeForAbi(IDomainType domainType)
        {
            if(domainType == null || !IsMessageTypeForAbi(domainType.ABIType))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns an empty result list unless the ABI is "1.0.0". Otherwise every subscription
        /// yields exactly one result, in input order.
        /// </summary>
        private SubscriptionResultList LEGACY_ConvertToSubResultList(SubscriptionList subList)
        {
            var subResult = new SubscriptionResultList();

            if(m_abiVersion==GliaConstants.LEGACY_ABI_VERSION_1_0_0)
            {
                SubscriptionList v1SubList = subList;
                // A missing list, or a single entry with message type 0, stands for "everything"
                // and is replaced by the default 1.0.0 list.
                if (subList == null || (subList.Subscriptions.Count == 1 && subList.Subscriptions[0].MessageType == 0))
                {
                    v1SubList = SubscriptionBuilder.GetDefaultSubscriptionListForABI(GliaConstants.LEGACY_ABI_VERSION_1_0_0);
                }

                if(v1SubList!=null)
                {
                    var specifiedVersion = new MessageVersionSemantic(GliaConstants.LEGACY_ABI_VERSION_1_0_0);

                    foreach (var sub in v1SubList.Subscriptions)
                    {
                        // Works on a clone so the caller's subscription keeps its own version
                        // while the result carries the pinned one.
                        var clone = sub.Clone() as Subscription;
                        var result = SubscriptionResult.SubscriptionResultType.Rejected;
                        var errorType = SubscriptionResult.SubscriptionResultErrorType.MessageNotSupported;

                        if(IsMessageTypeForAbi(sub.MessageType))
                        {
                            // Null when the subscription names no version, which is treated as
                            // approval. Only an explicit version that "1.0.0" fails to satisfy is
                            // rejected.
                            var isAvailable = sub.VersionSemantic?.IsSatisfied(GliaConstants.LEGACY_ABI_VERSION_1_0_0);

                            if (isAvailable.HasValue && isAvailable.Value == false)
                            {
                                errorType = SubscriptionResult.SubscriptionResultErrorType.SpecifiedVersionNotAvailableError;
                            }
                            else
                            {
                                result = SubscriptionResult.SubscriptionResultType.Approved;
                                errorType = SubscriptionResult.SubscriptionResultErrorType.LegacySubscriptionNotChecked;

                                // Approved entries are pinned to 1.0.0 whatever range was
                                // requested.
                                clone.VersionSemantic = specifiedVersion;
                            }
                        }

                        subResult.SubscriptionResults.Add(new SubscriptionResult(result, errorType, clone));
                    }
                }
            }

            return subResult;
        }

        /// <summary>
        /// Only approved subscriptions go to the peer. The full result list, rejections included,
        /// is queued locally so the next Receive returns it as if the peer had answered.
        /// </summary>
        void LEGACY_HandleSubscriptionList(SubscriptionList subList, ConnectionIdentifier destination)
        {
            var convertedSubList = LEGACY_ConvertToSubResultList(subList);

            var v2ReducedSubList = new SubscriptionList();

            //Strip out all the ones that were not approved
            foreach(var res in convertedSubList.SubscriptionResults)
            {
                if(res.Result == SubscriptionResult.SubscriptionResultType.Approved)
                {
                    v2ReducedSubList.Subscriptions.Add(res.Subscription);
                }
            }

            if (destination!=null)
            {
                m_outboundFacade.Send<SubscriptionList>(v2ReducedSubList, destination.ToString());
            }
            else
            {
                m_outboundFacade.Send<SubscriptionList>(v2ReducedSubList);
            }

            // Queued after the send, so a send that throws leaves no result in the queue.
            m_injectedMessage.Add(m_messageFactory.CreateMessage(convertedSubList, ""));
        }

        /// <summary>
        /// <para> Send a message using the messaging backbone. </para>
        /// </summary>
        /// <typeparam name="T"> The type of the message to send </typeparam>
        /// <param name="message"> The message to send with the type specified from what is generated from protogen </param>
        public bool Send<T>(T message) where T : IDomainType
        {
            // True means the message was handed on, either sent or answered locally. False means
            // the ABI refused it or a non-serialization exception occurred. SerializationError
            // always reaches the caller.
            try
            {
                if (IsMessageTypeForAbi(message))
                {
                    if (m_abiVersion == GliaConstants.LEGACY_ABI_VERSION_1_0_0 && message is SubscriptionList)
                    {
                        LEGACY_HandleSubscriptionList(message as SubscriptionList, null);
                    }
                    else
                    {
                        m_outboundFacade.Send<T>(message);
                    }


                    return true;
                }
            }
            catch(SerializationError ex)
            {
                throw ex;
            }
            catch
            {
                //Swallow any other exceptions - we don't want to send if the ABI doesn't support it...
            }
            return false;
        }

        public bool SendToDestination<T>(T message, ConnectionIdentifier destination) where T : IDomainType
        {
            try
            {
                if (IsMessageTypeForAbi(message))
                {
                    if (m_abiVersion == GliaConstants.LEGACY_ABI_VERSION_1_0_0 && message is SubscriptionList)
                    {
                        LEGACY_HandleSubscriptionList(message as SubscriptionList, destination);
                    }
                    else
                    {
                        m_outboundFacade.Send<T>(message, destination.ToString());
                    }

                    return true;
                }
            }
            catch (SerializationError ex)
            {
                throw ex;
            }
            catch
            {
                //Swallow any other exceptions - we don't want to send if the ABI doesn't support it...
            }
            return false;
        }

        /// <summary>
        /// <para> Waits indefinitely to receive a message. </para>
        /// </summary>
        /// <returns> The message received over the backbone.  It is the caller's responsibility to garbage collect this memory. </returns>
        public TransportMessage Receive()
        {
            return ReceiveHelper(null);
        }

        /// <summary>
        /// <para> Wait up to 'timeout' milliseconds to receive a message. </para>
        /// </summary>
        /// <param name="timeout"> The amount of time to listen for a message.  The actual wait time will be &lt;= this timeout. </param>
        /// <returns> The message received over the backbone.  It is the caller's responsibility to garbage collect this memory.
        /// Null is returned if no message is received. </returns>
        public TransportMessage Receive(ushort timeout)
        {
            return ReceiveHelper(timeout);
        }

        /// <summary>
        /// <para> Waits indefinitely to receive a message. </para>
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns> The message received over the backbone.  It is the caller's responsibility to garbage collect this memory. </returns>
        public TransportMessage Receive(CancellationToken cancellationToken)
        {
            return ReceiveHelper(null, cancellationToken);
        }

        /// <summary>
        /// <para> Wait up to 'timeout' milliseconds to receive a message. </para>
        /// </summary>
        /// <param name="timeout"> The amount of time to listen for a message.  The actual wait time will be &lt;= this timeout. </param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns> The message received over the backbone.  It is the caller's responsibility to garbage collect this memory.
        /// Null is returned if no message is received. </returns>
        public TransportMessage Receive(ushort timeout, CancellationToken cancellationToken)
        {
            return ReceiveHelper(timeout, cancellationToken);
        }

        /// <summary>
        /// The main Receive logic. If a timeout is present, we will delegate a task to await a message and only block for the timeout
        /// duration. Otherwise, we will keep a single receive task in process. When the listen times out, we will wait for returned
        /// results in case they arrive before the cancellation completes.
        /// </summary>
        /// <param name="timeout">Optional timeout in milliseconds</param>
        /// <param name="cancellationToken">Optional cancellation token to cancel the listen.</param>
        /// <returns>A task which completes when a message is received in the timeout duration. If the resulting message is null, then
        /// the task timed out.</returns>
        private TransportMessage ReceiveHelper(ushort? timeout, CancellationToken cancellationToken = default(CancellationToken))
        {
            TransportMessage toReturn;

            // Locally queued messages are returned first, without touching the transport.
            if (!m_injectedMessage.TryTake(out toReturn))
            {
                // A worker's read that failed after its call had returned is thrown here.
                Exception lateException = Interlocked.Exchange(ref m_receiveException, null);
                if (lateException != null)
                {
                    throw lateException;
                }

                using (var receiverToken = new CancellationTokenSource())
                {
                    using (var tokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, receiverToken.Token))
                    {
                        // The read runs on a worker so the wait below can end at the timeout while
                        // the read continues. A message the worker gets later stays in the queue
                        // for the next call.
                        Task.Run(
                            () =>
                            {
                                try
                                {
                                    // The worker reads with the caller's token, not the linked
                                    // one, so cancelling receiverToken does not stop it.
                                    var message = timeout.HasValue
                                    ? m_inboundFacade.Receive(timeout.Value, cancellationToken)
                                    : m_inboundFacade.Receive(cancellationToken);

                                    if (message != null)
                                    {
                                        m_injectedMessage.Add(message, cancellationToken);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Record the failure and cancel the wait, so the caller gets
                                    // this exception instead of blocking until the timeout. If
                                    // the call has already returned, the next call gets it. A
                                    // cancellation by the caller is the caller's own to see.
                                    if (!cancellationToken.IsCancellationRequested)
                                    {
                                        m_receiveException = ex;
                                    }
                                    try
                                    {
                                        receiverToken.Cancel();
                                    }
                                    catch (ObjectDisposedException)
                                    {
                                    }
                                }
                            },
                            cancellationToken);

                        try
                        {
                            // A null timeout becomes -1, an infinite wait, and ushort caps any
                            // timeout at 65535 ms. A timeout leaves toReturn null, while caller
                            // cancellation throws OperationCanceledException.
                            m_injectedMessage.TryTake(out toReturn, timeout ?? -1, tokenSource.Token);
                        }
                        catch (Exception)
                        {
                            // When the wait ended because the worker failed, rethrow the worker's
                            // exception rather than the cancellation.
                            Exception receiveException = Interlocked.Exchange(ref m_receiveException, null);
                            if (receiveException != null)
                            {
                                throw receiveException;
                            }
                            throw;
                        }
                    }
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Given a Transport Message, build this concrete domain specific type
        /// </summary>
        /// <typeparam name="T">IDomainType generic</typeparam>
        /// <param name="message">TransportMessage to convert</param>
        /// <returns>concrete instance</returns>
        public T Build<T>(TransportMessage message) where T : IDomainType
        {
            return m_inboundFacade.Build<T>(message);
        }

        #region IDisposable members

        /// <summary>
        /// Both facades close their transports. A session protocol hands the same socket to both,
        /// which relies on that socket ignoring a second close.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_hasBeenDisposed)
            {
                if (disposing)
                {
                    // Dispose of managed resources.
                    m_inboundFacade.Dispose();
                    m_outboundFacade.Dispose();
                    m_injectedMessage.Dispose();
                }

                // No unmanaged resources to destroy.

                m_hasBeenDisposed = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// to avoid having 2 receive event loops,
        /// if we need to inject a message due to legacy abi support reasons,
        /// we can do it here
        /// </summary>
        private BlockingCollection<TransportMessage> m_injectedMessage;

        /// <summary>
        /// A failed read, kept until a receive throws it.
        /// </summary>
        private Exception m_receiveException;

        private bool m_hasBeenDisposed = false;

        protected InboundFacade m_inboundFacade;
        protected OutboundFacade m_outboundFacade;
        private string m_abiVersion;
        private IMessageFactory m_messageFactory;
    }
}
