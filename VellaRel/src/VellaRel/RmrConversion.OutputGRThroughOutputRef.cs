using System.Xml.Linq;

using RmrProtocol_V4;
using SellaLin;
using NorvaVex;
using RmrProtocol_V7;
using BradeTia;
using RmrProtocol_V10;

using ZalviVio;

namespace VellaRel
{
    public static partial class RmrConversion
    {
		/// <summary>
		/// Builds a new V6 output channel from a V7 one. Nested objects, such as compressor, delay,
		/// filters, equalizer, limiter and location, are converted one version down. Scalar
		/// settings are copied unchanged.
		/// </summary>
		public static NorvaVex.COutputGR ConvertDown(this RmrProtocol_V7.COutputGR obj)
		{
			NorvaVex.COutputGR newObj = new NorvaVex.COutputGR()
			{
				ChannelName = obj.ChannelName,
				ChannelSecondaryName = obj.ChannelSecondaryName,
				Compressor = obj.Compressor.ConvertDown(),
				Delay = obj.Delay.ConvertDown(),
				Filter = new NorvaVex.CFilter[obj.Filter.Length],
				
			};
			// The target Filter array takes the source length, so the indexes match one to one. An
			// empty source gives an empty array, and a null source Filter throws when the
			// initializer reads its Length.
			for (int i = 0; i < newObj.Filter.Length; i++)
				newObj.Filter[i] = obj.Filter[i].ConvertDown();
			newObj.Gain = obj.Gain;
			newObj.GainMax = obj.GainMax;
			newObj.GainMin = obj.GainMin;
			newObj.GraphicEqualizer = obj.GraphicEqualizer.ConvertDown();
			newObj.ID = obj.ID;
			newObj.Limiter = obj.Limiter.ConvertDown();
			newObj.LocationID = obj.LocationID.ConvertDown();
			newObj.MicLineSwitch = obj.MicLineSwitch;
			newObj.ModelID = obj.ModelID;
			newObj.Mute = obj.Mute;
			newObj.NumberOpenMicsEnable = obj.NumberOpenMicsEnable;
			newObj.Polarity = obj.Polarity;
			return newObj;
		}

		/// <summary>
		/// Same field-by-field mapping as the downgrade, but one version up, V7 to V8. Keep both in
		/// step when a field is added.
		/// </summary>
		public static BradeTia.COutputGR ConvertUp(this RmrProtocol_V7.COutputGR obj)
		{
			BradeTia.COutputGR newObj = new BradeTia.COutputGR()
			{
				ChannelName = obj.ChannelName,
				ChannelSecondaryName = obj.ChannelSecondaryName,
				Compressor = obj.Compressor.ConvertUp(),
				Delay = obj.Delay.ConvertUp(),
				Filter = new BradeTia.CFilter[obj.Filter.Length],
				
			};
			for (int i = 0; i < newObj.Filter.Length; i++)
				newObj.Filter[i] = obj.Filter[i].ConvertUp();
			newObj.Gain = obj.Gain;
			newObj.GainMax = obj.GainMax;
			newObj.GainMin = obj.GainMin;
			newObj.GraphicEqualizer = obj.GraphicEqualizer.ConvertUp();
			newObj.ID = obj.ID;
			newObj.Limiter = obj.Limiter.ConvertUp();
			newObj.LocationID = obj.LocationID.ConvertUp();
			newObj.MicLineSwitch = obj.MicLineSwitch;
			newObj.ModelID = obj.ModelID;
			newObj.Mute = obj.Mute;
			newObj.NumberOpenMicsEnable = obj.NumberOpenMicsEnable;
			newObj.Polarity = obj.Polarity;
			return newObj;
		}

		/// <summary>
		/// Mirror of the V7-to-V8 upgrade. Every field copied there must also be copied here, or a
		/// round trip loses it.
		/// </summary>
		public static RmrProtocol_V7.COutputGR ConvertDown(this BradeTia.COutputGR obj)
		{
			RmrProtocol_V7.COutputGR newObj = new RmrProtocol_V7.COutputGR()
			{
				ChannelName = obj.ChannelName,
				ChannelSecondaryName = obj.ChannelSecondaryName,
				Compressor = obj.Compressor.ConvertDown(),
				Delay = obj.Delay.ConvertDown(),
				Filter = new RmrProtocol_V7.CFilter[obj.Filter.Length],
				
			};
			for (int i = 0; i < newObj.Filter.Length; i++)
				newObj.Filter[i] = obj.Filter[i].ConvertDown();
			newObj.Gain = obj.Gain;
			newObj.GainMax = obj.GainMax;
			newObj.GainMin = obj.GainMin;
			newObj.GraphicEqualizer = obj.GraphicEqualizer.ConvertDown();
			newObj.ID = obj.ID;
			newObj.Limiter = obj.Limiter.ConvertDown();
			newObj.LocationID = obj.LocationID.ConvertDown();
			newObj.MicLineSwitch = obj.MicLineSwitch;
			newObj.ModelID = obj.ModelID;
			newObj.Mute = obj.Mute;
			newObj.NumberOpenMicsEnable = obj.NumberOpenMicsEnable;
			newObj.Polarity = obj.Polarity;
			return newObj;
		}

