/*
 * Describes navigation to a view: the view and view-model types, the navigation item it belongs
 * to, an optional label and up to two unsigned arguments. The constructors chain upward from the
 * three-argument form, each adding one value, so unset arguments stay 0 and an unset label stays
 * null. PayloadType is always EPayloadType.View.
 */
using System;
using SDAppMain.Interfaces;
using SDAppMain.Enumerations;

namespace SDAppMain.NavigationModel
{
    public class ViewPayload : ICommandPayload
    {
        #region Constructors
        public ViewPayload(
            Type viewType,
            Type viewModelType,
            ENavigationItem navigationItem)
        {
            _viewType = viewType;
            _viewModelType = viewModelType;
            _navigationItem = navigationItem;
        }

        /// <summary>
        /// Adds the first argument, which is read back through Arag1.
        /// </summary>
        public ViewPayload(
            Type viewType,
            Type viewModelType,
            ENavigationItem navigationItem,
            uint arg1) : this(viewType, viewModelType, navigationItem)
        {
            _arg1 = arg1;
        }

        /// <summary>
        /// The labelled forms chain to the matching unlabelled constructor and set the label last.
        /// </summary>
        public ViewPayload(
            string label,
            Type viewType,
            Type viewModelType,
            ENavigationItem navigationItem,
            uint arg1) : this(viewType, viewModelType, navigationItem, arg1)
        {
            _label = label;
        }

        /// <summary>
        /// Adds a second argument after arg1 through the chain; no form takes arg2 without arg1.
        /// </summary>
        public ViewPayload(
            Type viewType,
            Type viewModelType,
            ENavigationItem navigationItem,
            uint arg1,
            uint arg2) : this(viewType, viewModelType, navigationItem, arg1)
        {
            _arg2 = arg2;
        }

        public ViewPayload(
            string label,
            Type viewType,
            Type viewModelType,
            ENavigationItem navigationItem,
            uint arg1,
            uint arg2) : this(viewType, viewModelType, navigationItem, arg1, arg2)
        {
            _label = label;
        }

        #endregion

        #region Properies

        public Type ViewType { get { return _viewType; } }
        public Type ViewModelType { get { return _viewModelType; } }
        public UInt32 Arag1 { get { return _arg1; } }
        public UInt32 Arg2 { get { return _arg2; } }
        public string Label { get { return _label; } }
        public EPayloadType PayloadType { get { return _payloadType; } }
        public ENavigationItem NavigationItem { get { return _navigationItem; } }

        #endregion

        #region Fields

        Type _viewType;
        Type _viewModelType;
        UInt32 _arg1;
        UInt32 _arg2;
        string _label;
        EPayloadType _payloadType = EPayloadType.View;
        ENavigationItem _navigationItem;

        #endregion

    }
}
