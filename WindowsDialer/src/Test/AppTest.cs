using System.Collections.Generic;
using System.Windows.Threading;

namespace WindowsDialer.Test
{
    /// <summary>
    /// Plays scripted console messages into TelvevanBoxManager so the client's response can be
    /// debugged.
    /// </summary>
    public class AppTest
    {
        private static List<string> _commands = new List<string>();

        private static int _prepareCount = 0;
        private static int _count = 0;

        /// <summary>
        /// Call this before Start. Commands are played in the order they were added.
        /// </summary>
        public static void Prepare()
        {
            _commands.Add("EP JDOE SETTINGS LOCAL_NUMBER 123");
        }

        /// <summary>
        /// Simulate Consoleinterface Message, we can debug the client's response
        /// </summary>
        public static void Start()
        {
            DispatcherTimer Timer = new DispatcherTimer();
            Timer.Tick += new System.EventHandler(Timer_Tick);
            // Ticks every 5 seconds. The timer is never stopped and keeps ticking after the last
            // command.
            Timer.Interval = new System.TimeSpan(0, 0, 5);
            Timer.Start();
        }

        private static void Timer_Tick(object sender, System.EventArgs e)
        {
            _prepareCount++;

            // The first tick is skipped, so the first command arrives after about 10 seconds and
            // each following one 5 seconds later.
            if (_prepareCount > 1 && _count < _commands.Count)
            {
                string command = _commands[_count];

                TelvevanBoxManager.INSTANCE.AnalyzeTelvevanBoxMessage(command);

                _count++;
            }
        }
    }
}