		public static RmrProtocol_V10.COutputGR ConvertUp(this WelsaTro.COutputGR obj)
		{
			// Upgrades the last step, V9 to V10, by serializing to XML and reading the result
			// back, not by copying fields.
			RmrProtocol_V10.COutputGR newObj = new RmrProtocol_V10.COutputGR();
			XElement element = new XElement(nameof(RmrProtocol_V10.COutputGR));
			// Both ends share one XML form here, so fields present in both versions carry over by
			// name. No field-by-field mapping has to be kept in step when either class changes.
			obj.ToXml(ref element);
			// ToXml writes the object as a child of the wrapper element, so the first child node,
			// not the wrapper itself, is what FromXml reads. If that first node is not an element,
			// the "as" cast passes null to FromXml.
			newObj.FromXml(element.FirstNode as XElement);
			return newObj;
		}
		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		/// <summary>
		/// Downgrades V10 to V9 with the same XML round trip as the upgrade. The V9 object it
		/// returns is a new instance.
		/// </summary>
		public static WelsaTro.COutputGR ConvertDown(this RmrProtocol_V10.COutputGR obj)
		{
			WelsaTro.COutputGR newObj = new WelsaTro.COutputGR();
			// The wrapper takes the V10 type name even though the source here is V10 and the
			// target V9. Only the child element that ToXml adds is read back, so the wrapper name
			// has no effect on the result.
			XElement element = new XElement(nameof(RmrProtocol_V10.COutputGR));
			obj.ToXml(ref element);
			newObj.FromXml(element.FirstNode as XElement);
			return newObj;
		}
		#endif
		/// <summary>
		/// Unlike the other converters, this V9-to-V9 overload changes the object passed in and
		/// returns that same instance. Callers holding the original see its nested parts replaced
		/// by their downgraded forms.
		/// </summary>
		public static WelsaTro.COutputGR ConvertDown(this WelsaTro.COutputGR newObj)
		{
			// Each nested part is run through its own ConvertDown and written back into the same
			// V9 object. Which target types those calls produce depends on the overloads chosen
			// for each nested type.
			newObj.LocationID = newObj.LocationID.ConvertDown();
			newObj.Compressor = newObj.Compressor.ConvertDown();
			newObj.Delay = newObj.Delay.ConvertDown();
			// Filter entries are replaced in place, so the array keeps its length. A null Filter
			// array throws here before any later part is converted.
			for (int i = 0; i < newObj.Filter.Length; i++)
				newObj.Filter[i] = newObj.Filter[i].ConvertDown();
			newObj.GraphicEqualizer = newObj.GraphicEqualizer.ConvertDown();
			newObj.Limiter = newObj.Limiter.ConvertDown();
			return newObj;
		}
		#region COutputRefCpt
		/// <summary>
		/// Crosspoint references copy their IDs, types and Route directly. Only the location ID of
		/// the referenced props changes shape between versions.
		/// </summary>
		public static SellaLin.COutputRefCpt ConvertUp(this RmrProtocol_V4.COutputRefCpt obj)
		{
			return new SellaLin.COutputRefCpt()
			{
				InputChannelID = obj.InputChannelID,
				InputRoutableType = obj.InputRoutableType,
				OutputRefCrosspointType = obj.OutputRefCrosspointType,
				OutputRefPropsLocID = obj.OutputRefPropsLocID.ConvertUp(),
				Route = obj.Route,
			};

		}
		public static RmrProtocol_V4.COutputRefCpt ConvertDown(this SellaLin.COutputRefCpt obj)
		{
			return new RmrProtocol_V4.COutputRefCpt()
			{
				InputChannelID = obj.InputChannelID,
				InputRoutableType = obj.InputRoutableType,
				OutputRefCrosspointType = obj.OutputRefCrosspointType,
				OutputRefPropsLocID = obj.OutputRefPropsLocID.ConvertDown(),
				Route = obj.Route,
			};

		}

