/*
 * Internal holder that pairs a process id with a timeout value.
 */
namespace Pelnelix.Lib.SW.Objects
{
    class KillerThreadInfo
    {
        public int ProcessId { get; set; }
        public int TimeOut { get; set; }
    }
}
