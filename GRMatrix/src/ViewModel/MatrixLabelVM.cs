/*
 * Models one matrix label that stands for either a single routable or a component group, and
 * exposes its display name, type, selection and ID lookups for both cases. Each member branches on
 * which of the two references is set, so exactly one of them must be non-null.
 */
using System;
using System.Collections.Generic;
using ViewModelSupport;
using Model;
using GRModelWrappers;
using Common;
using GRViewFilterProj.ViewModel;

namespace GRMatrix.ViewModel
{
	/// <summary>
	/// If the routable constructor gets null, every member that falls back to _compGrp throws.
	/// OnCard is only set by the routable constructor.
	/// </summary>
	public class MatrixLabelVM : ViewModelBase
	{
		Common.Interfaces.IRoutable _routable;
		Model.ComponentGroup _compGrp;
		bool _isSelected;
		readonly UInt32 _routableID;
        int _index;
		bool _onCard;

		public MatrixLabelVM( Common.Interfaces.IRoutable routable, bool onCard = false )
		{
			_routable = routable;
			_compGrp = null;
			_isSelected = false;
			_onCard = onCard;
		}

		/// <summary>
		/// Leaves _routable null, so IsGroupLabel is true and the routable-only IDs read 0.
		/// </summary>
		public MatrixLabelVM( Model.ComponentGroup compGroup, UInt32 routableID )
		{
			_routable = null;
			_compGrp = compGroup;
			_isSelected = false;
			_routableID = routableID;
		}

		public string Name
		{
			get 
            {
                if (_routable != null)
                {
                    // The secondary name is appended in parentheses, so "Mic 1" with secondary
                    // name "Lectern" shows "Mic 1 (Lectern)".
                    string _name = _routable.Name;
                    if (!String.IsNullOrEmpty(_routable.SecondaryName))
                    {
                        _name += " (" + _routable.SecondaryName + ")";
                    }
                    return _name;
                }
                else
                {
                    return _compGrp.Name;
                }
            }
		}

		public RmrProtocol_V10.ERoutableType RoutableType
		{
			get { return (_routable != null) ? (_routable.RoutableType) : (_compGrp.RoutableType); }
		}

		public bool IsSelected
		{
			get { return _isSelected; }
			set
			{
				if (value != _isSelected)
				{
					_isSelected = value;
					RaisePropertyChanged("IsSelected");
				}
			}
		}

		public bool IsGroupLabel
		{
			get { return (_compGrp != null); }
		}

		public ComponentGroup CompGroup
		{
			get { return _compGrp; }
		}

		public Common.Interfaces.IRoutable Routable
		{
			get { return _routable; }
		}

		public UInt32 PhysicalComponentID
		{
			// A group label reports 0, while a routable label asks its routable.
			get { return (_compGrp != null) ? ((uint)0) : ( _routable.PhysicalComponentID); }
		}

		public UInt32 RoutableComponentID
		{
			get { return (_routable != null) ? (_routable.ID) : ((uint)0); }
		}

        public int Index
        {
            get { return _index; }
            set 
            {
                _index = value;
            }
        }

		public bool OnCard
		{
			get { return _onCard; }
			set
			{
				_onCard = value;
			}
		}

		public bool ContainsComponentID( uint ComponentID )
		{
			// A routable matches only its own ID. A group defers to its own membership test.
			return ((_routable != null) ? ( ComponentID == _routable.ID) : (_compGrp.ContainsComponentID(ComponentID)));
		}

		public bool ContainsComponentIDFromList( List<UInt32> listComponentIDs )
		{
			// Returns true on the first match. An empty list gives false.
			foreach ( UInt32 u in listComponentIDs )
			{
				if (ContainsComponentID(u))
				{
					return true;
				}
			}
			return false;

		}

		public List<UInt32> GetMemberIDs()
		{
			List<UInt32> list;
			if( _routable != null )
			{
				// A single routable yields a one-element list holding its ID.
				list = new List<uint>() { _routable.ID };
			}
			else
			{
				// The group's MemberIDs list is returned as it stands.
				list = _compGrp.MemberIDs;
			}
			return list;
		}
	}
}
