/*
 * Converts CSubroom between IxteLix and RmrProtocol_V4 both ways, and from RmrProtocol_V4 up to
 * SellaLin. Each method allocates new target arrays sized from the source and fills them element
 * by element through the element type's own converter. Scalars are assigned directly, and
 * LocationID and RoomLocationID go through their own overloads. A null source array throws
 * NullReferenceException when its Length is read.
 */
namespace VellaRel
{
	public static partial class RmrConversion
	{
		static public RmrProtocol_V4.CSubroom ConvertUp(this IxteLix.CSubroom obj)
		{
			// Sizing from the source keeps the counts equal. For example, 3 audio configurations
			// give a 3-slot array filled at indices 0 to 2, and an empty source gives an empty
			// array and skips the loop.
			var newObj = new RmrProtocol_V4.CSubroom
			{
				 AudioConfigurations = new RmrProtocol_V4.CAudioConfiguration[obj.AudioConfigurations.Length]
			};
			for(int i = 0; i < obj.AudioConfigurations.Length; i++)
				newObj.AudioConfigurations[i] = obj.AudioConfigurations[i].ConvertUp();
			newObj.Bottom = obj.Bottom;
			newObj.ID = obj.ID;
			newObj.IsBaseSubroom = obj.IsBaseSubroom;
			newObj.Left = obj.Left;
			newObj.LocationID = obj.LocationID.ConvertUp();
			newObj.Name = obj.Name;
			newObj.NextAudioConfigID = obj.NextAudioConfigID;
			newObj.NextPresetID = obj.NextPresetID;
			// Presets get a fresh array of the source's length in the same way.
			newObj.Presets = new RmrProtocol_V4.CPreset[obj.Presets.Length];
			for(int i = 0; i < obj.Presets.Length; i++)
				newObj.Presets[i] = obj.Presets[i].ConvertUp();
			newObj.Right = obj.Right;
			newObj.Top = obj.Top;
			return newObj;
		}
		static public IxteLix.CSubroom ConvertDown(this RmrProtocol_V4.CSubroom obj)
		{
			var newObj = new IxteLix.CSubroom
			{
				 AudioConfigurations = new IxteLix.CAudioConfiguration[obj.AudioConfigurations.Length]
			};
			for(int i = 0; i < obj.AudioConfigurations.Length; i++)
				newObj.AudioConfigurations[i] = obj.AudioConfigurations[i].ConvertDown();
			newObj.Bottom = obj.Bottom;
			newObj.ID = obj.ID;
			newObj.IsBaseSubroom = obj.IsBaseSubroom;
			newObj.Left = obj.Left;
			newObj.LocationID = obj.LocationID.ConvertDown();
			newObj.Name = obj.Name;
			newObj.NextAudioConfigID = obj.NextAudioConfigID;
			newObj.NextPresetID = obj.NextPresetID;
			newObj.Presets = new IxteLix.CPreset[obj.Presets.Length];
			for(int i = 0; i < obj.Presets.Length; i++)
				newObj.Presets[i] = obj.Presets[i].ConvertDown();
			newObj.Right = obj.Right;
			newObj.Top = obj.Top;
			return newObj;
		}

		/// <summary>
		/// This step also fills DefaultAudioConfigID, FlowViewDataObjs, IsAtomicSubroom and
		/// RoomLocationID, all read from the RmrProtocol_V4 source.
		/// </summary>
		static public SellaLin.CSubroom ConvertUp(this RmrProtocol_V4.CSubroom obj)
		{
			var newObj = new SellaLin.CSubroom
			{
				 AudioConfigurations = new SellaLin.CAudioConfiguration[obj.AudioConfigurations.Length]
			};
			for(int i = 0; i < obj.AudioConfigurations.Length; i++)
				newObj.AudioConfigurations[i] = obj.AudioConfigurations[i].ConvertUp();
			newObj.Bottom = obj.Bottom;
			newObj.DefaultAudioConfigID = obj.DefaultAudioConfigID;
			newObj.FlowViewDataObjs = new SellaLin.CFVData[obj.FlowViewDataObjs.Length];
			// Bounded by newObj's length, which was just set equal to the source's, so every
			// source entry is converted.
			for(int i = 0; i < newObj.FlowViewDataObjs.Length; i++)
				newObj.FlowViewDataObjs[i] = obj.FlowViewDataObjs[i].ConvertUp();
			newObj.ID = obj.ID;
			newObj.IsAtomicSubroom = obj.IsAtomicSubroom;
			newObj.IsBaseSubroom = obj.IsBaseSubroom;
			newObj.Left = obj.Left;
			newObj.LocationID = obj.LocationID.ConvertUp();
			newObj.Name = obj.Name;
			newObj.NextAudioConfigID = obj.NextAudioConfigID;
			newObj.NextPresetID = obj.NextPresetID;
			newObj.Presets = new SellaLin.CPreset[obj.Presets.Length];
			for(int i = 0; i < obj.Presets.Length; i++)
				newObj.Presets[i] = obj.Presets[i].ConvertUp();
			newObj.Right = obj.Right;
			newObj.RoomLocationID = obj.RoomLocationID.ConvertUp();
			newObj.Top = obj.Top;
			return newObj;
		}
	}
}
