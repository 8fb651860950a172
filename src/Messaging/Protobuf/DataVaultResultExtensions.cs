/*
 * Converts data vault results between domain and protobuf form, covering the outcome, the error
 * kind and the session ID. Four enum overloads translate the two enums in both directions,
 * matching underscored domain names to the generated names without underscores. The two message
 * overloads read the domain fields m_result, m_error and m_sessionId and call those enum
 * overloads. Every switch ends in a default mapped to an unknown member, so an unmapped value on
 * either side becomes Unknown or UnknownError instead of failing.
 */
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    internal static class DataVaultResultExtensions
    {
        /// <summary>
        /// Five outcomes map one to one. For example, Recording_Stop_Rejected becomes
        /// RecordingStopRejected, while domain Unknown or an undefined cast value falls through to
        /// protobuf Unknown.
        /// </summary>
        public static proto_DataVaultResult.Types.DataVaultResultType TransformType(this DataVaultResult.DataVaultResultType from)
        {
            switch (from)
            {
                case DataVaultResult.DataVaultResultType.Recording_Started:
                    return proto_DataVaultResult.Types.DataVaultResultType.RecordingStarted;
                case DataVaultResult.DataVaultResultType.Recording_Start_Rejected:
                    return proto_DataVaultResult.Types.DataVaultResultType.RecordingStartRejected;
                case DataVaultResult.DataVaultResultType.Recording_Stopped:
                    return proto_DataVaultResult.Types.DataVaultResultType.RecordingStopped;
                case DataVaultResult.DataVaultResultType.Recording_Stop_Rejected:
                    return proto_DataVaultResult.Types.DataVaultResultType.RecordingStopRejected;
                case DataVaultResult.DataVaultResultType.Recording_Error:
                    return proto_DataVaultResult.Types.DataVaultResultType.RecordingError;
                default:
                    return proto_DataVaultResult.Types.DataVaultResultType.Unknown;
            }
        }

        /// <summary>
        /// This is the reverse of the five-outcome mapping. Any other wire value, including
        /// protobuf Unknown, comes back as domain Unknown.
        /// </summary>
        public static DataVaultResult.DataVaultResultType TransformType(this proto_DataVaultResult.Types.DataVaultResultType from)
        {
            switch (from)
            {
                case proto_DataVaultResult.Types.DataVaultResultType.RecordingStarted:
                    return DataVaultResult.DataVaultResultType.Recording_Started;
                case proto_DataVaultResult.Types.DataVaultResultType.RecordingStartRejected:
                    return DataVaultResult.DataVaultResultType.Recording_Start_Rejected;
                case proto_DataVaultResult.Types.DataVaultResultType.RecordingStopped:
                    return DataVaultResult.DataVaultResultType.Recording_Stopped;
                case proto_DataVaultResult.Types.DataVaultResultType.RecordingStopRejected:
                    return DataVaultResult.DataVaultResultType.Recording_Stop_Rejected;
                case proto_DataVaultResult.Types.DataVaultResultType.RecordingError:
                    return DataVaultResult.DataVaultResultType.Recording_Error;
                default:
                    return DataVaultResult.DataVaultResultType.Unknown;
            }
        }

        /// <summary>
        /// Seven named error kinds map one to one, and everything else goes to UnknownError. A new
        /// domain member needs a case here and in the reverse overload below. Without those cases
        /// it is sent as UnknownError and read back as Unknown_Error.
        /// </summary>
        public static proto_DataVaultResult.Types.DataVaultResultErrorType TransformType(this DataVaultResult.DataVaultResultErrorType from)
        {
            switch (from)
            {
                // Success is itself a member of the error enum, so a successful result still
                // carries an explicit error value.
                case DataVaultResult.DataVaultResultErrorType.Success_No_Error:
                    return proto_DataVaultResult.Types.DataVaultResultErrorType.SuccessNoError;
                case DataVaultResult.DataVaultResultErrorType.Invalid_License_Error:
                    return proto_DataVaultResult.Types.DataVaultResultErrorType.InvalidLicenseError;
                case DataVaultResult.DataVaultResultErrorType.Connection_Failed_Error:
                    return proto_DataVaultResult.Types.DataVaultResultErrorType.ConnectionFailedError;
                case DataVaultResult.DataVaultResultErrorType.Connection_Negotiating_Error:
                    return proto_DataVaultResult.Types.DataVaultResultErrorType.ConnectionNegotiatingError;
                case DataVaultResult.DataVaultResultErrorType.Recording_Has_Already_Started_Error:
                    return proto_DataVaultResult.Types.DataVaultResultErrorType.RecordingHasAlreadyStartedError;
                case DataVaultResult.DataVaultResultErrorType.Recording_Has_Not_Started_Error:
                    return proto_DataVaultResult.Types.DataVaultResultErrorType.RecordingHasNotStartedError;
                case DataVaultResult.DataVaultResultErrorType.Recording_Sop_No_Persmission_Error:
                    return proto_DataVaultResult.Types.DataVaultResultErrorType.RecordingStopNoPermissonError;
                default:
                    return proto_DataVaultResult.Types.DataVaultResultErrorType.UnknownError;
            }
        }

        /// <summary>
        /// This mirrors the mapping above. The default covers UnknownError and any numeric value
        /// with no case.
        /// </summary>
        public static DataVaultResult.DataVaultResultErrorType TransformType(this proto_DataVaultResult.Types.DataVaultResultErrorType from)
        {
            switch (from)
            {
                case proto_DataVaultResult.Types.DataVaultResultErrorType.SuccessNoError:
                    return DataVaultResult.DataVaultResultErrorType.Success_No_Error;
                case proto_DataVaultResult.Types.DataVaultResultErrorType.InvalidLicenseError:
                    return DataVaultResult.DataVaultResultErrorType.Invalid_License_Error;
                case proto_DataVaultResult.Types.DataVaultResultErrorType.ConnectionFailedError:
                    return DataVaultResult.DataVaultResultErrorType.Connection_Failed_Error;
                case proto_DataVaultResult.Types.DataVaultResultErrorType.ConnectionNegotiatingError:
                    return DataVaultResult.DataVaultResultErrorType.Connection_Negotiating_Error;
                case proto_DataVaultResult.Types.DataVaultResultErrorType.RecordingHasAlreadyStartedError:
                    return DataVaultResult.DataVaultResultErrorType.Recording_Has_Already_Started_Error;
                case proto_DataVaultResult.Types.DataVaultResultErrorType.RecordingHasNotStartedError:
                    return DataVaultResult.DataVaultResultErrorType.Recording_Has_Not_Started_Error;
                case proto_DataVaultResult.Types.DataVaultResultErrorType.RecordingStopNoPermissonError:
                    return DataVaultResult.DataVaultResultErrorType.Recording_Sop_No_Persmission_Error;
                default:
                    return DataVaultResult.DataVaultResultErrorType.Unknown_Error;
            }
        }

        /// <summary>
        /// Result and error are converted independently and are not checked against each other. A
        /// Recording_Started outcome can therefore be sent with any error kind.
        /// </summary>
        public static proto_DataVaultResult TransformType(this DataVaultResult from)
        {
            return new proto_DataVaultResult
            {
                Result = from.m_result.TransformType(),
                Error = from.m_error.TransformType(),
                SessionId = from.m_sessionId
            };
        }

        /// <summary>
        /// Constructor arguments go in the order result, error, session ID, which are the fields
        /// the opposite overload reads.
        /// </summary>
        public static DataVaultResult TransformType(this proto_DataVaultResult from)
        {
            return new DataVaultResult(from.Result.TransformType(), from.Error.TransformType(), from.SessionId);
        }
    }
}