		public static NorvaVex.COutputRefCpt ConvertUp(this SellaLin.COutputRefCpt obj)
		{
			return new NorvaVex.COutputRefCpt()
			{
				InputChannelID = obj.InputChannelID,
				InputRoutableType = obj.InputRoutableType,
				OutputRefCrosspointType = obj.OutputRefCrosspointType,
				OutputRefPropsLocID = obj.OutputRefPropsLocID.ConvertUp(),
				Route = obj.Route,
			};

		}
		public static SellaLin.COutputRefCpt ConvertDown(this NorvaVex.COutputRefCpt obj)
		{
			return new SellaLin.COutputRefCpt()
			{
				InputChannelID = obj.InputChannelID,
				InputRoutableType = obj.InputRoutableType,
				OutputRefCrosspointType = obj.OutputRefCrosspointType,
				OutputRefPropsLocID = obj.OutputRefPropsLocID.ConvertDown(),
				Route = obj.Route,
			};

		}

		public static RmrProtocol_V7.COutputRefCpt ConvertUp(this NorvaVex.COutputRefCpt obj)
		{
			return new RmrProtocol_V7.COutputRefCpt()
			{
				InputChannelID = obj.InputChannelID,
				InputRoutableType = obj.InputRoutableType,
				OutputRefCrosspointType = obj.OutputRefCrosspointType,
				OutputRefPropsLocID = obj.OutputRefPropsLocID.ConvertUp(),
				Route = obj.Route,
			};

		}
		public static NorvaVex.COutputRefCpt ConvertDown(this RmrProtocol_V7.COutputRefCpt obj)
		{
			return new NorvaVex.COutputRefCpt()
			{
				InputChannelID = obj.InputChannelID,
				InputRoutableType = obj.InputRoutableType,
				OutputRefCrosspointType = obj.OutputRefCrosspointType,
				OutputRefPropsLocID = obj.OutputRefPropsLocID.ConvertDown(),
				Route = obj.Route,
			};

		}

		public static BradeTia.COutputRefCpt ConvertUp(this RmrProtocol_V7.COutputRefCpt obj)
		{
			return new BradeTia.COutputRefCpt()
			{
				InputChannelID = obj.InputChannelID,
				InputRoutableType = obj.InputRoutableType,
				OutputRefCrosspointType = obj.OutputRefCrosspointType,
				OutputRefPropsLocID = obj.OutputRefPropsLocID.ConvertUp(),
				Route = obj.Route,
			};

		}
		public static RmrProtocol_V7.COutputRefCpt ConvertDown(this BradeTia.COutputRefCpt obj)
		{
			return new RmrProtocol_V7.COutputRefCpt()
			{
				InputChannelID = obj.InputChannelID,
				InputRoutableType = obj.InputRoutableType,
				OutputRefCrosspointType = obj.OutputRefCrosspointType,
				OutputRefPropsLocID = obj.OutputRefPropsLocID.ConvertDown(),
				Route = obj.Route,
			};

		}

		/// <summary>
		/// V9 to V10 uses the XML round trip, as the output channel does. The wrapper element name
		/// is not read back.
		/// </summary>
		public static RmrProtocol_V10.COutputRefCpt ConvertUp(this WelsaTro.COutputRefCpt obj)
		{
			RmrProtocol_V10.COutputRefCpt newObj = new RmrProtocol_V10.COutputRefCpt();
			XElement element = new XElement(nameof(RmrProtocol_V10.COutputRefCpt));
			obj.ToXml(ref element);
			newObj.FromXml(element.FirstNode as XElement);
			return newObj;
		}
		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		public static WelsaTro.COutputRefCpt ConvertDown(this RmrProtocol_V10.COutputRefCpt obj)
		{
			WelsaTro.COutputRefCpt newObj = new WelsaTro.COutputRefCpt();
			XElement element = new XElement(nameof(RmrProtocol_V10.COutputRefCpt));
			obj.ToXml(ref element);
			newObj.FromXml(element.FirstNode as XElement);
			return newObj;
		}
		#endif
		/// <summary>
		/// This V9-to-V9 overload also changes its argument in place. Only OutputRefPropsLocID is
		/// replaced.
		/// </summary>
		public static WelsaTro.COutputRefCpt ConvertDown(this WelsaTro.COutputRefCpt newObj)
		{
			newObj.OutputRefPropsLocID = newObj.OutputRefPropsLocID.ConvertDown();
			return newObj;
		}
		#endregion

