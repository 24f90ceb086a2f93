/*
 * Turns communication-manager notifications into WPF feedback: a message box when a macro or UI
 * command fails, and a modal progress dialog that opens and closes as progress events arrive. The
 * constructor subscribes to run-command and live-values events, and PrepareToShutdown unsubscribes
 * them. RecieveProgress maps each progress event to a start, update or stop verb. On start, the
 * dialog's work delegate blocks on an AutoResetEvent, and ProgressStopWaiting releases it by
 * setting that event. _autoEvent carries the handle from the start to the later release, and it is
 * cleared after each release.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Threading;
using Common;
using Common.Dialogs;
using Common.Helpers;
using RmrProtocol_V10;
using Slf;

namespace SyteVel.ViewModel
{
    /// <summary>
    /// Manages the state of the application. Tasks like what to do with error messages
    /// go here.
    /// </summary>
    internal class AppStateManager
    {
        #region VARIABLES

        private readonly ILogger _logger;
        /// <summary>
        /// Wait handle of the dialog opened by the most recent start; null when no dialog is
        /// waiting to be released.
        /// </summary>
        private System.Threading.AutoResetEvent _autoEvent;
        /// <summary>
        /// Set when a Macro or UI run command arrives, and cleared when live values files are
        /// received.
        /// </summary>
        private bool _retrievingLiveValues;
        private readonly ICommunicationManager _commMgr;
        /// <summary>
        /// Backs CheckforSafetyMute; this class only ever sets it to true, after live values
        /// arrive.
        /// </summary>
        private bool _CheckforSafetyMute = false;
        #endregion VARIABLES

        #region CONSTRUCTOR

        /// <summary>
        /// commMgr may be null; then no events are subscribed and the instance only reacts to
        /// RecieveProgress calls.
        /// </summary>
        public AppStateManager(ICommunicationManager commMgr)
        {
            _commMgr = commMgr;

            if (_commMgr != null)
            {
                _commMgr.RunCommandArrivedEvent += CommMgr_RunCommandArrivedEvent;
                _commMgr.LiveValuesFilesReceivedEvt += CommMgr_LiveValuesLoadedEvt;
            }
            
            _logger = LoggerService.GetLogger();
        }

        #endregion CONSTRUCTOR

        #region PUBLIC METHODS

        /// <summary>
        /// Detaches the two handlers added in the constructor, so the communication manager stops
        /// calling into this instance; an open progress dialog is not released here.
        /// </summary>
        public void PrepareToShutdown()
        {
            if (_commMgr != null)
            {
                _commMgr.RunCommandArrivedEvent -= CommMgr_RunCommandArrivedEvent;
                _commMgr.LiveValuesFilesReceivedEvt -= CommMgr_LiveValuesLoadedEvt;
            }

        }
        #endregion PUBLIC METHODS

        #region PROPERTIES

        /// <summary>
        /// Nothing in this class reads the value; it is written only by the live-values handler.
        /// </summary>
        public bool CheckforSafetyMute
        {
            get { return _CheckforSafetyMute; }
            set { _CheckforSafetyMute = value; }
        }

        #endregion PROPERTIES

        #region EVENT HANDLERS

        private void CommMgr_RunCommandArrivedEvent(CRunCommand runCommand)
        {
            // Every other command type is ignored, so it neither shows an error nor touches the
            // retrieval flag.
            if (runCommand.CommandType != (byte)CRunCommand.CommandTypeEnum.Macro && runCommand.CommandType != (byte)CRunCommand.CommandTypeEnum.UI)
            {
                return;
            }

            if (!runCommand.SuccessStatus)
            {
                // Invoke runs the message box on the dispatcher thread, since WPF windows belong
                // to it, and the calling thread waits until the delegate returns.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    Common.Dialogs.C1MessageBox.Show(string.Format(Common.Properties.Resources.MacroFailedToRun, runCommand.Message),
                                       Common.Properties.Resources.Error);
                }), DispatcherPriority.Normal, null);
            }

            // The failure box above is shown even when a retrieval is already pending; this guard
            // only keeps the flag from being set twice.
            if (_retrievingLiveValues)
            {
                return;
            }

            _retrievingLiveValues = true;

            
        }

        /// <summary>
        /// Runs when live values files arrive: it clears the retrieval flag, releases any open
        /// progress dialog and raises CheckforSafetyMute.
        /// </summary>
        private void CommMgr_LiveValuesLoadedEvt(bool hadLiveValuesFiles)
        {
            _retrievingLiveValues = false;
            ProgressStopWaiting();
            CheckforSafetyMute = true;
        }

        #endregion EVENT HANDLERS

        #region PROGRESS DIALOG HANDLING

        /// <summary>
        /// Recieves Progress from the CommunicationManager
        /// Translates it into UI Interactions
        /// </summary>
        /// <param name="progressArgs"></param>
        public void RecieveProgress(ProgressArgs progressArgs)
        {
            EProgressEvents progressEvent = progressArgs.ProgressEvent;

            // Defaults to stop, so any event not named in the switch closes the dialog just as the
            // listed success and failure events do; for example ERROR leads to
            // ProgressStopWaiting.
            EProgressVerb progressVerb = EProgressVerb.stop;

            // INPROGRESS and every STEP1 case leave progressMsg1 at this default, and it is the
            // text later passed to Report; the STEP1 cases only set progressMsg2.
            string progressMsg1 = "Doing Something";
            string progressMsg2 = string.Empty;

            switch (progressEvent)
            {
                case EProgressEvents.ERROR:
                case EProgressEvents.PUSHSOLUTION_SUCCESS:
                case EProgressEvents.PUSHSOLUTION_FAILURE:
                case EProgressEvents.PULLSOLUTION_SUCCESS:
                case EProgressEvents.PULLSOLUTION_FAILURE:
                case EProgressEvents.GETVERSIONINFO_FAILURE:
                case EProgressEvents.GETVERSIONINFO_SUCCESS:
                case EProgressEvents.GETSYSLOG_SUCCESS:
                case EProgressEvents.GETSYSLOG_FAILURE:
                case EProgressEvents.GETLIVEVALUES_SUCCESS:
                case EProgressEvents.GETLIVEVALUES_FAILURE:
                    progressVerb = EProgressVerb.stop;
                    break;

                case EProgressEvents.INPROGRESS:
                    progressVerb = EProgressVerb.update;
                    break;

                case EProgressEvents.GETSYSLOG_START:
                    progressMsg1 = Properties.Resources.Progress_PullLogStart;
                    progressVerb = EProgressVerb.start;
                    break;

                case EProgressEvents.PULLSOLUTION_START:
                    progressMsg1 = Properties.Resources.Progress_PullSolutionStart;
                    progressVerb = EProgressVerb.start;
                    break;

                case EProgressEvents.UPDATEVALUES_START:
                    progressMsg1 = Properties.Resources.Progress_UpdatingValuesStart;
                    progressVerb = EProgressVerb.start;
                    break;

                case EProgressEvents.PUSHSOLUTION_START:
                    progressMsg1 = Properties.Resources.Progress_PushSolutionStart;
                    progressVerb = EProgressVerb.start;
                    break;

                case EProgressEvents.CONNECT_START:
                    progressMsg1 = Properties.Resources.ProgressConnectingStart;
                    progressVerb = EProgressVerb.start;
                    break;

                case EProgressEvents.UPDATEVALUES_STEP1:
                    progressMsg2 = Properties.Resources.Progress_UpdatingValuesStep1;
                    progressVerb = EProgressVerb.update;
                    break;

                case EProgressEvents.GETSYSLOG_STEP1:
                    progressMsg2 = Properties.Resources.Progress_PullLogStep1;
                    progressVerb = EProgressVerb.update;
                    break;

                case EProgressEvents.PUSHSOLUTION_STEP1:
                    progressMsg2 = Properties.Resources.Progress_PushSolutionStep1;
                    progressVerb = EProgressVerb.update;
                    break;

                case EProgressEvents.PULLSOLUTION_STEP1:
                    progressMsg2 = Properties.Resources.Progress_PullSolutionStep1;
                    progressVerb = EProgressVerb.update;
                    break;

                case EProgressEvents.GETVERSIONINFO_START:
                    progressMsg1 = HDLAdmin.Properties.Resources.VersionsTitle;
                    progressVerb = EProgressVerb.start;
                    break;

                // The three firmware cases set a title but use update, so they report into a
                // dialog that is already open instead of opening one; with no dialog, only the
                // busy state is set.
                case EProgressEvents.FIRWARE_UPDATE_START:
                    progressMsg1 = Properties.Resources.Progress_FirmwareUpdateTransferStart;
                    progressVerb = EProgressVerb.update;
                    break;

                case EProgressEvents.FIRWARE_UPDATE_COMPLETE:
                    progressMsg1 = Properties.Resources.Progress_FirmwareUpdateTransferComplete;
                    progressVerb = EProgressVerb.update;
                    break;

                case EProgressEvents.FIRWARE_UPDATE_FLASHING:
                    progressMsg1 = Properties.Resources.Progress_FirmwareUpdateFlashing;
                    progressVerb = EProgressVerb.update;
                    break;


            }

            // Logged for every verb; the start branch logs the same line again.
            _logger.Info("[SyteVel][APPStateManager] ReportProgress verb: {0}  message: {1}",progressVerb, progressMsg1);

            //Change the ProgressWindow
            if (progressVerb == EProgressVerb.start)
            {
                _logger.Info("[SyteVel][APPStateManager] ReportProgress verb: {0}  message: {1}", progressVerb, progressMsg1);


                // Releasing the old dialog's wait first lets its blocked work delegate return, so
                // the earlier dialog can close before the new one opens.
                if (ProgressDialog.Current != null)
                {
                    //the progress window is already open... Kill it so it can be restarted
                    ProgressStopWaiting();

                }

                ProgressDialogSettings progSettings = new ProgressDialogSettings()
                {
                    ShowCancelButton = false,
                    ShowProgressBarIndeterminate = true,
                    ShowSubLabel = false
                };

                // Only version info uses a determinate bar with a sub-label; every other start
                // shows an indeterminate bar.
                if (progressEvent == EProgressEvents.GETVERSIONINFO_START)
                {
                    progSettings.ShowProgressBarIndeterminate = false;
                    progSettings.ShowSubLabel = true;
                }

                // Each start gets its own handle, captured by the lambda below, so the queued
                // dialog waits on this handle even if _autoEvent is later replaced or cleared.
                // BeginInvoke only queues the dialog, so this method returns without waiting for
                // it.
                System.Threading.AutoResetEvent waitEvent = new System.Threading.AutoResetEvent(false);
                _autoEvent = waitEvent;

                //The application is busy with this task.  The progress bar window will pop-up on the main window until the task completes
                Application.Current.Dispatcher.BeginInvoke(new Action(() => ProgressDialog.Execute(Application.Current.MainWindow, progressMsg1, () => ProgressWaitForRelease(waitEvent), progSettings)),
                                                            DispatcherPriority.Normal, null);
            }
            else if (progressVerb == EProgressVerb.update)
            {
                //The application is Updating the task
                Application.Current.Dispatcher.BeginInvoke(new Action(() => UIServices.SetBusyState()), DispatcherPriority.Normal, null);


                // Report is skipped when no dialog is open, and each exception it throws is logged
                // and swallowed, so progress handling never fails on it.
                if (ProgressDialog.Current != null)
                {
                    try
                    {
                        ProgressDialog.Current.Report(progressArgs.PercentageComleted, progressMsg1);
                    }
                    catch (ProgressDialogCancellationExcpetion ex)
                    {
                        _logger.Error(MethodBase.GetCurrentMethod().Name, "1 Error " + ex, LogLevel.Error);
                    }
                    catch (ProgressDialogSkipExcpetion ex)
                    {
                        _logger.Error(MethodBase.GetCurrentMethod().Name, "2 Error " + ex + " ", LogLevel.Error);
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(MethodBase.GetCurrentMethod().Name, "3 Error " + ex + " ", LogLevel.Error);
                    }
                }

            }
            else
            {
                // Stop, including every unlisted event, releases the dialog's blocked work
                // delegate.
                ProgressStopWaiting();
            }

        }

        /// <summary>
        /// Runs as the work delegate handed to ProgressDialog.Execute and blocks its thread on the
        /// event created at start until ProgressStopWaiting sets it. The dialog's task therefore
        /// lasts exactly as long as this wait.
        /// </summary>
        private void ProgressWaitForRelease(System.Threading.AutoResetEvent waitEvent)
        {
            waitEvent.WaitOne();
        }

        private void ProgressStopWaiting()
        {
            // Null when nothing was started or the handle was already released, so repeated stops
            // do nothing.
            if (_autoEvent == null) return;

            _autoEvent.Set();
            // Clearing the field sends each Set to exactly one dialog; a second stop cannot signal
            // a handle whose waiter has already returned.
            _autoEvent = null;

        }

        #endregion PROGRESS DIALOG HANDLING

        #region STRUCTS
        /// <summary>
        /// Action a progress event asks for: close the dialog, open a new one, or report into the
        /// current one.
        /// </summary>
        public enum EProgressVerb
        {
            stop,
            start,
            update,
        }

        #endregion STRUCTS
    }
}
