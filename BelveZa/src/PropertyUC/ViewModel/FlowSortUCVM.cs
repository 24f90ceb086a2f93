/*
 * Offers every SortTypes value for the sort UI, plus a command that resets the mouse cursor and
 * passes the chosen value to whoever subscribes to FlowManager_SortChannel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

using BelveZa.Enumerations;
using BelveZa.ViewModel;
using BelveZa.Manager;
using System.Resources;

using Common;


namespace BelveZa.PropertyUC.ViewModel
{
    public class FlowSortUCVM : SimpleViewModelBase
    {
        #region UI property
        private ICommand _sortChannelCommand;

        #endregion


        #region Event

        public event FlowManagerEventHandler FlowManager_SortChannel;
        #endregion

        #region UI Property


        public IEnumerable<SortTypes> SortTypeValues
        {
            // Enumerated fresh on each read, in the order Enum.GetValues returns.
            get { return Enum.GetValues(typeof(SortTypes)).Cast<SortTypes>(); }
        }

        public ICommand SortChannelCommand
        {
            get
            {
                if (null == _sortChannelCommand)
                {
                    _sortChannelCommand =
                        new RelayCommand(param => this.ExecuteSortChannelCommand(param),

                            param => this.CanRSortChannelCommand(param)
                        );
                }
                return _sortChannelCommand;
            }
        }


        private void ExecuteSortChannelCommand(object param)
        {
            // The cursor is reset before the event. The event is sent with a null sender and the
            // command parameter as the only element of an object array, and it is skipped when
            // nobody subscribes.
            MouseCursorHandling.Instance.ResetMouseCuror();
            if (null != FlowManager_SortChannel)
                FlowManager_SortChannel(null, new object[] { param });
        }		

        public bool CanRSortChannelCommand(object e)
        {
            // Always true, so the command is never disabled.
            return true;
        }


        #endregion

    }
}
