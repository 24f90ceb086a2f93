using System.Globalization;
using System.Text;
using RmrProtocol_V10;

namespace EpptProtocol_V3
{
    /// <summary>
    /// The fields of one EPPT version 3 command. Its payload is each field in turn: a number as
    /// text at the field's width, a text as as many characters as its length field gives, padded
    /// with NULs. Reading and writing both walk the fields through Fields, so both keep one order.
    /// </summary>
    public abstract class CEpptBlock
    {
        protected abstract void Fields(CEpptPayload payload);

        public void GetEPACommandPayload(out string payload)
        {
            CEpptPayload writer = new CEpptPayload(null);
            Fields(writer);
            payload = writer.Written;
        }

        public void SetEPACommandPayload(string payload)
        {
            Fields(new CEpptPayload(payload));
        }
    }

    /// <summary>
    /// Writes the fields of a block into a payload, or reads them from one.
    /// </summary>
    public sealed class CEpptPayload
    {
        private readonly string _Payload;
        private readonly StringBuilder _Written = new StringBuilder();
        private int _Index;

        /// <summary>
        /// Reads from payload; a null payload starts an empty one to write.
        /// </summary>
        public CEpptPayload(string payload)
        {
            _Payload = payload;
        }

        public string Written
        {
            get { return _Written.ToString(); }
        }

        public void Number(ref decimal value, uint width)
        {
            if (_Payload == null)
            {
                _Written.Append(C1Packet.ConvertNumberToString(value, width, value.ToString(CultureInfo.InvariantCulture).Length));
            }
            else
            {
                value = C1Packet.ConvertStringToNumber(_Payload, ref _Index, width);
            }
        }

        public void Text(ref string value, decimal length)
        {
            int count = (int)length;
            if (_Payload == null)
            {
                _Written.Append((value ?? string.Empty).PadRight(count, '\0').Substring(0, count));
            }
            else
            {
                value = _Payload.Substring(_Index, count).Trim('\0');
                _Index += count;
            }
        }
    }

    /// <summary>
    /// A command: the block of fields its payload carries.
    /// </summary>
    public abstract class CEpptCmd
    {
        protected abstract CEpptBlock Block { get; }

        public void GetEPACommandPayload(out string payload)
        {
            Block.GetEPACommandPayload(out payload);
        }

        public void SetEPACommandPayload(string payload)
        {
            Block.SetEPACommandPayload(payload);
        }
    }

    #region Endpoint, box and matrix commands

