/*
 * Collects subscriptions into a list, hands that list out, and supplies a default subscription
 * list for an ABI version string. Add appends to the current list, passing an empty string as the
 * second constructor argument; Build returns the list and starts a new empty one.
 */
using System.Collections.Generic;
using IXVEVO.Cylaria.Messaging;
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria
{
    public class SubscriptionBuilder
    {
        protected SubscriptionList subs;

        public SubscriptionBuilder()
        {
            subs = new SubscriptionList();
        }

        public void Add(uint messageType, string id, string subid, string location, MessageVersionSemantic versionSemantic)
        {
            subs.Subscriptions.Add(new Subscription(messageType, "", id, subid, location, versionSemantic));
        }

        /// <summary>
        /// Hands over the list built so far and replaces it, so later Add calls do not change the
        /// returned object.
        /// </summary>
        public SubscriptionList Build()
        {
            var builtList = subs;
            subs = new SubscriptionList();
            return builtList;
        }

        /// <summary>
        /// Only the legacy 1.0.0 ABI version yields subscriptions; any other string returns an
        /// empty list with no MessageVersion set by this method.
        /// </summary>
        public static SubscriptionList GetDefaultSubscriptionListForABI(string version)
        {
            var protoSubs = new SubscriptionList();

            if (version == GliaConstants.LEGACY_ABI_VERSION_1_0_0)
            {
                protoSubs.MessageVersion = new IXVEVO.Cylaria.Messaging.MessageVersion("1.0.0");

                // Each of these sixteen message types gets one subscription, all sharing one
                // version semantic and empty id, subid and location arguments.
                var messages = new List<uint>();
                messages.Add(MessageTypes.ABI_MESSAGE_HEART_RATE);
                messages.Add(MessageTypes.ABI_MESSAGE_EYE_TRACKING);
                messages.Add(MessageTypes.ABI_MESSAGE_BYTE_MESSAGE);
                messages.Add(MessageTypes.ABI_MESSAGE_PPG_FRAME);
                messages.Add(MessageTypes.ABI_MESSAGE_COGNITIVE_LOAD);
                messages.Add(MessageTypes.ABI_MESSAGE_COGNITIVE_LOAD_INPUT_FEATURE);
                messages.Add(MessageTypes.ABI_MESSAGE_FACIAL_EMG);
                messages.Add(MessageTypes.ABI_MESSAGE_FACIAL_EMG_FRAME);
                messages.Add(MessageTypes.ABI_MESSAGE_VSYNC);
                messages.Add(MessageTypes.ABI_MESSAGE_SCENE_COLOR);
                messages.Add(MessageTypes.ABI_MESSAGE_SCENE_COLOR_FRAME);
                messages.Add(MessageTypes.ABI_MESSAGE_DATA_VAULT_RESULT);
                messages.Add(MessageTypes.ABI_MESSAGE_HEART_RATE_VARIABILITY);
                messages.Add(MessageTypes.ABI_MESSAGE_CAMERA_IMAGE);
                messages.Add(MessageTypes.ABI_MESSAGE_IMU);
                messages.Add(MessageTypes.ABI_MESSAGE_IMU_FRAME);

                // Because the list below is never empty, the list's MessageVersion ends up as this
                // parsed ABI version and replaces the "1.0.0" value set above.
                var ver = new IXVEVO.Cylaria.Messaging.MessageVersion(version);
                var semantic = new MessageVersionSemantic("1.0.0");
                foreach (var mtype in messages)
                {
                    protoSubs.MessageVersion = ver;
                    protoSubs.Subscriptions.Add(new Subscription(mtype, "", "", "", "", semantic));
                }

                return protoSubs;
            }

            return protoSubs;
        }
    }
}
