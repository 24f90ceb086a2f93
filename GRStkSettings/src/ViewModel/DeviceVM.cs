/*
 * Wraps a fixed device name for display, with the constant group label "Devices" and a selection
 * flag that notifies listeners of "IsSelected" only on real changes.
 */
using Model;
using RmrProtocol_V10;

using GRCommMgr;
using ViewModelSupport;

namespace GRStkSettings.ViewModel
{
	public class DeviceVM : ViewModelBase
	{
		readonly string _name;
		bool _isSelected;

		public DeviceVM( string name )
		{
			_name = name;
		}

		public string Name
		{
			get { return _name; }
		}

		public string GroupTypeName
		{
			get { return "Devices"; }
		}

		public bool IsSelected
		{
			get { return _isSelected; }
			set
			{
				// Writing the same value raises no "IsSelected" notification.
				if ( _isSelected != value )
				{
					_isSelected = value;
					base.RaisePropertyChanged( "IsSelected" );
				}
			}
		}
	}
}