    public class CEP : CEpptBlock
    {
        public decimal EP_EPT, EP_EPN, EP_BN, EP_PN, EP_PV, EP_MSGL;
        public string EP_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref EP_EPT, 3); p.Number(ref EP_EPN, 4); p.Number(ref EP_BN, 3); p.Number(ref EP_PN, 3);
            p.Number(ref EP_PV, 12); p.Number(ref EP_MSGL, 4); p.Text(ref EP_MSG, EP_MSGL);
        }
    }

    public class CEPCmd : CEpptCmd
    {
        public CEP EP = new CEP();
        protected override CEpptBlock Block { get { return EP; } }
    }

    public class CBOX : CEpptBlock
    {
        public decimal BOX_BXN, BOX_BN, BOX_PN, BOX_MSGL;
        public string BOX_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref BOX_BXN, 3); p.Number(ref BOX_BN, 3); p.Number(ref BOX_PN, 3);
            p.Number(ref BOX_MSGL, 4); p.Text(ref BOX_MSG, BOX_MSGL);
        }
    }

    public class CBOXCmd : CEpptCmd
    {
        public CBOX BOX = new CBOX();
        protected override CEpptBlock Block { get { return BOX; } }
    }

    public class CFILTER : CEpptBlock
    {
        public decimal FILTER_EPT, FILTER_EPN, FILTER_FN, FILTER_MSGL;
        public string FILTER_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref FILTER_EPT, 3); p.Number(ref FILTER_EPN, 4); p.Number(ref FILTER_FN, 3);
            p.Number(ref FILTER_MSGL, 4); p.Text(ref FILTER_MSG, FILTER_MSGL);
        }
    }

    public class CFILTERCmd : CEpptCmd
    {
        public CFILTER FILTER = new CFILTER();
        protected override CEpptBlock Block { get { return FILTER; } }
    }

    public class CMTX : CEpptBlock
    {
        public decimal MTX_EPTI, MTX_EPNI, MTX_EPTO, MTX_EPNO, MTX_CPAT, MTX_CPAV, MTX_MSGL;
        public string MTX_MSG = string.Empty;

        public CMTX()
        {
        }

        public CMTX(CMTX other)
        {
            MTX_EPTI = other.MTX_EPTI; MTX_EPNI = other.MTX_EPNI; MTX_EPTO = other.MTX_EPTO; MTX_EPNO = other.MTX_EPNO;
            MTX_CPAT = other.MTX_CPAT; MTX_CPAV = other.MTX_CPAV; MTX_MSGL = other.MTX_MSGL; MTX_MSG = other.MTX_MSG;
        }

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref MTX_EPTI, 3); p.Number(ref MTX_EPNI, 4); p.Number(ref MTX_EPTO, 3); p.Number(ref MTX_EPNO, 4);
            p.Number(ref MTX_CPAT, 3); p.Number(ref MTX_CPAV, 8); p.Number(ref MTX_MSGL, 4); p.Text(ref MTX_MSG, MTX_MSGL);
        }
    }

    public class CMTXCmd : CEpptCmd
    {
        public CMTX MTX = new CMTX();
        protected override CEpptBlock Block { get { return MTX; } }
    }

    public class CCLRMATRIX : CEpptBlock
    {
        public decimal CLRMATRIX_MSGL;
        public string CLRMATRIX_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref CLRMATRIX_MSGL, 4); p.Text(ref CLRMATRIX_MSG, CLRMATRIX_MSGL);
        }
    }

    public class CCLRMATRIXCmd : CEpptCmd
    {
        public CCLRMATRIX CLRMATRIX = new CCLRMATRIX();
        protected override CEpptBlock Block { get { return CLRMATRIX; } }
    }

    public class CWAIT : CEpptBlock
    {
        public decimal WAIT_DLY, WAIT_MSGL;
        public string WAIT_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref WAIT_DLY, 8); p.Number(ref WAIT_MSGL, 4); p.Text(ref WAIT_MSG, WAIT_MSGL);
        }
    }

    public class CWAITCmd : CEpptCmd
    {
        public CWAIT WAIT = new CWAIT();
        protected override CEpptBlock Block { get { return WAIT; } }
    }

    #endregion

    #region Meter commands

    public class CMETER : CEpptBlock
    {
        public decimal METER_EPT, METER_EPN, METER_MT, METER_MSGL;
        public string METER_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref METER_EPT, 3); p.Number(ref METER_EPN, 4); p.Number(ref METER_MT, 3);
            p.Number(ref METER_MSGL, 4); p.Text(ref METER_MSG, METER_MSGL);
        }
    }

    public class CMETERCmd : CEpptCmd
    {
        public CMETER METER = new CMETER();
        protected override CEpptBlock Block { get { return METER; } }
    }

    public class CMETERPRESENT : CEpptBlock
    {
        public decimal METERPRESENT_RN, METERPRESENT_TOV, METERPRESENT_MSGL;
        public string METERPRESENT_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref METERPRESENT_RN, 3); p.Number(ref METERPRESENT_TOV, 4);
            p.Number(ref METERPRESENT_MSGL, 4); p.Text(ref METERPRESENT_MSG, METERPRESENT_MSGL);
        }
    }

    public class CMETERPRESENTCmd : CEpptCmd
    {
        public CMETERPRESENT METERPRESENT = new CMETERPRESENT();
        protected override CEpptBlock Block { get { return METERPRESENT; } }
    }

    public class CMETERTABLE : CEpptBlock
    {
        public decimal METERTABLE_TOV, METERTABLE_TN, METERTABLE_MSGL;
        public string METERTABLE_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref METERTABLE_TOV, 4); p.Number(ref METERTABLE_TN, 3);
            p.Number(ref METERTABLE_MSGL, 4); p.Text(ref METERTABLE_MSG, METERTABLE_MSGL);
        }
    }

    public class CMETERTABLECmd : CEpptCmd
    {
        public CMETERTABLE METERTABLE = new CMETERTABLE();
        protected override CEpptBlock Block { get { return METERTABLE; } }
    }

    public class CLEVELQUERY : CEpptBlock
    {
        public decimal LEVELQUERY_NLQ, LEVELQUERY_BXN, LEVELQUERY_EPT, LEVELQUERY_EPN, LEVELQUERY_MT, LEVELQUERY_MV, LEVELQUERY_MSGL;
        public string LEVELQUERY_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref LEVELQUERY_NLQ, 3); p.Number(ref LEVELQUERY_BXN, 3); p.Number(ref LEVELQUERY_EPT, 3); p.Number(ref LEVELQUERY_EPN, 4);
            p.Number(ref LEVELQUERY_MT, 3); p.Number(ref LEVELQUERY_MV, 8); p.Number(ref LEVELQUERY_MSGL, 4); p.Text(ref LEVELQUERY_MSG, LEVELQUERY_MSGL);
        }
    }

    public class CLEVELQUERYCmd : CEpptCmd
    {
        public CLEVELQUERY LEVELQUERY = new CLEVELQUERY();
        protected override CEpptBlock Block { get { return LEVELQUERY; } }
    }

    #endregion

    #region File commands

    public class CUPLOAD : CEpptBlock
    {
        public decimal UPLOAD_BXN, UPLOAD_FT, UPLOAD_MSGL;
        public string UPLOAD_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref UPLOAD_BXN, 3); p.Number(ref UPLOAD_FT, 3); p.Number(ref UPLOAD_MSGL, 4); p.Text(ref UPLOAD_MSG, UPLOAD_MSGL);
        }
    }

    public class CUPLOADCmd : CEpptCmd
    {
        public CUPLOAD UPLOAD = new CUPLOAD();
        protected override CEpptBlock Block { get { return UPLOAD; } }
    }

    public class CDNLOAD : CEpptBlock
    {
        public decimal DNLOAD_BXN, DNLOAD_FT, DNLOAD_MSGL;
        public string DNLOAD_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref DNLOAD_BXN, 3); p.Number(ref DNLOAD_FT, 3); p.Number(ref DNLOAD_MSGL, 4); p.Text(ref DNLOAD_MSG, DNLOAD_MSGL);
        }
    }

    public class CDNLOADCmd : CEpptCmd
    {
        public CDNLOAD DNLOAD = new CDNLOAD();
        protected override CEpptBlock Block { get { return DNLOAD; } }
    }

    public class CDELFILE : CEpptBlock
    {
        public decimal DELFILE_BXN, DELFILE_FT, DELFILE_MSGL;
        public string DELFILE_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref DELFILE_BXN, 3); p.Number(ref DELFILE_FT, 3); p.Number(ref DELFILE_MSGL, 4); p.Text(ref DELFILE_MSG, DELFILE_MSGL);
        }
    }

    public class CDELFILECmd : CEpptCmd
    {
        public CDELFILE DELFILE = new CDELFILE();
        protected override CEpptBlock Block { get { return DELFILE; } }
    }

    public class CLOADSTAT : CEpptBlock
    {
        public decimal LOADSTAT_BXN, LOADSTAT_FT, LOADSTAT_MSGL;
        public string LOADSTAT_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref LOADSTAT_BXN, 3); p.Number(ref LOADSTAT_FT, 3); p.Number(ref LOADSTAT_MSGL, 4); p.Text(ref LOADSTAT_MSG, LOADSTAT_MSGL);
        }
    }

    public class CLOADSTATCmd : CEpptCmd
    {
        public CLOADSTAT LOADSTAT = new CLOADSTAT();
        protected override CEpptBlock Block { get { return LOADSTAT; } }
    }

    public class CVBOXTABLE : CEpptBlock
    {
        public decimal VBOXTABLE_BT, VBOXTABLE_DID, VBOXTABLE_MSGL;
        public string VBOXTABLE_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref VBOXTABLE_BT, 6); p.Number(ref VBOXTABLE_DID, 3); p.Number(ref VBOXTABLE_MSGL, 4); p.Text(ref VBOXTABLE_MSG, VBOXTABLE_MSGL);
        }
    }

    public class CVBOXTABLECmd : CEpptCmd
    {
        public CVBOXTABLE VBOXTABLE = new CVBOXTABLE();
        protected override CEpptBlock Block { get { return VBOXTABLE; } }
    }

    #endregion

    #region System commands

    public class CAUTHENTICATION : CEpptBlock
    {
        public decimal AUTHENTICATION_MSGL;
        public string AUTHENTICATION_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref AUTHENTICATION_MSGL, 4); p.Text(ref AUTHENTICATION_MSG, AUTHENTICATION_MSGL);
        }
    }

    public class CAUTHENTICATIONCmd : CEpptCmd
    {
        public CAUTHENTICATION AUTHENTICATION = new CAUTHENTICATION();
        protected override CEpptBlock Block { get { return AUTHENTICATION; } }
    }

    public class CDISCOVERY : CEpptBlock
    {
        public decimal DISCOVERY_PA, DISCOVERY_VDID, DISCOVERY_MSGL;
        public string DISCOVERY_ST = string.Empty;
        public string DISCOVERY_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            decimal stl = (DISCOVERY_ST ?? string.Empty).Length;
            p.Number(ref DISCOVERY_PA, 5); p.Number(ref DISCOVERY_VDID, 20); p.Number(ref stl, 4); p.Text(ref DISCOVERY_ST, stl);
            p.Number(ref DISCOVERY_MSGL, 4); p.Text(ref DISCOVERY_MSG, DISCOVERY_MSGL);
        }
    }

    public class CDISCOVERYCmd : CEpptCmd
    {
        public CDISCOVERY DISCOVERY = new CDISCOVERY();
        protected override CEpptBlock Block { get { return DISCOVERY; } }
    }

    public class CHEARTBEAT : CEpptBlock
    {
        public decimal HEARTBEAT_BXN, HEARTBEAT_MSGL;
        public string HEARTBEAT_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref HEARTBEAT_BXN, 3); p.Number(ref HEARTBEAT_MSGL, 4); p.Text(ref HEARTBEAT_MSG, HEARTBEAT_MSGL);
        }
    }

    public class CHEARTBEATCmd : CEpptCmd
    {
        public CHEARTBEAT HEARTBEAT = new CHEARTBEAT();
        protected override CEpptBlock Block { get { return HEARTBEAT; } }
    }

    public class CVERSION : CEpptBlock
    {
        public decimal VERSION_BXN, VERSION_DT, VERSION_DTN, VERSION_MSGL;
        public string VERSION_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref VERSION_BXN, 3); p.Number(ref VERSION_DT, 6); p.Number(ref VERSION_DTN, 3);
            p.Number(ref VERSION_MSGL, 4); p.Text(ref VERSION_MSG, VERSION_MSGL);
        }
    }

    public class CVERSIONCmd : CEpptCmd
    {
        public CVERSION VERSION = new CVERSION();
        protected override CEpptBlock Block { get { return VERSION; } }
    }

    public class CGP : CEpptBlock
    {
        public decimal GP_EN, GP_MSGL;
        public string GP_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref GP_EN, 3); p.Number(ref GP_MSGL, 4); p.Text(ref GP_MSG, GP_MSGL);
        }
    }

    public class CGPCmd : CEpptCmd
    {
        public CGP GP = new CGP();
        protected override CEpptBlock Block { get { return GP; } }
    }

    public class CGPIO : CEpptBlock
    {
        public decimal GPIO_BXN, GPIO_OPC, GPIO_OPN, GPIO_OPS, GPIO_MSGL;
        public string GPIO_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref GPIO_BXN, 3); p.Number(ref GPIO_OPC, 3); p.Number(ref GPIO_OPN, 3); p.Number(ref GPIO_OPS, 3);
            p.Number(ref GPIO_MSGL, 4); p.Text(ref GPIO_MSG, GPIO_MSGL);
        }
    }

    public class CGPIOCmd : CEpptCmd
    {
        public CGPIO GPIO = new CGPIO();
        protected override CEpptBlock Block { get { return GPIO; } }
    }

    public class CFACTORYDEFAULT : CEpptBlock
    {
        public decimal FACTORYDEFAULT_BXN, FACTORYDEFAULT_MSGL;
        public string FACTORYDEFAULT_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref FACTORYDEFAULT_BXN, 3); p.Number(ref FACTORYDEFAULT_MSGL, 4); p.Text(ref FACTORYDEFAULT_MSG, FACTORYDEFAULT_MSGL);
        }
    }

    public class CFACTORYDEFAULTCmd : CEpptCmd
    {
        public CFACTORYDEFAULT FACTORYDEFAULT = new CFACTORYDEFAULT();
        protected override CEpptBlock Block { get { return FACTORYDEFAULT; } }
    }

    public class CRESET : CEpptBlock
    {
        public decimal RESET_BXN, RESET_MSGL;
        public string RESET_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref RESET_BXN, 3); p.Number(ref RESET_MSGL, 4); p.Text(ref RESET_MSG, RESET_MSGL);
        }
    }

    public class CRESETCmd : CEpptCmd
    {
        public CRESET RESET = new CRESET();
        protected override CEpptBlock Block { get { return RESET; } }
    }

    public class CSHUTDOWN : CEpptBlock
    {
        public decimal ID, SHUTDOWN_MSGL;
        public string SHUTDOWN_MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref ID, 3); p.Number(ref SHUTDOWN_MSGL, 4); p.Text(ref SHUTDOWN_MSG, SHUTDOWN_MSGL);
        }
    }

    public class CSHUTDOWNCmd : CEpptCmd
    {
        public CSHUTDOWN SHUTDOWN = new CSHUTDOWN();
        protected override CEpptBlock Block { get { return SHUTDOWN; } }
    }

    #endregion

    #region Named commands

    /// <summary>
    /// The block of a command that runs a command the device stores under a name.
    /// </summary>
    public abstract class CNamedCommand : CEpptBlock
    {
        protected decimal _MSGL;
        protected string _MSG = string.Empty;

        protected override void Fields(CEpptPayload p)
        {
            p.Number(ref _MSGL, 4); p.Text(ref _MSG, _MSGL);
        }
    }

    public class CEPCF : CNamedCommand
    {
        public string EPCF_MSG { get { return _MSG; } set { _MSG = value; } }
        public decimal EPCF_MSGL { get { return _MSGL; } set { _MSGL = value; } }
    }

    public class CEPCFCmd : CEpptCmd
    {
        public CEPCF EPCF = new CEPCF();
        protected override CEpptBlock Block { get { return EPCF; } }
    }

    public class CGPIOATU : CNamedCommand
    {
        public string GPIOATU_MSG { get { return _MSG; } set { _MSG = value; } }
        public decimal GPIOATU_MSGL { get { return _MSGL; } set { _MSGL = value; } }
    }

    public class CGPIOATUCmd : CEpptCmd
    {
        public CGPIOATU GPIOATU = new CGPIOATU();
        protected override CEpptBlock Block { get { return GPIOATU; } }
    }

    public class CMCCF : CNamedCommand
    {
        public string MCCF_MSG { get { return _MSG; } set { _MSG = value; } }
        public decimal MCCF_MSGL { get { return _MSGL; } set { _MSGL = value; } }
    }

    public class CMCCFCmd : CEpptCmd
    {
        public CMCCF MCCF = new CMCCF();
        protected override CEpptBlock Block { get { return MCCF; } }
    }

    public class CMTCF : CNamedCommand
    {
        public string MTCF_MSG { get { return _MSG; } set { _MSG = value; } }
        public decimal MTCF_MSGL { get { return _MSGL; } set { _MSGL = value; } }
    }

    public class CMTCFCmd : CEpptCmd
    {
        public CMTCF MTCF = new CMTCF();
        protected override CEpptBlock Block { get { return MTCF; } }
    }

    #endregion
}
