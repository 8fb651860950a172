using System;


namespace IXVEVO.Cylaria.Messaging.Messages
{
  /// <summary>
  /// Identifies a connection as "name_uuid". The uuid is always the text after the last underscore,
  /// so the name may itself contain underscores.
  /// </summary>
  public class ConnectionIdentifier : IComparable
  {
    /// <summary>
    /// A get-only property that returns the same "_" every time. Both parsing and ToString rely on
    /// it.
    /// </summary>
    public static string delimiter { get; } = "_";

    public string m_connectionName { get; }
    public string m_uuid { get; }

    //! <summary> Constructor </summary>
    //! <param name="connectionName">The name of the connection you want an identifier for</param>
    //! <param name="uuid">The unique id associated with a connection</param>
    public ConnectionIdentifier(string connectionName, string uuid)
    {
      // A null check comes first so the Length checks below cannot throw.
      if (connectionName == null || uuid == null)
      {
        throw new ArgumentException("connectionName and uuid cannot be null");
      }

      if (connectionName.Length == 0 || uuid.Length == 0)
      {
        throw new ArgumentException("connectionName and uuid cannot be empty");
      }

      // The regex is anchored at both ends, so a valid uuid followed by extra characters is
      // refused.
      if (!UuidValidator.validateUuid(uuid))
      {
        throw new ArgumentException("invalidUuid");
      }

      m_connectionName = connectionName;
      m_uuid = uuid;

    }

    //! <summary> Constructor </summary>
    //! <param name="connectionId">
    //! The raw ConnectionIdentifier string that contains the connection name and uuid.
    //! Format of string should be 'connectionName_uuid'.
    //! NOTE: 'connectionName' can contain underscore characters (i.e. 'Data_Recording_uuid'),
    //! This constructor is smart enough to capture the name of the connection.
    //! </param>
    public ConnectionIdentifier(string connectionId)
    {
      if (connectionId == null || connectionId == "")
      {
        throw new ArgumentException("connectionId cannot be null or empty");
      }

      // isConnectionIdentifier already rejects a missing delimiter, a leading delimiter and a
      // trailing delimiter, so index is at least 1 below, and both substrings are non-empty.
      if (isConnectionIdentifier(connectionId))
      {
        // Splits at the last underscore. For example, "Data_Recording_<uuid>" gives the name
        // "Data_Recording".
        int index = connectionId.LastIndexOf(delimiter);
        m_uuid = connectionId.Substring(index + 1);
       if (!UuidValidator.validateUuid(m_uuid))
        {
          throw new ArgumentException("uuid is invalid");
        }

        m_connectionName = connectionId.Substring(0, index);
      }
      else
      {
        throw new ArgumentException(connectionId + " is not formatted correctly");
      }
    }

    //! <summary>
    //! Stringify the connection identifier.
    //! Shall be used to assign the device-name during OpenIGTLink-Header encoding processing.
    //! </summary>
    //! <returns>The ConnectionIdentifier in string form.</returns>
    public override string ToString()
    {
      // Rebuilds the "name_uuid" form. Parsing this string with the string constructor gives back
      // the same name and uuid.
      return m_connectionName + ConnectionIdentifier.delimiter + m_uuid;
    }

    //! <summary> 
    //! Compares two ConnectionIdentifier objects. 
    //! </summary>
   
    public int CompareTo(object obj)
    {
      // A null value means that this object is greater.
      int result = 1;
      // A null argument returns 1, so this object sorts after null.
      if (null != obj)
      {
        ConnectionIdentifier other = obj as ConnectionIdentifier;
        if (null != other)
        {
          // The object is a ConnectionIdentifier, so this resolves to the ConnectionIdentifier
          // overload, not back to this method.
          result = CompareTo(other);
        }
        else
        {
          string otherAsString = obj as string;
          if (null != otherAsString)
          {
            // Assume a string built using the exact same pattern.
            result = CompareTo(otherAsString);
          }
          else
          {
            // Anything other than a string or a ConnectionIdentifier is rejected, as the
            // IComparable convention requires.
            throw new ArgumentException("Can only compare to strings and other ConnectionId");
          }
        }
      }
      return result;
    }


    //! <summary>
    //! Determines if the incoming string is in the form ConnectionName_uuid, as used by the ConnectionIdentifier
    //! This method is to be used prior to calling the ConnectionIdentifier constructor taking a string in order
    //! to determine if the string indeed is what the ConnectionIdentifier is expecting.
    //! </summary>
    //!
    //! <param name="toCheck">A string to be tested</param>
    //!
    //! <returns> True if the incoming string is in the form ConnectionName_uuid </returns>
    public static bool isConnectionIdentifier(string toCheck)
    {
      bool ret = toCheck != null;
      if (ret)
      {
        int index = toCheck.LastIndexOf(ConnectionIdentifier.delimiter);
        // Requires the delimiter to exist and to have at least one character on each side of it.
        if (index != -1 && index != 0 && index != toCheck.Length - 1)
        {
          string uuid = toCheck.Substring(index + 1);
          ret = ret && UuidValidator.validateUuid(uuid);
        }
        else
        {
          ret = false;
        }
      }
      return ret;
    }


    //! <summary> 
    //! Compares two ConnectionIdentifier objects.
    //! A null value means that this object is "greater". 
    //! </summary>
    public int CompareTo(string other)
    {
      if (other == null)
        return 1;

      // Uses culture-sensitive string comparison on the combined form, so ordering follows the
      // name first and then the uuid.
      return ToString().CompareTo(other);
    }


    //! <summary> 
    //! Compares two ConnectionIdentifier objects. 
    //! A null value means that this object is "greater". 
    //! </summary>
    public int CompareTo(ConnectionIdentifier other)
    {
      if (other == null)
        return 1;

      // Compares by string form, so identifiers with the same name and uuid compare as 0.
      return CompareTo(other.ToString());
    }

    internal class UuidValidator
    {
      /// <summary>
      /// Matches the hex 8-4-4-4-12 layout, accepting either letter case.
      /// </summary>
      private static System.Text.RegularExpressions.Regex uuidRegex = new System.Text.RegularExpressions.Regex("^[a-fA-F0-9]{8}-[a-fA-F0-9]{4}-[a-fA-F0-9]{4}-[a-fA-F0-9]{4}-[a-fA-F0-9]{12}$");

      //! <summary>
      //! Static function to validate UUIDs passed in as strings.
      //! </summary>
      public static bool validateUuid(string toCheck) { return uuidRegex.IsMatch(toCheck); }
    }
  }
}
