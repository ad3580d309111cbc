// Stand-in for the maker's logger (System.Logger), which can't be had: appends each message with
// its time to a log file in the program folder.
using System.IO;

namespace System.Logger
{
    public class SimpleLogger
    {
        private static readonly SimpleLogger _instance = new SimpleLogger();
        private static readonly object _lock = new object();

        public static SimpleLogger GetInstance()
        {
            return _instance;
        }

        public void Error(string message)
        {
            lock (_lock)
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Error.log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
        }
    }
}
