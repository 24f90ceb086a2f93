/*
 * Holds one node's option settings: a numeric ID and a text label kept in a private struct, plus a
 * fixed set of option-group objects that each have their own defaults, copy constructor, Equals
 * and EPA string methods. Field initializers create every group, and then the constructor's
 * SetDefaultValues resets each group and gives it ID 1. The copy constructor runs that same reset
 * and then SetValues replaces every group with a new object built from the source. The ID and
 * RmrLabel setters clamp or check their input and raise PropertyChanged, while the group setters
 * only swap the reference. For EPA output, one prefix built from the node-options sub-block and
 * the ID is handed to every group in a fixed order, and macro requests are routed to the single
 * group that matches a sub-block number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace EvveTor
{
  /// <summary>
  /// Implements INotifyPropertyChanged only for ID and RmrLabel. Replacing an option group through
  /// its property raises no event.
  /// </summary>
  public class CBoxDev : INotifyPropertyChanged
  {
    #region Constructor, Destructor

    /// <summary>
    /// Field initializers have already run when this body starts, so every option group exists
    /// before SetDefaultValues touches it.
    /// </summary>
    public CBoxDev()
    {
      // The struct's string field starts as null, so it gets an empty string before any property
      // or virtual call can read it.
      _BoxDev.RmrLabel = string.Empty;
      // The method is virtual, so a subclass override runs here, before that subclass's own
      // constructor body.
      SetDefaultValues();
    }
    
    /// <summary>
    /// this() runs first, so the new object starts fully defaulted and only then takes the source's
    /// values.
    /// </summary>
    public CBoxDev(CBoxDev boxdev) : this()
    {
      // Copies the ID and label through their setters, so clamping, validation and change events
      // all apply. Each group then becomes a new object built from the source's group, so the two
      // CBoxDev instances do not share group instances.
      SetValues(boxdev);
    }

    ~CBoxDev()
    {
    }

    #endregion

    // Properties
 
    public uint ID
    {
      // Reads the ID straight from the backing struct. It is 0 after construction.
      get
      {
        return _BoxDev.ID;
      }
      set
      {
        uint localvalue = value;
        
        // Out-of-range values are clamped rather than rejected. Setting 4294967295 stores
        // 4294967040.
        if (localvalue > 4294967040)
          localvalue = 4294967040;
        if (localvalue < 0)
          localvalue = 0;

        // After the clamp the value lies within the range that IsValidID accepts, so the store and
        // the "ID" notification go ahead.
        if (IsValidID(localvalue))
        {
          _BoxDev.ID = localvalue;
          OnPropertyChanged("ID");
        }
      }
    }

    public string RmrLabel
    {
      get
      {
        return _BoxDev.RmrLabel;
      }
      set
      {
        string localvalue = value;

        // A rejected label leaves the old value in place and raises no event. A 256-character
        // string is ignored, while an empty string is accepted.
        if (IsValidRmrLabel(localvalue))
        {
          _BoxDev.RmrLabel = localvalue;
          OnPropertyChanged("RmrLabel");
        }
      }
    }

    /// <summary>
    /// This and each of the group properties below hand out and replace the live group object
    /// without copying it. Changes made through the returned reference show up in Equals and the
    /// EPA output of this instance.
    /// </summary>
    public CBoxDevUNIT BoxDevUNIT
    {
      get
      {
        return _BoxDevUNIT;
      }
      set
      {
        _BoxDevUNIT = value;
      }
    }

    public CBoxDevRSVD2 BoxDevRSVD2
    {
      get
      {
        return _BoxDevRSVD2;
      }
      set
      {
        _BoxDevRSVD2 = value;
      }
    }

    public CBoxDevRSVD3 BoxDevRSVD3
    {
      get
      {
        return _BoxDevRSVD3;
      }
      set
      {
        _BoxDevRSVD3 = value;
      }
    }

    public CBoxDevRSVD4 BoxDevRSVD4
    {
      get
      {
        return _BoxDevRSVD4;
      }
      set
      {
        _BoxDevRSVD4 = value;
      }
    }

    public CBoxDevSERIAL_PORT BoxDevSERIAL_PORT
    {
      get
      {
        return _BoxDevSERIAL_PORT;
      }
      set
      {
        _BoxDevSERIAL_PORT = value;
      }
    }

    public CBoxDevETHERNET_PORT BoxDevETHERNET_PORT
    {
      get
      {
        return _BoxDevETHERNET_PORT;
      }
      set
      {
        _BoxDevETHERNET_PORT = value;
      }
    }

    public CBoxDevDANTE BoxDevDANTE
    {
      get
      {
        return _BoxDevDANTE;
      }
      set
      {
        _BoxDevDANTE = value;
      }
    }

    public CBoxDevNOTIFICATION BoxDevNOTIFICATION
    {
      get
      {
        return _BoxDevNOTIFICATION;
      }
      set
      {
        _BoxDevNOTIFICATION = value;
      }
    }

    public CBoxDevVLAN_VOIP BoxDevVLAN_VOIP
    {
      get
      {
        return _BoxDevVLAN_VOIP;
      }
      set
      {
        _BoxDevVLAN_VOIP = value;
      }
    }

    public CBoxDevVOIP_CFG BoxDevVOIP_CFG
    {
      get
      {
        return _BoxDevVOIP_CFG;
      }
      set
      {
        _BoxDevVOIP_CFG = value;
      }
    }

    public CBoxDevDSCP BoxDevDSCP
    {
      get
      {
        return _BoxDevDSCP;
      }
      set
      {
        _BoxDevDSCP = value;
      }
    }

    public CBoxDevRSVD5 BoxDevRSVD5
    {
      get
      {
        return _BoxDevRSVD5;
      }
      set
      {
        _BoxDevRSVD5 = value;
      }
    }

    public CBoxDevAVAHI BoxDevAVAHI
    {
      get
      {
        return _BoxDevAVAHI;
      }
      set
      {
        _BoxDevAVAHI = value;
      }
    }

    public CBoxDevREPORT BoxDevREPORT
    {
      get
      {
        return _BoxDevREPORT;
      }
      set
      {
        _BoxDevREPORT = value;
      }
    }

    public CBoxDevVOIP_PORT BoxDevVOIP_PORT
    {
      get
      {
        return _BoxDevVOIP_PORT;
      }
      set
      {
        _BoxDevVOIP_PORT = value;
      }
    }

    public CBoxDevVOIP_CONNECT BoxDevVOIP_CONNECT
    {
      get
      {
        return _BoxDevVOIP_CONNECT;
      }
      set
      {
        _BoxDevVOIP_CONNECT = value;
      }
    }

    public CBoxDevUSB_PORT BoxDevUSB_PORT
    {
      get
      {
        return _BoxDevUSB_PORT;
      }
      set
      {
        _BoxDevUSB_PORT = value;
      }
    }

    public CBoxDevLOCATE BoxDevLOCATE
    {
      get
      {
        return _BoxDevLOCATE;
      }
      set
      {
        _BoxDevLOCATE = value;
      }
    }

    public CBoxDevPLINK BoxDevPLINK
    {
      get
      {
        return _BoxDevPLINK;
      }
      set
      {
        _BoxDevPLINK = value;
      }
    }

    public CBoxDevAEC_REFERENCE_BOOST BoxDevAEC_REFERENCE_BOOST
    {
      get
      {
        return _BoxDevAEC_REFERENCE_BOOST;
      }
      set
      {
        _BoxDevAEC_REFERENCE_BOOST = value;
      }
    }

    public CBoxDevTLS_CERTIFICATES BoxDevTLS_CERTIFICATES
    {
      get
      {
        return _BoxDevTLS_CERTIFICATES;
      }
      set
      {
        _BoxDevTLS_CERTIFICATES = value;
      }
    }

    public CBoxDevTEMP BoxDevTEMP
    {
      get
      {
        return _BoxDevTEMP;
      }
      set
      {
        _BoxDevTEMP = value;
      }
    }

    public CBoxDevFAN BoxDevFAN
    {
      get
      {
        return _BoxDevFAN;
      }
      set
      {
        _BoxDevFAN = value;
      }
    }

    public CBoxDevCOMTST BoxDevCOMTST
    {
      get
      {
        return _BoxDevCOMTST;
      }
      set
      {
        _BoxDevCOMTST = value;
      }
    }

    #region Parameter Properties

    /// <summary>
    /// These static constants identify the ID and the label at the parameter level. They are fixed
    /// for the class and do not depend on any instance.
    /// </summary>
    public static uint ID_ParameterNumber
    {
      get
      {
        return 0;
      }
    }
    
    /// <summary>
    /// GetEPAPayloadLength reads this value, so that method reports "0".
    /// </summary>
    public static uint ID_MaxParameterSize
    {
      get
      {
        return 0;
      }
    }
    
    public static uint ID_PropertyID
    {
      get
      {
        return 0x1369;
      }
    }
    
    /// <summary>
    /// The label uses the same parameter number and size as the ID. Only its property identifier
    /// differs.
    /// </summary>
    public static uint RmrLabel_ParameterNumber
    {
      get
      {
        return 0;
      }
    }
    
    public static uint RmrLabel_MaxParameterSize
    {
      get
      {
        return 0;
      }
    }
    
    public static uint RmrLabel_PropertyID
    {
      get
      {
        return 0x10002;
      }
    }
    
    #endregion Parameter Properties

    #region Default Setting

    /// <summary>
    /// The ID and the label are reset through their setters, so a handler that is already attached
    /// sees "ID" and "RmrLabel" change events. During construction no handler can be attached yet.
    /// </summary>
    public virtual void SetDefaultValues()
    {
      ID = 0;
      RmrLabel = @"";
      // Each group is reset first and then gets ID 1. Whatever ID the group's own reset leaves
      // behind is replaced, so swapping the two calls would change the result.
      BoxDevUNIT.SetDefaultValues();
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
      BoxDevTEMP.SetDefaultValues();
      BoxDevTEMP.ID = 1;
      BoxDevFAN.SetDefaultValues();
      BoxDevFAN.ID = 1;
      BoxDevCOMTST.SetDefaultValues();
      BoxDevCOMTST.ID = 1;
    }

    #endregion Default Setting

    #region Object Management

    /// <summary>
    /// Expects a non-null source whose groups are all set, because every line dereferences boxdev.
    /// Groups are rebuilt through their copy constructors instead of assigning the source's
    /// references.
    /// </summary>
    public void SetValues(CBoxDev boxdev)
    {
      ID = boxdev.ID;
      RmrLabel = boxdev.RmrLabel;
      BoxDevUNIT =  new CBoxDevUNIT(boxdev.BoxDevUNIT);
      BoxDevRSVD2 =  new CBoxDevRSVD2(boxdev.BoxDevRSVD2);
      BoxDevRSVD3 =  new CBoxDevRSVD3(boxdev.BoxDevRSVD3);
      BoxDevRSVD4 =  new CBoxDevRSVD4(boxdev.BoxDevRSVD4);
      BoxDevSERIAL_PORT =  new CBoxDevSERIAL_PORT(boxdev.BoxDevSERIAL_PORT);
      BoxDevETHERNET_PORT =  new CBoxDevETHERNET_PORT(boxdev.BoxDevETHERNET_PORT);
      BoxDevDANTE =  new CBoxDevDANTE(boxdev.BoxDevDANTE);
      BoxDevNOTIFICATION =  new CBoxDevNOTIFICATION(boxdev.BoxDevNOTIFICATION);
      BoxDevVLAN_VOIP =  new CBoxDevVLAN_VOIP(boxdev.BoxDevVLAN_VOIP);
      BoxDevVOIP_CFG =  new CBoxDevVOIP_CFG(boxdev.BoxDevVOIP_CFG);
      BoxDevDSCP =  new CBoxDevDSCP(boxdev.BoxDevDSCP);
      BoxDevRSVD5 =  new CBoxDevRSVD5(boxdev.BoxDevRSVD5);
      BoxDevAVAHI =  new CBoxDevAVAHI(boxdev.BoxDevAVAHI);
      BoxDevREPORT =  new CBoxDevREPORT(boxdev.BoxDevREPORT);
      BoxDevVOIP_PORT =  new CBoxDevVOIP_PORT(boxdev.BoxDevVOIP_PORT);
      BoxDevVOIP_CONNECT =  new CBoxDevVOIP_CONNECT(boxdev.BoxDevVOIP_CONNECT);
      BoxDevUSB_PORT =  new CBoxDevUSB_PORT(boxdev.BoxDevUSB_PORT);
      BoxDevLOCATE =  new CBoxDevLOCATE(boxdev.BoxDevLOCATE);
      BoxDevPLINK =  new CBoxDevPLINK(boxdev.BoxDevPLINK);
      BoxDevAEC_REFERENCE_BOOST =  new CBoxDevAEC_REFERENCE_BOOST(boxdev.BoxDevAEC_REFERENCE_BOOST);
      BoxDevTLS_CERTIFICATES =  new CBoxDevTLS_CERTIFICATES(boxdev.BoxDevTLS_CERTIFICATES);
      BoxDevTEMP =  new CBoxDevTEMP(boxdev.BoxDevTEMP);
      BoxDevFAN =  new CBoxDevFAN(boxdev.BoxDevFAN);
      BoxDevCOMTST =  new CBoxDevCOMTST(boxdev.BoxDevCOMTST);
    }
    
    /// <summary>
    /// The type test comes first, so the casts that follow cannot fail. The &amp;&amp; chain stops
    /// at the first field that differs. The label is compared with string ==, which compares
    /// content. Each group is compared with its own Equals.
    /// </summary>
    public override bool Equals(Object other)
    {
      return other is CBoxDev && _BoxDev.ID == ((CBoxDev)other)._BoxDev.ID && _BoxDev.RmrLabel == ((CBoxDev)other)._BoxDev.RmrLabel && _BoxDevUNIT.Equals(((CBoxDev)other)._BoxDevUNIT) && _BoxDevRSVD2.Equals(((CBoxDev)other)._BoxDevRSVD2) && _BoxDevRSVD3.Equals(((CBoxDev)other)._BoxDevRSVD3) && _BoxDevRSVD4.Equals(((CBoxDev)other)._BoxDevRSVD4) && _BoxDevSERIAL_PORT.Equals(((CBoxDev)other)._BoxDevSERIAL_PORT) && _BoxDevETHERNET_PORT.Equals(((CBoxDev)other)._BoxDevETHERNET_PORT) && _BoxDevDANTE.Equals(((CBoxDev)other)._BoxDevDANTE) && _BoxDevNOTIFICATION.Equals(((CBoxDev)other)._BoxDevNOTIFICATION) && _BoxDevVLAN_VOIP.Equals(((CBoxDev)other)._BoxDevVLAN_VOIP) && _BoxDevVOIP_CFG.Equals(((CBoxDev)other)._BoxDevVOIP_CFG) && _BoxDevDSCP.Equals(((CBoxDev)other)._BoxDevDSCP) && _BoxDevRSVD5.Equals(((CBoxDev)other)._BoxDevRSVD5) && _BoxDevAVAHI.Equals(((CBoxDev)other)._BoxDevAVAHI) && _BoxDevREPORT.Equals(((CBoxDev)other)._BoxDevREPORT) && _BoxDevVOIP_PORT.Equals(((CBoxDev)other)._BoxDevVOIP_PORT) && _BoxDevVOIP_CONNECT.Equals(((CBoxDev)other)._BoxDevVOIP_CONNECT) && _BoxDevUSB_PORT.Equals(((CBoxDev)other)._BoxDevUSB_PORT) && _BoxDevLOCATE.Equals(((CBoxDev)other)._BoxDevLOCATE) && _BoxDevPLINK.Equals(((CBoxDev)other)._BoxDevPLINK) && _BoxDevAEC_REFERENCE_BOOST.Equals(((CBoxDev)other)._BoxDevAEC_REFERENCE_BOOST) && _BoxDevTLS_CERTIFICATES.Equals(((CBoxDev)other)._BoxDevTLS_CERTIFICATES) && _BoxDevTEMP.Equals(((CBoxDev)other)._BoxDevTEMP) && _BoxDevFAN.Equals(((CBoxDev)other)._BoxDevFAN) && _BoxDevCOMTST.Equals(((CBoxDev)other)._BoxDevCOMTST);
    }
    
    /// <summary>
    /// Only the ID feeds the hash. Objects that Equals calls equal always have the same ID, so they
    /// hash alike. Objects that differ only in their label or groups collide.
    /// </summary>
    public override int GetHashCode()
    {
      return ID.GetHashCode();
    }
    
    /// <summary>
    /// A value-type holder for the two scalar settings. Sequential layout with Pack=1 fixes the
    /// field order and removes padding. Because it is a struct field, a copy of CBoxDev made by
    /// SetValues copies these values rather than sharing them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
    struct SBoxDev
    {
      // Member Variables
      public uint ID;
      /// <summary>
      /// The default value is null, which is why the constructor sets it to an empty string first.
      /// </summary>
      public string RmrLabel;
    };

    #endregion Object Management

    #region Validation

    public virtual bool IsValid()
    {
      // Both checks must pass for the whole object to count as valid. The option groups
      // are not checked.
      return(IsValidID(_BoxDev.ID) && IsValidRmrLabel(_BoxDev.RmrLabel));
    }

    /// <summary>
    /// Builds the prefix "&lt;sub-block&gt;,&lt;ID&gt;,", where the sub-block is EPA_NODE_OPTIONS
    /// cast to UInt16. With ID 5 it ends in ",5,". The node's own overload runs first, then each
    /// group in the listed order. Every call receives the same prefix and the same string by
    /// reference, so reordering the calls changes the order in which the groups act on the output.
    /// </summary>
    public virtual void GetEPAConfigString(ref string configString)
    {
      string configBeginning = string.Format("{0},{1},", (UInt16)TEPASubBlockLiteral.EPA_NODE_OPTIONS, ID);
      GetEPAConfigString(configBeginning, ref configString);
      _BoxDevUNIT.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevRSVD2.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevRSVD3.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevRSVD4.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevSERIAL_PORT.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevETHERNET_PORT.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevDANTE.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevNOTIFICATION.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevVLAN_VOIP.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevVOIP_CFG.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevDSCP.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevRSVD5.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevAVAHI.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevREPORT.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevVOIP_PORT.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevVOIP_CONNECT.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevUSB_PORT.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevLOCATE.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevPLINK.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevAEC_REFERENCE_BOOST.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevTLS_CERTIFICATES.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevTEMP.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevFAN.GetEPAConfigString(configBeginning, ref configString);
      _BoxDevCOMTST.GetEPAConfigString(configBeginning, ref configString);
    }

    /// <summary>
    /// Does nothing in this class. It is the hook for the node's own parameters, and the overload
    /// above calls it before any group.
    /// </summary>
    public virtual void GetEPAConfigString(string configBeginning, ref string configString)
    {
    }

    /// <summary>
    /// Overwrites configString instead of extending it, and leaves out the trailing comma that the
    /// config prefix has. With ID 7 the result ends in ",7".
    /// </summary>
    public virtual void GetEPAGroupConfigString(ref string configString)
    {
      configString = string.Format("{0},{1}", (UInt16)TEPASubBlockLiteral.EPA_NODE_OPTIONS, ID);
    }

    /// <summary>
    /// The output is cleared first, so the node's own sub-block, or any number without a case,
    /// returns an empty string. Otherwise pre becomes "prefix,sub,param,". For example, prefix "P",
    /// sub-block 3 and parameter 2 give "P,3,2,". That string goes to the one group whose sub-block
    /// literal matches.
    /// </summary>
    public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
    {
      macrostring = string.Empty;
      string pre = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
      switch(subBlockNumber) 
      {
        // The node-level sub-block has no macro of its own here, so the cleared string is
        // returned.
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS:
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_UNIT:
          _BoxDevUNIT.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_RSVD2:
          _BoxDevRSVD2.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_RSVD3:
          _BoxDevRSVD3.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_RSVD4:
          _BoxDevRSVD4.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_SERIAL_PORT:
          _BoxDevSERIAL_PORT.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_ETHERNET_PORT:
          _BoxDevETHERNET_PORT.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_DANTE:
          _BoxDevDANTE.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_NOTIFICATION:
          _BoxDevNOTIFICATION.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_VLAN_VOIP:
          _BoxDevVLAN_VOIP.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_VOIP_CFG:
          _BoxDevVOIP_CFG.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_DSCP:
          _BoxDevDSCP.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_RSVD5:
          _BoxDevRSVD5.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_AVAHI:
          _BoxDevAVAHI.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_REPORT:
          _BoxDevREPORT.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_VOIP_PORT:
          _BoxDevVOIP_PORT.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_VOIP_CONNECT:
          _BoxDevVOIP_CONNECT.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_USB_PORT:
          _BoxDevUSB_PORT.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_LOCATE:
          _BoxDevLOCATE.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_PLINK:
          _BoxDevPLINK.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_AEC_REFERENCE_BOOST:
          _BoxDevAEC_REFERENCE_BOOST.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_TLS_CERTIFICATES:
          _BoxDevTLS_CERTIFICATES.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_TEMP:
          _BoxDevTEMP.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_FAN:
          _BoxDevFAN.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        case (uint)TEPASubBlockLiteral.EPA_NODE_OPTIONS_COMTST:
          _BoxDevCOMTST.GetEPAMacroString(pre, subBlockNumber, parameterNumber, ref macrostring);
          break;
        // An unknown sub-block number is not an error. The caller simply receives an empty string.
        default:
          break;
      }
    }

    /// <summary>
    /// Formats ID_MaxParameterSize as a decimal string, which gives "0" for this class. Subclasses
    /// can override it to report a different length.
    /// </summary>
    public virtual void GetEPAPayloadLength(ref string payloadLength)
    {
      uint payloadLengthI = ID_MaxParameterSize;
      payloadLength = string.Format("{0}", payloadLengthI);
    }

    /// <summary>
    /// The base class produces no command payload and leaves the passed string unchanged.
    /// </summary>
    public virtual void GetEPACommandPayload(ref string payload)
    {
    }
    
    /// <summary>
    /// The base class ignores incoming payloads, so no field changes here.
    /// </summary>
    public virtual void SetEPACommandPayload(string payload)
    {
    }

    /// <summary>
    /// The accepted range is 0 to 4294967040 inclusive. Both the ID setter, after it clamps, and
    /// IsValid use this check.
    /// </summary>
    protected bool IsValidID(uint id)
    {
      bool ret = true;
      if(id < 0 || id > 4294967040)
        ret = false;
      else if (id % (1) != 0 && id != 4294967040)
        ret = false;

      return ret;
    }

    /// <summary>
    /// A null label fails the check. Any length from 0 to 255 characters passes, and 256 or more
    /// fails.
    /// </summary>
    protected bool IsValidRmrLabel(string rmrlabel)
    {
      bool ret = true;
      if(rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
        ret = false;
      
      return ret;
    }

    #endregion Validation

    #region UES Support

    /// <summary>
    /// Each method in this region compares one stored group with a given object using that group's
    /// Equals. A caller can then check a single group without comparing the whole node through
    /// CBoxDev.Equals.
    /// </summary>
    public bool BoxDevUNITEquals(CBoxDevUNIT other)
    {
      return _BoxDevUNIT.Equals(other);
    }

    public bool BoxDevRSVD2Equals(CBoxDevRSVD2 other)
    {
      return _BoxDevRSVD2.Equals(other);
    }

    public bool BoxDevRSVD3Equals(CBoxDevRSVD3 other)
    {
      return _BoxDevRSVD3.Equals(other);
    }

    public bool BoxDevRSVD4Equals(CBoxDevRSVD4 other)
    {
      return _BoxDevRSVD4.Equals(other);
    }

    public bool BoxDevSERIAL_PORTEquals(CBoxDevSERIAL_PORT other)
    {
      return _BoxDevSERIAL_PORT.Equals(other);
    }

    public bool BoxDevETHERNET_PORTEquals(CBoxDevETHERNET_PORT other)
    {
      return _BoxDevETHERNET_PORT.Equals(other);
    }

    public bool BoxDevDANTEEquals(CBoxDevDANTE other)
    {
      return _BoxDevDANTE.Equals(other);
    }

    public bool BoxDevNOTIFICATIONEquals(CBoxDevNOTIFICATION other)
    {
      return _BoxDevNOTIFICATION.Equals(other);
    }

    public bool BoxDevVLAN_VOIPEquals(CBoxDevVLAN_VOIP other)
    {
      return _BoxDevVLAN_VOIP.Equals(other);
    }

    public bool BoxDevVOIP_CFGEquals(CBoxDevVOIP_CFG other)
    {
      return _BoxDevVOIP_CFG.Equals(other);
    }

    public bool BoxDevDSCPEquals(CBoxDevDSCP other)
    {
      return _BoxDevDSCP.Equals(other);
    }

    public bool BoxDevRSVD5Equals(CBoxDevRSVD5 other)
    {
      return _BoxDevRSVD5.Equals(other);
    }

    public bool BoxDevAVAHIEquals(CBoxDevAVAHI other)
    {
      return _BoxDevAVAHI.Equals(other);
    }

    public bool BoxDevREPORTEquals(CBoxDevREPORT other)
    {
      return _BoxDevREPORT.Equals(other);
    }

    public bool BoxDevVOIP_PORTEquals(CBoxDevVOIP_PORT other)
    {
      return _BoxDevVOIP_PORT.Equals(other);
    }

    public bool BoxDevVOIP_CONNECTEquals(CBoxDevVOIP_CONNECT other)
    {
      return _BoxDevVOIP_CONNECT.Equals(other);
    }

    public bool BoxDevUSB_PORTEquals(CBoxDevUSB_PORT other)
    {
      return _BoxDevUSB_PORT.Equals(other);
    }

    public bool BoxDevLOCATEEquals(CBoxDevLOCATE other)
    {
      return _BoxDevLOCATE.Equals(other);
    }

    public bool BoxDevPLINKEquals(CBoxDevPLINK other)
    {
      return _BoxDevPLINK.Equals(other);
    }

    public bool BoxDevAEC_REFERENCE_BOOSTEquals(CBoxDevAEC_REFERENCE_BOOST other)
    {
      return _BoxDevAEC_REFERENCE_BOOST.Equals(other);
    }

    public bool BoxDevTLS_CERTIFICATESEquals(CBoxDevTLS_CERTIFICATES other)
    {
      return _BoxDevTLS_CERTIFICATES.Equals(other);
    }

    public bool BoxDevTEMPEquals(CBoxDevTEMP other)
    {
      return _BoxDevTEMP.Equals(other);
    }

    public bool BoxDevFANEquals(CBoxDevFAN other)
    {
      return _BoxDevFAN.Equals(other);
    }

    public bool BoxDevCOMTSTEquals(CBoxDevCOMTST other)
    {
      return _BoxDevCOMTST.Equals(other);
    }


    #endregion UES Support

    #region Member Data

    /// <summary>
    /// These protected lists are created empty with every instance. They are not copied by
    /// SetValues and are not compared by Equals.
    /// </summary>
    protected List<XElement> _UnknownNodes = new List<XElement>();
    protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

    /// <summary>
    /// Holds the ID and the label. The ID and RmrLabel properties and Equals work on this struct
    /// directly.
    /// </summary>
    private SBoxDev _BoxDev;
    /// <summary>
    /// Each group is created here at declaration. SetValues later replaces these objects, while
    /// SetDefaultValues resets them in place.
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
    private CBoxDevTEMP _BoxDevTEMP = new CBoxDevTEMP();
    private CBoxDevFAN _BoxDevFAN = new CBoxDevFAN();
    private CBoxDevCOMTST _BoxDevCOMTST = new CBoxDevCOMTST();

    /// <summary>
    /// Virtual, so a subclass can replace how handlers are stored.
    /// </summary>
    public virtual event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// An event is raised only when a handler is attached and _SendNotification is true. The
    /// setters call this only after a value has been accepted.
    /// </summary>
    protected virtual void OnPropertyChanged(string name)
    {
      if(PropertyChanged != null && _SendNotification)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(name));
      }
    }
    
    /// <summary>
    /// Starts true, so notifications are on from construction.
    /// </summary>
    private bool _SendNotification = true;

    #endregion Member Data
  }
}
