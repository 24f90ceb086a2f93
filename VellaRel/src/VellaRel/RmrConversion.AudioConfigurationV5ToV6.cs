/*
 * Converts an audio configuration between the SellaLin and NorvaVex object models in both
 * directions, as a pair of extension methods on the partial class RmrConversion. Each method
 * builds a fresh target object and fills it field by field. ID and Name are assigned directly,
 * LocationID goes through its own converter, and every array is rebuilt at the same length, with
 * element i converted by the matching per-type ConvertUp or ConvertDown overload. The one
 * asymmetry is EventActions: going up, entries whose Cmd is empty are dropped and the rest are
 * packed to the front, while going down every entry is carried across. A configuration that goes
 * up and then back down can therefore return with fewer event actions than it started with.
 */
namespace VellaRel
{
  public static partial class RmrConversion 
  {
    /// <summary>
    /// Reads the source configuration once, in a fixed order of its fields, and returns a new
    /// NorvaVex object; obj itself is only read. Every array property of obj must be non-null,
    /// because each block reads its Length first and would throw NullReferenceException otherwise.
    /// An empty source array is fine and yields an empty array of the target type.
    /// </summary>
    public static NorvaVex.CAudioConfiguration ConvertUp (this SellaLin.CAudioConfiguration obj)
    {
      NorvaVex.CAudioConfiguration cn = new NorvaVex.CAudioConfiguration();
      
      // Target arrays are sized from the source so that index i of the result corresponds to index
      // i of the input. This pattern repeats for every collection below except EventActions.
      cn.AECRefs = new NorvaVex.COutputRef[obj.AECRefs.Length];
      
      for ( int i = 0; i < obj.AECRefs.Length; ++i )
      {
        // A null element is handed to the element converter as it is, and the outcome then depends
        // on that overload.
        cn.AECRefs[i] = obj.AECRefs[i].ConvertUp();
      }
      
      cn.BasicMicrophones = new NorvaVex.CBasicMicrophone[obj.BasicMicrophones.Length];
      
      for ( int i = 0; i < obj.BasicMicrophones.Length; ++i )
      {
        cn.BasicMicrophones[i] = obj.BasicMicrophones[i].ConvertUp();
      }
      
      cn.BeamFormingMicrophones = new NorvaVex.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
      
      for ( int i = 0; i < obj.BeamFormingMicrophones.Length; ++i )
      {
        cn.BeamFormingMicrophones[i] = obj.BeamFormingMicrophones[i].ConvertUp();
      }
      
      cn.ConvergeMatrixEvents = new NorvaVex.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
      
      for ( int i = 0; i < obj.ConvergeMatrixEvents.Length; ++i )
      {
        cn.ConvergeMatrixEvents[i] = obj.ConvergeMatrixEvents[i].ConvertUp();
      }
      
      cn.Crosspoints = new NorvaVex.CCrosspoint[obj.Crosspoints.Length];
      
      for ( int i = 0; i < obj.Crosspoints.Length; ++i )
      {
        cn.Crosspoints[i] = obj.Crosspoints[i].ConvertUp();
      }
      
      cn.DanteInput = new NorvaVex.CDanteInput[obj.DanteInput.Length];
      
      for ( int i = 0; i < obj.DanteInput.Length; ++i )
      {
        cn.DanteInput[i] = obj.DanteInput[i].ConvertUp();
      }
      
      cn.DanteOutput = new NorvaVex.CDanteOutput[obj.DanteOutput.Length];
      
      for ( int i = 0; i < obj.DanteOutput.Length; ++i )
      {
        cn.DanteOutput[i] = obj.DanteOutput[i].ConvertUp();
      }
      
      // The result array is sized by ValidActionCount rather than by the source length, because
      // entries with an empty Cmd are skipped below. The loop writes one slot per entry whose Cmd
      // is not empty, so the count must match that test exactly. A larger count would leave null
      // slots at the end, and a smaller one would make the write past the end throw
      // IndexOutOfRangeException.
      int nonNullActions = ValidActionCount( obj.EventActions );
      
      cn.EventActions = new NorvaVex.CEventAction[nonNullActions];
      
      // objIndex is the next free slot in the packed target array. It advances only when an action
      // is copied, unlike i, which walks every source entry.
      int objIndex = 0;
      
      for ( int i = 0; i < obj.EventActions.Length; ++i )
      {
        // Example: five source actions where entries 1 and 3 have an empty Cmd give a
        // three-element result holding converted entries 0, 2 and 4 at indices 0, 1 and 2. A null
        // Cmd is not equal to string.Empty, so such an entry is kept and converted. A null element
        // itself would throw here when Cmd is read.
        if ( obj.EventActions[i].Cmd != string.Empty ) cn.EventActions[objIndex++] = obj.EventActions[i].ConvertUp();
      }
      
      cn.Faders = new NorvaVex.CFader[obj.Faders.Length];
      
      for ( int i = 0; i < obj.Faders.Length; ++i )
      {
        cn.Faders[i] = obj.Faders[i].ConvertUp();
      }
      
      cn.GatingGroupPropsObjs = new NorvaVex.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
      
      for ( int i = 0; i < obj.GatingGroupPropsObjs.Length; ++i )
      {
        cn.GatingGroupPropsObjs[i] = obj.GatingGroupPropsObjs[i].ConvertUp();
      }
      
      // ID is assigned without any converter, so the two models' ID types must be assignable as
      // they stand.
      cn.ID = obj.ID;
      
      cn.Inputs = new NorvaVex.CInput[obj.Inputs.Length];
      
      for ( int i = 0; i < obj.Inputs.Length; ++i )
      {
        cn.Inputs[i] = obj.Inputs[i].ConvertUp();
      }
      
      // LocationID is a single object, not an array, and goes through its own ConvertUp overload.
      // A null LocationID is passed to that overload unchanged.
      cn.LocationID = obj.LocationID.ConvertUp();
      
      cn.Microphones = new NorvaVex.CMicrophone[obj.Microphones.Length];
      
      for ( int i = 0; i < obj.Microphones.Length; ++i )
      {
        cn.Microphones[i] = obj.Microphones[i].ConvertUp();
      }
      
      // Name is assigned directly, so the target refers to the same string value as the source.
      cn.Name = obj.Name;
      
      cn.OutputGRs = new NorvaVex.COutputGR[obj.OutputGRs.Length];
      
      for ( int i = 0; i < obj.OutputGRs.Length; ++i )
      {
        cn.OutputGRs[i] = obj.OutputGRs[i].ConvertUp();
      }
      
      cn.OutputRefCustomPropsArray = new NorvaVex.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
      
      for ( int i = 0; i < obj.OutputRefCustomPropsArray.Length; ++i )
      {
        cn.OutputRefCustomPropsArray[i] = obj.OutputRefCustomPropsArray[i].ConvertUp();
      }
      
      cn.OutputRefPropsArray = new NorvaVex.COutputRefProps[obj.OutputRefPropsArray.Length];
      
      for ( int i = 0; i < obj.OutputRefPropsArray.Length; ++i )
      {
        cn.OutputRefPropsArray[i] = obj.OutputRefPropsArray[i].ConvertUp();
      }
      
      // Outputs, OutputRefPropsArray and OutputRefCustomPropsArray are rebuilt independently of
      // one another, and no link between their entries is checked here.
      cn.Outputs = new NorvaVex.COutput[obj.Outputs.Length];
      
      for ( int i = 0; i < obj.Outputs.Length; ++i )
      {
        cn.Outputs[i] = obj.Outputs[i].ConvertUp();
      }
      
      cn.ProcBlocks = new NorvaVex.CProcBlock[obj.ProcBlocks.Length];
      
      for ( int i = 0; i < obj.ProcBlocks.Length; ++i )
      {
        cn.ProcBlocks[i] = obj.ProcBlocks[i].ConvertUp();
      }
      
      cn.SpeakerOutput = new NorvaVex.CSpeakerOutput[obj.SpeakerOutput.Length];
      
      for ( int i = 0; i < obj.SpeakerOutput.Length; ++i )
      {
        cn.SpeakerOutput[i] = obj.SpeakerOutput[i].ConvertUp();
      }
      
      cn.StandardMicrophone = new NorvaVex.CStandardMicrophone[obj.StandardMicrophone.Length];
      
      for ( int i = 0; i < obj.StandardMicrophone.Length; ++i )
      {
        cn.StandardMicrophone[i] = obj.StandardMicrophone[i].ConvertUp();
      }
      
      cn.TelcoReceives = new NorvaVex.CTelcoReceive[obj.TelcoReceives.Length];
      
      for ( int i = 0; i < obj.TelcoReceives.Length; ++i )
      {
        cn.TelcoReceives[i] = obj.TelcoReceives[i].ConvertUp();
      }
      
      cn.TelcoTransmits = new NorvaVex.CTelcoTransmit[obj.TelcoTransmits.Length];
      
      for ( int i = 0; i < obj.TelcoTransmits.Length; ++i )
      {
        cn.TelcoTransmits[i] = obj.TelcoTransmits[i].ConvertUp();
      }
      
      cn.UsbReceives = new NorvaVex.CUsbReceive[obj.UsbReceives.Length];
      
      for ( int i = 0; i < obj.UsbReceives.Length; ++i )
      {
        cn.UsbReceives[i] = obj.UsbReceives[i].ConvertUp();
      }
      
      cn.UsbTransmits = new NorvaVex.CUsbTransmit[obj.UsbTransmits.Length];
      
      for ( int i = 0; i < obj.UsbTransmits.Length; ++i )
      {
        cn.UsbTransmits[i] = obj.UsbTransmits[i].ConvertUp();
      }
      
      cn.VoipReceives = new NorvaVex.CVoipReceive[obj.VoipReceives.Length];
      
      for ( int i = 0; i < obj.VoipReceives.Length; ++i )
      {
        cn.VoipReceives[i] = obj.VoipReceives[i].ConvertUp();
      }
      
      cn.VoipTransmits = new NorvaVex.CVoipTransmit[obj.VoipTransmits.Length];
      
      for ( int i = 0; i < obj.VoipTransmits.Length; ++i )
      {
        cn.VoipTransmits[i] = obj.VoipTransmits[i].ConvertUp();
      }
      
      // Every collection in the result is a new array. Its elements, however, are whatever the
      // per-element converters return, so whether they share state with the source is decided by
      // those overloads.
      return cn;
    }
    
    
    /// <summary>
    /// Mirror of ConvertUp from the NorvaVex model back to SellaLin. It uses the same field order,
    /// the same non-null requirement on every array and the same index-for-index mapping.
    /// </summary>
    public static SellaLin.CAudioConfiguration ConvertDown (this NorvaVex.CAudioConfiguration obj)
    {
      SellaLin.CAudioConfiguration cn = new SellaLin.CAudioConfiguration();
      
      cn.AECRefs = new SellaLin.COutputRef[obj.AECRefs.Length];
      
      for ( int i = 0; i < obj.AECRefs.Length; ++i )
      {
        cn.AECRefs[i] = obj.AECRefs[i].ConvertDown();
      }
      
      cn.BasicMicrophones = new SellaLin.CBasicMicrophone[obj.BasicMicrophones.Length];
      
      for ( int i = 0; i < obj.BasicMicrophones.Length; ++i )
      {
        cn.BasicMicrophones[i] = obj.BasicMicrophones[i].ConvertDown();
      }
      
      cn.BeamFormingMicrophones = new SellaLin.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
      
      for ( int i = 0; i < obj.BeamFormingMicrophones.Length; ++i )
      {
        cn.BeamFormingMicrophones[i] = obj.BeamFormingMicrophones[i].ConvertDown();
      }
      
      cn.ConvergeMatrixEvents = new SellaLin.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
      
      for ( int i = 0; i < obj.ConvergeMatrixEvents.Length; ++i )
      {
        cn.ConvergeMatrixEvents[i] = obj.ConvergeMatrixEvents[i].ConvertDown();
      }
      
      cn.Crosspoints = new SellaLin.CCrosspoint[obj.Crosspoints.Length];
      
      for ( int i = 0; i < obj.Crosspoints.Length; ++i )
      {
        cn.Crosspoints[i] = obj.Crosspoints[i].ConvertDown();
      }
      
      cn.DanteInput = new SellaLin.CDanteInput[obj.DanteInput.Length];
      
      for ( int i = 0; i < obj.DanteInput.Length; ++i )
      {
        cn.DanteInput[i] = obj.DanteInput[i].ConvertDown();
      }
      
      cn.DanteOutput = new SellaLin.CDanteOutput[obj.DanteOutput.Length];
      
      for ( int i = 0; i < obj.DanteOutput.Length; ++i )
      {
        cn.DanteOutput[i] = obj.DanteOutput[i].ConvertDown();
      }
      
      // No filtering happens on this path. Every event action, including any with an empty Cmd, is
      // converted and kept at its original index, so the result has exactly
      // obj.EventActions.Length entries.
      cn.EventActions = new SellaLin.CEventAction[obj.EventActions.Length];
      
      for ( int i = 0; i < obj.EventActions.Length; ++i )
      {
        cn.EventActions[i] = obj.EventActions[i].ConvertDown();
      }
      
      cn.Faders = new SellaLin.CFader[obj.Faders.Length];
      
      for ( int i = 0; i < obj.Faders.Length; ++i )
      {
        cn.Faders[i] = obj.Faders[i].ConvertDown();
      }
      
      cn.GatingGroupPropsObjs = new SellaLin.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
      
      for ( int i = 0; i < obj.GatingGroupPropsObjs.Length; ++i )
      {
        cn.GatingGroupPropsObjs[i] = obj.GatingGroupPropsObjs[i].ConvertDown();
      }
      
      // As in ConvertUp, ID and Name are plain assignments, while LocationID at the next step goes
      // through its own ConvertDown overload.
      cn.ID = obj.ID;
      
      cn.Inputs = new SellaLin.CInput[obj.Inputs.Length];
      
      for ( int i = 0; i < obj.Inputs.Length; ++i )
      {
        cn.Inputs[i] = obj.Inputs[i].ConvertDown();
      }
      
      cn.LocationID = obj.LocationID.ConvertDown();
      
      cn.Microphones = new SellaLin.CMicrophone[obj.Microphones.Length];
      
      for ( int i = 0; i < obj.Microphones.Length; ++i )
      {
        cn.Microphones[i] = obj.Microphones[i].ConvertDown();
      }
      
      cn.Name = obj.Name;
      
      cn.OutputGRs = new SellaLin.COutputGR[obj.OutputGRs.Length];
      
      for ( int i = 0; i < obj.OutputGRs.Length; ++i )
      {
        cn.OutputGRs[i] = obj.OutputGRs[i].ConvertDown();
      }
      
      cn.OutputRefCustomPropsArray = new SellaLin.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
      
      for ( int i = 0; i < obj.OutputRefCustomPropsArray.Length; ++i )
      {
        cn.OutputRefCustomPropsArray[i] = obj.OutputRefCustomPropsArray[i].ConvertDown();
      }
      
      cn.OutputRefPropsArray = new SellaLin.COutputRefProps[obj.OutputRefPropsArray.Length];
      
      for ( int i = 0; i < obj.OutputRefPropsArray.Length; ++i )
      {
        cn.OutputRefPropsArray[i] = obj.OutputRefPropsArray[i].ConvertDown();
      }
      
      cn.Outputs = new SellaLin.COutput[obj.Outputs.Length];
      
      for ( int i = 0; i < obj.Outputs.Length; ++i )
      {
        cn.Outputs[i] = obj.Outputs[i].ConvertDown();
      }
      
      cn.ProcBlocks = new SellaLin.CProcBlock[obj.ProcBlocks.Length];
      
      for ( int i = 0; i < obj.ProcBlocks.Length; ++i )
      {
        cn.ProcBlocks[i] = obj.ProcBlocks[i].ConvertDown();
      }
      
      cn.SpeakerOutput = new SellaLin.CSpeakerOutput[obj.SpeakerOutput.Length];
      
      for ( int i = 0; i < obj.SpeakerOutput.Length; ++i )
      {
        cn.SpeakerOutput[i] = obj.SpeakerOutput[i].ConvertDown();
      }
      
      cn.StandardMicrophone = new SellaLin.CStandardMicrophone[obj.StandardMicrophone.Length];
      
      for ( int i = 0; i < obj.StandardMicrophone.Length; ++i )
      {
        cn.StandardMicrophone[i] = obj.StandardMicrophone[i].ConvertDown();
      }
      
      cn.TelcoReceives = new SellaLin.CTelcoReceive[obj.TelcoReceives.Length];
      
      for ( int i = 0; i < obj.TelcoReceives.Length; ++i )
      {
        cn.TelcoReceives[i] = obj.TelcoReceives[i].ConvertDown();
      }
      
      cn.TelcoTransmits = new SellaLin.CTelcoTransmit[obj.TelcoTransmits.Length];
      
      for ( int i = 0; i < obj.TelcoTransmits.Length; ++i )
      {
        cn.TelcoTransmits[i] = obj.TelcoTransmits[i].ConvertDown();
      }
      
      cn.UsbReceives = new SellaLin.CUsbReceive[obj.UsbReceives.Length];
      
      for ( int i = 0; i < obj.UsbReceives.Length; ++i )
      {
        cn.UsbReceives[i] = obj.UsbReceives[i].ConvertDown();
      }
      
      cn.UsbTransmits = new SellaLin.CUsbTransmit[obj.UsbTransmits.Length];
      
      for ( int i = 0; i < obj.UsbTransmits.Length; ++i )
      {
        cn.UsbTransmits[i] = obj.UsbTransmits[i].ConvertDown();
      }
      
      cn.VoipReceives = new SellaLin.CVoipReceive[obj.VoipReceives.Length];
      
      for ( int i = 0; i < obj.VoipReceives.Length; ++i )
      {
        cn.VoipReceives[i] = obj.VoipReceives[i].ConvertDown();
      }
      
      cn.VoipTransmits = new SellaLin.CVoipTransmit[obj.VoipTransmits.Length];
      
      for ( int i = 0; i < obj.VoipTransmits.Length; ++i )
      {
        cn.VoipTransmits[i] = obj.VoipTransmits[i].ConvertDown();
      }
      
      // The result holds new arrays throughout. A configuration converted up and then back down
      // keeps every collection length except EventActions, which has lost the entries dropped on
      // the way up.
      return cn;
    }
    
  }
}