		#region CCustomizedOutputRefProps
		#region  COutputRefCustomProps
		/// <summary>
		/// Both crosspoint arrays are sized from the source first and then filled entry by entry.
		/// The converted arrays therefore have the same length and order as the source.
		/// </summary>
		public static SellaLin.COutputRefCustomProps ConvertUp(this RmrProtocol_V4.COutputRefCustomProps obj)
		{
			SellaLin.COutputRefCustomProps newObj = new SellaLin.COutputRefCustomProps()
			{
				ExclusionOutputRefCpts = new SellaLin.COutputRefCpt[obj.ExclusionOutputRefCpts.Length],
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				MicRefOutputRefCpts = new SellaLin.COutputRefCpt[obj.MicRefOutputRefCpts.Length],
				Name = obj.Name,
				OutputChannelLocationID = obj.OutputChannelLocationID.ConvertUp(),
				OutputRefID = obj.OutputRefID,

			};
			// An exclusion entry that is null throws here, because ConvertUp is called on each
			// element.
			for (int i = 0; i < newObj.ExclusionOutputRefCpts.Length; i++)
				newObj.ExclusionOutputRefCpts[i] = obj.ExclusionOutputRefCpts[i].ConvertUp();
			for (int i = 0; i < newObj.MicRefOutputRefCpts.Length; i++)
				newObj.MicRefOutputRefCpts[i] = obj.MicRefOutputRefCpts[i].ConvertUp();
			return newObj;

		}
		public static RmrProtocol_V4.COutputRefCustomProps ConvertDown(this SellaLin.COutputRefCustomProps obj)
		{
			RmrProtocol_V4.COutputRefCustomProps newObj = new RmrProtocol_V4.COutputRefCustomProps()
			{
				ExclusionOutputRefCpts = new RmrProtocol_V4.COutputRefCpt[obj.ExclusionOutputRefCpts.Length],
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				MicRefOutputRefCpts = new RmrProtocol_V4.COutputRefCpt[obj.MicRefOutputRefCpts.Length],
				Name = obj.Name,
				OutputChannelLocationID = obj.OutputChannelLocationID.ConvertDown(),
				OutputRefID = obj.OutputRefID,

			};
			for (int i = 0; i < newObj.ExclusionOutputRefCpts.Length; i++)
				newObj.ExclusionOutputRefCpts[i] = obj.ExclusionOutputRefCpts[i].ConvertDown();
			for (int i = 0; i < newObj.MicRefOutputRefCpts.Length; i++)
				newObj.MicRefOutputRefCpts[i] = obj.MicRefOutputRefCpts[i].ConvertDown();
			return newObj;

		}
		public static NorvaVex.COutputRefCustomProps ConvertUp(this SellaLin.COutputRefCustomProps obj)
		{
			NorvaVex.COutputRefCustomProps newObj = new NorvaVex.COutputRefCustomProps()
			{
				ExclusionOutputRefCpts = new NorvaVex.COutputRefCpt[obj.ExclusionOutputRefCpts.Length],
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				MicRefOutputRefCpts = new NorvaVex.COutputRefCpt[obj.MicRefOutputRefCpts.Length],
				Name = obj.Name,
				OutputChannelLocationID = obj.OutputChannelLocationID.ConvertUp(),
				OutputRefID = obj.OutputRefID,

			};
			for (int i = 0; i < newObj.ExclusionOutputRefCpts.Length; i++)
				newObj.ExclusionOutputRefCpts[i] = obj.ExclusionOutputRefCpts[i].ConvertUp();
			for (int i = 0; i < newObj.MicRefOutputRefCpts.Length; i++)
				newObj.MicRefOutputRefCpts[i] = obj.MicRefOutputRefCpts[i].ConvertUp();
			return newObj;

		}
		/// <summary>
		/// From this version on, each array is allocated and filled right before the next scalar
		/// field. The result is the same as with the initializer form used above.
		/// </summary>
		public static SellaLin.COutputRefCustomProps ConvertDown(this NorvaVex.COutputRefCustomProps obj)
		{
			SellaLin.COutputRefCustomProps newObj = new SellaLin.COutputRefCustomProps();
			newObj.ExclusionOutputRefCpts = new SellaLin.COutputRefCpt[obj.ExclusionOutputRefCpts.Length];
			for (int i = 0; i < newObj.ExclusionOutputRefCpts.Length; i++)
				newObj.ExclusionOutputRefCpts[i] = obj.ExclusionOutputRefCpts[i].ConvertDown();
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertDown();
			newObj.MicRefOutputRefCpts = new SellaLin.COutputRefCpt[obj.MicRefOutputRefCpts.Length];
			for (int i = 0; i < newObj.MicRefOutputRefCpts.Length; i++)
				newObj.MicRefOutputRefCpts[i] = obj.MicRefOutputRefCpts[i].ConvertDown();
			newObj.Name = obj.Name;
			newObj.OutputChannelLocationID = obj.OutputChannelLocationID.ConvertDown();
			newObj.OutputRefID = obj.OutputRefID;

			return newObj;

		}

