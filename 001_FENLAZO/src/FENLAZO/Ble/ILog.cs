/*
 * Contract for writing a tagged log line, which the Android implementation sends to the system
 * log.
 */
namespace FENLAZO.Ble
{
    public interface ILog
    {
        void WriteLine(string tag, string log);
    }
}
