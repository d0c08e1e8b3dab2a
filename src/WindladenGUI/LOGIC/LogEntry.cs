/*
 * Plain data holder pairing a float timestamp with a log message text.
 */
namespace WindladenGUI.LOGIC
{
    public class LogEntry
    {
        public float Timestamp { get; set; }
        public string Message { get; set; }
    }
}
