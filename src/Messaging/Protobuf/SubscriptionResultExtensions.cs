/*
 * Maps SubscriptionResult to proto_SubscriptionResult and back. Both directions translate the
 * result enum and the error enum case by case and convert the nested Subscription. The domain and
 * wire enums are linked by explicit case labels rather than casts, so their numeric values never
 * have to match. A value that no case names falls back to Unknown or UnknownError.
 */
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public static class SubscriptionResultExtensions
    {
        /// <summary>
        /// Builds the wire message one field at a time: result, error, then the optional
        /// subscription.
        /// </summary>
        public static proto_SubscriptionResult TransformType(this SubscriptionResult from)
        {
            var to = new proto_SubscriptionResult();

            // The default covers any domain value without a case. For example, a value cast from
            // 99 skips every label and goes out as Unknown.
            proto_SubscriptionResult.Types.SubscriptionResultType resultType = proto_SubscriptionResult.Types.SubscriptionResultType.Unknown;
            switch (from.Result)
            {
                case SubscriptionResult.SubscriptionResultType.Unknown:
                    resultType = proto_SubscriptionResult.Types.SubscriptionResultType.Unknown;
                    break;
                case SubscriptionResult.SubscriptionResultType.Rejected:
                    resultType = proto_SubscriptionResult.Types.SubscriptionResultType.Rejected;
                    break;
                case SubscriptionResult.SubscriptionResultType.Pending:
                    resultType = proto_SubscriptionResult.Types.SubscriptionResultType.Pending;
                    break;
                case SubscriptionResult.SubscriptionResultType.Approved:
                    resultType = proto_SubscriptionResult.Types.SubscriptionResultType.Approved;
                    break;
            }
            to.Result = resultType;

            // The same fallback applies to errors. A newly added domain error that has no case
            // here is sent as UnknownError, so the receiver loses the specific reason.
            proto_SubscriptionResult.Types.SubscriptionResultErrorType errorType = proto_SubscriptionResult.Types.SubscriptionResultErrorType.UnknownError;
            switch (from.Error)
            {
                case SubscriptionResult.SubscriptionResultErrorType.UnknownError:
                    errorType = proto_SubscriptionResult.Types.SubscriptionResultErrorType.UnknownError;
                    break;
                case SubscriptionResult.SubscriptionResultErrorType.SuccessNoError:
                    errorType = proto_SubscriptionResult.Types.SubscriptionResultErrorType.SuccessNoError;
                    break;
                case SubscriptionResult.SubscriptionResultErrorType.NotLicensedError:
                    errorType = proto_SubscriptionResult.Types.SubscriptionResultErrorType.NotLicensedError;
                    break;
                case SubscriptionResult.SubscriptionResultErrorType.RejectedByUserError:
                    errorType = proto_SubscriptionResult.Types.SubscriptionResultErrorType.RejectedByUserError;
                    break;
                case SubscriptionResult.SubscriptionResultErrorType.SpecifiedVersionNotAvailableError:
                    errorType = proto_SubscriptionResult.Types.SubscriptionResultErrorType.SpecifiedVersionNotAvailableError;
                    break;
                case SubscriptionResult.SubscriptionResultErrorType.MessageNotSupported:
                    errorType = proto_SubscriptionResult.Types.SubscriptionResultErrorType.MessageNotSupported;
                    break;
                case SubscriptionResult.SubscriptionResultErrorType.LegacySubscriptionNotChecked:
                    errorType = proto_SubscriptionResult.Types.SubscriptionResultErrorType.LegacySubscriptionNotChecked;
                    break;
            }
            to.Error = errorType;

            // A null domain subscription leaves the wire field unset. Otherwise it is converted
            // through SubscriptionExtensions.
            to.Subscription = from.Subscription?.TransformType();

            return to;
        }

        /// <summary>
        /// Reverses the mapping above with the same defaults, so a round trip keeps every listed
        /// enum value.
        /// </summary>
        public static SubscriptionResult TransformType(this proto_SubscriptionResult from)
        {
            var to = new SubscriptionResult();

            // Protobuf in C# keeps enum numbers it does not recognise as cast values. A sender
            // using a newer enum can therefore deliver a number with no label here, and it arrives
            // as Unknown.
            SubscriptionResult.SubscriptionResultType resultType = SubscriptionResult.SubscriptionResultType.Unknown;
            switch (from.Result)
            {
                case proto_SubscriptionResult.Types.SubscriptionResultType.Unknown:
                    resultType = SubscriptionResult.SubscriptionResultType.Unknown;
                    break;
                case proto_SubscriptionResult.Types.SubscriptionResultType.Rejected:
                    resultType = SubscriptionResult.SubscriptionResultType.Rejected;
                    break;
                case proto_SubscriptionResult.Types.SubscriptionResultType.Pending:
                    resultType = SubscriptionResult.SubscriptionResultType.Pending;
                    break;
                case proto_SubscriptionResult.Types.SubscriptionResultType.Approved:
                    resultType = SubscriptionResult.SubscriptionResultType.Approved;
                    break;
            }
            to.Result = resultType;


            // An unrecognised wire error number likewise becomes UnknownError rather than
            // throwing.
            SubscriptionResult.SubscriptionResultErrorType errorType = SubscriptionResult.SubscriptionResultErrorType.UnknownError;
            switch (from.Error)
            {
                case proto_SubscriptionResult.Types.SubscriptionResultErrorType.UnknownError:
                    errorType = SubscriptionResult.SubscriptionResultErrorType.UnknownError;
                    break;
                case proto_SubscriptionResult.Types.SubscriptionResultErrorType.SuccessNoError:
                    errorType = SubscriptionResult.SubscriptionResultErrorType.SuccessNoError;
                    break;
                case proto_SubscriptionResult.Types.SubscriptionResultErrorType.NotLicensedError:
                    errorType = SubscriptionResult.SubscriptionResultErrorType.NotLicensedError;
                    break;
                case proto_SubscriptionResult.Types.SubscriptionResultErrorType.RejectedByUserError:
                    errorType = SubscriptionResult.SubscriptionResultErrorType.RejectedByUserError;
                    break;
                case proto_SubscriptionResult.Types.SubscriptionResultErrorType.SpecifiedVersionNotAvailableError:
                    errorType = SubscriptionResult.SubscriptionResultErrorType.SpecifiedVersionNotAvailableError;
                    break;
                case proto_SubscriptionResult.Types.SubscriptionResultErrorType.MessageNotSupported:
                    errorType = SubscriptionResult.SubscriptionResultErrorType.MessageNotSupported;
                    break;
                case proto_SubscriptionResult.Types.SubscriptionResultErrorType.LegacySubscriptionNotChecked:
                    errorType = SubscriptionResult.SubscriptionResultErrorType.LegacySubscriptionNotChecked;
                    break;
            }
            to.Error = errorType;

            // A message without a subscription yields a result whose Subscription is null.
            to.Subscription = from.Subscription?.TransformType();

            return to;
        }
    }
}
