/*
 * Builds a chain of one-step CStackDateTimeCmd converters across IxteLix, RmrProtocol_V4,
 * SellaLin, NorvaVex, RmrProtocol_V7 and BradeTia. Each pair is mapped both ways by copying
 * Message, SuccessStatus, Time and ToDevice. A WelsaTro to RmrProtocol_V10 pair goes through XML
 * instead. Each call moves one step, so taking an IxteLix command to BradeTia takes five ConvertUp
 * calls in a row.
 */
using System.Xml.Linq;

namespace VellaRel
{
	public static partial class RmrConversion
	{
		/// <summary>
		/// Only these four fields are set, and any other member of the target keeps the value its
		/// constructor gives it.
		/// </summary>
		static public RmrProtocol_V4.CStackDateTimeCmd ConvertUp(this IxteLix.CStackDateTimeCmd obj) => new RmrProtocol_V4.CStackDateTimeCmd
		{
			 Message = obj.Message
			,SuccessStatus = obj.SuccessStatus
			,Time = obj.Time
			,ToDevice = obj.ToDevice
		};
		static public IxteLix.CStackDateTimeCmd ConvertDown(this RmrProtocol_V4.CStackDateTimeCmd obj) => new IxteLix.CStackDateTimeCmd
		{
			 Message = obj.Message
			,SuccessStatus = obj.SuccessStatus
			,Time = obj.Time
			,ToDevice = obj.ToDevice
		};
		static public SellaLin.CStackDateTimeCmd ConvertUp(this RmrProtocol_V4.CStackDateTimeCmd obj) => new SellaLin.CStackDateTimeCmd
		{
			 Message = obj.Message
			,SuccessStatus = obj.SuccessStatus
			,Time = obj.Time
			,ToDevice = obj.ToDevice
		};
		static public RmrProtocol_V4.CStackDateTimeCmd ConvertDown(this SellaLin.CStackDateTimeCmd obj) => new RmrProtocol_V4.CStackDateTimeCmd
		{
			 Message = obj.Message
			,SuccessStatus = obj.SuccessStatus
			,Time = obj.Time
			,ToDevice = obj.ToDevice
		};
		static public NorvaVex.CStackDateTimeCmd ConvertUp(this SellaLin.CStackDateTimeCmd obj) => new NorvaVex.CStackDateTimeCmd
		{
			 Message = obj.Message
			,SuccessStatus = obj.SuccessStatus
			,Time = obj.Time
			,ToDevice = obj.ToDevice
		};
		static public SellaLin.CStackDateTimeCmd ConvertDown(this NorvaVex.CStackDateTimeCmd obj) => new SellaLin.CStackDateTimeCmd
		{
			 Message = obj.Message
			,SuccessStatus = obj.SuccessStatus
			,Time = obj.Time
			,ToDevice = obj.ToDevice
		};
		static public RmrProtocol_V7.CStackDateTimeCmd ConvertUp(this NorvaVex.CStackDateTimeCmd obj) => new RmrProtocol_V7.CStackDateTimeCmd
		{
			 Message = obj.Message
			,SuccessStatus = obj.SuccessStatus
			,Time = obj.Time
			,ToDevice = obj.ToDevice
		};
		static public NorvaVex.CStackDateTimeCmd ConvertDown(this RmrProtocol_V7.CStackDateTimeCmd obj) => new NorvaVex.CStackDateTimeCmd
		{
			 Message = obj.Message
			,SuccessStatus = obj.SuccessStatus
			,Time = obj.Time
			,ToDevice = obj.ToDevice
		};
		/// <summary>
		/// Same four fields as every earlier step, with no nested converter, so no field is dropped
		/// or rebuilt anywhere along the chain.
		/// </summary>
		static public BradeTia.CStackDateTimeCmd ConvertUp(this RmrProtocol_V7.CStackDateTimeCmd obj) => new BradeTia.CStackDateTimeCmd
		{
			 Message = obj.Message
			,SuccessStatus = obj.SuccessStatus
			,Time = obj.Time
			,ToDevice = obj.ToDevice
		};
		static public RmrProtocol_V7.CStackDateTimeCmd ConvertDown(this BradeTia.CStackDateTimeCmd obj) => new RmrProtocol_V7.CStackDateTimeCmd
		{
			 Message = obj.Message
			,SuccessStatus = obj.SuccessStatus
			,Time = obj.Time
			,ToDevice = obj.ToDevice
		};

		/// <summary>
		/// Unlike the pairs above, this step maps no field by name. What carries over is whatever
		/// ToXml writes and the V10 FromXml reads.
		/// </summary>
		static public RmrProtocol_V10.CStackDateTimeCmd ConvertUp(this WelsaTro.CStackDateTimeCmd obj)
		{
			var newObj = new RmrProtocol_V10.CStackDateTimeCmd();

			var root = new XElement("CStackDateTimeCmd");
			// root is passed by ref, so FirstNode below is read from whatever element ToXml leaves
			// in the variable.
			obj.ToXml(ref root, "", 0);
			newObj.FromXml(root.FirstNode as XElement);

			return newObj;
		}
		static public WelsaTro.CStackDateTimeCmd ConvertDown(this RmrProtocol_V10.CStackDateTimeCmd obj)
		{
			// The downward step mirrors the upward one: the V10 object writes the XML and a new
			// WelsaTro object reads it.
			var newObj = new WelsaTro.CStackDateTimeCmd();

			var root = new XElement("CStackDateTimeCmd");
			obj.ToXml(ref root, "", 0);
			newObj.FromXml(root.FirstNode as XElement);

			return newObj;
		}
	}
}
