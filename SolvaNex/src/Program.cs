/*
 * Starts the Windows Forms UI and routes log messages: errors also go to the debug logger, and
 * each message is shown on the form while it exists.
 */
using Common;
using Common.Collections;
using Common.Helper;
using Common.Helpers;
using RmrProtocol_V10;
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Windows.Forms;


namespace SolvaNex
{
    static class Program
    {
        static Form1 frm;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            frm = new Form1();
            Application.Run(frm);
            // The window is gone: later log lines are not shown.
            frm = null;
        }

        /// <summary>
        /// Example: ("Timer started", Information) shows "Timer started: Information" on the form
        /// but writes nothing to MyDebug.
        /// </summary>
        public static void WriteToLogFile(string message, EventLogEntryType logEntryType)
        {
            if (logEntryType == EventLogEntryType.Error)
            {
                Common.Helper.MyDebug.WriteLine("SolvaNex=>Program", "WriteToLogFile", message, Slf.LogLevel.Error);
            }
            if (frm != null)
            {
                frm.Service_DataReceived(String.Format("{0}: {1}", message, logEntryType.ToString()));
            }
        }
    }
}
