using RmrProtocol_V10;
using IxteLix;
using RmrProtocol_V4;
using SellaLin;
using NorvaVex;
using RmrProtocol_V7;
using BradeTia;
using System;
using System.Linq;

namespace VellaRel
{
	public static partial class RmrConversion
	{
		#region V10 <--> V9 COutputRef Support
		/// <summary>
		/// Converts WelsaTro.COutputRef to RmrProtocol_V10.COutputRef.
		/// </summary>
		/// <param name="obj">Old version (COutputRefV9) object to be converted.</param>
		/// <returns>New version (COutputRefV10) converted object.</returns>
		public static RmrProtocol_V10.COutputRef ConvertUp(this WelsaTro.COutputRef obj)
		{
			var newObj = new RmrProtocol_V10.COutputRef();
			// The wrapper element is only a container; its name is never read back, because the
			// V10 object is filled from the first child node that ToXml appends under it.
			System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement(nameof(WelsaTro.COutputRef));
			// This XML round trip works only while the element written by the V9 type can be read
			// by the V10 FromXml. A field renamed or restructured between the two versions is not
			// caught at compile time the way a direct property copy would be.
			obj.ToXml(ref xml);
			// If ToXml adds nothing, or its first node is text or a comment rather than an
			// element, the "as" cast gives null and FromXml receives null. Only the first child is
			// read, so anything ToXml writes after it is ignored.
			newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement);

			return newObj;
		}

		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		/// <summary>
		/// Converts RmrProtocol_V10.COutputRef object to old WelsaTro.COutputRef object.
		/// </summary>
		/// <param name="obj">New version (COutputRefV10) objecte to be converted.</param>
		/// <returns>Old version (COutputRefV9) converted object.</returns>
		public static WelsaTro.COutputRef ConvertDown(this RmrProtocol_V10.COutputRef obj)
		{
			var newObj = new WelsaTro.COutputRef();
			// Same pattern as the upward conversion, in the other direction: the wrapper is
			// discarded, and the V9 object is built from whatever V10 wrote as the first child
			// element.
			System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement(nameof(RmrProtocol_V10.COutputRef));
			obj.ToXml(ref xml);
			// A null first element reaches FromXml here as well. Data that V10 writes but V9 does
			// not read is dropped on the way down.
			newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement);

