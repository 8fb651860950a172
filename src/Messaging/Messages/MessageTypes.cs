using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// An int-based enumeration (Const list) of the various message types that can be
    /// sent between applications in the network format.
    ///
    /// This data is shared in the network protocol and should NEVER be inserted/cut or otherwise modified.
    /// </summary>
    public static class MessageTypes
    {
        /// <summary>
        /// The prefix is stripped from field names to build the short names such as "SYNC". It also
        /// decides which constants the static constructor picks up.
        /// </summary>
        private const string MessagePrefix = "ABI_MESSAGE_";

        /// <summary>
        /// Message used to set metadata for the connection.
        /// </summary>
        public const uint ABI_MESSAGE_DECLARATION = 1;

        /// <summary>
        /// A test message.
        /// </summary>
        public const uint ABI_MESSAGE_TEST_PACKAGE = 2;

        /// <summary>
        /// Single heart rate.
        /// </summary>
        public const uint ABI_MESSAGE_HEART_RATE = 3;

        /// <summary>
        /// Heart rate.
        /// </summary>
        public const uint ABI_MESSAGE_HEART_RATE_FRAME = 4;

        /// <summary>
        /// Session control signal.
        /// </summary>
        public const uint ABI_MESSAGE_SESSION_CONTROL_SIGNAL = 5;

        /// <summary>
        /// Message used to communicate with modules.
        /// </summary>
        public const uint ABI_MESSAGE_MODULE_CONTROL_SIGNAL = 6;

        /// <summary>
        /// Eye tracking.
        /// </summary>
        public const uint ABI_MESSAGE_EYE_TRACKING = 9;

        /// <summary>
        /// Eye tracking frame.
        /// </summary>
        public const uint ABI_MESSAGE_EYE_TRACKING_FRAME = 10;

        /// <summary>
        /// Backpack color control.
        /// </summary>
        public const uint ABI_MESSAGE_BACKPACK_COLORS = 11;

        /// <summary>
        /// The backpack battery information.
        /// </summary>
        public const uint ABI_MESSAGE_BATTERY = 12;

        /// <summary>
        /// Timestamp sync message.
        /// </summary>
        public const uint ABI_MESSAGE_SYNC = 13;

        /// <summary>
        /// The single eye pupillometry measurement
        /// </summary>
        public const uint ABI_MESSAGE_EYE_PUPILLOMETRY = 14;

       /// <summary>
       /// The multi-measurement eye pupillometry measurement.
       /// </summary>
        public const uint ABI_MESSAGE_EYE_PUPILLOMETRY_FRAME = 15;

        /// <summary>
        /// A byte-message message
        /// </summary>
        public const uint ABI_MESSAGE_BYTE_MESSAGE = 16;

        /// <summary>
        /// Single PPG measurement.
        /// </summary>
        public const uint ABI_MESSAGE_PPG = 17;

        /// <summary>
        /// PPG waveform measurement.
        /// </summary>
        public const uint ABI_MESSAGE_PPG_FRAME = 18;

        /// <summary>
        /// Single expression measurement.
        /// </summary>
        public const uint ABI_MESSAGE_EXPRESSION = 19;

        /// <summary>
        /// Expression measurements.
        /// </summary>
        public const uint ABI_MESSAGE_EXPRESSION_FRAME = 20;

        /// <summary>
        /// Cognitive load.
        /// </summary>
        public const uint ABI_MESSAGE_COGNITIVE_LOAD = 21;

        /// <summary>
        /// Cognitive load input.
        /// </summary>
        public const uint ABI_MESSAGE_COGNITIVE_LOAD_INPUT_FEATURE = 22;

        /// <summary>
        /// Subscription list.
        /// </summary>
        public const uint ABI_MESSAGE_SUBSCRIPTION_LIST = 24;

        /// <summary>
        /// Connection parameter.
        /// </summary>
        public const uint ABI_MESSAGE_CONNECTION_PARAMETER = 25;

        /// <summary>
        /// Facial EMG.
        /// </summary>
        public const uint ABI_MESSAGE_FACIAL_EMG = 26;

        /// <summary>
        /// Facial EMG frame.
        /// </summary>
        public const uint ABI_MESSAGE_FACIAL_EMG_FRAME = 27;

        /// <summary>
        /// VSync.
        /// </summary>
        public const uint ABI_MESSAGE_VSYNC = 28;

        /// <summary>
        /// Single scene color measurement.
        /// </summary>
        public const uint ABI_MESSAGE_SCENE_COLOR = 29;

        /// <summary>
        /// Scene color frame.
        /// </summary>
        public const uint ABI_MESSAGE_SCENE_COLOR_FRAME = 30;

        /// <summary>
        /// Message used to communicate with data vault for biometric data storage.
        /// </summary>
        public const uint ABI_MESSAGE_DATA_VAULT_ACTION = 31;

        /// <summary>
        /// Message received from data vault when a request has completed successfully or failed.
        /// </summary>
        public const uint ABI_MESSAGE_DATA_VAULT_RESULT = 32;

        /// <summary>
        /// Message used to indicate that an application has connected or disconnected.
        /// </summary>
        public const uint ABI_MESSAGE_CONNECTION_STATUS_SIGNAL = 33;

        /// <summary>
        /// Message with useful connection information, broadcast from the Runtime.
        /// </summary>
        public const uint ABI_MESSAGE_CONNECTION_INFO = 34;

        /// <summary>
        /// Message used to query application connection information (active clients)
        /// </summary>
        public const uint ABI_MESSAGE_CONNECTION_INFO_QUERY = 35;

        /// <summary>
        /// Heart Rate Variability
        /// </summary>
        public const uint ABI_MESSAGE_HEART_RATE_VARIABILITY = 36;

        /// <summary>
        /// Raw camera image
        /// </summary>
        public const uint ABI_MESSAGE_CAMERA_IMAGE = 37;

        /// <summary>
        /// IMU (Inertial Measurement Unit)
        /// </summary>
        public const uint ABI_MESSAGE_IMU = 38;

         /// <summary>
        /// IMU (Inertial Measurement Unit) Frame
        /// </summary>
        public const uint ABI_MESSAGE_IMU_FRAME = 39;

        /// <summary>
        /// An audio sample.
        /// </summary>
        public const uint ABI_MESSAGE_AUDIO = 40;

        /// <summary>
        /// Multiple consecutive audio samples.
        /// </summary>
        public const uint ABI_MESSAGE_AUDIO_FRAME = 41;

        /// <summary>
        /// Response from runtime to SUBSCRIPTION_LIST indicating if the SUBSCRIPTION_LIST was accepted/rejected by runtime
        /// </summary>
        public const uint ABI_MESSAGE_SUBSCRIPTION_RESULT_LIST = 42;

        /// <summary>
        /// Token used to authorize subscription from a module to a client.
        /// </summary>
        public const uint ABI_MESSAGE_SUBSCRIPTION_AUTH = 43;

        /// <summary> Enumerable of all message types.
        /// </summary>
        public static readonly IEnumerable<uint> All;

        /// <summary> Enumerable of the "Biometric" message types.
        /// </summary>
        public static readonly IEnumerable<uint> Biometric;

        /// <summary> Mapping of enumerated values (e.g. ABI_MESSAGE_FOO = 5) to
        /// their field names (e.g. "FOO").
        /// </summary>
        private static readonly IDictionary<uint, string> ValueNameMap;

        /// <summary> Mapping of enumerated names (e.g. "FOO") to
        /// their values (e.g. 5).
        /// </summary>
        private static readonly IDictionary<string, uint> NameValueMap;

        /// <summary>
        /// Determines if the given value is a biometric type
        /// </summary>
        /// <param name="value">message ABI value</param>
        /// <returns>true if it is a bio-metric type; false otherwise</returns>
        public static bool IsBiometric(uint value)
        {
            // The list below is an opt-out: any value not named here counts as biometric,
            // including unknown or future numbers. A new non-biometric type must be added to this
            // list.
            bool isBioMetric;

            switch (value)
            {
                case ABI_MESSAGE_DECLARATION:
                case ABI_MESSAGE_TEST_PACKAGE:
                case ABI_MESSAGE_BACKPACK_COLORS:
                case ABI_MESSAGE_BATTERY:
                case ABI_MESSAGE_SYNC:
                case ABI_MESSAGE_BYTE_MESSAGE:
                case ABI_MESSAGE_SUBSCRIPTION_LIST:
                case ABI_MESSAGE_CONNECTION_PARAMETER:
                case ABI_MESSAGE_VSYNC:
                // Scene colour messages are listed as non-biometric, so SCENE_COLOR and
                // SCENE_COLOR_FRAME stay out of Biometric.
                case ABI_MESSAGE_SCENE_COLOR:
                case ABI_MESSAGE_SCENE_COLOR_FRAME:
                case ABI_MESSAGE_DATA_VAULT_ACTION:
                case ABI_MESSAGE_DATA_VAULT_RESULT:
                case ABI_MESSAGE_CONNECTION_STATUS_SIGNAL:
                case ABI_MESSAGE_CONNECTION_INFO:
                case ABI_MESSAGE_CONNECTION_INFO_QUERY:
                case ABI_MESSAGE_SUBSCRIPTION_RESULT_LIST:
                case ABI_MESSAGE_SUBSCRIPTION_AUTH:
                case ABI_MESSAGE_MODULE_CONTROL_SIGNAL:
                case ABI_MESSAGE_SESSION_CONTROL_SIGNAL:
                    isBioMetric = false;
                    break;

                default:
                    isBioMetric = true;
                    break;
            }

            return isBioMetric;
        }

        /// <summary> Returns the enum field name corresponding to the
        /// passed value.
        /// e.g. GetName(MessageTypes.ABI_MESSAGE_SYNC)
        /// returns the string "SYNC".
        /// </summary>
        /// <param name="value"> The value to look up.</param>
        /// <returns> The name of the field or the empty string if not found.
        /// </returns>
        public static string GetName(uint value)
        {
            // An unknown value gives "" rather than throwing, so callers must treat an empty name
            // as not found.
            if (!ValueNameMap.ContainsKey(value))
            {
                // Not found.
                return "";
            }

            return ValueNameMap[value];
        }

        /// <summary> Returns the enum values corresponding to the
        /// passed value.
        /// e.g. GetValue("SYNC")
        /// returns MessageTypes.ABI_MESSAGE_SYNC.
        /// </summary>
        /// <param name="name"> The name of the item to look up, e.g. "SYNC" or "ABI_MESSAGE_SYNC".</param>
        /// <returns> The message value or zero if not found.</returns>
        public static uint GetValue(string name)
        {
            // No constant uses 0, so 0 can stand for "not found".
            uint value = 0;

            // check if it matches a stored name.
            if (NameValueMap.ContainsKey(name))
            {
                value = NameValueMap[name];
            }

            // otherwise check if it still carries the prefix.
            else if (name.StartsWith(MessagePrefix))
            {
                // The full field name also works: "ABI_MESSAGE_SYNC" is cut down to "SYNC" and
                // looked up again.
                if (NameValueMap.ContainsKey(name.Substring(MessagePrefix.Length)))
                {
                    value = NameValueMap[name.Substring(MessagePrefix.Length)];
                }
            }

            return value;
        }

        /// <summary>
        /// This runs once, on first use of the class, before GetName, GetValue, All or Biometric
        /// can be read.
        /// </summary>
        static MessageTypes()
        {
            ValueNameMap = new Dictionary<uint, string>();
            NameValueMap = new Dictionary<string, uint>();

            // Lookup all public static/const fields
            foreach (var field in typeof(MessageTypes).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)
                .Where(fi => fi.IsLiteral && !fi.IsInitOnly && fi.FieldType == typeof(uint) && fi.Name.StartsWith(MessagePrefix)))
            {
                // GetRawConstantValue returns the compiled literal boxed as uint, so the cast
                // cannot fail for fields that passed the filter.
                uint number = (uint)field.GetRawConstantValue();
                string name = field.Name.StartsWith(MessagePrefix) ? field.Name.Substring(MessagePrefix.Length) : field.Name; // Most constants have an ABI_MESSAGE_ prefix, which
                                                                                                                              // we remove from the human readable names
                ValueNameMap[number] = name;
                NameValueMap[name] = number;
            }

            // All is a lazy query over the dictionary keys, sorted ascending, and is worked out
            // again each time it is enumerated. Example: 1, 2, 3, 4, 5, 6, 9, 10 and so on; 7, 8
            // and 23 never appear.
            All = ValueNameMap.Keys.OrderBy((uint v) => v);
            // Biometric is filtered through IsBiometric and keeps the ascending order of All.
            Biometric = All.Where(IsBiometric);
        }
    }
}
