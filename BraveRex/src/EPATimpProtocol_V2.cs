using System.Globalization;
using System.Text;
using RmrProtocol_V10;

namespace EPATimpProtocol_V2
{
    /// <summary>
    /// The fields of one EPA version 2 command. Its payload is each field in turn: a number as
    /// text at the field's width, a text as as many characters as its length field gives, padded
    /// with NULs. Reading and writing both walk the fields through Fields, so both keep one order.
    /// </summary>
    public abstract class CEPABlock
    {
        protected abstract void Fields(CEPAPayload payload);

        public virtual void GetEPACommandPayload(ref string payload)
        {
            CEPAPayload writer = new CEPAPayload(null);
            Fields(writer);
            payload = writer.Written;
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            Fields(new CEPAPayload(payload));
        }
    }

    /// <summary>
    /// Writes the fields of a block into a payload, or reads them from one.
    /// </summary>
    public sealed class CEPAPayload
    {
        private readonly string _Payload;
        private readonly StringBuilder _Written = new StringBuilder();
        private int _Index;

        /// <summary>
        /// Reads from payload; a null payload starts an empty one to write.
        /// </summary>
        public CEPAPayload(string payload)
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
    public abstract class CEPACmd
    {
        protected abstract CEPABlock Block { get; }

        public virtual void GetEPACommandPayload(ref string payload)
        {
            Block.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            Block.SetEPACommandPayload(payload);
        }
    }

    /// <summary>
    /// A value of an endpoint's block on the box named BXN: endpoint type and number, block and
    /// parameter number, and the value as text.
    /// </summary>
    public class CEP : CEPABlock
    {
        public decimal EP_BXNL, EP_EPT, EP_EPN, EP_BN, EP_PN, EP_PVL, EP_MSGL;
        public string EP_BXN = string.Empty;
        public string EP_PV = string.Empty;
        public string EP_MSG = string.Empty;

        protected override void Fields(CEPAPayload p)
        {
            p.Number(ref EP_BXNL, 3); p.Text(ref EP_BXN, EP_BXNL);
            p.Number(ref EP_EPT, 3); p.Number(ref EP_EPN, 4); p.Number(ref EP_BN, 3); p.Number(ref EP_PN, 3);
            p.Number(ref EP_PVL, 3); p.Text(ref EP_PV, EP_PVL);
            p.Number(ref EP_MSGL, 4); p.Text(ref EP_MSG, EP_MSGL);
        }
    }

    public class CEPCmd : CEPACmd
    {
        public CEP EP = new CEP();
        protected override CEPABlock Block { get { return EP; } }
    }

    /// <summary>
    /// A setting of the box named BXN: block and parameter number and the value as text.
    /// </summary>
    public class CBOX : CEPABlock
    {
        public decimal BOX_BXNL, BOX_BN, BOX_PN, BOX_PVL, BOX_MSGL;
        public string BOX_BXN = string.Empty;
        public string BOX_PV = string.Empty;
        public string BOX_MSG = string.Empty;

        protected override void Fields(CEPAPayload p)
        {
            p.Number(ref BOX_BXNL, 3); p.Text(ref BOX_BXN, BOX_BXNL);
            p.Number(ref BOX_BN, 3); p.Number(ref BOX_PN, 3);
            p.Number(ref BOX_PVL, 3); p.Text(ref BOX_PV, BOX_PVL);
            p.Number(ref BOX_MSGL, 4); p.Text(ref BOX_MSG, BOX_MSGL);
        }
    }

    public class CBOXCmd : CEPACmd
    {
        public CBOX BOX = new CBOX();
        protected override CEPABlock Block { get { return BOX; } }
    }

    /// <summary>
    /// A setting of the stack as a whole: block and parameter number and the value as text.
    /// </summary>
    public class CSTACK : CEPABlock
    {
        public decimal STACK_BN, STACK_PN, STACK_PVL, STACK_MSGL;
        public string STACK_PV = string.Empty;
        public string STACK_MSG = string.Empty;