		public static RmrProtocol_V7.COutputRefCustomProps ConvertUp(this NorvaVex.COutputRefCustomProps obj)
		{
			RmrProtocol_V7.COutputRefCustomProps newObj = new RmrProtocol_V7.COutputRefCustomProps();
			newObj.ExclusionOutputRefCpts = new RmrProtocol_V7.COutputRefCpt[obj.ExclusionOutputRefCpts.Length];
			for (int i = 0; i < newObj.ExclusionOutputRefCpts.Length; i++)
				newObj.ExclusionOutputRefCpts[i] = obj.ExclusionOutputRefCpts[i].ConvertUp();
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertUp();
			newObj.MicRefOutputRefCpts = new RmrProtocol_V7.COutputRefCpt[obj.MicRefOutputRefCpts.Length];
			for (int i = 0; i < newObj.MicRefOutputRefCpts.Length; i++)
				newObj.MicRefOutputRefCpts[i] = obj.MicRefOutputRefCpts[i].ConvertUp();
			newObj.Name = obj.Name;
			newObj.OutputChannelLocationID = obj.OutputChannelLocationID.ConvertUp();
			newObj.OutputRefID = obj.OutputRefID;

			return newObj;

		}
		public static NorvaVex.COutputRefCustomProps ConvertDown(this RmrProtocol_V7.COutputRefCustomProps obj)
		{
			NorvaVex.COutputRefCustomProps newObj = new NorvaVex.COutputRefCustomProps();
			newObj.ExclusionOutputRefCpts = new NorvaVex.COutputRefCpt[obj.ExclusionOutputRefCpts.Length];
			for (int i = 0; i < newObj.ExclusionOutputRefCpts.Length; i++)
				newObj.ExclusionOutputRefCpts[i] = obj.ExclusionOutputRefCpts[i].ConvertDown();
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertDown();
			newObj.MicRefOutputRefCpts = new NorvaVex.COutputRefCpt[obj.MicRefOutputRefCpts.Length];
			for (int i = 0; i < newObj.MicRefOutputRefCpts.Length; i++)
				newObj.MicRefOutputRefCpts[i] = obj.MicRefOutputRefCpts[i].ConvertDown();
			newObj.Name = obj.Name;
			newObj.OutputChannelLocationID = obj.OutputChannelLocationID.ConvertDown();
			newObj.OutputRefID = obj.OutputRefID;

			return newObj;

		}

		public static BradeTia.COutputRefCustomProps ConvertUp(this RmrProtocol_V7.COutputRefCustomProps obj)
		{
			BradeTia.COutputRefCustomProps newObj = new BradeTia.COutputRefCustomProps();
			newObj.ExclusionOutputRefCpts = new BradeTia.COutputRefCpt[obj.ExclusionOutputRefCpts.Length];
			for (int i = 0; i < newObj.ExclusionOutputRefCpts.Length; i++)
				newObj.ExclusionOutputRefCpts[i] = obj.ExclusionOutputRefCpts[i].ConvertUp();
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertUp();
			newObj.MicRefOutputRefCpts = new BradeTia.COutputRefCpt[obj.MicRefOutputRefCpts.Length];
			for (int i = 0; i < newObj.MicRefOutputRefCpts.Length; i++)
				newObj.MicRefOutputRefCpts[i] = obj.MicRefOutputRefCpts[i].ConvertUp();
			newObj.Name = obj.Name;
			newObj.OutputChannelLocationID = obj.OutputChannelLocationID.ConvertUp();
			newObj.OutputRefID = obj.OutputRefID;

			return newObj;

		}
		public static RmrProtocol_V7.COutputRefCustomProps ConvertDown(this BradeTia.COutputRefCustomProps obj)
		{
			RmrProtocol_V7.COutputRefCustomProps newObj = new RmrProtocol_V7.COutputRefCustomProps();
			newObj.ExclusionOutputRefCpts = new RmrProtocol_V7.COutputRefCpt[obj.ExclusionOutputRefCpts.Length];
			for (int i = 0; i < newObj.ExclusionOutputRefCpts.Length; i++)
				newObj.ExclusionOutputRefCpts[i] = obj.ExclusionOutputRefCpts[i].ConvertDown();
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertDown();
			newObj.MicRefOutputRefCpts = new RmrProtocol_V7.COutputRefCpt[obj.MicRefOutputRefCpts.Length];
			for (int i = 0; i < newObj.MicRefOutputRefCpts.Length; i++)
				newObj.MicRefOutputRefCpts[i] = obj.MicRefOutputRefCpts[i].ConvertDown();
			newObj.Name = obj.Name;
			newObj.OutputChannelLocationID = obj.OutputChannelLocationID.ConvertDown();
			newObj.OutputRefID = obj.OutputRefID;

			return newObj;

		}

