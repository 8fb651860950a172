/*
 * Lets a type carry a readable and writable SensorInfo value.
 */
namespace IXVEVO.Cylaria.Messaging.Messages
{
    public interface ISensorInfo
    {
        SensorInfo SensorInfo { get; set; }
    }

}
