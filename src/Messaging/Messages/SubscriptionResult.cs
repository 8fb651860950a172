/*
 * Pairs one subscription with the outcome of a request about it, given as a result state and an
 * error code. Equality covers all three fields, comparing the subscription through
 * Subscription.Equals, and hashing folds in the same three.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    public class SubscriptionResult
    {
        /// <summary>
        /// Success is 1, not 0, so Error reads UnknownError until someone sets it.
        /// </summary>
        public enum SubscriptionResultErrorType
        {
            UnknownError = 0,
            SuccessNoError = 1,
            NotLicensedError = 2,
            RejectedByUserError = 3,
            SpecifiedVersionNotAvailableError = 4,
            MessageNotSupported = 5,
            LegacySubscriptionNotChecked = 6
        }

        public enum SubscriptionResultType
        {
            Unknown = 0,
            Rejected = 1,
            Pending = 2,
            Approved = 3
        }

        /// <summary>
        /// Leaves Result as Unknown, Error as UnknownError and Subscription as null.
        /// </summary>
        public SubscriptionResult()
        {
        }

        public SubscriptionResult(SubscriptionResultType result, SubscriptionResultErrorType err, Subscription sub)
        {
            Result = result;
            Error = err;
            Subscription = sub;
        }

        public SubscriptionResultType Result { get; set; }
        public SubscriptionResultErrorType Error { get; set; }
        public Subscription Subscription { get; set; }

        /// <summary>
        /// A null Subscription is written as an empty string in the output.
        /// </summary>
        public override string ToString()
        {
            var str = new StringBuilder();
            str.AppendFormat("SubscriptionResult: (Subscription {0}; result {1}; error {2};)",
                             Subscription,
                             Result,
                             Error);
            return str.ToString();
        }

        public override bool Equals(object obj)
        {
            var item = obj as SubscriptionResult;

            if (item == null)
            {
                return false;
            }

            return Result == item.Result
                   && Error == item.Error
                   && EqualityComparer<Subscription>.Default.Equals(Subscription, item.Subscription);
        }

        /// <summary>
        /// Uses the same three fields as Equals, and a null Subscription hashes as 0 through the
        /// default comparer.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 881127567;
            hashCode = hashCode * -1521134295 + Result.GetHashCode();
            hashCode = hashCode * -1521134295 + Error.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<Subscription>.Default.GetHashCode(Subscription);
            return hashCode;
        }
    }
}
