/*
 * Holds one phone number of a contact with its speed-dial slot, default flag and phone type, plus
 * two string lists filled in the constructor for choosing those values. The speed-dial pair and
 * the phone-type pair each mirror a single value: setting either property of a pair writes the
 * same value into both backing fields, so the two never disagree. FriendlyPhoneType turns the
 * stored enum into display text through EnumEx.GetDescription.
 */
using System;
using System.Collections.Generic;
using WindowsDialer.Utils;

namespace WindowsDialer
{
	/// <summary>
	/// This class will be used to provide information on Contact's phone numbers
	/// </summary>
	public class PhoneEntry
	{
		private int _iSpdDial;
		private int _iSpdDialPosition;
		private bool _bIsDefaultNumber;
		private PhoneType _enPhoneType;
		private int _iPhoneType;

		private List<string> _phoneDesignationList;
        private List<string> _spdDialList;

        public PhoneEntry()
        {
            // Ten entries, with "None" at index 0 and the digits 1 to 9 at indices 1 to 9, so an
            // entry's index equals the speed-dial digit it shows.
            _spdDialList = new List<string>();
            _spdDialList.Add("None");
            _spdDialList.Add("1");
            _spdDialList.Add("2");
            _spdDialList.Add("3");
            _spdDialList.Add("4");
            _spdDialList.Add("5");
            _spdDialList.Add("6");
            _spdDialList.Add("7");
            _spdDialList.Add("8");
            _spdDialList.Add("9");

            // Seven designation labels in a fixed order; each instance builds its own lists.
            _phoneDesignationList = new List<string>();
            _phoneDesignationList.Add("Home");
            _phoneDesignationList.Add("Work");
            _phoneDesignationList.Add("Mobile");
            _phoneDesignationList.Add("Main");
            _phoneDesignationList.Add("Office");
            _phoneDesignationList.Add("Pager");
            _phoneDesignationList.Add("Other");
        }

		public string PhoneNumber { get; set; }

		public int SpdDial
		{
			get
			{
				return _iSpdDial;
			}
			set
			{
				_iSpdDial = value;

				// Keeps SpdDialPosition equal to SpdDial; SpdDialPosition's setter does the
				// reverse.
				_iSpdDialPosition = _iSpdDial;
			}
		}

        public string FriendlyPhoneType
        {
            get { return _enPhoneType.GetDescription(); }
        }

		public int SpdDialPosition
		{
			get
			{
				return _iSpdDialPosition;
			}
			set
			{
				_iSpdDialPosition = value;

				_iSpdDial = _iSpdDialPosition;
			}
		}

		public bool IsDefaultNumber
		{
			get
			{
				return _bIsDefaultNumber;
			}
			set
			{
				_bIsDefaultNumber = value;
			}
		}

		public PhoneType EnPhoneType
		{
			get
			{
				return _enPhoneType;
			}
			set
			{
				_enPhoneType = value;

				// Stores the enum's numeric value so iPhoneType reads the same type as a number.
				_iPhoneType = Convert.ToInt32(_enPhoneType);
			}
		}

		public int iPhoneType
		{
			get
			{
				return _iPhoneType;
			}
			set
			{
				_iPhoneType = value;

				// The cast accepts any int, even one that names no PhoneType member, and
				// FriendlyPhoneType then depends on EnumEx handling that value.
				_enPhoneType = (PhoneType)_iPhoneType;
			}
		}

		public List<string> PhoneDesignationList
		{
			get
			{
				return _phoneDesignationList;
			}
			set
			{
				_phoneDesignationList = value;
			}
		}

		public List<string> SpdDialList
		{
			get
			{
				return _spdDialList;
			}
			set
			{
				_spdDialList = value;
			}
		}
	}
}
