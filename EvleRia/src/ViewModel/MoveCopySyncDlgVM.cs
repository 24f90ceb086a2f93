/*
 * Backs a dialog with four commands that each forward to an ICopyMoveSupport object given at
 * construction. Every command is built on first access and cached, so repeated bindings get the
 * same RelayCommand. Its can-execute delegate always returns true, so the commands never disable
 * themselves. All device and project work happens in the injected object, and this class keeps no
 * other state.
 */
using System.Windows.Input;
using ViewModelSupport;
using Common;
using EvleRia.Enumerations;
using EvleRia.Interfaces;

namespace EvleRia.ViewModel
{
    public class MoveCopySyncDlgVM : ViewModelBase
    {
        #region private member variables
        /// <summary>
        /// Supplied by the constructor and not checked; it must be non-null before any command
        /// runs, since each action calls it directly.
        /// </summary>
        private ICopyMoveSupport _copyMoveSupport = null;
        private RelayCommand _syncToProjectCmd;
        private RelayCommand _saveProjectCmd;
        private RelayCommand _loadProjectToDeviceCmd;
        private RelayCommand _retrieveProjectFromDeviceCmd;
        #endregion

        public MoveCopySyncDlgVM(ICopyMoveSupport copyMoveSupport)
        {
            _copyMoveSupport = copyMoveSupport;
        }


        #region public interface

        public ICommand SyncToProjectCommand
        {
            get
            {
                // Lazy creation: the first get builds the command, later gets return the cached
                // instance.
                if (_syncToProjectCmd == null)
                    _syncToProjectCmd = new RelayCommand(param => SyncToProject(),
                                                            param => true);
                return _syncToProjectCmd;
            }
        }

        public ICommand SaveProjectCommand
        {
            get
            {
                if (_saveProjectCmd == null)
                    _saveProjectCmd = new RelayCommand(param => SaveProject(),
                                                            param => true);
                return _saveProjectCmd;
            }
        }
        public ICommand LoadProjectToDeviceCommand
        {
            get
            {
                if (_loadProjectToDeviceCmd == null)
                    _loadProjectToDeviceCmd = new RelayCommand(param => LoadProjectToDevice(),
                                                            param => true);
                return _loadProjectToDeviceCmd;
            }
        }

        public ICommand RetrieveProjectFromDeviceCommand
        {
            get
            {
                if (_retrieveProjectFromDeviceCmd == null)
                    _retrieveProjectFromDeviceCmd = new RelayCommand(param => RetrieveProjectFromDevice(),
                                                            param => true);
                return _retrieveProjectFromDeviceCmd;
            }
        }


        #endregion

        #region private helper methods

        /// <summary>
        /// Forwards to SyncLiveValues on the injected object.
        /// </summary>
        private void SyncToProject()
        {
            _copyMoveSupport.SyncLiveValues();
        }
        /// <summary>
        /// Forwards to SaveDeviceProject on the injected object.
        /// </summary>
        private void SaveProject()
        {
            _copyMoveSupport.SaveDeviceProject();
        }
        private void LoadProjectToDevice()
        {
            _copyMoveSupport.SaveDocument();
        }
        private void RetrieveProjectFromDevice()
        {
        }

        #endregion
    }
}