		/// <summary>
		/// V9 to V10 custom props are upgraded through XML, so nested crosspoint arrays are carried
		/// by the serializer and not by explicit loops.
		/// </summary>
		public static RmrProtocol_V10.COutputRefCustomProps ConvertUp(this WelsaTro.COutputRefCustomProps obj)
		{
			RmrProtocol_V10.COutputRefCustomProps newObj = new RmrProtocol_V10.COutputRefCustomProps();
			XElement element = new XElement(nameof(RmrProtocol_V10.COutputRefCustomProps));
			obj.ToXml(ref element);
			newObj.FromXml(element.FirstNode as XElement);
			return newObj;
		}
		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		public static WelsaTro.COutputRefCustomProps ConvertDown(this RmrProtocol_V10.COutputRefCustomProps obj)
		{
			WelsaTro.COutputRefCustomProps newObj = new WelsaTro.COutputRefCustomProps();
			XElement element = new XElement(nameof(RmrProtocol_V10.COutputRefCustomProps));
			obj.ToXml(ref element);
			newObj.FromXml(element.FirstNode as XElement);
			return newObj;
		}
		#endif
		/// <summary>
		/// This V9-to-V9 overload converts the location IDs and both crosspoint arrays in place on
		/// the object passed in. Array lengths stay the same.
		/// </summary>
		public static WelsaTro.COutputRefCustomProps ConvertDown(this WelsaTro.COutputRefCustomProps newObj)
		{
			newObj.LocationID = newObj.LocationID.ConvertDown();
			for (int i = 0; i < newObj.ExclusionOutputRefCpts.Length; i++)
				newObj.ExclusionOutputRefCpts[i] = newObj.ExclusionOutputRefCpts[i].ConvertDown();
			for (int i = 0; i < newObj.MicRefOutputRefCpts.Length; i++)
				newObj.MicRefOutputRefCpts[i] = newObj.MicRefOutputRefCpts[i].ConvertDown();
			newObj.OutputChannelLocationID = newObj.OutputChannelLocationID.ConvertDown();
			return newObj;
		}
		#endregion

		#region CCustomizedOutputRefTracker

		/// <summary>
		/// Tracker fields are all plain values and are copied unchanged in every step from V4 to
		/// V8. No nested conversion is needed.
		/// </summary>
		public static SellaLin.COutputRefCustomTracker ConvertUp(this RmrProtocol_V4.COutputRefCustomTracker obj)
		{
			return new SellaLin.COutputRefCustomTracker()
			{
				CustomRefIndex = obj.CustomRefIndex,
				ID = obj.ID,
				IDofDevice = obj.IDofDevice,
				PhysicalComponentID = obj.PhysicalComponentID,
				PhysRoomID = obj.PhysRoomID,

			};

		}
		public static RmrProtocol_V4.COutputRefCustomTracker ConvertDown(this SellaLin.COutputRefCustomTracker obj)
		{
			return new RmrProtocol_V4.COutputRefCustomTracker()
			{
				CustomRefIndex = obj.CustomRefIndex,
				ID = obj.ID,
				IDofDevice = obj.IDofDevice,
				PhysicalComponentID = obj.PhysicalComponentID,
				PhysRoomID = obj.PhysRoomID,

			};
		}

		public static NorvaVex.COutputRefCustomTracker ConvertUp(this SellaLin.COutputRefCustomTracker obj)
		{
			return new NorvaVex.COutputRefCustomTracker()
			{
				CustomRefIndex = obj.CustomRefIndex,
				ID = obj.ID,
				IDofDevice = obj.IDofDevice,
				PhysicalComponentID = obj.PhysicalComponentID,
				PhysRoomID = obj.PhysRoomID,

			};
		}
		public static SellaLin.COutputRefCustomTracker ConvertDown(this NorvaVex.COutputRefCustomTracker obj)
		{
			return new SellaLin.COutputRefCustomTracker()
			{
				CustomRefIndex = obj.CustomRefIndex,
				ID = obj.ID,
				IDofDevice = obj.IDofDevice,
				PhysicalComponentID = obj.PhysicalComponentID,
				PhysRoomID = obj.PhysRoomID,

			};
		}

		public static RmrProtocol_V7.COutputRefCustomTracker ConvertUp(this NorvaVex.COutputRefCustomTracker obj)
		{
			return new RmrProtocol_V7.COutputRefCustomTracker()
			{
				CustomRefIndex = obj.CustomRefIndex,
				ID = obj.ID,
				IDofDevice = obj.IDofDevice,
				PhysicalComponentID = obj.PhysicalComponentID,
				PhysRoomID = obj.PhysRoomID,

			};
		}
		public static NorvaVex.COutputRefCustomTracker ConvertDown(this RmrProtocol_V7.COutputRefCustomTracker obj)
		{
			return new NorvaVex.COutputRefCustomTracker()
			{
				CustomRefIndex = obj.CustomRefIndex,
				ID = obj.ID,
				IDofDevice = obj.IDofDevice,
				PhysicalComponentID = obj.PhysicalComponentID,
				PhysRoomID = obj.PhysRoomID,

			};
		}

