/*
 * Keeps an editable clone of a stored channel template beside the original, so edits can be
 * compared, applied or thrown away. PropertyChanged from the clone is forwarded as an IsDirty
 * change. ApplyChanges copies the clone into the original, and CancelChanged replaces the clone
 * with a fresh copy. The property view is built lazily from the clone and rebuilt after a cancel.
 */
using System;
using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers;
using ViewModelSupport;

namespace PropertyChannels.ViewModel
{
    public class WorkingTemplate : ViewModelBase
    {
        #region Construction

        /// <summary>
        /// The stored template being edited. It changes only through ApplyChanges.
        /// </summary>
        private readonly WChannelTemplate _initialTemplate;
        public WorkingTemplate(WChannelTemplate channelTemplate)
        {
            if (_editTemplate != null)
                _editTemplate.PropertyChanged -= _editTemplate_PropertyChanged;

            _initialTemplate = channelTemplate;
            // All edits go to this clone, and the handler below turns any change on it into an
            // IsDirty notification.
            _editTemplate = new WChannelTemplate(_initialTemplate);
            _editTemplate.PropertyChanged += _editTemplate_PropertyChanged;
        }

        private void _editTemplate_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged("IsDirty");
        }

        /// <summary>
        /// Unhooks the clone's handler. The editor calls this before it drops the working copy.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            _editTemplate.PropertyChanged -= _editTemplate_PropertyChanged;
        }
        #endregion

        #region Publics

        /// <summary>
        /// Dirty means the copy no longer equals the original under WChannelTemplate.Equals, so
        /// undoing an edit by hand clears the dirty flag again.
        /// </summary>
        public bool IsDirty
        {
            get { return !_initialTemplate.Equals(_editTemplate); }
        }

        /// <summary>
        /// Replaced as a whole by CancelChanged, so code holding the old clone would see stale
        /// values.
        /// </summary>
        private WChannelTemplate _editTemplate = null;

        public string TemplateName
        {
            get
            {
                return _editTemplate.Name;
            }
            set
            {
                _editTemplate.Name = value;
            }
        }

        public string InitialTemplateName
        {
            get
            {
                return _initialTemplate.Name;
            }
        }

        public ERoutableType RoutableType
        {
            get 
            {
                return (ERoutableType)_editTemplate.RoutableType;
            }
        }

        public string Description
        {
            get
            {
                return _editTemplate.Description;
            }
            set
            {
                _editTemplate.Description = value;
            }
        }

        private System.Windows.UIElement _viewChannel = null;
        /// <summary>
        /// Built on first access from the clone's property object and then cached. It has to be
        /// reset whenever the clone is replaced, or it would keep editing the discarded copy.
        /// </summary>
        public System.Windows.UIElement ViewChannel
        {
            get
            {
                if(_viewChannel == null)
                    _viewChannel = Helpers.ChannelFactory.CreatePropertyChannel(_editTemplate.TemplatePropObject);
                return _viewChannel;
            }
        }

        public void ApplyChanges()
        {
            // Copies the edits into the original. The clone is kept, so it now equals the original
            // and IsDirty turns false.
            _initialTemplate.Update(_editTemplate);
            RaisePropertyChanged("IsDirty");
            RaisePropertyChanged("InitialTemplateName");
        }

        #endregion
        #region Privates
        /// <summary>
        /// The handler moves off the old clone before the new one is hooked, so the old clone no
        /// longer raises IsDirty. The view is reset because it was built on the old clone.
        /// </summary>
        public void CancelChanged()
        {
            if (_editTemplate != null)
                _editTemplate.PropertyChanged -= _editTemplate_PropertyChanged;
            _editTemplate = new WChannelTemplate(_initialTemplate);
            _editTemplate.PropertyChanged += _editTemplate_PropertyChanged;
            ResetViewChannel();
            RaisePropertyChanged("TemplateName");
            RaisePropertyChanged("Description");
            RaisePropertyChanged("IsDirty");
        }

        private void ResetViewChannel()
        {
            _viewChannel = null;
            RaisePropertyChanged(nameof(ViewChannel));
        }
        #endregion
    }
}
