/*
 * Provides static helpers for the WPF UI thread. They run actions on the application dispatcher,
 * show a wait cursor until the dispatcher next goes idle, find an open window by its exact type,
 * and pump queued messages. SetBusyState marshals to the dispatcher to set one static busy flag. A
 * zero-interval timer at ApplicationIdle priority then clears the flag once higher-priority queued
 * work has run.
 */
using Slf;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Common.Helpers
{

    public static class UIServices
    {
        /// <summary>
        /// Read and written only inside SetBusyState(bool), which runs on the dispatcher thread.
        /// </summary>
        static bool IsBusy;

        /// <summary>
        /// Invoke blocks the caller until the flag is set. A second call while busy changes
        /// nothing, since the flag is already true and a timer is pending.
        /// </summary>
        public static void SetBusyState()
        {
            System.Windows.Application.Current.Dispatcher.Invoke(   (Action)(() =>
                                                                    {
                                                                        SetBusyState(true);
                                                                    }), DispatcherPriority.Normal);
        }

        /// <summary>
        /// True when the current thread has a dispatcher, which need not be the application's main
        /// dispatcher.
        /// </summary>
        public static bool IsCurrentThreadLegalForUI()
        {
            if (Dispatcher.FromThread(System.Threading.Thread.CurrentThread) != null)
            {
                return true;
            }

            return false;
        }

        public static void DispatcherExecute(Action action, DispatcherPriority dispatcherPriority)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(action, dispatcherPriority);
        }

        private static void SetBusyState(bool busy)
        {
            // Guarding on a change means repeated busy calls create only one timer.
            if (busy != IsBusy)
            {
                IsBusy = busy;

                Mouse.OverrideCursor = busy ? Cursors.Wait : null;

                if (IsBusy)
                {
                    try
                    {
                        // This constructor overload starts the timer at once; with a zero interval
                        // and ApplicationIdle priority, the tick runs after all higher-priority
                        // pending work.
                        new DispatcherTimer(TimeSpan.FromSeconds(0.0),
                                            DispatcherPriority.ApplicationIdle,
                                            DispatcherTimer_Tick,
                                            System.Windows.Application.Current.Dispatcher);
                    }
                    catch (Exception ex)
                    {
                        LoggerService.GetLogger().Error("[WaitCursor][SetBusyState] Error {0} ", ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Stopping is required, since a zero-interval timer would otherwise tick again at every
        /// idle.
        /// </summary>
        private static void DispatcherTimer_Tick(object sender, EventArgs e)
        {
            var dispatcherTimer = sender as DispatcherTimer;
            if (dispatcherTimer != null)
            {
                SetBusyState(false);
                dispatcherTimer.Stop();
            }
        }

        /// <summary>
        /// Matches the exact runtime type, so subclasses are ignored; returns the first match in
        /// Application.Windows order, or null.
        /// </summary>
        public static Window GetWindow(Type type)
        {
            Window returnWindow = null;

            foreach (Window window in System.Windows.Application.Current.Windows)
            {
                if (window.GetType() == type)
                {
                    returnWindow = window;
                    break;
                }
            }

            return returnWindow;
        }

        /// <summary>
        /// This will process all messages in application queue and return without blocking UI thread
        /// (see http://msdn.microsoft.com/en-us/magazine/cc163328.aspx)
        /// </summary>
        public static void DoEvents(DispatcherPriority priority = DispatcherPriority.Background)
        {
            // PushFrame runs a nested message loop until ExitFrame, queued at the given priority,
            // ends it, so every item of higher priority already queued is processed first.
            // CurrentDispatcher means this must run on the UI thread.
            DispatcherFrame frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(priority, new DispatcherOperationCallback(ExitFrame), frame);
            Dispatcher.PushFrame(frame);
        }

        /// <summary>
        /// Setting Continue to false makes the nested loop in PushFrame return.
        /// </summary>
        private static object ExitFrame(object f)
        {
            ((DispatcherFrame)f).Continue = false;

            return null;
        }
    }
}