        protected override void Fields(CEPAPayload p)
        {
            p.Number(ref STACK_BN, 3); p.Number(ref STACK_PN, 3);
            p.Number(ref STACK_PVL, 3); p.Text(ref STACK_PV, STACK_PVL);
            p.Number(ref STACK_MSGL, 4); p.Text(ref STACK_MSG, STACK_MSGL);
        }
    }

    public class CSTACKCmd : CEPACmd
    {
        public CSTACK STACK = new CSTACK();
        protected override CEPABlock Block { get { return STACK; } }
    }

    /// <summary>
    /// Asks the box named BXN for a file of type FT named PV.
    /// </summary>
    public class CUPLOAD : CEPABlock
    {
        public decimal UPLOAD_BXNL, UPLOAD_FT, UPLOAD_PVL;
        public string UPLOAD_BXN = string.Empty;
        public string UPLOAD_PV = string.Empty;

        protected override void Fields(CEPAPayload p)
        {
            p.Number(ref UPLOAD_BXNL, 3); p.Text(ref UPLOAD_BXN, UPLOAD_BXNL);
            p.Number(ref UPLOAD_FT, 3); p.Number(ref UPLOAD_PVL, 3); p.Text(ref UPLOAD_PV, UPLOAD_PVL);
        }
    }

    public class CUPLOADCmd : CEPACmd
    {
        public CUPLOAD UPLOAD = new CUPLOAD();
        protected override CEPABlock Block { get { return UPLOAD; } }
    }

    /// <summary>
    /// Asks the box named BXN for the version of its device DT of type DTN.
    /// </summary>
    public class CVERSION : CEPABlock
    {
        public decimal VERSION_BXNL, VERSION_DT, VERSION_DTN;
        public string VERSION_BXN = string.Empty;

        protected override void Fields(CEPAPayload p)
        {
            p.Number(ref VERSION_BXNL, 3); p.Text(ref VERSION_BXN, VERSION_BXNL);
            p.Number(ref VERSION_DT, 3); p.Number(ref VERSION_DTN, 3);
        }
    }

    public class CVERSIONCmd : CEPACmd
    {
        public CVERSION VERSION = new CVERSION();
        protected override CEPABlock Block { get { return VERSION; } }
    }

    /// <summary>
    /// Deletes the files of type FT named PV on the box named BXN.
    /// </summary>
    public class CDELFILE : CEPABlock
    {
        public decimal DELFILE_BXNL, DELFILE_FT, DELFILE_PVL, DELFILE_MSGL;
        public string DELFILE_BXN = string.Empty;
        public string DELFILE_PV = string.Empty;
        public string DELFILE_MSG = string.Empty;

        protected override void Fields(CEPAPayload p)
        {
            p.Number(ref DELFILE_BXNL, 3); p.Text(ref DELFILE_BXN, DELFILE_BXNL);
            p.Number(ref DELFILE_FT, 3); p.Number(ref DELFILE_PVL, 3); p.Text(ref DELFILE_PV, DELFILE_PVL);
            p.Number(ref DELFILE_MSGL, 4); p.Text(ref DELFILE_MSG, DELFILE_MSGL);
        }
    }

    public class CDELFILECmd : CEPACmd
    {
        public CDELFILE DELFILE = new CDELFILE();
        protected override CEPABlock Block { get { return DELFILE; } }
    }

    /// <summary>
    /// The processing blocks of a version 2 device, which its EPA commands address as endpoints
    /// of their own; a device's channel endpoints take the types 1 to 24.
    /// </summary>
    public static class CCommandProcessor
    {
        public enum EC_EPATimp_EPT : ushort
        {
            EC_EPABlockCOMP = 30,
            EC_EPABlockCOMP_UPSTREAM,
            EC_EPABlockFILTER_FIR,
            EC_EPABlockFILTER_LTHIPASS,
            EC_EPABlockROUTER,
            EC_EPABlockSAFER,
            EC_EPABlockGAIN,
            EC_EPABlockMATH_DIF_FADER,
            EC_EPABlockMICSENSE2,
            EC_EPABLock_EPA_SIGGEN,
        }
    }
}