			return newObj;
		}
		#endif

		/// <summary>
		/// Converts the location of a COutputRefV9 down in place.
		/// </summary>
		/// <param name="newObj">COutputRefV9 object to be converted.</param>
		/// <returns>The same COutputRefV9 object with its location converted down.</returns>
		public static WelsaTro.COutputRef ConvertDown(this WelsaTro.COutputRef newObj)
		{
			// This changes the caller's object instead of returning a copy, so the instance passed
			// in no longer holds its original location. Calling it twice applies the location
			// conversion twice.
			newObj.LocationID = newObj.LocationID.ConvertDown();

			return newObj;
		}
		#endregion

		#region V4 <--> V5 - COutputRefProps
		/// <summary>
		/// Converts older version (COutputRefPropsV4) to newer version (COutputRefPropsV5).
		/// </summary>
		/// <param name="obj">Older version of COutputRefProps.</param>
		/// <returns>Converted older version (COutputRefPropsV4) to newer version (COutputRefPropsV5).</returns>
		public static SellaLin.COutputRefProps ConvertUp(this RmrProtocol_V4.COutputRefProps obj)
		{
			// The new array takes its length from the source, so a null MicRefOutputRefCpts on the
			// V4 object throws NullReferenceException here. An empty array converts to an empty
			// array.
			var newObj = new SellaLin.COutputRefProps
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				MicRefOutputRefCpts = new SellaLin.COutputRefCpt[obj.MicRefOutputRefCpts.Length]
			};

			// The loop bound comes from the new array, which was sized from the source, so the two
			// lengths always match and element order is kept.
			for (int i = 0; i < newObj.MicRefOutputRefCpts.Length; i++)
			{
				newObj.MicRefOutputRefCpts[i] = obj.MicRefOutputRefCpts[i].ConvertUp();
			}

			// Name and OutputRefID are copied by reference or value as they stand. Only the
			// location fields and the components need a per-version conversion.
			newObj.Name = obj.Name;
			newObj.OutputChannelLocationID = obj.OutputChannelLocationID.ConvertUp();
			newObj.OutputRefID = obj.OutputRefID;

			return newObj;
		}

		/// <summary>
		/// Converts the newer version (COutputRefPropsV5) to the older version (COutputRefPropsV4).
		/// </summary>
		/// <param name="obj">Newer version of COutputRefProps.</param>
		/// <returns>Converted newer version (COutputRefPropsV5) to the older version (COutputRefPropsV4).</returns>
		public static RmrProtocol_V4.COutputRefProps ConvertDown(this SellaLin.COutputRefProps obj)
		{
			// The component array is sized from the V5 source. A null array throws before any
			// field is copied.
			var newObj = new RmrProtocol_V4.COutputRefProps
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				MicRefOutputRefCpts = new RmrProtocol_V4.COutputRefCpt[obj.MicRefOutputRefCpts.Length]
			};

			// Each component is converted down individually. Index i in the result corresponds to
			// index i in the source.
			for (int i = 0; i < newObj.MicRefOutputRefCpts.Length; i++)
			{
				newObj.MicRefOutputRefCpts[i] = obj.MicRefOutputRefCpts[i].ConvertDown();
			}

			newObj.Name = obj.Name;
			// OutputChannelLocationID goes through its own ConvertDown, just as LocationID does.
			// Skipping it would leave a V5 location type where V4 expects its own.
			newObj.OutputChannelLocationID = obj.OutputChannelLocationID.ConvertDown();
			newObj.OutputRefID = obj.OutputRefID;

			return newObj;
		}
		#endregion

		#region V5 <--> V6 - COutputRefProps
		/// <summary>
		/// Converts V5 version COutputRefProps to V6 version.
		/// </summary>
		/// <param name="obj">V5 version COutputRefProps.</param>
		/// <returns>V6 version COutputRefProps.</returns>
		public static NorvaVex.COutputRefProps ConvertUp(this SellaLin.COutputRefProps obj)
		{
			// Same structure as the V4 to V5 step. A null component array throws, and an empty one
			// gives an empty V6 array.
			var newObj = new NorvaVex.COutputRefProps
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				MicRefOutputRefCpts = new NorvaVex.COutputRefCpt[obj.MicRefOutputRefCpts.Length]
			};

			for (int i = 0; i < newObj.MicRefOutputRefCpts.Length; i++)
			{
				newObj.MicRefOutputRefCpts[i] = obj.MicRefOutputRefCpts[i].ConvertUp();
			}

			newObj.Name = obj.Name;
			newObj.OutputChannelLocationID = obj.OutputChannelLocationID.ConvertUp();
			newObj.OutputRefID = obj.OutputRefID;

			return newObj;
		}

		/// <summary>
		/// Converts V6 version COutputRefProps to V5 version.
		/// </summary>
		/// <param name="obj">V6 version COutputRefProps.</param>
		/// <returns>V5 version COuputRefProps.</returns>
		public static SellaLin.COutputRefProps ConvertDown(this NorvaVex.COutputRefProps obj)
		{
			// The V5 array length follows the V6 source, and a null source array throws
			// NullReferenceException.
			var newObj = new SellaLin.COutputRefProps
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				MicRefOutputRefCpts = new SellaLin.COutputRefCpt[obj.MicRefOutputRefCpts.Length]
			};

			for (int i = 0; i < newObj.MicRefOutputRefCpts.Length; i++)
			{
				newObj.MicRefOutputRefCpts[i] = obj.MicRefOutputRefCpts[i].ConvertDown();
			}

			newObj.Name = obj.Name;
			newObj.OutputChannelLocationID = obj.OutputChannelLocationID.ConvertDown();
			newObj.OutputRefID = obj.OutputRefID;

			return newObj;
		}
		#endregion

		#region V6 <--> V7 - COutputRefProps
		/// <summary>
		/// Converts V6 version COutputRefProps to V7 version.
		/// </summary>
		/// <param name="obj">V6 version V6.COutputRefProps.</param>
		/// <returns>V7 version COutputRefProps.</returns>
		public static RmrProtocol_V7.COutputRefProps ConvertUp(this NorvaVex.COutputRefProps obj)
		{
			// The array length comes from the V6 source. Each element, including the two location
			// fields, must be converted up for the V7 types to accept it.
			var newObj = new RmrProtocol_V7.COutputRefProps
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				MicRefOutputRefCpts = new RmrProtocol_V7.COutputRefCpt[obj.MicRefOutputRefCpts.Length]
			};

			for (int i = 0; i < newObj.MicRefOutputRefCpts.Length; i++)
			{
				newObj.MicRefOutputRefCpts[i] = obj.MicRefOutputRefCpts[i].ConvertUp();
			}

			newObj.Name = obj.Name;
			newObj.OutputChannelLocationID = obj.OutputChannelLocationID.ConvertUp();
			newObj.OutputRefID = obj.OutputRefID;

			return newObj;
		}

		/// <summary>
		/// Converts V7 version COutputRefProps to V6 version.
		/// </summary>
		/// <param name="obj">V7 version COutputRefProps.</param>
		/// <returns>V6 version COutputRefProps.</returns>
		public static NorvaVex.COutputRefProps ConvertDown(this RmrProtocol_V7.COutputRefProps obj)
		{
			// The component array is sized from V7 and filled in the same order.
			var newObj = new NorvaVex.COutputRefProps
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				MicRefOutputRefCpts = new NorvaVex.COutputRefCpt[obj.MicRefOutputRefCpts.Length]
			};

			for (int i = 0; i < newObj.MicRefOutputRefCpts.Length; i++)
			{
				newObj.MicRefOutputRefCpts[i] = obj.MicRefOutputRefCpts[i].ConvertDown();
			}

			newObj.Name = obj.Name;
			newObj.OutputChannelLocationID = obj.OutputChannelLocationID.ConvertDown();
			newObj.OutputRefID = obj.OutputRefID;

			return newObj;
		}
		#endregion

		#region V7 <--> V8 - COutputRefProps
		/// <summary>
		/// Converts COutputRefPropsV7 to COutputRefPropsV8.
		/// </summary>
		/// <param name="obj">Old version (V7) COutputRefProps to be converted.</param>
		/// <returns>New version (V8) converted COutputRefProps.</returns>
		public static BradeTia.COutputRefProps ConvertUp(this RmrProtocol_V7.COutputRefProps obj)
		{
			// A null component array on the V7 object throws. Zero components produce an empty V8
			// array.
			var newObj = new BradeTia.COutputRefProps
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				MicRefOutputRefCpts = new BradeTia.COutputRefCpt[obj.MicRefOutputRefCpts.Length]
			};

			for (int i = 0; i < newObj.MicRefOutputRefCpts.Length; i++)
			{
				newObj.MicRefOutputRefCpts[i] = obj.MicRefOutputRefCpts[i].ConvertUp();
			}

			newObj.Name = obj.Name;
			newObj.OutputChannelLocationID = obj.OutputChannelLocationID.ConvertUp();
			newObj.OutputRefID = obj.OutputRefID;

			return newObj;
		}

		/// <summary>
		/// Converts COutputRefPropsV8 to COutputRefPropsV7.
		/// </summary>
		/// <param name="obj">New version (V8) COutputRefProps to be converted.</param>
		/// <returns>Old version (V7) converted COutputRefProps.</returns>
		public static RmrProtocol_V7.COutputRefProps ConvertDown(this BradeTia.COutputRefProps obj)
		{
			// The V7 array length matches the V8 source, and components are converted one by one.
			var newObj = new RmrProtocol_V7.COutputRefProps
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				MicRefOutputRefCpts = new RmrProtocol_V7.COutputRefCpt[obj.MicRefOutputRefCpts.Length]
			};

			for (int i = 0; i < newObj.MicRefOutputRefCpts.Length; i++)
			{
				newObj.MicRefOutputRefCpts[i] = obj.MicRefOutputRefCpts[i].ConvertDown();
			}

			newObj.Name = obj.Name;
			newObj.OutputChannelLocationID = obj.OutputChannelLocationID.ConvertDown();
			newObj.OutputRefID = obj.OutputRefID;

			return newObj;
		}
		#endregion

		#region V9 <--> V10 - COutputRefProps
		/// <summary>
		/// Converts WelsaTro.COutputRefProps to RmrProtocol_V10.COutputRefProps.
		/// </summary>
		/// <param name="obj">Old version (COutputRefPropsV9) object to be converted.</param>
		/// <returns>New version (COutputRefPropsV10) converted object.</returns>
		public static RmrProtocol_V10.COutputRefProps ConvertUp(this WelsaTro.COutputRefProps obj)
		{
			// V9 and V10 props are exchanged through XML, unlike the earlier steps. This depends
			// on both FromXml implementations reading the element the other writes.
			var newObj = new RmrProtocol_V10.COutputRefProps();
			System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement(nameof(WelsaTro.COutputRefProps));
			obj.ToXml(ref xml);
			// A null first node reaches FromXml if ToXml writes no child element.
			newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement);

			return newObj;
		}

		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		/// <summary>
		/// Converts RmrProtocol_V10.COutputRefProps' object to old WelsaTro.COutputRefProps' object.
		/// </summary>
		/// <param name="obj">New version (V10) COutputRefProps object to be converted.</param>
		/// <returns>Old version (V9) converted COutputRefProps object.</returns>
		public static WelsaTro.COutputRefProps ConvertDown(this RmrProtocol_V10.COutputRefProps obj)
		{
			var newObj = new WelsaTro.COutputRefProps();
			// Only the first child element of this wrapper is read back.
			System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement(nameof(RmrProtocol_V10.COutputRefProps));
			obj.ToXml(ref xml);
			newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement);

			return newObj;
		}
		#endif

		/// <summary>
		/// Converts the locations and components of a COutputRefPropsV9 down in place.
		/// </summary>
		/// <param name="newObj">COutputRefPropsV9 object to be converted.</param>
		/// <returns>The same COutputRefPropsV9 object with its locations and components converted down.</returns>
		public static WelsaTro.COutputRefProps ConvertDown(this WelsaTro.COutputRefProps newObj)
		{
			// This mutates the argument, like the COutputRef overload. The result is the same
			// instance as the input, not a new object.
			newObj.LocationID = newObj.LocationID.ConvertDown();

			// The array is updated element by element in place. A null array throws
			// NullReferenceException, and an empty array leaves the components unchanged.
			for (int i = 0; i < newObj.MicRefOutputRefCpts.Length; i++)
			{
				newObj.MicRefOutputRefCpts[i] = newObj.MicRefOutputRefCpts[i].ConvertDown();
			}

			// This converts both location fields and every component, but leaves ID, Name and
			// OutputRefID as they were.
			newObj.OutputChannelLocationID = newObj.OutputChannelLocationID.ConvertDown();

			return newObj;
		}
		#endregion

		#region V4 <--> V5 - CPartitionPresetChange
		/// <summary>
		/// Converts older version (CPartitionPresetChangeV4) to newer version (CPartitionPresetChangeV5).
		/// </summary>
		/// <param name="obj">Older version of CPartitionPresetChange.</param>
		/// <returns>Converted older version (CPartitionPresetChangeV4) to newer version (CPartitionPresetChangeV5).</returns>
		public static SellaLin.CPartitionPresetChange ConvertUp(this RmrProtocol_V4.CPartitionPresetChange obj)
		{
			// This is a plain field copy with no location conversion. Any property that exists
			// only on the V5 type keeps its default value.
			return new SellaLin.CPartitionPresetChange
			{
				Message = obj.Message,
				PartitionActive = obj.PartitionActive,
				PartitionID = obj.PartitionID,
				PartitionName = obj.PartitionName,
				PresetID = obj.PresetID,
				PresetName = obj.PresetName,
				RoomID = obj.RoomID,
				RoomName = obj.RoomName,
				SuccessStatus = obj.SuccessStatus
			};
		}

		/// <summary>
		/// Converts the newer version (CPartitionPresetChangeV5) to the older version (CPartitionPresetChangeV4).
		/// </summary>
		/// <param name="obj">Newer version of CPartitionPresetChange.</param>
		/// <returns>Converted newer version (CPartitionPresetChangeV5) to the older version (CPartitionPresetChangeV4).</returns>
		public static RmrProtocol_V4.CPartitionPresetChange ConvertDown(this SellaLin.CPartitionPresetChange obj)
		{
			// Fields that exist only on the V5 type are dropped, because only the shared fields
			// are listed.
			return new RmrProtocol_V4.CPartitionPresetChange
			{
				Message = obj.Message,
				PartitionActive = obj.PartitionActive,
				PartitionID = obj.PartitionID,
				PartitionName = obj.PartitionName,
				PresetID = obj.PresetID,
				PresetName = obj.PresetName,
				RoomID = obj.RoomID,
				RoomName = obj.RoomName,
				SuccessStatus = obj.SuccessStatus
			};
		}
		#endregion

		#region V5 <--> V6 - CPartitionPresetChange
		/// <summary>
		/// Converts V5 version CPartitionPresetChange to V6 version.
		/// </summary>
		/// <param name="obj">V5 version SellaLin.CPartitionPresetChange.</param>
		/// <returns>V6 version CPartitionPresetChange.</returns>
		public static NorvaVex.CPartitionPresetChange ConvertUp(this SellaLin.CPartitionPresetChange obj)
		{
			return new NorvaVex.CPartitionPresetChange
			{
				Message = obj.Message,
				PartitionActive = obj.PartitionActive,
				PartitionID = obj.PartitionID,
				PartitionName = obj.PartitionName,
				PresetID = obj.PresetID,
				PresetName = obj.PresetName,
				RoomID = obj.RoomID,
				RoomName = obj.RoomName,
				SuccessStatus = obj.SuccessStatus
			};
		}

		/// <summary>
		/// Converts V6 version CPartitionPresetChange to V5 version.
		/// </summary>
		/// <param name="obj">V6 version CPartitionPresetChange.</param>
		/// <returns>V5 version CPartitionPresetChange.</returns>
		public static SellaLin.CPartitionPresetChange ConvertDown(this NorvaVex.CPartitionPresetChange obj)
		{
			return new SellaLin.CPartitionPresetChange
			{
				Message = obj.Message,
				PartitionActive = obj.PartitionActive,
				PartitionID = obj.PartitionID,
				PartitionName = obj.PartitionName,
				PresetID = obj.PresetID,
				PresetName = obj.PresetName,
				RoomID = obj.RoomID,
				RoomName = obj.RoomName,
				SuccessStatus = obj.SuccessStatus
			};
		}
		#endregion

		#region V6 <--> V7 - CPartitionPresetChange
		/// <summary>
		/// Converts V6 version CPartitionPresetChange to V7 version.
		/// </summary>
		/// <param name="obj">V6 version NorvaVex.CPartitionPresetChange.</param>
		/// <returns>V7 version CPartitionPresetChange.</returns>
		public static RmrProtocol_V7.CPartitionPresetChange ConvertUp(this NorvaVex.CPartitionPresetChange obj)
		{
			return new RmrProtocol_V7.CPartitionPresetChange
			{
				Message = obj.Message,
				PartitionActive = obj.PartitionActive,
				PartitionID = obj.PartitionID,
				PartitionName = obj.PartitionName,
				PresetID = obj.PresetID,
				PresetName = obj.PresetName,
				RoomID = obj.RoomID,
				RoomName = obj.RoomName,
				SuccessStatus = obj.SuccessStatus
			};
		}

		/// <summary>
		/// Converts V7 version CPartitionPresetChange to V6 version.
		/// </summary>
		/// <param name="obj">V7 version CPartitionPresetChange.</param>
		/// <returns>V6 version CPartitionPresetChange.</returns>
		public static NorvaVex.CPartitionPresetChange ConvertDown(this RmrProtocol_V7.CPartitionPresetChange obj)
		{
			return new NorvaVex.CPartitionPresetChange
			{
				Message = obj.Message,
				PartitionActive = obj.PartitionActive,
				PartitionID = obj.PartitionID,
				PartitionName = obj.PartitionName,
				PresetID = obj.PresetID,
				PresetName = obj.PresetName,
				RoomID = obj.RoomID,
				RoomName = obj.RoomName,
				SuccessStatus = obj.SuccessStatus
			};
		}
		#endregion

		#region V7 <--> V8 - CPartitionPresetChange
		/// <summary>
		/// Converts CPartitionPresetChangeV7 to CPartitionPresetChangeV8.
		/// </summary>
		/// <param name="obj">Old version (V7) CPartitionPresetChange to be converted.</param>
		/// <returns>New version (V8) converted CPartitionPresetChange.</returns>
		public static BradeTia.CPartitionPresetChange ConvertUp(this RmrProtocol_V7.CPartitionPresetChange obj)
		{
			return new BradeTia.CPartitionPresetChange
			{
				Message = obj.Message,
				PartitionActive = obj.PartitionActive,
				PartitionID = obj.PartitionID,
				PartitionName = obj.PartitionName,
				PresetID = obj.PresetID,
				PresetName = obj.PresetName,
				RoomID = obj.RoomID,
				RoomName = obj.RoomName,
				SuccessStatus = obj.SuccessStatus
			};
		}

		/// <summary>
		/// Converts CPartitionPresetChangeV8 to CPartitionPresetChangeV7.
		/// </summary>
		/// <param name="obj">New version (V8) CPartitionPresetChange to be converted.</param>
		/// <returns>Old version (V7) converted CPartitionPresetChange.</returns>
		public static RmrProtocol_V7.CPartitionPresetChange ConvertDown(this BradeTia.CPartitionPresetChange obj)
		{
			return new RmrProtocol_V7.CPartitionPresetChange
			{
				Message = obj.Message,
				PartitionActive = obj.PartitionActive,
				PartitionID = obj.PartitionID,
				PartitionName = obj.PartitionName,
				PresetID = obj.PresetID,
				PresetName = obj.PresetName,
				RoomID = obj.RoomID,
				RoomName = obj.RoomName,
				SuccessStatus = obj.SuccessStatus
			};
		}
		#endregion

		#region V9 <--> V10 - CPartitionPresetChange
		/// <summary>
		/// Converts WelsaTro.CPartitionPresetChange to RmrProtocol_V10.CPartitionPresetChange.
		/// </summary>
		/// <param name="obj">Old version (CPartitionPresetChangeV9) object to be converted.</param>
		/// <returns>New version (CPartitionPresetChangeV10) converted object.</returns>
		public static RmrProtocol_V10.CPartitionPresetChange ConvertUp(this WelsaTro.CPartitionPresetChange obj)
		{
			// The V9 to V10 conversion relies on the XML written by V9 being readable by the V10
			// FromXml.
			var newObj = new RmrProtocol_V10.CPartitionPresetChange();

			System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement(nameof(WelsaTro.CPartitionPresetChange));
			obj.ToXml(ref xml);
			// If ToXml writes no element first, the cast yields null.
			newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement);

			return newObj;
		}

		/// <summary>
		/// Converts new version (CPartitionPresetChangeV10) to old version (CPartitionPresetChangeV9).
		/// </summary>
		/// <param name="obj">New version (CPartitionPresetChangeV10) object to be converted.</param>
		/// <returns>Old version (CPartitionPresetChangeV9) converted object.</returns>
		public static WelsaTro.CPartitionPresetChange ConvertDown(this RmrProtocol_V10.CPartitionPresetChange obj)
		{
			var newObj = new WelsaTro.CPartitionPresetChange();

			System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement(nameof(RmrProtocol_V10.CPartitionPresetChange));
			obj.ToXml(ref xml);
			// Only the first child element is read. Anything after it is ignored.
			newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement);

			return newObj;
		}
		#endregion

		#region V4 <--> V5 - CPartitionState
		/// <summary>
		/// Converts older version (CPartitionStateV4) to newer version (CPartitionStateV5).
		/// </summary>
		/// <param name="obj">Partition.CPartitionStateV4 object (old version of CPartitionState from V4 version of protocol).</param>
		/// <returns>Partition.CPartitionState object (converted to new version of CPartitionState for V5 and higher versions of protocol).</returns>
		public static SellaLin.CPartitionState ConvertUp(this RmrProtocol_V4.CPartitionState obj)
		{
			// This copies the state and last audio config by value or reference. Properties that
			// exist only on V5 stay at their defaults.
			return new SellaLin.CPartitionState
			{
				CurrentState = obj.CurrentState,
				ID = obj.ID,
				LastAudioConfigID = obj.LastAudioConfigID,
				LastAudioConfigName = obj.LastAudioConfigName,
				Name = obj.Name
			};
		}

		/// <summary>
		/// Converts the newer version (CPartitionStateV5) to the older version (CPartitionStateV4).
		/// </summary>
		/// <param name="obj">Partition.CPartitionState object.</param>
		/// <returns>Partition.CPartitionStateV4 object (old version of CPartitionState).</returns>
		public static RmrProtocol_V4.CPartitionState ConvertDown(this SellaLin.CPartitionState obj)
		{
			// Only the five shared fields are copied, so anything extra on V5 is dropped.
			return new RmrProtocol_V4.CPartitionState
			{
				CurrentState = obj.CurrentState,
				ID = obj.ID,
				LastAudioConfigID = obj.LastAudioConfigID,
				LastAudioConfigName = obj.LastAudioConfigName,
				Name = obj.Name
			};
		}
		#endregion

		#region V5 <--> V6 - CPartitionState
		/// <summary>
		/// Converts V5 version CPartitionState to V6 version.
		/// </summary>
		/// <param name="obj">V5 version SellaLin.CPartitionState.</param>
		/// <returns>V6 version CPartitionState.</returns>
		public static NorvaVex.CPartitionState ConvertUp(this SellaLin.CPartitionState obj)
		{
			return new NorvaVex.CPartitionState
			{
				CurrentState = obj.CurrentState,
				ID = obj.ID,
				LastAudioConfigID = obj.LastAudioConfigID,
				LastAudioConfigName = obj.LastAudioConfigName,
				Name = obj.Name
			};
		}

		/// <summary>
		/// Converts V6 version CPartitionState to V5 version.
		/// </summary>
		/// <param name="obj">V6 version CPartitionState.</param>
		/// <returns>V5 version CPartitionState.</returns>
		public static SellaLin.CPartitionState ConvertDown(this NorvaVex.CPartitionState obj)
		{
			return new SellaLin.CPartitionState
			{
				CurrentState = obj.CurrentState,
				ID = obj.ID,
				LastAudioConfigID = obj.LastAudioConfigID,
				LastAudioConfigName = obj.LastAudioConfigName,
				Name = obj.Name
			};
		}
		#endregion

		#region V6 <--> V7 - CPartitionState
		/// <summary>
		/// Converts V6 version CPartitionState to V7 version.
		/// </summary>
		/// <param name="obj">V6 version NorvaVex.CPartitionState.</param>
		/// <returns>V7 version CPartitionState.</returns>
		public static RmrProtocol_V7.CPartitionState ConvertUp(this NorvaVex.CPartitionState obj)
		{
			return new RmrProtocol_V7.CPartitionState
			{
				CurrentState = obj.CurrentState,
				ID = obj.ID,
				LastAudioConfigID = obj.LastAudioConfigID,
				LastAudioConfigName = obj.LastAudioConfigName,
				Name = obj.Name
			};
		}

		/// <summary>
		/// Converts V7 version CPartitionState to V6 version.
		/// </summary>
		/// <param name="obj">V7 version CPartitionState.</param>
		/// <returns>V6 version CPartitionState.</returns>
		public static NorvaVex.CPartitionState ConvertDown(this RmrProtocol_V7.CPartitionState obj)
		{
			return new NorvaVex.CPartitionState
			{
				CurrentState = obj.CurrentState,
				ID = obj.ID,
				LastAudioConfigID = obj.LastAudioConfigID,
				LastAudioConfigName = obj.LastAudioConfigName,
				Name = obj.Name
			};
		}
		#endregion

		#region V7 <--> V8 - CPartitionState
		/// <summary>
		/// Converts CPartitionStateV7 to CPartitionStateV8.
		/// </summary>
		/// <param name="obj">Old version (V7) CPartitionState to be converted.</param>
		/// <returns>New version (V8) converted CPartitionState.</returns>
		public static BradeTia.CPartitionState ConvertUp(this RmrProtocol_V7.CPartitionState obj)
		{
			return new BradeTia.CPartitionState
			{
				CurrentState = obj.CurrentState,
				ID = obj.ID,
				LastAudioConfigID = obj.LastAudioConfigID,
				LastAudioConfigName = obj.LastAudioConfigName,
				Name = obj.Name
			};
		}

		/// <summary>
		/// Converts CPartitionStateV8 to CPartitionStateV7.
		/// </summary>
		/// <param name="obj">New version (V8) CPartitionState to be converted.</param>
		/// <returns>Old version (V7) converted CPartitionState.</returns>
		public static RmrProtocol_V7.CPartitionState ConvertDown(this BradeTia.CPartitionState obj)
		{
			return new RmrProtocol_V7.CPartitionState
			{
				CurrentState = obj.CurrentState,
				ID = obj.ID,
				LastAudioConfigID = obj.LastAudioConfigID,
				LastAudioConfigName = obj.LastAudioConfigName,
				Name = obj.Name
			};
		}
		#endregion

		#region V9 <--> V10 - CPartitionState
		/// <summary>
		/// Converts WelsaTro.CPartitionState to RmrProtocol_V10.CPartitionState.
		/// </summary>
		/// <param name="obj">Old version (CPartitionStateV9) object to be converted.</param>
		/// <returns>New version (CPartitionStateV10) converted object.</returns>
		public static RmrProtocol_V10.CPartitionState ConvertUp(this WelsaTro.CPartitionState obj)
		{
			var newObj = new RmrProtocol_V10.CPartitionState();

			System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement(nameof(WelsaTro.CPartitionState));
			obj.ToXml(ref xml);
			// Same XML round trip as the other V9 and V10 pairs: a missing child element means
			// FromXml receives null.
			newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement);

			return newObj;
		}

		/// <summary>
		/// Converts RmrProtocol_V10.CPartitionState object to old WelsaTro.CPartitionState object.
		/// </summary>
		/// <param name="obj">New version (CPartitionStateV10) object to be converted.</param>
		/// <returns>Old version (CPartitionStateV9) converted object.</returns>
		public static WelsaTro.CPartitionState ConvertDown(this RmrProtocol_V10.CPartitionState obj)
		{
			var newObj = new WelsaTro.CPartitionState();

			System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement(nameof(RmrProtocol_V10.CPartitionState));
			obj.ToXml(ref xml);
			// The V9 object is filled from the first child element only.
			newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement);

			return newObj;
		}
		#endregion

		#region V3 <--> V4 - PassFilterCmd
		/// <summary>
		/// Converts IxteLix.CPassFilterCmd to RmrProtocol_V4.CPassFilterCmd.
		/// </summary>
		/// <param name="obj">Old version (V3) CPassFilterCmd to be converted.</param>
		/// <returns>New version (V4) converted CPassFilterCmd.</returns>
		public static RmrProtocol_V4.CPassFilterCmd ConvertUp(this IxteLix.CPassFilterCmd obj)
		{
			// Between V3 and V4 only LocationID needs converting. The remaining fields are copied
			// unchanged.
			return new RmrProtocol_V4.CPassFilterCmd
			{
				Enable = obj.Enable,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus,
				Type = obj.Type
			};
		}

		/// <summary>
		/// Converts RmrProtocol_V4.CPassFilterCmd to IxteLix.CPassFilterCmd.
		/// </summary>
		/// <param name="obj">New version (V4) CPassFilterCmd to be converted.</param>
		/// <returns>Old version (V3) converted CPassFilterCmd.</returns>
		public static IxteLix.CPassFilterCmd ConvertDown(this RmrProtocol_V4.CPassFilterCmd obj)
		{
			// LocationID must be converted down for V3 to accept it. The other fields pass through
			// as they are.
			return new IxteLix.CPassFilterCmd
			{
				Enable = obj.Enable,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus,
				Type = obj.Type
			};
		}
		#endregion

		#region V4 <--> V5 - PassFilterCmd
		/// <summary>
		/// Converts RmrProtocol_V4.CPassFilterCmd to SellaLin.CPassFilterCmd.
		/// </summary>
		/// <param name="obj">Old version (V4) CPassFilterCmd to be converted.</param>
		/// <returns>New version (V5) converted CPassFilterCmd.</returns>
		public static SellaLin.CPassFilterCmd ConvertUp(this RmrProtocol_V4.CPassFilterCmd obj)
		{
			// RoomLocationID is converted alongside LocationID only between V4 and V5. Both must
			// be non-null for their ConvertUp calls to work unless those extension methods accept
			// null.
			return new SellaLin.CPassFilterCmd
			{
				Enable = obj.Enable,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				Message = obj.Message,
				RoomLocationID = obj.RoomLocationID.ConvertUp(),
				SuccessStatus = obj.SuccessStatus,
				Type = obj.Type
			};
		}

		/// <summary>
		/// Converts SellaLin.CPassFilterCmd to RmrProtocol_V4.CPassFilterCmd.
		/// </summary>
		/// <param name="obj">New version (V5) CPassFilterCmd to be converted.</param>
		/// <returns>Old version (V4) converted CPassFilterCmd.</returns>
		public static RmrProtocol_V4.CPassFilterCmd ConvertDown(this SellaLin.CPassFilterCmd obj)
		{
			// Both location fields go through ConvertDown. Every other field is copied as is, so
			// V4 receives the same numbers and strings as V5.
			return new RmrProtocol_V4.CPassFilterCmd
			{
				Enable = obj.Enable,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				Message = obj.Message,
				RoomLocationID = obj.RoomLocationID.ConvertDown(),
				SuccessStatus = obj.SuccessStatus,
				Type = obj.Type
			};
		}
		#endregion

		#region V5 <--> V6 - PassFilterCmd
		/// <summary>
		/// Converts SellaLin.CPassFilterCmd to NorvaVex.CPassFilterCmd.
		/// </summary>
		/// <param name="obj">Old version (V5) CPassFilterCmd to be converted.</param>
		/// <returns>New version (V6) converted CPassFilterCmd.</returns>
		public static NorvaVex.CPassFilterCmd ConvertUp(this SellaLin.CPassFilterCmd obj)
		{
			// RoomLocationID is not copied from V5, so a room location set on the V5 command is
			// lost when converting up to V6.
			return new NorvaVex.CPassFilterCmd
			{
				Enable = obj.Enable,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus,
				Type = obj.Type
			};
		}

		/// <summary>
		/// Converts NorvaVex.CPassFilterCmd to SellaLin.CPassFilterCmd.
		/// </summary>
		/// <param name="obj">New version (V6) CPassFilterCmd to be converted.</param>
		/// <returns>Old version (V5) converted CPassFilterCmd.</returns>
		public static SellaLin.CPassFilterCmd ConvertDown(this NorvaVex.CPassFilterCmd obj)
		{
			// The cast narrows the V6 GroupType to ushort. If the V6 field is a wider integer, the
			// default unchecked context wraps values above 65535 (65537 becomes 1) instead of
			// throwing. If it is an enum, its underlying number is copied.
			return new SellaLin.CPassFilterCmd
			{
				Enable = obj.Enable,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = (ushort)obj.GroupType,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus,
				Type = obj.Type
			};
		}
		#endregion

		#region V6 <--> V7 - PassFilterCmd
		/// <summary>
		/// Converts NorvaVex.CPassFilterCmd to RmrProtocol_V7.CPassFilterCmd.
		/// </summary>
		/// <param name="obj">Old version (V6) CPassFilterCmd to be converted.</param>
		/// <returns>New version (V7) converted CPassFilterCmd.</returns>
		public static RmrProtocol_V7.CPassFilterCmd ConvertUp(this NorvaVex.CPassFilterCmd obj)
		{
			return new RmrProtocol_V7.CPassFilterCmd
			{
				Enable = obj.Enable,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus,
				Type = obj.Type
			};
		}

		/// <summary>
		/// Converts RmrProtocol_V7.CPassFilterCmd to NorvaVex.CPassFilterCmd.
		/// </summary>
		/// <param name="obj">New version (V7) CPassFilterCmd to be converted.</param>
		/// <returns>Old version (V6) converted CPassFilterCmd.</returns>
		public static NorvaVex.CPassFilterCmd ConvertDown(this RmrProtocol_V7.CPassFilterCmd obj)
		{
			// The same narrowing cast as the V6 to V5 step: V7 GroupType values outside the ushort
			// range do not survive into V6.
			return new NorvaVex.CPassFilterCmd
			{
				Enable = obj.Enable,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = (ushort)obj.GroupType,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus,
				Type = obj.Type
			};
		}
		#endregion

		#region V7 <--> V8 - PassFilterCmd
		/// <summary>
		/// Converts RmrProtocol_V7.CPassFilterCmd to BradeTia.CPassFilterCmd.
		/// </summary>
		/// <param name="obj">Old version (V7) CPassFilterCmd to be converted.</param>
		/// <returns>New version (V8) converted CPassFilterCmd.</returns>
		public static BradeTia.CPassFilterCmd ConvertUp(this RmrProtocol_V7.CPassFilterCmd obj)
		{
			return new BradeTia.CPassFilterCmd
			{
				Enable = obj.Enable,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus,
				Type = obj.Type
			};
		}

		/// <summary>
		/// Converts BradeTia.CPassFilterCmd to RmrProtocol_V7.CPassFilterCmd.
		/// </summary>
		/// <param name="obj">New version (V8) CPassFilterCmd to be converted.</param>
		/// <returns>Old version (V7) converted CPassFilterCmd.</returns>
		public static RmrProtocol_V7.CPassFilterCmd ConvertDown(this BradeTia.CPassFilterCmd obj)
		{
			// Both GroupType and Type are narrowed to ushort here. Each behaves as in the earlier
			// casts, so a V8 value above 65535 wraps around rather than failing.
			return new RmrProtocol_V7.CPassFilterCmd
			{
				Enable = obj.Enable,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = (ushort)obj.GroupType,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus,
				Type = (ushort)obj.Type
			};
		}
		#endregion

		#region V9 <--> V10 - CPassFilterCmd
		/// <summary>
		/// Converts WelsaTro.CPassFilterCmd to RmrProtocol_V10.CPassFilterCmd.
		/// </summary>
		/// <param name="obj">Old version (CPassFilterCmdV9) object to be converted.</param>
		/// <returns>New version (CPassFilterCmdV10) converted object.</returns>
		public static RmrProtocol_V10.CPassFilterCmd ConvertUp(this WelsaTro.CPassFilterCmd obj)
		{
			var newObj = new RmrProtocol_V10.CPassFilterCmd();

			System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement(nameof(WelsaTro.CPassFilterCmd));
			obj.ToXml(ref xml);
			// If the V9 ToXml writes nothing, FromXml is given null.
			newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement);

			return newObj;
		}

		/// <summary>
		/// Converts new version (CPassFilterCmdV10) to old version (CPassFilterCmdV9).
		/// </summary>
		/// <param name="obj">New version (CPassFilterCmdV10) object to be converted.</param>
		/// <returns>Old version (CPassFilterCmdV9) converted object.</returns>
		public static WelsaTro.CPassFilterCmd ConvertDown(this RmrProtocol_V10.CPassFilterCmd obj)
		{
			var newObj = new WelsaTro.CPassFilterCmd();

			System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement(nameof(RmrProtocol_V10.CPassFilterCmd));
			obj.ToXml(ref xml);
			// Data that V10 writes but V9 does not read is dropped.
			newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement);

			return newObj;
		}
		#endregion

		#region V3 --> V4 - CPeqFilterCmd
		/// <summary>
		/// Converts IxteLix.CPeqFilterCmd to RmrProtocol_V4.CPeqFilterCmd.
		/// </summary>
		/// <param name="obj">Old version (V3) CPeqFilterCmd to be converted.</param>
		/// <returns>New version (V4) converted CPeqFilterCmd.</returns>
		public static RmrProtocol_V4.CPeqFilterCmd ConvertUp(this IxteLix.CPeqFilterCmd obj)
		{
			// Bandwidth, FilterGain and Frequency are copied unchanged. Only LocationID changes
			// type.
			return new RmrProtocol_V4.CPeqFilterCmd
			{
				Bandwidth = obj.Bandwidth,
				Enable = obj.Enable,
				FilterGain = obj.FilterGain,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus
			};
		}

		/// <summary>
		/// Converts RmrProtocol_V4.CPeqFilterCmd to IxteLix.CPeqFilterCmd.
		/// </summary>
		/// <param name="obj">New version (V4) CPeqFilterCmd to be converted.</param>
		/// <returns>Old version (V3) converted CPeqFilterCmd.</returns>
		public static IxteLix.CPeqFilterCmd ConvertDown(this RmrProtocol_V4.CPeqFilterCmd obj)
		{
			// LocationID is the only field converted. All filter values are copied without any
			// scaling.
			return new IxteLix.CPeqFilterCmd
			{
				Bandwidth = obj.Bandwidth,
				Enable = obj.Enable,
				FilterGain = obj.FilterGain,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus
			};
		}
		#endregion

		#region V4 --> V5 - CPeqFilterCmd
		/// <summary>
		/// Converts RmrProtocol_V4.CPeqFilterCmd to SellaLin.CPeqFilterCmd.
		/// </summary>
		/// <param name="obj">Old version (V4) CPeqFilterCmd to be converted.</param>
		/// <returns>New version (V5) converted CPeqFilterCmd.</returns>
		public static SellaLin.CPeqFilterCmd ConvertUp(this RmrProtocol_V4.CPeqFilterCmd obj)
		{
			// RoomLocationID is converted together with LocationID in this step only.
			return new SellaLin.CPeqFilterCmd
			{
				Bandwidth = obj.Bandwidth,
				Enable = obj.Enable,
				FilterGain = obj.FilterGain,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				Message = obj.Message,
				RoomLocationID = obj.RoomLocationID.ConvertUp(),
				SuccessStatus = obj.SuccessStatus
			};
		}

		/// <summary>
		/// Converts SellaLin.CPeqFilterCmd to RmrProtocol_V4.CPeqFilterCmd.
		/// </summary>
		/// <param name="obj">New version (V5) CPeqFilterCmd to be converted.</param>
		/// <returns>Old version (V4) converted CPeqFilterCmd.</returns>
		public static RmrProtocol_V4.CPeqFilterCmd ConvertDown(this SellaLin.CPeqFilterCmd obj)
		{
			// The room location is converted down along with LocationID. Neither may be null
			// unless ConvertDown accepts null.
			return new RmrProtocol_V4.CPeqFilterCmd
			{
				Bandwidth = obj.Bandwidth,
				Enable = obj.Enable,
				FilterGain = obj.FilterGain,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				Message = obj.Message,
				RoomLocationID = obj.RoomLocationID.ConvertDown(),
				SuccessStatus = obj.SuccessStatus
			};
		}
		#endregion

		#region V5 <--> V6 - CPeqFilterCmd
		/// <summary>
		/// Converts SellaLin.CPeqFilterCmd to NorvaVex.CPeqFilterCmd.
		/// </summary>
		/// <param name="obj">Old version (V5) CPeqFilterCmd to be converted.</param>
		/// <returns>New version (V6) converted CPeqFilterCmd.</returns>
		public static NorvaVex.CPeqFilterCmd ConvertUp(this SellaLin.CPeqFilterCmd obj)
		{
			// RoomLocationID exists on the V5 command but is not carried into V6, so it is lost on
			// the way up.
			return new NorvaVex.CPeqFilterCmd
			{
				Bandwidth = obj.Bandwidth,
				Enable = obj.Enable,
				FilterGain = obj.FilterGain,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus
			};
		}

		/// <summary>
		/// Converts NorvaVex.CPeqFilterCmd to SellaLin.CPeqFilterCmd.
		/// </summary>
		/// <param name="obj">New version (V6) CPeqFilterCmd to be converted.</param>
		/// <returns>Old version (V5) converted CPeqFilterCmd.</returns>
		public static SellaLin.CPeqFilterCmd ConvertDown(this NorvaVex.CPeqFilterCmd obj)
		{
			// The narrowing cast for GroupType works as in the CPassFilterCmd down conversion.
			// Values above 65535 wrap in the default unchecked context.
			return new SellaLin.CPeqFilterCmd
			{
				Bandwidth = obj.Bandwidth,
				Enable = obj.Enable,
				FilterGain = obj.FilterGain,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = (ushort)obj.GroupType,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus
			};
		}
		#endregion

		#region V6 <--> V7 - CPeqFilterCmd
		/// <summary>
		/// Converts NorvaVex.CPeqFilterCmd to RmrProtocol_V7.CPeqFilterCmd.
		/// </summary>
		/// <param name="obj">Old version (V6) CPeqFilterCmd to be converted.</param>
		/// <returns>New version (V7) converted CPeqFilterCmd.</returns>
		public static RmrProtocol_V7.CPeqFilterCmd ConvertUp(this NorvaVex.CPeqFilterCmd obj)
		{
			// GroupType is copied directly on the way up. The narrowing cast happens only on the
			// way down.
			return new RmrProtocol_V7.CPeqFilterCmd
			{
				Bandwidth = obj.Bandwidth,
				Enable = obj.Enable,
				FilterGain = obj.FilterGain,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus
			};
		}

		/// <summary>
		/// Converts RmrProtocol_V7.CPeqFilterCmd to NorvaVex.CPeqFilterCmd.
		/// </summary>
		/// <param name="obj">New version (V7) CPeqFilterCmd to be converted.</param>
		/// <returns>Old version (V6) converted CPeqFilterCmd.</returns>
		public static NorvaVex.CPeqFilterCmd ConvertDown(this RmrProtocol_V7.CPeqFilterCmd obj)
		{
			// GroupType is narrowed to ushort. A V7 value that does not fit wraps around silently.
			return new NorvaVex.CPeqFilterCmd
			{
				Bandwidth = obj.Bandwidth,
				Enable = obj.Enable,
				FilterGain = obj.FilterGain,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = (ushort)obj.GroupType,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus
			};
		}
		#endregion

		#region V7 --> V8 - CPeqFilterCmd
		/// <summary>
		/// Converts RmrProtocol_V7.CPeqFilterCmd to BradeTia.CPeqFilterCmd.
		/// </summary>
		/// <param name="obj">Old version (V7) CPeqFilterCmd to be converted.</param>
		/// <returns>New version (V8) converted CPeqFilterCmd.</returns>
		public static BradeTia.CPeqFilterCmd ConvertUp(this RmrProtocol_V7.CPeqFilterCmd obj)
		{
			// LocationID goes through ConvertUp, and every other field is copied unchanged into
			// V8.
			return new BradeTia.CPeqFilterCmd
			{
				Bandwidth = obj.Bandwidth,
				Enable = obj.Enable,
				FilterGain = obj.FilterGain,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus
			};
		}

		/// <summary>
		/// Converts BradeTia.CPeqFilterCmd to RmrProtocol_V7.CPeqFilterCmd.
		/// </summary>
		/// <param name="obj">New version (V8) CPeqFilterCmd to be converted.</param>
		/// <returns>Old version (V7) converted CPeqFilterCmd.</returns>
		public static RmrProtocol_V7.CPeqFilterCmd ConvertDown(this BradeTia.CPeqFilterCmd obj)
		{
			// GroupType is narrowed to ushort when going from V8 to V7, with the same wraparound
			// for values that do not fit.
			return new RmrProtocol_V7.CPeqFilterCmd
			{
				Bandwidth = obj.Bandwidth,
				Enable = obj.Enable,
				FilterGain = obj.FilterGain,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = (ushort)obj.GroupType,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus
			};
		}
		#endregion

		#region V9 <--> V10 - CPeqFilterCmd
		/// <summary>
		/// Converts WelsaTro.CPeqFilterCmd to RmrProtocol_V10.CPeqFilterCmd.
		/// </summary>
		/// <param name="obj">Old version (CPeqFilterCmdV9) object to be converted.</param>
		/// <returns>New version (CPeqFilterCmdV10) converted object.</returns>
		public static RmrProtocol_V10.CPeqFilterCmd ConvertUp(this WelsaTro.CPeqFilterCmd obj)
		{
			var newObj = new RmrProtocol_V10.CPeqFilterCmd();

			System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement(nameof(WelsaTro.CPeqFilterCmd));
			obj.ToXml(ref xml);
			// If the V9 ToXml appends no child element, FromXml receives null. Otherwise the V10
			// object is built from that first element only.
			newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement);

			return newObj;
		}
		#endregion
	}
}
