/*
 * Timestamp holds one instant as three microsecond counts, for the system, hardware and Cylaria
 * clocks, and compares by value: two instances are equal only when all three counts match.
 */
using Google.Protobuf.Collections;

namespace IXVEVO.Cylaria.Messaging.Messages {
  #region Messages

  public class Timestamp {

    /// <summary>
    /// The parameterless form zeroes every count, so a fresh instance equals new Timestamp(0, 0,
    /// 0).
    /// </summary>
    public Timestamp() {
      SystemTimeMicroSeconds = 0;
      HardwareTimeMicroSeconds = 0;
      CylariaTimeMicroSeconds = 0;
    }

    public Timestamp(long systemTimeMicroSeconds, long hardwareTimeMicroSeconds, long cylariaTimeMicroSeconds) {
      SystemTimeMicroSeconds = systemTimeMicroSeconds;
      HardwareTimeMicroSeconds = hardwareTimeMicroSeconds;
      CylariaTimeMicroSeconds = cylariaTimeMicroSeconds;
    }

    public long SystemTimeMicroSeconds { get; set; }

    public long HardwareTimeMicroSeconds { get; set; }

    public long CylariaTimeMicroSeconds { get; set; }

    public override string ToString()
    {
      var result = new System.Text.StringBuilder();
      result.AppendFormat("Timestamp: (SystemTimeMicroSeconds={0}, HardwareTimeMicroSeconds={1}, CylariaTimeMicroSeconds={2})",
        SystemTimeMicroSeconds, HardwareTimeMicroSeconds, CylariaTimeMicroSeconds);

      return result.ToString();
    }

    public override bool Equals(object obj)
    {
      // A null or non-Timestamp argument makes the cast yield null, so the result is false rather
      // than an exception.
      var ts = obj as Timestamp;
      return ts != null &&
             SystemTimeMicroSeconds == ts.SystemTimeMicroSeconds &&
             HardwareTimeMicroSeconds == ts.HardwareTimeMicroSeconds &&
             CylariaTimeMicroSeconds == ts.CylariaTimeMicroSeconds;
    }

    public override int GetHashCode()
    {
      // The hash starts from a fixed seed, then multiplies by a constant and adds each field's
      // hash, so field order affects the result.
      var hashCode = 993035609;
      hashCode = hashCode * -1521134295 + SystemTimeMicroSeconds.GetHashCode();
      hashCode = hashCode * -1521134295 + HardwareTimeMicroSeconds.GetHashCode();
      hashCode = hashCode * -1521134295 + CylariaTimeMicroSeconds.GetHashCode();
      return hashCode;
    }
  }
  #endregion

}
