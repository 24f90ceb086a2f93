namespace IxteLix
{
	using System;
	using System.Runtime.InteropServices;
	using System.Text;

	using System.ComponentModel;

	/***** METHOD DOCUMENTATION *****/
	#region Constructors
	/// <summary>
	/// Default Constructor.
	/// </summary>
	#endregion

	#region Destructor
	/// <summary>
	/// Destructor.
	/// </summary>
	#endregion

	/// <summary>
	/// CVoipTLS will handle packet that has PayloadType 47.
	/// </summary>
	public class CVoipTLS : IVoipTLS
				, INotifyPropertyChanged
	{
		#region Constructors and Destructor
		/// <summary>
		/// While this is false, OnPropertyChanged raises nothing. SetPayloadData clears it to make
		/// a silent bulk update.
		/// </summary>
		System.Boolean _SendNotification = true;
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public CVoipTLS()
		{
			//null terminated strings must be default initialized with empty strings.
			_VoipTLS.SipPrivateCert = System.String.Empty;

			//null terminated strings must be default initialized with empty strings.
			_VoipTLS.SipLocalCert = System.String.Empty;

			// The array has five slots, matching SipCACerts_ArrayCount and the five fixed CA
			// entries in the payload.
			_VoipTLS.SipCACerts = new String[5];
			//null terminated strings must be default initialized with empty strings.
			_VoipTLS.SipCACerts[0] = System.String.Empty;
			//null terminated strings must be default initialized with empty strings.
			_VoipTLS.SipCACerts[1] = System.String.Empty;
			//null terminated strings must be default initialized with empty strings.
			_VoipTLS.SipCACerts[2] = System.String.Empty;
			//null terminated strings must be default initialized with empty strings.
			_VoipTLS.SipCACerts[3] = System.String.Empty;
			//null terminated strings must be default initialized with empty strings.
			_VoipTLS.SipCACerts[4] = System.String.Empty;
			// The length is set before the array because IsValidZippedCerts compares an array's
			// length against it. Starting both at zero keeps them consistent.
			_VoipTLS.ZippedCertsLength = (System.UInt32)0;
			_VoipTLS.ZippedCerts = new Byte[_VoipTLS.ZippedCertsLength];

			// SetDefaultValues is virtual, so an override in a derived class runs here before that
			// class's constructor body. _LocationID already exists through its field initializer,
			// which LocationID.SetDefaultValues relies on.
			SetDefaultValues();
		}

		/// <summary>
		/// Copy Constructor.
		/// </summary>
		/// <param name="voiptls">CVoipTLS object that will be used to construct the new CVoipTLS object.</param>
		public CVoipTLS(CVoipTLS voiptls) : this()
		{
			// this() has already applied the defaults. The source must be non-null.
			SetValues(voiptls);
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~CVoipTLS()
		{
		}
		#endregion

		#region Properties
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipPrivateCert will return the name of the SIP TLS private key certificate.
		/// </summary>
		public System.String SipPrivateCert
		{
			get
			{
				return this._VoipTLS.SipPrivateCert;
			}
			set
			{
				System.String val = value;
				// A null or longer-than-64-character name is ignored without an exception, and the
				// old value remains.
				if (IsValidSipPrivateCert(val))
				{
					this._VoipTLS.SipPrivateCert = val;
					OnPropertyChanged("SipPrivateCert");
				}
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipLocalCert will return the name of the SIP TLS local certificate.
		/// </summary>
		public System.String SipLocalCert
		{
			get
			{
				return this._VoipTLS.SipLocalCert;
			}
			set
			{
				System.String val = value;
				if (IsValidSipLocalCert(val))
				{
					this._VoipTLS.SipLocalCert = val;
					OnPropertyChanged("SipLocalCert");
				}
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipCACerts will return the names of the CA certificates.
		/// </summary>
		public System.String[] SipCACerts
		{
			get
			{
				// This returns the stored array itself. A caller that writes into it changes this
				// object directly.
				return this._VoipTLS.SipCACerts;
			}
			set
			{
				String[] val = value;
				// A null value throws NullReferenceException here. Each entry must be non-null and
				// at most 64 characters, or ArgumentOutOfRangeException names the bad index.
				for (int i = 0; i < value.Length; i++)
				{
					if (!IsValidSipCACerts(val[i]))
					{
						throw new System.ArgumentOutOfRangeException(System.String.Format("value[{0}]", i), "value is out of range");
					}
				}
				// The values are copied into a fresh five-slot array, so later changes to the
				// caller's array do not reach this object. More than five entries make CopyTo
				// throw, and fewer leave the trailing slots null. No PropertyChanged is raised.
				_VoipTLS.SipCACerts = new String[5];
				val.CopyTo(_VoipTLS.SipCACerts, 0);
			}
		}
		/// <summary>
		/// GetSipCACerts is an accessor to SipCACerts.
		/// </summary>
		/// <param name="index">Index into the SipCACerts array.</param>
		/// <returns>The SipCACerts value that resides at a given index in SipCACerts.</returns>
		public System.String GetSipCACerts(System.Int32 index)
		{
			// Valid indexes are 0 to 4.
			if ((index < 0) || (index >= 5L))
			{
				throw new System.ArgumentOutOfRangeException("index", "index is out of range");
			}

			return this._VoipTLS.SipCACerts[index];
		}
		/// <summary>
		/// SetSipCACerts is a mutator to SipCACerts.
		/// </summary>
		/// <param name="index">Index into the SipCACerts array.</param>
		/// <param name="sipcacerts">The value to be placed into the SipCACerts array.</param>
		/// <returns>TRUE if the set was successful. FALSE otherwise.</returns>
		public System.Boolean SetSipCACerts(System.Int32 index, System.String sipcacerts)
		{
			System.Boolean retValue = false;

			// Unlike the SipCACerts setter, a bad index or name returns false instead of throwing.
			// No notification is raised either way.
			if ((index >= 0) && (index < 5L) && IsValidSipCACerts(sipcacerts))
			{
				this._VoipTLS.SipCACerts[index] = sipcacerts;
				retValue = true;
			}

			return retValue;
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// NumCACerts will return the number of CA certificates assigned to the proxy.
		/// </summary>
		public System.Byte NumCACerts
		{
			get
			{
				return this._VoipTLS.NumCACerts;
			}
			set
			{
				System.Byte val = value;
				// Values are clamped to 0..5 rather than rejected, so the setter always stores a
				// value and notifies.
				if (val > NumCACerts_Max)
				{
					val = NumCACerts_Max;
				}
				if (val < NumCACerts_Min)
				{
					val = NumCACerts_Min;
				}
				if (IsValidNumCACerts(val))
				{
					this._VoipTLS.NumCACerts = val;
					OnPropertyChanged("NumCACerts");
				}
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ID is a value that will uniquely identify an object.
		/// </summary>
		public System.UInt32 ID
		{
			get
			{
				return this._VoipTLS.ID;
			}
			set
			{
				System.UInt32 val = value;
				// Values above 4294967000 are clamped to it, so the top 295 UInt32 values cannot
				// be stored as an ID.
				if (val > ID_Max)
				{
					val = ID_Max;
				}
				if (val < ID_Min)
				{
					val = ID_Min;
				}
				if (IsValidID(val))
				{
					this._VoipTLS.ID = val;
					OnPropertyChanged("ID");
				}
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ZippedCertsLength will hold the length of the zipped certs.
		/// </summary>
		public System.UInt32 ZippedCertsLength
		{
			get
			{
				return this._VoipTLS.ZippedCertsLength;
			}
			set
			{
				System.UInt32 val = value;
				// The value is clamped to 0..20971520 (20 × 1024 × 1024). Lowering it does not
				// trim ZippedCerts, but any later ZippedCerts assignment must fit the new value.
				if (val > ZippedCertsLength_Max)
				{
					val = ZippedCertsLength_Max;
				}
				if (val < ZippedCertsLength_Min)
				{
					val = ZippedCertsLength_Min;
				}
				if (IsValidZippedCertsLength(val))
				{
					this._VoipTLS.ZippedCertsLength = val;
					OnPropertyChanged("ZippedCertsLength");
				}
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ZippedCerts is a zipped collection of the cert files listed in the VoipTLS object.
		/// </summary>
		public System.Byte[] ZippedCerts
		{
			get
			{
				return this._VoipTLS.ZippedCerts;
			}
			set
			{
				System.Byte[] val = value;
				// The array is accepted only if it is no longer than ZippedCertsLength and at most
				// 20971520 bytes, so set ZippedCertsLength first. A null array throws
				// NullReferenceException in the check. The array is stored by reference.
				if (IsValidZippedCerts(val))
				{
					this._VoipTLS.ZippedCerts = val;
					OnPropertyChanged("ZippedCerts");
				}
			}
		}
		/// <summary>
		/// LocationID is a collection of IDs that belong to a spot in the hierarchy.
		/// </summary>
		public CLocationID LocationID
		{
			get
			{
				return this._LocationID;
			}
			set
			{
				// No notification is raised, and the caller keeps a reference to the same object.
				this._LocationID = value;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipPrivateCert_Max will return the maximum value that can be handeled by SipPrivateCert.
		/// </summary>
		public static System.UInt32 SipPrivateCert_Max
		{
			get
			{
				// The string Max and Min values are character counts, checked against
				// String.Length.
				return 64;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipPrivateCert_Min will return the minimum value that can be handeled by SipPrivateCert.
		/// </summary>
		public static System.UInt32 SipPrivateCert_Min
		{
			get
			{
				return 0;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipPrivateCert_Default will return the default value that can be handeled by SipPrivateCert.
		/// </summary>
		public static System.UInt32 SipPrivateCert_Default
		{
			get
			{
				return 0;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipPrivateCert_Increment will return the default increment value that can be handeled by SipPrivateCert.
		/// </summary>
		public static System.UInt32 SipPrivateCert_Increment
		{
			get
			{
				return 1;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipPrivateCert_Precision will return the number of floating point precision needed to display SipPrivateCert.
		/// </summary>
		public static System.Byte SipPrivateCert_Precision
		{
			get
			{
				return 1;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipPrivateCert_ReadOnly will return the read only value of SipPrivateCert.
		/// TRUE if the value can only be read. FALSE if it can also be written.
		/// </summary>
		public static System.Boolean SipPrivateCert_ReadOnly
		{
			get
			{
				return false;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipPrivateCert_ArrayCount will return the array dimension of SipPrivateCert.
		/// 0 if it is not an array.
		/// </summary>
		public static System.UInt32 SipPrivateCert_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipPrivateCert_Description will return the property description for SipPrivateCert.
		/// </summary>
		public static System.String SipPrivateCert_Description
		{
			get
			{
				return "SipPrivateCert will return the name of the SIP TLS private key certificate.";
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipPrivateCert_PropertyID will return the PropertyID of SipPrivateCert.
		/// </summary>
		public static System.UInt32 SipPrivateCert_PropertyID
		{
			get
			{
				return 59;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipLocalCert_Max will return the maximum value that can be handeled by SipLocalCert.
		/// </summary>
		public static System.UInt32 SipLocalCert_Max
		{
			get
			{
				return 64;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipLocalCert_Min will return the minimum value that can be handeled by SipLocalCert.
		/// </summary>
		public static System.UInt32 SipLocalCert_Min
		{
			get
			{
				return 0;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipLocalCert_Default will return the default value that can be handeled by SipLocalCert.
		/// </summary>
		public static System.UInt32 SipLocalCert_Default
		{
			get
			{
				return 0;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipLocalCert_Increment will return the default increment value that can be handeled by SipLocalCert.
		/// </summary>
		public static System.UInt32 SipLocalCert_Increment
		{
			get
			{
				return 1;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipLocalCert_Precision will return the number of floating point precision needed to display SipLocalCert.
		/// </summary>
		public static System.Byte SipLocalCert_Precision
		{
			get
			{
				return 1;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipLocalCert_ReadOnly will return the read only value of SipLocalCert.
		/// TRUE if the value can only be read. FALSE if it can also be written.
		/// </summary>
		public static System.Boolean SipLocalCert_ReadOnly
		{
			get
			{
				return false;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipLocalCert_ArrayCount will return the array dimension of SipLocalCert.
		/// 0 if it is not an array.
		/// </summary>
		public static System.UInt32 SipLocalCert_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipLocalCert_Description will return the property description for SipLocalCert.
		/// </summary>
		public static System.String SipLocalCert_Description
		{
			get
			{
				return "SipLocalCert will return the name of the SIP TLS local certificate.";
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipLocalCert_PropertyID will return the PropertyID of SipLocalCert.
		/// </summary>
		public static System.UInt32 SipLocalCert_PropertyID
		{
			get
			{
				return 60;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipCACerts_Max will return the maximum value that can be handeled by SipCACerts.
		/// </summary>
		public static System.UInt32 SipCACerts_Max
		{
			get
			{
				return 64;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipCACerts_Min will return the minimum value that can be handeled by SipCACerts.
		/// </summary>
		public static System.UInt32 SipCACerts_Min
		{
			get
			{
				return 0;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipCACerts_Default will return the default value that can be handeled by SipCACerts.
		/// </summary>
		public static System.UInt32 SipCACerts_Default
		{
			get
			{
				return 0;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipCACerts_Increment will return the default increment value that can be handeled by SipCACerts.
		/// </summary>
		public static System.UInt32 SipCACerts_Increment
		{
			get
			{
				return 1;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipCACerts_Precision will return the number of floating point precision needed to display SipCACerts.
		/// </summary>
		public static System.Byte SipCACerts_Precision
		{
			get
			{
				return 1;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipCACerts_ReadOnly will return the read only value of SipCACerts.
		/// TRUE if the value can only be read. FALSE if it can also be written.
		/// </summary>
		public static System.Boolean SipCACerts_ReadOnly
		{
			get
			{
				return false;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipCACerts_ArrayCount will return the array dimension of SipCACerts.
		/// 0 if it is not an array.
		/// </summary>
		public static System.UInt32 SipCACerts_ArrayCount
		{
			get
			{
				return 5;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipCACerts_Description will return the property description for SipCACerts.
		/// </summary>
		public static System.String SipCACerts_Description
		{
			get
			{
				return "SipCACerts will return the names of the CA certificates.";
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SipCACerts_PropertyID will return the PropertyID of SipCACerts.
		/// </summary>
		public static System.UInt32 SipCACerts_PropertyID
		{
			get
			{
				return 61;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// NumCACerts_Max will return the maximum value that can be handeled by NumCACerts.
		/// </summary>
		public static System.Byte NumCACerts_Max
		{
			get
			{
				return 5;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// NumCACerts_Min will return the minimum value that can be handeled by NumCACerts.
		/// </summary>
		public static System.Byte NumCACerts_Min
		{
			get
			{
				return 0;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// NumCACerts_Default will return the default value that can be handeled by NumCACerts.
		/// </summary>
		public static System.Byte NumCACerts_Default
		{
			get
			{
				return 0;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// NumCACerts_Increment will return the default increment value that can be handeled by NumCACerts.
		/// </summary>
		public static System.Byte NumCACerts_Increment
		{
			get
			{
				return 1;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// NumCACerts_Precision will return the number of floating point precision needed to display NumCACerts.
		/// </summary>
		public static System.Byte NumCACerts_Precision
		{
			get
			{
				return 1;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// NumCACerts_ReadOnly will return the read only value of NumCACerts.
		/// TRUE if the value can only be read. FALSE if it can also be written.
		/// </summary>
		public static System.Boolean NumCACerts_ReadOnly
		{
			get
			{
				return true;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// NumCACerts_ArrayCount will return the array dimension of NumCACerts.
		/// 0 if it is not an array.
		/// </summary>
		public static System.UInt32 NumCACerts_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// NumCACerts_Description will return the property description for NumCACerts.
		/// </summary>
		public static System.String NumCACerts_Description
		{
			get
			{
				return "NumCACerts will return the number of CA certificates assigned to the proxy.";
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// NumCACerts_PropertyID will return the PropertyID of NumCACerts.
		/// </summary>
		public static System.UInt32 NumCACerts_PropertyID
		{
			get
			{
				return 62;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ID_Max will return the maximum value that can be handeled by ID.
		/// </summary>
		public static System.UInt32 ID_Max
		{
			get
			{
				return 4294967000;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ID_Min will return the minimum value that can be handeled by ID.
		/// </summary>
		public static System.UInt32 ID_Min
		{
			get
			{
				return 0;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ID_Default will return the default value that can be handeled by ID.
		/// </summary>
		public static System.UInt32 ID_Default
		{
			get
			{
				return 0;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ID_Increment will return the default increment value that can be handeled by ID.
		/// </summary>
		public static System.UInt32 ID_Increment
		{
			get
			{
				return 1;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ID_Precision will return the number of floating point precision needed to display ID.
		/// </summary>
		public static System.Byte ID_Precision
		{
			get
			{
				return 1;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ID_ReadOnly will return the read only value of ID.
		/// TRUE if the value can only be read. FALSE if it can also be written.
		/// </summary>
		public static System.Boolean ID_ReadOnly
		{
			get
			{
				return false;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ID_ArrayCount will return the array dimension of ID.
		/// 0 if it is not an array.
		/// </summary>
		public static System.UInt32 ID_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ID_Description will return the property description for ID.
		/// </summary>
		public static System.String ID_Description
		{
			get
			{
				return "ID is a value that will uniquely identify an object.";
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ID_PropertyID will return the PropertyID of ID.
		/// </summary>
		public static System.UInt32 ID_PropertyID
		{
			get
			{
				return 154;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ZippedCertsLength_Max will return the maximum value that can be handeled by ZippedCertsLength.
		/// </summary>
		public static System.UInt32 ZippedCertsLength_Max
		{
			get
			{
				return 20971520;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ZippedCertsLength_Min will return the minimum value that can be handeled by ZippedCertsLength.
		/// </summary>
		public static System.UInt32 ZippedCertsLength_Min
		{
			get
			{
				return 0;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ZippedCertsLength_Default will return the default value that can be handeled by ZippedCertsLength.
		/// </summary>
		public static System.UInt32 ZippedCertsLength_Default
		{
			get
			{
				return 0;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ZippedCertsLength_Increment will return the default increment value that can be handeled by ZippedCertsLength.
		/// </summary>
		public static System.UInt32 ZippedCertsLength_Increment
		{
			get
			{
				return 1;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ZippedCertsLength_Precision will return the number of floating point precision needed to display ZippedCertsLength.
		/// </summary>
		public static System.Byte ZippedCertsLength_Precision
		{
			get
			{
				return 1;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ZippedCertsLength_ReadOnly will return the read only value of ZippedCertsLength.
		/// TRUE if the value can only be read. FALSE if it can also be written.
		/// </summary>
		public static System.Boolean ZippedCertsLength_ReadOnly
		{
			get
			{
				return false;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ZippedCertsLength_ArrayCount will return the array dimension of ZippedCertsLength.
		/// 0 if it is not an array.
		/// </summary>
		public static System.UInt32 ZippedCertsLength_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ZippedCertsLength_Description will return the property description for ZippedCertsLength.
		/// </summary>
		public static System.String ZippedCertsLength_Description
		{
			get
			{
				return "ZippedCertsLength will hold the length of the zipped certs.";
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ZippedCertsLength_PropertyID will return the PropertyID of ZippedCertsLength.
		/// </summary>
		public static System.UInt32 ZippedCertsLength_PropertyID
		{
			get
			{
				// Each PropertyID must match its case in GetValue and SetValue.
				return 65686;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ZippedCerts_Max will return the maximum value that can be handeled by ZippedCerts.
		/// </summary>
		public static System.UInt32 ZippedCerts_Max
		{
			get
			{
				return 20971520;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ZippedCerts_Min will return the minimum value that can be handeled by ZippedCerts.
		/// </summary>
		public static System.UInt32 ZippedCerts_Min
		{
			get
			{
				return 0;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ZippedCerts_Default will return the default value that can be handeled by ZippedCerts.
		/// </summary>
		public static System.UInt32 ZippedCerts_Default
		{
			get
			{
				return 0;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ZippedCerts_Increment will return the default increment value that can be handeled by ZippedCerts.
		/// </summary>
		public static System.UInt32 ZippedCerts_Increment
		{
			get
			{
				return 1;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ZippedCerts_Precision will return the number of floating point precision needed to display ZippedCerts.
		/// </summary>
		public static System.Byte ZippedCerts_Precision
		{
			get
			{
				return 1;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ZippedCerts_ReadOnly will return the read only value of ZippedCerts.
		/// TRUE if the value can only be read. FALSE if it can also be written.
		/// </summary>
		public static System.Boolean ZippedCerts_ReadOnly
		{
			get
			{
				return false;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ZippedCerts_ArrayCount will return the array dimension of ZippedCerts.
		/// 0 if it is not an array.
		/// </summary>
		public static System.UInt32 ZippedCerts_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ZippedCerts_Description will return the property description for ZippedCerts.
		/// </summary>
		public static System.String ZippedCerts_Description
		{
			get
			{
				return "ZippedCerts is a zipped collection of the cert files listed in the VoipTLS object.";
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// ZippedCerts_PropertyID will return the PropertyID of ZippedCerts.
		/// </summary>
		public static System.UInt32 ZippedCerts_PropertyID
		{
			get
			{
				return 65687;
			}
		}
		#endregion

		#region Methods
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SetDefaultValues will reset all the properties to their default values.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			// The string setters accept "" because the minimum length is 0.
			SipPrivateCert = "";
			SipLocalCert = "";
			// A fresh array replaces the old one, so an array handed out earlier by the getter no
			// longer belongs to this object.
			this._VoipTLS.SipCACerts = new String[5];
			SipCACerts[0] = "";
			SipCACerts[1] = "";
			SipCACerts[2] = "";
			SipCACerts[3] = "";
			SipCACerts[4] = "";
			NumCACerts = NumCACerts_Default;
			ID = ID_Default;
			// ZippedCertsLength is reset before ZippedCerts so that the empty array passes its
			// length check.
			ZippedCertsLength = ZippedCertsLength_Default;
			ZippedCerts = new Byte[0];
			// The existing LocationID is reset in place, so it must be non-null.
			this.LocationID.SetDefaultValues();
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SetValues will set the values of this object based on the values of another CVoipTLS object.
		/// </summary>
		/// <param name="voiptls">CVoipTLS object whose values will be used to set values of this object.</param>
		public void SetValues(CVoipTLS voiptls)
		{
			SipPrivateCert = voiptls.SipPrivateCert;
			SipLocalCert = voiptls.SipLocalCert;
			// The entries are copied one by one into this object's own array, without checks, so
			// the two objects never share an array.
			SipCACerts[0] = voiptls.SipCACerts[0];
			SipCACerts[1] = voiptls.SipCACerts[1];
			SipCACerts[2] = voiptls.SipCACerts[2];
			SipCACerts[3] = voiptls.SipCACerts[3];
			SipCACerts[4] = voiptls.SipCACerts[4];
			NumCACerts = voiptls.NumCACerts;
			ID = voiptls.ID;
			ZippedCertsLength = voiptls.ZippedCertsLength;
			// Writing the field directly skips IsValidZippedCerts and the ZippedCerts
			// notification. The copy is a new array, so the two objects do not share bytes.
			this._VoipTLS.ZippedCerts = new Byte[voiptls.ZippedCerts.Length];
			voiptls.ZippedCerts.CopyTo(ZippedCerts, 0);
			// A new CLocationID is built from the source's, instead of taking the source's
			// reference.
			LocationID = new CLocationID(voiptls.LocationID);
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <param name="other">Other object.</param>
		/// <returns>TRUE if the specified object is equal to the current object. Otherwise, FALSE.</returns>
		public override System.Boolean Equals(System.Object other)
		{
			// The ZippedCerts bytes are not compared, only ZippedCertsLength. The names are
			// compared by value with string ==.
			bool isEqual = (other is CVoipTLS) &&
				(_VoipTLS.SipPrivateCert == ((CVoipTLS)other)._VoipTLS.SipPrivateCert) &&
				(_VoipTLS.SipLocalCert == ((CVoipTLS)other)._VoipTLS.SipLocalCert) &&
				(_VoipTLS.SipCACerts[0] == ((CVoipTLS)other)._VoipTLS.SipCACerts[0]) &&
				(_VoipTLS.SipCACerts[1] == ((CVoipTLS)other)._VoipTLS.SipCACerts[1]) &&
				(_VoipTLS.SipCACerts[2] == ((CVoipTLS)other)._VoipTLS.SipCACerts[2]) &&
				(_VoipTLS.SipCACerts[3] == ((CVoipTLS)other)._VoipTLS.SipCACerts[3]) &&
				(_VoipTLS.SipCACerts[4] == ((CVoipTLS)other)._VoipTLS.SipCACerts[4]) &&
				(_VoipTLS.NumCACerts == ((CVoipTLS)other)._VoipTLS.NumCACerts) &&
				(_VoipTLS.ID == ((CVoipTLS)other)._VoipTLS.ID) &&
				(_VoipTLS.ZippedCertsLength == ((CVoipTLS)other)._VoipTLS.ZippedCertsLength) &&
				this._LocationID.Equals(((CVoipTLS)other)._LocationID);

			return isEqual;
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// Gets a hashcode for the current object.
		/// </summary>
		/// <returns>Value that represents a hashcode for the current object.</returns>
		public override System.Int32 GetHashCode()
		{
			return _VoipTLS.NumCACerts.GetHashCode();
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// IsValid will check if every property in the object is valid.
		/// </summary>
		/// <returns>TRUE if every property in the object is valid. FALSE if any property is not valid.</returns>
		public virtual System.Boolean IsValid()
		{
			return IsValidSipPrivateCert(_VoipTLS.SipPrivateCert) &&
				IsValidSipLocalCert(_VoipTLS.SipLocalCert) &&
				IsValidSipCACerts(_VoipTLS.SipCACerts[0]) &&
				IsValidSipCACerts(_VoipTLS.SipCACerts[1]) &&
				IsValidSipCACerts(_VoipTLS.SipCACerts[2]) &&
				IsValidSipCACerts(_VoipTLS.SipCACerts[3]) &&
				IsValidSipCACerts(_VoipTLS.SipCACerts[4]) &&
				IsValidNumCACerts(_VoipTLS.NumCACerts) &&
				IsValidID(_VoipTLS.ID) &&
				IsValidZippedCertsLength(_VoipTLS.ZippedCertsLength) &&
				IsValidZippedCerts(_VoipTLS.ZippedCerts);
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// GetPayloadData will collect all the properties in this object, make a payload out of them,
		/// and return it through the payload parameter.
		/// </summary>
		/// <param name="payload">SPayload structure where payload type and payload will be constructed.</param>
		/// <returns>TRUE if the payload was successfully crafted. FALSE otherwise.</returns>
		public virtual System.Boolean GetPayloadData(out C1Packet.SPayload payload)
		{
			System.Boolean success = true;

			// Type 47 is the only type SetPayloadData accepts.
			C1Packet.InitPayload(out payload, 47, 3);

			try
			{
				C1Packet.SPayload sipprivatecertPayload = IxteLix.C1Packet.CreateStringPayload(_VoipTLS.SipPrivateCert, 0);
				C1Packet.SPayload siplocalcertPayload = IxteLix.C1Packet.CreateStringPayload(_VoipTLS.SipLocalCert, 0);
				C1Packet.SPayload sipcacerts1Payload = IxteLix.C1Packet.CreateStringPayload(_VoipTLS.SipCACerts[0], 0);
				C1Packet.SPayload sipcacerts2Payload = IxteLix.C1Packet.CreateStringPayload(_VoipTLS.SipCACerts[1], 0);
				C1Packet.SPayload sipcacerts3Payload = IxteLix.C1Packet.CreateStringPayload(_VoipTLS.SipCACerts[2], 0);
				C1Packet.SPayload sipcacerts4Payload = IxteLix.C1Packet.CreateStringPayload(_VoipTLS.SipCACerts[3], 0);
				C1Packet.SPayload sipcacerts5Payload = IxteLix.C1Packet.CreateStringPayload(_VoipTLS.SipCACerts[4], 0);
				C1Packet.SPayload zippedcertsPayload;
				// The raw bytes go in a nested sub-payload of type 9, so the reader takes their
				// length from that header.
				IxteLix.C1Packet.InitPayload(out zippedcertsPayload, 9, 1);
				zippedcertsPayload.Payload = _VoipTLS.ZippedCerts;
				// The header length must be filled in here, because it is added into payloadLength
				// below.
				IxteLix.C1Packet.CalculatePayloadLength(ref zippedcertsPayload);
				C1Packet.SPayload locationidPayload;
				this._LocationID.GetPayloadData(out locationidPayload);

				UInt32 index = 0;
				// The body holds the seven string sub-payloads, 1 byte for NumCACerts, 4 for ID
				// and 4 for ZippedCertsLength, then the zipped-cert and location sub-payloads. For
				// example, strings totalling 70 bytes, a zipped-cert sub-payload of 100 and a
				// location sub-payload of 20 give 70 + 9 + 100 + 20 = 199 bytes. The writes below
				// must follow this order, and so must the reads in SetPayloadData.
				UInt32 payloadLength = sipprivatecertPayload.Header.PayloadLength + siplocalcertPayload.Header.PayloadLength + sipcacerts1Payload.Header.PayloadLength + sipcacerts2Payload.Header.PayloadLength + sipcacerts3Payload.Header.PayloadLength + sipcacerts4Payload.Header.PayloadLength + sipcacerts5Payload.Header.PayloadLength + 1 + 4 + 4 + zippedcertsPayload.Header.PayloadLength + locationidPayload.Header.PayloadLength;
				payload.Payload = new Byte[payloadLength];

				C1Packet.PayloadToByteArray(sipprivatecertPayload).CopyTo(payload.Payload, index);
				index += sipprivatecertPayload.Header.PayloadLength;
				C1Packet.PayloadToByteArray(siplocalcertPayload).CopyTo(payload.Payload, index);
				index += siplocalcertPayload.Header.PayloadLength;
				C1Packet.PayloadToByteArray(sipcacerts1Payload).CopyTo(payload.Payload, index);
				index += sipcacerts1Payload.Header.PayloadLength;
				C1Packet.PayloadToByteArray(sipcacerts2Payload).CopyTo(payload.Payload, index);
				index += sipcacerts2Payload.Header.PayloadLength;
				C1Packet.PayloadToByteArray(sipcacerts3Payload).CopyTo(payload.Payload, index);
				index += sipcacerts3Payload.Header.PayloadLength;
				C1Packet.PayloadToByteArray(sipcacerts4Payload).CopyTo(payload.Payload, index);
				index += sipcacerts4Payload.Header.PayloadLength;
				C1Packet.PayloadToByteArray(sipcacerts5Payload).CopyTo(payload.Payload, index);
				index += sipcacerts5Payload.Header.PayloadLength;
				payload.Payload[index++] = _VoipTLS.NumCACerts;
				// BitConverter writes in the host byte order. SetPayloadData reads with the same
				// converter.
				BitConverter.GetBytes(_VoipTLS.ID).CopyTo(payload.Payload, index);
				index += 4;
				BitConverter.GetBytes(_VoipTLS.ZippedCertsLength).CopyTo(payload.Payload, index);
				index += 4;
				C1Packet.PayloadToByteArray(zippedcertsPayload).CopyTo(payload.Payload, index);
				index += zippedcertsPayload.Header.PayloadLength;
				C1Packet.PayloadToByteArray(locationidPayload).CopyTo(payload.Payload, index);
				index += locationidPayload.Header.PayloadLength;

				// The outer header length is set only after the whole body is written.
				C1Packet.CalculatePayloadLength(ref payload);
			}
			catch
			{
				// Any exception while building makes the method return false instead of throwing.
				success = false;
			}

			return success;
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SetPayloadData will take a payload, break out all the properties in it, and
		/// set value back to the properties in this object.
		/// </summary>
		/// <param name="payload">SPayload structure whose payload will be used to break into values and set back to properties in this object.</param>
		/// <param name="isCopy">TRUE if the values set into this object should be copied without modification. FALSE if the incoming values should be modified.</param>
		/// <param name="sendNotifications">TRUE if change notifications should be sent after set. FALSE if notifications should not be sent.</param>
		/// <returns>TRUE if the values in payload are valid, successfully set. FALSE otherwise.</returns>
		public virtual System.Boolean SetPayloadData(C1Packet.SPayload payload, System.Boolean isCopy = false, System.Boolean sendNotifications = true)
		{
			System.Boolean success = true;

			// Any other payload type returns false and leaves the object untouched.
			if (payload.Header.PayloadType == 47)
			{
				try
				{
					// With notifications off, each setter below stays silent and one combined
					// "VoipTLS" change is raised at the end instead.
					if (!sendNotifications) _SendNotification = false;
					UInt32 index = 0;
					C1Packet.SPayload sipprivatecertPayload = IxteLix.C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					// Each name is decoded as UTF-8 and goes through its setter. A name over 64
					// characters is dropped and the old value is kept.
					SipPrivateCert = System.Text.Encoding.UTF8.GetString(sipprivatecertPayload.Payload);
					C1Packet.SPayload siplocalcertPayload = IxteLix.C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					SipLocalCert = System.Text.Encoding.UTF8.GetString(siplocalcertPayload.Payload);
					C1Packet.SPayload sipcacerts1Payload = IxteLix.C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					// This writes into the array returned by the SipCACerts getter, so these
					// entries skip IsValidSipCACerts and raise no notification.
					SipCACerts[0] = System.Text.Encoding.UTF8.GetString(sipcacerts1Payload.Payload);
					C1Packet.SPayload sipcacerts2Payload = IxteLix.C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					SipCACerts[1] = System.Text.Encoding.UTF8.GetString(sipcacerts2Payload.Payload);
					C1Packet.SPayload sipcacerts3Payload = IxteLix.C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					SipCACerts[2] = System.Text.Encoding.UTF8.GetString(sipcacerts3Payload.Payload);
					C1Packet.SPayload sipcacerts4Payload = IxteLix.C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					SipCACerts[3] = System.Text.Encoding.UTF8.GetString(sipcacerts4Payload.Payload);
					C1Packet.SPayload sipcacerts5Payload = IxteLix.C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					SipCACerts[4] = System.Text.Encoding.UTF8.GetString(sipcacerts5Payload.Payload);
					// The NumCACerts setter clamps this to 0..5. It is not checked against how
					// many CA names are non-empty.
					NumCACerts = payload.Payload[index++];
					// With isCopy the incoming ID and LocationID are not applied, so this object
					// keeps its own identity and place in the hierarchy.
					if (!isCopy)
					{
						ID = BitConverter.ToUInt32(payload.Payload, (System.Int32)(index));
					}
					// The four ID bytes are skipped even when isCopy is true, so every field after
					// them is still read at the right offset.
					index += 4;
					// This read keeps the position in step with the layout that GetPayloadData
					// writes. Its value is overwritten a few lines below.
					ZippedCertsLength = BitConverter.ToUInt32(payload.Payload, (System.Int32)(index));
					index += 4;
					C1Packet.SPayload zippedcertsPayload = IxteLix.C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					// The length read from the header is replaced by the real array length before
					// ZippedCerts is assigned, because IsValidZippedCerts rejects an array longer
					// than the stored ZippedCertsLength. A length above 20971520 is clamped to
					// that maximum, and a larger array is then not stored and no exception is
					// raised.
					ZippedCertsLength = (uint)zippedcertsPayload.Payload.Length;
					ZippedCerts = zippedcertsPayload.Payload;
					// The location sub-payload is read in every case. It is applied only when
					// isCopy is false.
					C1Packet.SPayload locationidPayload = IxteLix.C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					if (!isCopy)
					{
						this.LocationID.SetPayloadData(locationidPayload, isCopy, sendNotifications);
					}
					if (!sendNotifications)
					{
						// Notifications must be turned back on before the combined event, or
						// OnPropertyChanged would suppress it.
						_SendNotification = true;
						OnPropertyChanged("VoipTLS");
					}
				}
				catch
				{
					if (!sendNotifications) { _SendNotification = true; }
					success = false;
				}
			}
			else
			{
				success = false;
			}

			return success;
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SetLocationNodes will set the locationid nodes to the incoming nodes and then
		/// append this object's ID and Type to the end.
		/// </summary>
		/// <param name="nodes">LocationID nodes that will be used to set this object's nodes.</param>
		/// <param name="addnode">TRUE if this object's ID and Type should be appended. FALSE if it should not.</param>
		public virtual void SetLocationNodes(CIDNode[] nodes, System.Boolean addNode = true)
		{
			if (addNode)
			{
				CIDNode node = new CIDNode();
				// The node captures the current ID, so ID must be set before this call. A later
				// change to ID does not update the path.
				node.ObjectID = ID;
				node.Type = OBJECTTYPE_E.VOIPTLS;
				CIDNode[] tempNodes = new CIDNode[nodes.Length + 1];

				for (int i = 0; i < nodes.Length; i++)
				{
					tempNodes[i] = nodes[i];
				}

				tempNodes[tempNodes.Length - 1] = node;

				LocationID.VersionNumber = 1;
				// Count is a byte, so a path of 256 nodes or more wraps around.
				LocationID.Count = (byte)tempNodes.Length;
				LocationID.IDNode = tempNodes;

				C1Packet.SPayload payload;
				LocationID.GetPayloadData(out payload);
				// TotalSize comes from serializing the LocationID, so it must be computed after
				// Count and IDNode are set.
				LocationID.TotalSize = payload.Header.PayloadLength;
			}
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// GetLocalObject will return the specific object corresponding to a locationid.
		/// </summary>
		/// <param name="locationid">LocationID that will be used to search for the object.</param>
		/// <returns>The object itself if found. NULL if not found.</returns>
		public virtual System.Object GetLocalObject(IxteLix.CLocationID locationid)
		{
			object result = null;
			CLocationID myLocationID = LocationID;

			// This object's path must be a prefix of the requested path. For example, with its own
			// path [A, B], a request for [A, B] returns this object, [A, B, C] goes to a child,
			// and [A, X] or [A] returns null.
			if (myLocationID.Count <= locationid.Count)
			{
				bool isEqual = true;

				for (UInt16 i = 0; i < myLocationID.Count; i++)
				{
					if (!myLocationID.IDNode[i].Equals(locationid.IDNode[i]))
					{
						isEqual = false;
						break;
					}
				}

				if (isEqual)
				{
					if (locationid.Count > myLocationID.Count)
					{
						// GetLocalObjectFromChild returns null in this class, so a longer path
						// finds nothing unless a derived class overrides it.
						result = GetLocalObjectFromChild(locationid);
					}
					else
					{
						result = this;
					}
				}
			}

			return result;
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SetLocalObject will set the specific object corresponding to a locationid to the object provided.
		/// </summary>
		/// <param name="locationid">LocationID that will be used to search for the specific object.</param>
		/// <param name="obj">Object whose values will be set to the specific object.</param>
		/// <returns>TRUE if the specific object is found. FALSE if not found.</returns>
		public virtual System.Boolean SetLocalObject(IxteLix.CLocationID locationid, System.Object obj)
		{
			bool retValue = false;
			CLocationID myLocationID = LocationID;

			if (myLocationID.Count <= locationid.Count)
			{
				bool isEqual = true;

				for (UInt16 i = 0; i < myLocationID.Count; i++)
				{
					if (!myLocationID.IDNode[i].Equals(locationid.IDNode[i]))
					{
						isEqual = false;
						break;
					}
				}

				if (isEqual)
				{
					if (locationid.Count > myLocationID.Count)
					{
						retValue = SetLocalObjectToChild(locationid, obj);
					}
					else if (obj is CVoipTLS)
					{
						// Values are applied only from a CVoipTLS at the exact path. Any other
						// type returns false.
						SetValues((CVoipTLS)obj);
						retValue = true;
					}
				}
			}

			return retValue;
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// GetValue will find a specific object based on a LocationID, and return the value
		/// of a specific property in that object.
		/// </summary>
		/// <param name="locationid">LocationID that will be used to search for a specific object.</param>
		/// <param name="propertyid">PropertyID of the specific property whose value will be returned.</param>
		/// <returns>Value of the property if the specific object and property were found. NULL otherwise.</returns>
		public virtual System.Object GetValue(CLocationID locationid, System.UInt32 propertyid)
		{
			System.Object result = null;
			System.Object obj = GetLocalObject(locationid);

			if ((obj != null) && (obj is CVoipTLS))
			{
				// These cases are the values of the matching _PropertyID statics, and an unknown
				// ID returns null. Case 61 returns the stored array itself.
				switch (propertyid)
				{
					case 59:
						result = SipPrivateCert;
						break;
					case 60:
						result = SipLocalCert;
						break;
					case 61:
						result = SipCACerts;
						break;
					case 62:
						result = NumCACerts;
						break;
					case 154:
						result = ID;
						break;
					case 65686:
						result = ZippedCertsLength;
						break;
					case 65687:
						result = ZippedCerts;
						break;
				}
			}

			return result;
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SetValue will find a specific object based on a LocationID, and set the value
		/// into a specific property in that object.
		/// </summary>
		/// <param name="locationid">LocationID that will be used to search for a specific object.</param>
		/// <param name="propertyid">PropertyID of the specific property whose value will be set.</param>
		/// <param name="value">Value to be set into the specific property inside the specific object.</param>
		/// <returns>TRUE if the value was successfully set. FALSE otherwise.</returns>
		public virtual System.Boolean SetValue(CLocationID locationid, System.UInt32 propertyid, System.Object value)
		{
			System.Boolean retValue = false;
			System.Object obj = GetLocalObject(locationid);

			if ((obj != null) && (obj is CVoipTLS))
			{
				switch (propertyid)
				{
					case 59:
						// Convert.ToString turns null into an empty string, so a null value clears
						// the name.
						SipPrivateCert = System.Convert.ToString(value);
						break;
					case 60:
						SipLocalCert = System.Convert.ToString(value);
						break;
					case 61:
						SipCACerts = (System.String[])value;
						break;
					case 62:
						NumCACerts = System.Convert.ToByte(value);
						break;
					case 154:
						ID = System.Convert.ToUInt32(value);
						break;
					case 65686:
						ZippedCertsLength = System.Convert.ToUInt32(value);
						break;
					case 65687:
						ZippedCerts = (System.Byte[])value;
						break;
				}

				// This reports true once the object is found, even if no case matched or the
				// setter ignored the value. A value of the wrong type throws InvalidCastException
				// or a conversion exception to the caller.
				retValue = true;
			}

			return retValue;
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// IsValidSipPrivateCert will check if SipPrivateCert is valid.
		/// </summary>
		/// <param name="sipprivatecert">SipPrivateCert to be checks if it is valid.</param>
		/// <returns>TRUE if valid. FALSE otherwise.</returns>
		protected System.Boolean IsValidSipPrivateCert(System.String sipprivatecert)
		{
			System.Boolean retValue = true;

			if ((sipprivatecert == null) || (sipprivatecert.Length < SipPrivateCert_Min) || (sipprivatecert.Length > SipPrivateCert_Max))
			{
				retValue = false;
			}

			return retValue;
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// IsValidSipLocalCert will check if SipLocalCert is valid.
		/// </summary>
		/// <param name="siplocalcert">SipLocalCert to be checks if it is valid.</param>
		/// <returns>TRUE if valid. FALSE otherwise.</returns>
		protected System.Boolean IsValidSipLocalCert(System.String siplocalcert)
		{
			System.Boolean retValue = true;

			if ((siplocalcert == null) || (siplocalcert.Length < SipLocalCert_Min) || (siplocalcert.Length > SipLocalCert_Max))
			{
				retValue = false;
			}

			return retValue;
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// IsValidSipCACerts will check if SipCACerts is valid.
		/// </summary>
		/// <param name="sipcacerts">SipCACerts to be checks if it is valid.</param>
		/// <returns>TRUE if valid. FALSE otherwise.</returns>
		protected System.Boolean IsValidSipCACerts(System.String sipcacerts)
		{
			System.Boolean retValue = true;

			if ((sipcacerts == null) || (sipcacerts.Length < SipCACerts_Min) || (sipcacerts.Length > SipCACerts_Max))
			{
				retValue = false;
			}

			return retValue;
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// IsValidNumCACerts will check if NumCACerts is valid.
		/// </summary>
		/// <param name="numcacerts">NumCACerts to be checks if it is valid.</param>
		/// <returns>TRUE if valid. FALSE otherwise.</returns>
		protected System.Boolean IsValidNumCACerts(System.Byte numcacerts)
		{
			System.Boolean retValue = true;

			// With an increment of 1 the modulo test never fails, so only the 0..5 range matters.
			if ((numcacerts < NumCACerts_Min) || (numcacerts > NumCACerts_Max))
			{
				retValue = false;
			}
			// We must handle the special case in which NumCACerts_Max is not divided evenly by
			// the NumCACerts_Increment amount. We check that it is only the maximum value.
			// Otherwise, the increment results in values that are not valid.
			else if ((numcacerts % NumCACerts_Increment != 0) && (numcacerts != NumCACerts_Max))
			{
				retValue = false;
			}

			return retValue;
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// IsValidID will check if ID is valid.
		/// </summary>
		/// <param name="id">ID to be checks if it is valid.</param>
		/// <returns>TRUE if valid. FALSE otherwise.</returns>
		protected System.Boolean IsValidID(System.UInt32 id)
		{
			System.Boolean retValue = true;

			if ((id < ID_Min) || (id > ID_Max))
			{
				retValue = false;
			}
			// We must handle the special case in which ID_Max is not divided evenly by
			// the ID_Increment amount. We check that it is only the maximum value.
			// Otherwise, the increment results in values that are not valid.
			else if ((id % ID_Increment != 0) && (id != ID_Max))
			{
				retValue = false;
			}

			return retValue;
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// IsValidZippedCertsLength will check if ZippedCertsLength is valid.
		/// </summary>
		/// <param name="zippedcertslength">ZippedCertsLength to be checks if it is valid.</param>
		/// <returns>TRUE if valid. FALSE otherwise.</returns>
		protected System.Boolean IsValidZippedCertsLength(System.UInt32 zippedcertslength)
		{
			System.Boolean retValue = true;

			if ((zippedcertslength < ZippedCertsLength_Min) || (zippedcertslength > ZippedCertsLength_Max))
			{
				retValue = false;
			}
			// We must handle the special case in which ZippedCertsLength_Max is not divided evenly by
			// the ZippedCertsLength_Increment amount. We check that it is only the maximum value.
			// Otherwise, the increment results in values that are not valid.
			else if ((zippedcertslength % ZippedCertsLength_Increment != 0) && (zippedcertslength != ZippedCertsLength_Max))
			{
				retValue = false;
			}

			return retValue;
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// IsValidZippedCerts will check if ZippedCerts is valid.
		/// </summary>
		/// <param name="zippedcerts">ZippedCerts to be checks if it is valid.</param>
		/// <returns>TRUE if valid. FALSE otherwise.</returns>
		protected System.Boolean IsValidZippedCerts(System.Byte[] zippedcerts)
		{
			System.Boolean retValue = true;

			// Byte Arrays are usually arranged such that we have to check against two values
			// against the length of the incoming array. The two lengths are the length of
			// the array and the maximum size property related to it.
			if ((zippedcerts.Length > _VoipTLS.ZippedCertsLength) || (zippedcerts.Length > ZippedCerts_Max))
			{
				retValue = false;
			}

			return retValue;
		}
		#endregion

		/***** DOCUMENTATION *****/
		/// <summary>
		/// LocationIDEquals will check whether two LocationIDs are equal.
		/// </summary>
		/// <param name="other">Other CLocationID object.</param>
		/// <returns>TRUE if the LocationIDs are equal. FALSE if they are not.</returns>
		public bool LocationIDEquals(CLocationID other)
		{
			return this._LocationID.Equals(other);
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// GetLocalObjectFromChild will get the local object from a child object.
		/// </summary>
		/// <param name="locationid">LocationID that will be used to look for the local object.</param>
		/// <returns>The local object itself if found. NULL if not found.</returns>
		protected virtual System.Object GetLocalObjectFromChild(IxteLix.CLocationID locationid)
		{
			return null;
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SetLocalObjectToChild will set the local object to the child.
		/// </summary>
		/// <param name="locationid">LocationID that will be used to look for the local object.</param>
		/// <param name="obj">Object whose values will be set to the local object.</param>
		/// <returns>TRUE if successfully set. FALSE otherwise.</returns>
		protected virtual System.Boolean SetLocalObjectToChild(IxteLix.CLocationID locationid, System.Object obj)
		{
			return false;
		}

		#region Members
		/// <summary>
		/// SVoipTLS defines an struct that holds the member variables, except for LocationID.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto, Pack = 1)]
		private struct SVoipTLS
		{
			public System.String SipPrivateCert;
			public System.String SipLocalCert;
			public System.String[] SipCACerts;
			public System.Byte NumCACerts;
			/// <summary>
			/// The order of these fields does not set the wire order. GetPayloadData writes each
			/// field explicitly.
			/// </summary>
			public System.UInt32 ID;
			public System.UInt32 ZippedCertsLength;
			public System.Byte[] ZippedCerts;
		}

		private CVoipTLS.SVoipTLS _VoipTLS;
		private CLocationID _LocationID = new CLocationID();
		#endregion

		#region Events
		/// <summary>
		/// PropertyChanged is fired when member variables are changed.
		/// </summary>
		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		#endregion

		#region Helper functions
		/// <summary>
		/// OnPropertyChanged is called on a successful change to a member variable.
		/// </summary>
		/// <param name="name">Name of the member variable that was changed.</param>
		protected virtual void OnPropertyChanged(string name)
		{
			// Nothing is raised while _SendNotification is false or there are no subscribers.
			if (PropertyChanged != null && _SendNotification)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion
	}
}