		public static BradeTia.COutputRefCustomTracker ConvertUp(this RmrProtocol_V7.COutputRefCustomTracker obj)
		{
			return new BradeTia.COutputRefCustomTracker()
			{
				CustomRefIndex = obj.CustomRefIndex,
				ID = obj.ID,
				IDofDevice = obj.IDofDevice,
				PhysicalComponentID = obj.PhysicalComponentID,
				PhysRoomID = obj.PhysRoomID,

			};
		}
		public static RmrProtocol_V7.COutputRefCustomTracker ConvertDown(this BradeTia.COutputRefCustomTracker obj)
		{
			return new RmrProtocol_V7.COutputRefCustomTracker()
			{
				CustomRefIndex = obj.CustomRefIndex,
				ID = obj.ID,
				IDofDevice = obj.IDofDevice,
				PhysicalComponentID = obj.PhysicalComponentID,
				PhysRoomID = obj.PhysRoomID,

			};
		}

		/// <summary>
		/// Even the tracker, which holds only plain values, goes through the XML round trip for V9
		/// and V10, so every type converts the same way at that step.
		/// </summary>
		public static RmrProtocol_V10.COutputRefCustomTracker ConvertUp(this WelsaTro.COutputRefCustomTracker obj)
		{
			RmrProtocol_V10.COutputRefCustomTracker newObj = new RmrProtocol_V10.COutputRefCustomTracker();
			XElement element = new XElement(nameof(RmrProtocol_V10.COutputRefCustomTracker));
			obj.ToXml(ref element);
			newObj.FromXml(element.FirstNode as XElement);
			return newObj;
		}
		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		public static WelsaTro.COutputRefCustomTracker ConvertDown(this RmrProtocol_V10.COutputRefCustomTracker obj)
		{
			WelsaTro.COutputRefCustomTracker newObj = new WelsaTro.COutputRefCustomTracker();
			XElement element = new XElement(nameof(RmrProtocol_V10.COutputRefCustomTracker));
			obj.ToXml(ref element);
			newObj.FromXml(element.FirstNode as XElement);
			return newObj;
		}
		#endif
		/// <summary>
		/// This V9-to-V9 overload returns its argument unchanged, and no new tracker is created.
		/// The result is the same instance the caller passed in.
		/// </summary>
		public static WelsaTro.COutputRefCustomTracker ConvertDown(this WelsaTro.COutputRefCustomTracker newObj)
		{
			return newObj;
		}
		#endregion
		#endregion


		#region COutputRef
		/// <summary>
		/// From V4 to V5 both LocationID and RoomLocationID go through their own ConvertUp. Every
		/// other field is copied as is.
		/// </summary>
		public static SellaLin.COutputRef ConvertUp(this RmrProtocol_V4.COutputRef obj)
		{
			return new SellaLin.COutputRef()
			{
				CustomRefIndex = obj.CustomRefIndex,
				ID = obj.ID,
				IDofDevice = obj.IDofDevice,
				LocationID = obj.LocationID.ConvertUp(),
				Name = obj.Name,
				OutputLogicalCompID = obj.OutputLogicalCompID,
				OutputPhysCompID = obj.OutputPhysCompID,
				OutputRefCustomTrackerID = obj.OutputRefCustomTrackerID,
				OutputRefType = obj.OutputRefType,
				ProductID = obj.ProductID,
				RoomLocationID = obj.RoomLocationID.ConvertUp(),
			};
		}
		/// <summary>
		/// Downgrade mirror of the V4-to-V5 upgrade. Both location IDs are converted down, and the
		/// other fields are copied.
		/// </summary>
		public static RmrProtocol_V4.COutputRef ConvertDown(this SellaLin.COutputRef obj)
		{
			return new RmrProtocol_V4.COutputRef()
			{
				CustomRefIndex = obj.CustomRefIndex,
				ID = obj.ID,
				IDofDevice = obj.IDofDevice,
				LocationID = obj.LocationID.ConvertDown(),
				Name = obj.Name,
				OutputLogicalCompID = obj.OutputLogicalCompID,
				OutputPhysCompID = obj.OutputPhysCompID,
				OutputRefCustomTrackerID = obj.OutputRefCustomTrackerID,
				OutputRefType = obj.OutputRefType,
				ProductID = obj.ProductID,
				RoomLocationID = obj.RoomLocationID.ConvertDown(),
			};
		}

