/*
 * Models one box device as a settings object: its own ID and label, kept in a private struct, plus
 * twenty-one sub-block objects that each hold a group of settings. ID and RmrLabel go through
 * validating setters that raise PropertyChanged, while sub-blocks are replaced or copied without
 * any notification. Construction resets every sub-block to its defaults with its ID set to 1, and
 * the copy constructor then overwrites that state with new instances built from another box's
 * sub-blocks. The EPA methods hand a prefix, either "116,ID," or one built from the caller's, down
 * to the sub-blocks in a fixed order. SetEPAConfigString reads such lines back and routes each
 * value to the sub-block whose BlockNumber matches.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;

namespace SyneLia
{
	/// <summary>
	/// Only ID and RmrLabel raise PropertyChanged here; assigning one of the sub-block properties
	/// or calling SetValues' sub-block replacements raises nothing at this level.
	/// </summary>
	public class CBoxDev : System.ComponentModel.INotifyPropertyChanged
	{
		#region [ private struct ]
		/// <summary>
		/// Holds the box's own two values; because it is a struct kept in a field, every write in
		/// this class goes through _BoxDev directly, so no copy of it is changed by mistake.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout( System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto )]
		struct SBoxDev
		{
			public uint ID;
			public string RmrLabel;
		}		
		#endregion
		#region [ private member ]
		/// <summary>
		/// Starts as the default struct, so RmrLabel is null until the constructor assigns an empty
		/// string.
		/// </summary>
		private SBoxDev _BoxDev;
		/// <summary>
		/// Field initializers run before the constructor body, so all sub-blocks already exist when
		/// the constructor calls SetDefaultValues on them.
		/// </summary>
		private CBoxDevUNIT _BoxDevUNIT = new CBoxDevUNIT();
		private CBoxDevRSVD2 _BoxDevRSVD2 = new CBoxDevRSVD2();
		private CBoxDevRSVD3 _BoxDevRSVD3 = new CBoxDevRSVD3();
		private CBoxDevRSVD4 _BoxDevRSVD4 = new CBoxDevRSVD4();
		private CBoxDevSERIAL_PORT _BoxDevSERIAL_PORT = new CBoxDevSERIAL_PORT();
		private CBoxDevETHERNET_PORT _BoxDevETHERNET_PORT = new CBoxDevETHERNET_PORT();
		private CBoxDevDANTE _BoxDevDANTE = new CBoxDevDANTE();
		private CBoxDevNOTIFICATION _BoxDevNOTIFICATION = new CBoxDevNOTIFICATION();
		private CBoxDevVLAN_VOIP _BoxDevVLAN_VOIP = new CBoxDevVLAN_VOIP();
		private CBoxDevVOIP_CFG _BoxDevVOIP_CFG = new CBoxDevVOIP_CFG();
		private CBoxDevDSCP _BoxDevDSCP = new CBoxDevDSCP();
		private CBoxDevRSVD5 _BoxDevRSVD5 = new CBoxDevRSVD5();
		private CBoxDevAVAHI _BoxDevAVAHI = new CBoxDevAVAHI();
		private CBoxDevREPORT _BoxDevREPORT = new CBoxDevREPORT();
		private CBoxDevVOIP_PORT _BoxDevVOIP_PORT = new CBoxDevVOIP_PORT();
		private CBoxDevVOIP_CONNECT _BoxDevVOIP_CONNECT = new CBoxDevVOIP_CONNECT();
		private CBoxDevUSB_PORT _BoxDevUSB_PORT = new CBoxDevUSB_PORT();
		private CBoxDevLOCATE _BoxDevLOCATE = new CBoxDevLOCATE();
		private CBoxDevPLINK _BoxDevPLINK = new CBoxDevPLINK();
		private CBoxDevAEC_REFERENCE_BOOST _BoxDevAEC_REFERENCE_BOOST = new CBoxDevAEC_REFERENCE_BOOST();
		private CBoxDevTLS_CERTIFICATES _BoxDevTLS_CERTIFICATES = new CBoxDevTLS_CERTIFICATES();
		protected System.Collections.Generic.List<XElement> _UnknownNodes = new System.Collections.Generic.List<XElement>();
		protected System.Collections.Generic.List<XAttribute> _UnknownAttributes = new System.Collections.Generic.List<XAttribute>();
		/// <summary>
		/// When false, OnPropertyChanged raises nothing even if there are subscribers.
		/// </summary>
		private bool _SendNotification = true;
		#endregion
		#region [ Construction ]
		public CBoxDev()
		{
			// Gives the label a non-null value before any property setter or virtual method runs.
			_BoxDev.RmrLabel = string.Empty;
			// SetDefaultValues is virtual, so an override in a subclass runs here, before that
			// subclass's own constructor body.
			SetDefaultValues();
		}
		/// <summary>
		/// Builds a default box first through this(), then overwrites ID, label and every sub-block
		/// from the source; a null source throws when SetValues reads its ID.
		/// </summary>
		public CBoxDev(CBoxDev boxdev)
			: this()
		{
			SetValues( boxdev );
		}
		~CBoxDev()
		{
		}
		#endregion
		#region [ public get properties ]
		
		public	UInt32 ID
		{
			get { return _BoxDev.ID; }
			// Never rejects a value: anything above the upper bound is clamped first, so the store
			// and the PropertyChanged call always happen, even when the value is unchanged.
			set
			{
				uint new_value = (uint)value;
				// Clamps instead of refusing; for example 0xFFFFFFFF becomes 0xFFFFFF00, while
				// 0xFFFFFF00 and anything below it pass unchanged.
				if(new_value > 0xFFFFFF00) new_value = 0xFFFFFF00;
				if(new_value < 0) new_value = 0;
				// After the clamp the value is at most 0xFFFFFF00, which IsValidID accepts, so
				// this branch is always taken.
				if(IsValidID(new_value))
				{
					_BoxDev.ID = new_value;
					OnPropertyChanged( "ID" );
				}
			}
		}
		
		public	string RmrLabel
		{
			get { return _BoxDev.RmrLabel; }
			set
			{
				string new_value = (string)value;
				// A null label or one longer than 255 characters is dropped silently: the old
				// label stays and no event is raised.
				if(IsValidRmrLabel(new_value))
				{
					_BoxDev.RmrLabel = new_value;
					OnPropertyChanged( "RmrLabel" );
				}
			}
		}
		
		/// <summary>
		/// Like the other sub-block properties below, the setter stores the given value as is, with
		/// no validation, no null check and no PropertyChanged.
		/// </summary>
		public CBoxDevUNIT BoxDevUNIT
		{
			get { return _BoxDevUNIT; }
			set { _BoxDevUNIT = value; }
		}
		
		public CBoxDevRSVD2 BoxDevRSVD2
		{
			get { return _BoxDevRSVD2; }
			set { _BoxDevRSVD2 = value; }
		}
		
		public CBoxDevRSVD3 BoxDevRSVD3
		{
			get { return _BoxDevRSVD3; }
			set { _BoxDevRSVD3 = value; }
		}
		
		public CBoxDevRSVD4 BoxDevRSVD4
		{
			get { return _BoxDevRSVD4; }
			set { _BoxDevRSVD4 = value; }
		}
		
		public CBoxDevSERIAL_PORT BoxDevSERIAL_PORT
		{
			get { return _BoxDevSERIAL_PORT; }
			set { _BoxDevSERIAL_PORT = value; }
		}
		
		public CBoxDevETHERNET_PORT BoxDevETHERNET_PORT
		{
			get { return _BoxDevETHERNET_PORT; }
			set { _BoxDevETHERNET_PORT = value; }
		}
		
		public CBoxDevDANTE BoxDevDANTE
		{
			get { return _BoxDevDANTE; }
			set { _BoxDevDANTE = value; }
		}
		
		public CBoxDevNOTIFICATION BoxDevNOTIFICATION
		{
			get { return _BoxDevNOTIFICATION; }
			set { _BoxDevNOTIFICATION = value; }
		}
		
		public CBoxDevVLAN_VOIP BoxDevVLAN_VOIP
		{
			get { return _BoxDevVLAN_VOIP; }
			set { _BoxDevVLAN_VOIP = value; }
		}
		
		public CBoxDevVOIP_CFG BoxDevVOIP_CFG
		{
			get { return _BoxDevVOIP_CFG; }
			set { _BoxDevVOIP_CFG = value; }
		}
		
		public CBoxDevDSCP BoxDevDSCP
		{
			get { return _BoxDevDSCP; }
			set { _BoxDevDSCP = value; }
		}
		
		public CBoxDevRSVD5 BoxDevRSVD5
		{
			get { return _BoxDevRSVD5; }
			set { _BoxDevRSVD5 = value; }
		}
		
		public CBoxDevAVAHI BoxDevAVAHI
		{
			get { return _BoxDevAVAHI; }
			set { _BoxDevAVAHI = value; }
		}
		
		public CBoxDevREPORT BoxDevREPORT
		{
			get { return _BoxDevREPORT; }
			set { _BoxDevREPORT = value; }
		}
		
		public CBoxDevVOIP_PORT BoxDevVOIP_PORT
		{
			get { return _BoxDevVOIP_PORT; }
			set { _BoxDevVOIP_PORT = value; }
		}
		
		public CBoxDevVOIP_CONNECT BoxDevVOIP_CONNECT
		{
			get { return _BoxDevVOIP_CONNECT; }
			set { _BoxDevVOIP_CONNECT = value; }
		}
		
		public CBoxDevUSB_PORT BoxDevUSB_PORT
		{
			get { return _BoxDevUSB_PORT; }
			set { _BoxDevUSB_PORT = value; }
		}
		
		public CBoxDevLOCATE BoxDevLOCATE
		{
			get { return _BoxDevLOCATE; }
			set { _BoxDevLOCATE = value; }
		}
		
		public CBoxDevPLINK BoxDevPLINK
		{
			get { return _BoxDevPLINK; }
			set { _BoxDevPLINK = value; }
		}
		
		public CBoxDevAEC_REFERENCE_BOOST BoxDevAEC_REFERENCE_BOOST
		{
			get { return _BoxDevAEC_REFERENCE_BOOST; }
			set { _BoxDevAEC_REFERENCE_BOOST = value; }
		}
		
		public CBoxDevTLS_CERTIFICATES BoxDevTLS_CERTIFICATES
		{
			get { return _BoxDevTLS_CERTIFICATES; }
			set { _BoxDevTLS_CERTIFICATES = value; }
		}
		#endregion
		#region [ public get EPA properties ]
		
		/// <summary>
		/// Fixed EPA metadata for the box's own parameters; GetEPAPayloadLength reports
		/// ID_MaxParameterSize, so it yields "0".
		/// </summary>
		public static uint ID_ParameterNumber
		{
			get { return 0; }
		}
		
		public static uint ID_MaxParameterSize
		{
			get { return 0; }
		}
		
		public static uint ID_PropertyID
		{
			get { return 3868; }
		}
		
		public static uint RmrLabel_ParameterNumber
		{
			get { return 0; }
		}
		
		public static uint RmrLabel_MaxParameterSize
		{
			get { return 0; }
		}
		
		public static uint RmrLabel_PropertyID
		{
			get { return 65538; }
		}
		#endregion		
		#region [ public method ]
		/// <summary>
		/// Resets in place: the existing sub-block instances are kept and reset, unlike SetValues,
		/// which replaces them.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			// Goes through the property setters, so PropertyChanged fires for ID and RmrLabel if
			// anyone is already subscribed.
			ID = 0;
			RmrLabel = "";
			BoxDevUNIT.SetDefaultValues();
			// Each sub-block's ID is set after its reset so that the block's own defaults cannot
			// overwrite it; every sub-block ends up with ID 1.
			BoxDevUNIT.ID = 1;
			BoxDevRSVD2.SetDefaultValues();
			BoxDevRSVD2.ID = 1;
			BoxDevRSVD3.SetDefaultValues();
			BoxDevRSVD3.ID = 1;
			BoxDevRSVD4.SetDefaultValues();
			BoxDevRSVD4.ID = 1;
			BoxDevSERIAL_PORT.SetDefaultValues();
			BoxDevSERIAL_PORT.ID = 1;
			BoxDevETHERNET_PORT.SetDefaultValues();
			BoxDevETHERNET_PORT.ID = 1;
			BoxDevDANTE.SetDefaultValues();
			BoxDevDANTE.ID = 1;
			BoxDevNOTIFICATION.SetDefaultValues();
			BoxDevNOTIFICATION.ID = 1;
			BoxDevVLAN_VOIP.SetDefaultValues();
			BoxDevVLAN_VOIP.ID = 1;
			BoxDevVOIP_CFG.SetDefaultValues();
			BoxDevVOIP_CFG.ID = 1;
			BoxDevDSCP.SetDefaultValues();
			BoxDevDSCP.ID = 1;
			BoxDevRSVD5.SetDefaultValues();
			BoxDevRSVD5.ID = 1;
			BoxDevAVAHI.SetDefaultValues();
			BoxDevAVAHI.ID = 1;
			BoxDevREPORT.SetDefaultValues();
			BoxDevREPORT.ID = 1;
			BoxDevVOIP_PORT.SetDefaultValues();
			BoxDevVOIP_PORT.ID = 1;
			BoxDevVOIP_CONNECT.SetDefaultValues();
			BoxDevVOIP_CONNECT.ID = 1;
			BoxDevUSB_PORT.SetDefaultValues();
			BoxDevUSB_PORT.ID = 1;
			BoxDevLOCATE.SetDefaultValues();
			BoxDevLOCATE.ID = 1;
			BoxDevPLINK.SetDefaultValues();
			BoxDevPLINK.ID = 1;
			BoxDevAEC_REFERENCE_BOOST.SetDefaultValues();
			BoxDevAEC_REFERENCE_BOOST.ID = 1;
			BoxDevTLS_CERTIFICATES.SetDefaultValues();
			BoxDevTLS_CERTIFICATES.ID = 1;
		}
		/// <summary>
		/// ID and RmrLabel pass through their setters, so an over-long source label leaves this
		/// box's label unchanged; each sub-block is replaced by a new instance built from the
		/// source's, not by the source's own instance.
		/// </summary>
		public void SetValues(CBoxDev boxdev)
		{
			ID = boxdev.ID;
			RmrLabel = boxdev.RmrLabel;
			BoxDevUNIT = new CBoxDevUNIT(boxdev.BoxDevUNIT);
			BoxDevRSVD2 = new CBoxDevRSVD2(boxdev.BoxDevRSVD2);
			BoxDevRSVD3 = new CBoxDevRSVD3(boxdev.BoxDevRSVD3);
			BoxDevRSVD4 = new CBoxDevRSVD4(boxdev.BoxDevRSVD4);
			BoxDevSERIAL_PORT = new CBoxDevSERIAL_PORT(boxdev.BoxDevSERIAL_PORT);
			BoxDevETHERNET_PORT = new CBoxDevETHERNET_PORT(boxdev.BoxDevETHERNET_PORT);
			BoxDevDANTE = new CBoxDevDANTE(boxdev.BoxDevDANTE);
			BoxDevNOTIFICATION = new CBoxDevNOTIFICATION(boxdev.BoxDevNOTIFICATION);
			BoxDevVLAN_VOIP = new CBoxDevVLAN_VOIP(boxdev.BoxDevVLAN_VOIP);
			BoxDevVOIP_CFG = new CBoxDevVOIP_CFG(boxdev.BoxDevVOIP_CFG);
			BoxDevDSCP = new CBoxDevDSCP(boxdev.BoxDevDSCP);
			BoxDevRSVD5 = new CBoxDevRSVD5(boxdev.BoxDevRSVD5);
			BoxDevAVAHI = new CBoxDevAVAHI(boxdev.BoxDevAVAHI);
			BoxDevREPORT = new CBoxDevREPORT(boxdev.BoxDevREPORT);
			BoxDevVOIP_PORT = new CBoxDevVOIP_PORT(boxdev.BoxDevVOIP_PORT);
			BoxDevVOIP_CONNECT = new CBoxDevVOIP_CONNECT(boxdev.BoxDevVOIP_CONNECT);
			BoxDevUSB_PORT = new CBoxDevUSB_PORT(boxdev.BoxDevUSB_PORT);
			BoxDevLOCATE = new CBoxDevLOCATE(boxdev.BoxDevLOCATE);
			BoxDevPLINK = new CBoxDevPLINK(boxdev.BoxDevPLINK);
			BoxDevAEC_REFERENCE_BOOST = new CBoxDevAEC_REFERENCE_BOOST(boxdev.BoxDevAEC_REFERENCE_BOOST);
			BoxDevTLS_CERTIFICATES = new CBoxDevTLS_CERTIFICATES(boxdev.BoxDevTLS_CERTIFICATES);
		}
		/// <summary>
		/// Compares the raw struct fields and then each sub-block in declaration order, stopping at
		/// the first difference; an object of another type is never equal.
		/// </summary>
		public override bool Equals(object other)
		{
			return other is CBoxDev
				 && _BoxDev.ID == ((CBoxDev)other)._BoxDev.ID
				 && _BoxDev.RmrLabel == ((CBoxDev)other)._BoxDev.RmrLabel
				 && _BoxDevUNIT.Equals( ((CBoxDev)other)._BoxDevUNIT )
				 && _BoxDevRSVD2.Equals( ((CBoxDev)other)._BoxDevRSVD2 )
				 && _BoxDevRSVD3.Equals( ((CBoxDev)other)._BoxDevRSVD3 )
				 && _BoxDevRSVD4.Equals( ((CBoxDev)other)._BoxDevRSVD4 )
				 && _BoxDevSERIAL_PORT.Equals( ((CBoxDev)other)._BoxDevSERIAL_PORT )
				 && _BoxDevETHERNET_PORT.Equals( ((CBoxDev)other)._BoxDevETHERNET_PORT )
				 && _BoxDevDANTE.Equals( ((CBoxDev)other)._BoxDevDANTE )
				 && _BoxDevNOTIFICATION.Equals( ((CBoxDev)other)._BoxDevNOTIFICATION )
				 && _BoxDevVLAN_VOIP.Equals( ((CBoxDev)other)._BoxDevVLAN_VOIP )
				 && _BoxDevVOIP_CFG.Equals( ((CBoxDev)other)._BoxDevVOIP_CFG )
				 && _BoxDevDSCP.Equals( ((CBoxDev)other)._BoxDevDSCP )
				 && _BoxDevRSVD5.Equals( ((CBoxDev)other)._BoxDevRSVD5 )
				 && _BoxDevAVAHI.Equals( ((CBoxDev)other)._BoxDevAVAHI )
				 && _BoxDevREPORT.Equals( ((CBoxDev)other)._BoxDevREPORT )
				 && _BoxDevVOIP_PORT.Equals( ((CBoxDev)other)._BoxDevVOIP_PORT )
				 && _BoxDevVOIP_CONNECT.Equals( ((CBoxDev)other)._BoxDevVOIP_CONNECT )
				 && _BoxDevUSB_PORT.Equals( ((CBoxDev)other)._BoxDevUSB_PORT )
				 && _BoxDevLOCATE.Equals( ((CBoxDev)other)._BoxDevLOCATE )
				 && _BoxDevPLINK.Equals( ((CBoxDev)other)._BoxDevPLINK )
				 && _BoxDevAEC_REFERENCE_BOOST.Equals( ((CBoxDev)other)._BoxDevAEC_REFERENCE_BOOST )
				 && _BoxDevTLS_CERTIFICATES.Equals( ((CBoxDev)other)._BoxDevTLS_CERTIFICATES )
			;
		}
		/// <summary>
		/// Uses only the ID, which keeps equal boxes' hashes equal; boxes that differ only in label
		/// or sub-blocks share a hash, and changing ID while a box sits in a hashed collection
		/// changes its hash.
		/// </summary>
		public override int GetHashCode() { return ID.GetHashCode(); }
		/// <summary>
		/// True only when both checks pass.
		/// </summary>
		public virtual bool IsValid()
		{
			// Checks the stored fields directly; none of the sub-blocks are validated here.
			return IsValidID(_BoxDev.ID) &&
				IsValidRmrLabel(_BoxDev.RmrLabel);
		}
        public virtual void GetEPAConfigString( ref string configString )
        {
            // With ID 5 the prefix is "116,5,", and every call below receives this same prefix.
            string configBeginning = string.Format( "{0},{1},", (ushort)116, ID );
            // The box's own overload runs first and writes nothing unless a subclass overrides it;
            // the sub-blocks then follow in the same order as the cases in GetEPAMacroString, 1
            // through 21.
            GetEPAConfigString( configBeginning, ref configString );
            _BoxDevUNIT.GetEPAConfigString( configBeginning, ref configString );
            _BoxDevRSVD2.GetEPAConfigString( configBeginning, ref configString );
            _BoxDevRSVD3.GetEPAConfigString( configBeginning, ref configString );
            _BoxDevRSVD4.GetEPAConfigString( configBeginning, ref configString );
            _BoxDevSERIAL_PORT.GetEPAConfigString( configBeginning, ref configString );
            _BoxDevETHERNET_PORT.GetEPAConfigString( configBeginning, ref configString );
            _BoxDevDANTE.GetEPAConfigString( configBeginning, ref configString );
            _BoxDevNOTIFICATION.GetEPAConfigString( configBeginning, ref configString );
            _BoxDevVLAN_VOIP.GetEPAConfigString( configBeginning, ref configString );
            _BoxDevVOIP_CFG.GetEPAConfigString( configBeginning, ref configString );
            _BoxDevDSCP.GetEPAConfigString( configBeginning, ref configString );
            _BoxDevRSVD5.GetEPAConfigString( configBeginning, ref configString );
            _BoxDevAVAHI.GetEPAConfigString( configBeginning, ref configString );
            _BoxDevREPORT.GetEPAConfigString( configBeginning, ref configString );
            _BoxDevVOIP_PORT.GetEPAConfigString( configBeginning, ref configString );
            _BoxDevVOIP_CONNECT.GetEPAConfigString( configBeginning, ref configString );
            _BoxDevUSB_PORT.GetEPAConfigString( configBeginning, ref configString );
            _BoxDevLOCATE.GetEPAConfigString( configBeginning, ref configString );
            _BoxDevPLINK.GetEPAConfigString( configBeginning, ref configString );
            _BoxDevAEC_REFERENCE_BOOST.GetEPAConfigString( configBeginning, ref configString );
            _BoxDevTLS_CERTIFICATES.GetEPAConfigString( configBeginning, ref configString );
        }
        /// <summary>
        /// Empty here, so the ID and label contribute no config lines of their own.
        /// </summary>
        public virtual void GetEPAConfigString( string configBeginning, ref string configString )
        {
		}
        public virtual void GetEPAGroupConfigString( ref string configString )
        {
            // Replaces configString rather than adding to it, and has no trailing comma: ID 5
            // gives "116,5".
            configString = string.Format("{0},{1}", (ushort)116, ID );
        }
        public virtual void GetEPAMacroString( string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring )
        {
            // Cleared first so that any sub-block number without a case, including 116, leaves an
            // empty result.
            macrostring = string.Empty;
            // With prefix "P", sub-block 3 and parameter 2, the sub-block receives "P,3,2,".
            string _prefix = string.Format( "{0},{1},{2},", prefix, subBlockNumber, parameterNumber );
            // The routing uses the number passed in; the cases map 1 through 21 to the sub-blocks
            // in field order.
            switch( subBlockNumber )
            {
                // The box's own block number has nothing to report, so the string stays empty.
                case (ushort)116: break;
                case (ushort)1: _BoxDevUNIT.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
                case (ushort)2: _BoxDevRSVD2.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
                case (ushort)3: _BoxDevRSVD3.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
                case (ushort)4: _BoxDevRSVD4.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
                case (ushort)5: _BoxDevSERIAL_PORT.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
                case (ushort)6: _BoxDevETHERNET_PORT.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
                case (ushort)7: _BoxDevDANTE.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
                case (ushort)8: _BoxDevNOTIFICATION.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
                case (ushort)9: _BoxDevVLAN_VOIP.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
                case (ushort)10: _BoxDevVOIP_CFG.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
                case (ushort)11: _BoxDevDSCP.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
                case (ushort)12: _BoxDevRSVD5.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
                case (ushort)13: _BoxDevAVAHI.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
                case (ushort)14: _BoxDevREPORT.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
                case (ushort)15: _BoxDevVOIP_PORT.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
                case (ushort)16: _BoxDevVOIP_CONNECT.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
                case (ushort)17: _BoxDevUSB_PORT.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
                case (ushort)18: _BoxDevLOCATE.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
                case (ushort)19: _BoxDevPLINK.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
                case (ushort)20: _BoxDevAEC_REFERENCE_BOOST.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
                case (ushort)21: _BoxDevTLS_CERTIFICATES.GetEPAMacroString( _prefix, subBlockNumber, parameterNumber, ref macrostring ); break;
				default: break;
            }
        }
		public virtual void GetEPAPayloadLength( ref string payloadLength )
		{
            // ID_MaxParameterSize is 0, so payloadLength is always "0".
            uint payloadSize = ID_MaxParameterSize;
			payloadLength = string.Format( "{0}", payloadSize );
		}
        /// <summary>
        /// Empty: payload keeps whatever the caller passed in.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
		{
		}
        /// <summary>
        /// Empty: the payload is ignored and nothing changes.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
		{
		}
		#endregion
		#region [ protected method ]
		
		/// <summary>
		/// Accepts exactly 0 through 0xFFFFFF00; for example, 0xFFFFFF01 returns false.
		/// </summary>
		protected bool IsValidID(uint id)
		{
			bool return_value = true;

			if (id < 0 || id > 0xFFFFFF00)
			{
				return_value = false;
			}
			else if (0xFFFFFF00 != id && (uint)(((uint)id - 0) % 1) != 0)
			{
				return_value = false;
			}
			return return_value;
		}
		
		/// <summary>
		/// An empty string is valid; a 255-character label passes, while a 256-character one fails,
		/// and so does null.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool return_value = true;

			if (rmrlabel == null || 255 < rmrlabel.Length || 0 > rmrlabel.Length)
			{
				return_value = false;
			}
			return return_value;
		}
		#endregion
		#region [ public IsEquals function ]
		
		/// <summary>
		/// Compares only this one sub-block with the given instance; the rest of the box is
		/// ignored, as with each of the helpers below.
		/// </summary>
		public bool BoxDevUNITEquals( CBoxDevUNIT other )
		{
			return this._BoxDevUNIT.Equals( other );
		}
		
		public bool BoxDevRSVD2Equals( CBoxDevRSVD2 other )
		{
			return this._BoxDevRSVD2.Equals( other );
		}
		
		public bool BoxDevRSVD3Equals( CBoxDevRSVD3 other )
		{
			return this._BoxDevRSVD3.Equals( other );
		}
		
		public bool BoxDevRSVD4Equals( CBoxDevRSVD4 other )
		{
			return this._BoxDevRSVD4.Equals( other );
		}
		
		public bool BoxDevSERIAL_PORTEquals( CBoxDevSERIAL_PORT other )
		{
			return this._BoxDevSERIAL_PORT.Equals( other );
		}
		
		public bool BoxDevETHERNET_PORTEquals( CBoxDevETHERNET_PORT other )
		{
			return this._BoxDevETHERNET_PORT.Equals( other );
		}
		
		public bool BoxDevDANTEEquals( CBoxDevDANTE other )
		{
			return this._BoxDevDANTE.Equals( other );
		}
		
		public bool BoxDevNOTIFICATIONEquals( CBoxDevNOTIFICATION other )
		{
			return this._BoxDevNOTIFICATION.Equals( other );
		}
		
		public bool BoxDevVLAN_VOIPEquals( CBoxDevVLAN_VOIP other )
		{
			return this._BoxDevVLAN_VOIP.Equals( other );
		}
		
		public bool BoxDevVOIP_CFGEquals( CBoxDevVOIP_CFG other )
		{
			return this._BoxDevVOIP_CFG.Equals( other );
		}
		
		public bool BoxDevDSCPEquals( CBoxDevDSCP other )
		{
			return this._BoxDevDSCP.Equals( other );
		}
		
		public bool BoxDevRSVD5Equals( CBoxDevRSVD5 other )
		{
			return this._BoxDevRSVD5.Equals( other );
		}
		
		public bool BoxDevAVAHIEquals( CBoxDevAVAHI other )
		{
			return this._BoxDevAVAHI.Equals( other );
		}
		
		public bool BoxDevREPORTEquals( CBoxDevREPORT other )
		{
			return this._BoxDevREPORT.Equals( other );
		}
		
		public bool BoxDevVOIP_PORTEquals( CBoxDevVOIP_PORT other )
		{
			return this._BoxDevVOIP_PORT.Equals( other );
		}
		
		public bool BoxDevVOIP_CONNECTEquals( CBoxDevVOIP_CONNECT other )
		{
			return this._BoxDevVOIP_CONNECT.Equals( other );
		}
		
		public bool BoxDevUSB_PORTEquals( CBoxDevUSB_PORT other )
		{
			return this._BoxDevUSB_PORT.Equals( other );
		}
		
		public bool BoxDevLOCATEEquals( CBoxDevLOCATE other )
		{
			return this._BoxDevLOCATE.Equals( other );
		}
		
		public bool BoxDevPLINKEquals( CBoxDevPLINK other )
		{
			return this._BoxDevPLINK.Equals( other );
		}
		
		public bool BoxDevAEC_REFERENCE_BOOSTEquals( CBoxDevAEC_REFERENCE_BOOST other )
		{
			return this._BoxDevAEC_REFERENCE_BOOST.Equals( other );
		}
		
		public bool BoxDevTLS_CERTIFICATESEquals( CBoxDevTLS_CERTIFICATES other )
		{
			return this._BoxDevTLS_CERTIFICATES.Equals( other );
		}
		#endregion
		#region [ EventHandler ]
	  public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
	  /// <summary>
	  /// Raises the event only when there is at least one subscriber and notifications are enabled.
	  /// </summary>
	  protected virtual void OnPropertyChanged(string name)
	  {
		 if( this.PropertyChanged != null && _SendNotification == true )
		 {
			this.PropertyChanged( this, new System.ComponentModel.PropertyChangedEventArgs( name ) );
		 }
	  }	
		#endregion
		#region [ EPA read back ]
		/// <summary>
		/// Reads back the lines GetEPAConfigString writes, "116,ID,sub-block,parameter,value": the
		/// ID and each value into its sub-block. Lines of another block are passed over; it returns
		/// false when a line names a sub-block or parameter this box does not configure.
		/// </summary>
		public virtual bool SetEPAConfigString( string configString )
		{
			// Same order as the fields, but the lookup below matches each block by its
			// BlockNumber, not by its position here.
			CParameterBlock[] blocks = { _BoxDevUNIT, _BoxDevRSVD2, _BoxDevRSVD3, _BoxDevRSVD4, _BoxDevSERIAL_PORT, _BoxDevETHERNET_PORT, _BoxDevDANTE,
				_BoxDevNOTIFICATION, _BoxDevVLAN_VOIP, _BoxDevVOIP_CFG, _BoxDevDSCP, _BoxDevRSVD5, _BoxDevAVAHI, _BoxDevREPORT, _BoxDevVOIP_PORT,
				_BoxDevVOIP_CONNECT, _BoxDevUSB_PORT, _BoxDevLOCATE, _BoxDevPLINK, _BoxDevAEC_REFERENCE_BOOST, _BoxDevTLS_CERTIFICATES };
			bool known = true;
			// Accepts both CRLF and LF line ends and skips blank lines.
			foreach( string line in configString.Split( new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries ) )
			{
				// The limit of 5 keeps commas inside the value: "116,5,3,2,a,b" gives "a,b" as
				// fields[4].
				string[] fields = line.Split( new[] { ',' }, 5 );
				// Lines with fewer than five fields or another leading number are passed over
				// without affecting the result.
				if( fields.Length == 5 && fields[0] == "116" )
				{
					// Each matching line sets the ID again, so the last such line wins, and the
					// setter clamps values above 0xFFFFFF00; uint.Parse throws on text that is not
					// a number or that does not fit.
					ID = uint.Parse( fields[1] );
					// Compares text, so "3" matches block 3 but "03" does not.
					CParameterBlock block = Array.Find( blocks, b => b.BlockNumber.ToString() == fields[2] );
					// &= always evaluates the right side, so later lines are still applied after a
					// failure, but once known is false it stays false; with no matching block,
					// SetEPAConfigValue is not called, and ushort.Parse throws on a parameter
					// above 65535.
					known &= block != null && block.SetEPAConfigValue( ushort.Parse( fields[3] ), fields[4] );
				}
			}
			// An empty string, or one with no "116" lines, returns true.
			return known;
		}
		#endregion
	}
}
