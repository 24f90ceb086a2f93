/*
 * Dialog view model that exposes a communication test view model through a public field, which
 * stays null until a caller assigns it.
 */
using Common;
using DeviceProps.Interfaces;
using DeviceProps.View;
using Model;
using RmrProtocol_V10;
using ViewModelSupport;


namespace DeviceProps.ViewModel
{
    class CommuncationTestDlgVM : ViewModelBase
    {
        public DeviceProps.ViewModel.CommunicationTestVM ComTest;

        public CommuncationTestDlgVM()
        {

        }

    }
}