		/// <summary>
		/// From V5 to V6 the COutputRef copy sets no RoomLocationID. The V6 object is built from
		/// the fields listed here only.
		/// </summary>
		public static NorvaVex.COutputRef ConvertUp(this SellaLin.COutputRef obj)
		{
			return new NorvaVex.COutputRef()
			{
				CustomRefIndex = obj.CustomRefIndex,
				ID = obj.ID,
				IDofDevice = obj.IDofDevice,
				LocationID = obj.LocationID.ConvertUp(),
				Name = obj.Name,
				OutputLogicalCompID = obj.OutputLogicalCompID,
				OutputPhysCompID = obj.OutputPhysCompID,
				OutputRefCustomTrackerID = obj.OutputRefCustomTrackerID,
				OutputRefType = obj.OutputRefType,
				ProductID = obj.ProductID,

			};
		}
		/// <summary>
		/// Going back from V6 to V5, RoomLocationID is not assigned, so the V5 object keeps
		/// whatever its constructor sets.
		/// </summary>
		public static SellaLin.COutputRef ConvertDown(this NorvaVex.COutputRef obj)
		{
			return new SellaLin.COutputRef()
			{
				CustomRefIndex = obj.CustomRefIndex,
				ID = obj.ID,
				IDofDevice = obj.IDofDevice,
				LocationID = obj.LocationID.ConvertDown(),
				Name = obj.Name,
				OutputLogicalCompID = obj.OutputLogicalCompID,
				OutputPhysCompID = obj.OutputPhysCompID,
				OutputRefCustomTrackerID = obj.OutputRefCustomTrackerID,
				OutputRefType = obj.OutputRefType,
				ProductID = obj.ProductID,
			};
		}

		/// <summary>
		/// From V6 onward only LocationID needs conversion, and all other COutputRef fields are
		/// copied as they are.
		/// </summary>
		public static RmrProtocol_V7.COutputRef ConvertUp(this NorvaVex.COutputRef obj)
		{
			return new RmrProtocol_V7.COutputRef()
			{
				CustomRefIndex = obj.CustomRefIndex,
				ID = obj.ID,
				IDofDevice = obj.IDofDevice,
				LocationID = obj.LocationID.ConvertUp(),
				Name = obj.Name,
				OutputLogicalCompID = obj.OutputLogicalCompID,
				OutputPhysCompID = obj.OutputPhysCompID,
				OutputRefCustomTrackerID = obj.OutputRefCustomTrackerID,
				OutputRefType = obj.OutputRefType,
				ProductID = obj.ProductID,
			};
		}
		public static NorvaVex.COutputRef ConvertDown(this RmrProtocol_V7.COutputRef obj)
		{
			return new NorvaVex.COutputRef()
			{
				CustomRefIndex = obj.CustomRefIndex,
				ID = obj.ID,
				IDofDevice = obj.IDofDevice,
				LocationID = obj.LocationID.ConvertDown(),
				Name = obj.Name,
				OutputLogicalCompID = obj.OutputLogicalCompID,
				OutputPhysCompID = obj.OutputPhysCompID,
				OutputRefCustomTrackerID = obj.OutputRefCustomTrackerID,
				OutputRefType = obj.OutputRefType,
				ProductID = obj.ProductID,
			};
		}

		public static BradeTia.COutputRef ConvertUp(this RmrProtocol_V7.COutputRef obj)
		{
			return new BradeTia.COutputRef()
			{
				CustomRefIndex = obj.CustomRefIndex,
				ID = obj.ID,
				IDofDevice = obj.IDofDevice,
				LocationID = obj.LocationID.ConvertUp(),
				Name = obj.Name,
				OutputLogicalCompID = obj.OutputLogicalCompID,
				OutputPhysCompID = obj.OutputPhysCompID,
				OutputRefCustomTrackerID = obj.OutputRefCustomTrackerID,
				OutputRefType = obj.OutputRefType,
				ProductID = obj.ProductID,
			};
		}
		public static RmrProtocol_V7.COutputRef ConvertDown(this BradeTia.COutputRef obj)
		{
			return new RmrProtocol_V7.COutputRef()
			{
				CustomRefIndex = obj.CustomRefIndex,
				ID = obj.ID,
				IDofDevice = obj.IDofDevice,
				LocationID = obj.LocationID.ConvertDown(),
				Name = obj.Name,
				OutputLogicalCompID = obj.OutputLogicalCompID,
				OutputPhysCompID = obj.OutputPhysCompID,
				OutputRefCustomTrackerID = obj.OutputRefCustomTrackerID,
				OutputRefType = obj.OutputRefType,
				ProductID = obj.ProductID,
			};
		}

		#endregion

	}
}
