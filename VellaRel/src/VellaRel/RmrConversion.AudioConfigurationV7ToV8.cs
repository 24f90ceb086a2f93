/*
 * Builds a BradeTia audio configuration from a V7 one by walking each of its collections and
 * converting every element with the matching per-element ConvertUp overload. Apart from event
 * actions, each target array gets the same length and order as its source, so index i in the new
 * array matches index i in the old. Event actions are the exception: entries whose Cmd equals
 * String.Empty are dropped and the rest are packed to the front. ID and Name are copied as they
 * are, and LocationID goes through its own ConvertUp. The method only reads the source and returns
 * a newly allocated object.
 */
using String = System.String;

namespace VellaRel
{
  public static partial class RmrConversion
  {
    /// <summary>
    /// Extension method on the V7 type, so callers write obj.ConvertUp(). Every collection is read
    /// through .Length without a null check, so a null obj or a null array inside it throws
    /// NullReferenceException. An empty source array simply yields an empty target array.
    /// </summary>
    public static BradeTia.CAudioConfiguration ConvertUp(this RmrProtocol_V7.CAudioConfiguration obj)
    {
      var val = new BradeTia.CAudioConfiguration();

      // Each block allocates the target array at the source length, then fills it slot by slot
      // with the converted element at the same index. The same pattern repeats for every
      // collection below except EventActions.
      val.AECRefs = new BradeTia.COutputRef[obj.AECRefs.Length];
      for (int i = 0; i < obj.AECRefs.Length; i++)
      {
        val.AECRefs[i] = obj.AECRefs[i].ConvertUp();
      }

      val.AuxReceives = new BradeTia.CAuxReceive[obj.AuxReceives.Length];
      for (int i = 0; i < obj.AuxReceives.Length; i++)
      {
        val.AuxReceives[i] = obj.AuxReceives[i].ConvertUp();
      }

      val.AuxTransmits = new BradeTia.CAuxTransmit[obj.AuxTransmits.Length];
      for (int i = 0; i < obj.AuxTransmits.Length; i++)
      {
        val.AuxTransmits[i] = obj.AuxTransmits[i].ConvertUp();
      }

      val.BasicMicrophones = new BradeTia.CBasicMicrophone[obj.BasicMicrophones.Length];
      for (int i = 0; i < obj.BasicMicrophones.Length; i++)
      {
        val.BasicMicrophones[i] = obj.BasicMicrophones[i].ConvertUp();
      }

      val.BeamFormingMicrophones = new BradeTia.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
      for (int i = 0; i < obj.BeamFormingMicrophones.Length; i++)
      {
        val.BeamFormingMicrophones[i] = obj.BeamFormingMicrophones[i].ConvertUp();
      }

      val.ConvergeMatrixEvents = new BradeTia.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
      for (int i = 0; i < obj.ConvergeMatrixEvents.Length; i++)
      {
        val.ConvergeMatrixEvents[i] = obj.ConvergeMatrixEvents[i].ConvertUp();
      }

      val.Crosspoints = new BradeTia.CCrosspoint[obj.Crosspoints.Length];
      for (int i = 0; i < obj.Crosspoints.Length; i++)
      {
        val.Crosspoints[i] = obj.Crosspoints[i].ConvertUp();
      }

      val.DanteInput = new BradeTia.CDanteInput[obj.DanteInput.Length];
      for (int i = 0; i < obj.DanteInput.Length; i++)
      {
        val.DanteInput[i] = obj.DanteInput[i].ConvertUp();
      }

      val.DanteOutput = new BradeTia.CDanteOutput[obj.DanteOutput.Length];
      for (int i = 0; i < obj.DanteOutput.Length; i++)
      {
        val.DanteOutput[i] = obj.DanteOutput[i].ConvertUp();
      }

      val.DialogMicrophones = new BradeTia.CDialogMicrophone[obj.DialogMicrophones.Length];
      for (int i = 0; i < obj.DialogMicrophones.Length; i++)
      {
        val.DialogMicrophones[i] = obj.DialogMicrophones[i].ConvertUp();
      }

      //Check for actions exist
      int eventActionscount = obj.EventActions.ValidActionCount();
      // The array is sized from ValidActionCount rather than EventActions.Length, so that count
      // must equal the number of entries the loop below keeps. If it were smaller, j would run
      // past the end and throw IndexOutOfRangeException. If it were larger, the trailing slots
      // would stay null.
      val.EventActions = new BradeTia.CEventAction[eventActionscount];
      // j is the next free slot in the packed target array and advances only when an action is
      // kept, while i walks every source entry.
      int j = 0;
      for (int i = 0; i < obj.EventActions.Length; i++)
      {
        // The comparison is against String.Empty, so a null Cmd is not equal to it and its action
        // is still converted. For example, five source actions where indices 1 and 3 have an empty
        // Cmd give a count of three. The entries from indices 0, 2 and 4 then land in slots 0, 1
        // and 2, in their original order.
        if (obj.EventActions[i].Cmd != String.Empty)
          val.EventActions[j++] = obj.EventActions[i].ConvertUp();
      }

      val.Faders = new BradeTia.CFader[obj.Faders.Length];
      for (int i = 0; i < obj.Faders.Length; i++)
      {
        val.Faders[i] = obj.Faders[i].ConvertUp();
      }

      val.GatingGroupPropsObjs = new BradeTia.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
      for (int i = 0; i < obj.GatingGroupPropsObjs.Length; i++)
      {
        val.GatingGroupPropsObjs[i] = obj.GatingGroupPropsObjs[i].ConvertUp();
      }

      // ID and Name are assigned directly rather than converted, so the new object refers to the
      // same values as the source.
      val.ID = obj.ID;

      val.Inputs = new BradeTia.CInput[obj.Inputs.Length];
      for (int i = 0; i < obj.Inputs.Length; i++)
      {
        val.Inputs[i] = obj.Inputs[i].ConvertUp();
      }

      // LocationID is a single object, not an array, and goes through its own ConvertUp just as
      // the array elements do.
      val.LocationID = obj.LocationID.ConvertUp();

      val.Microphones = new BradeTia.CMicrophone[obj.Microphones.Length];
      for (int i = 0; i < obj.Microphones.Length; i++)
      {
        val.Microphones[i] = obj.Microphones[i].ConvertUp();
      }

      val.Name = obj.Name;

      val.OutputGRs = new BradeTia.COutputGR[obj.OutputGRs.Length];
      for (int i = 0; i < obj.OutputGRs.Length; i++)
      {
        val.OutputGRs[i] = obj.OutputGRs[i].ConvertUp();
      }

      val.OutputRefCustomPropsArray = new BradeTia.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
      for (int i = 0; i < obj.OutputRefCustomPropsArray.Length; i++)
      {
        val.OutputRefCustomPropsArray[i] = obj.OutputRefCustomPropsArray[i].ConvertUp();
      }

      val.OutputRefPropsArray = new BradeTia.COutputRefProps[obj.OutputRefPropsArray.Length];
      for (int i = 0; i < obj.OutputRefPropsArray.Length; i++)
      {
        val.OutputRefPropsArray[i] = obj.OutputRefPropsArray[i].ConvertUp();
      }

      val.Outputs = new BradeTia.COutput[obj.Outputs.Length];
      for (int i = 0; i < obj.Outputs.Length; i++)
      {
        val.Outputs[i] = obj.Outputs[i].ConvertUp();
      }

      val.ProcBlocks = new BradeTia.CProcBlock[obj.ProcBlocks.Length];
      for (int i = 0; i < obj.ProcBlocks.Length; i++)
      {
        val.ProcBlocks[i] = obj.ProcBlocks[i].ConvertUp();
      }

      // The Skype collections convert into the same CVoipReceive and CVoipTransmit types as
      // VoipReceives and VoipTransmits below. They still stay in separate arrays, so the two sets
      // remain distinguishable by which property holds them.
      val.SkypeReceives = new BradeTia.CVoipReceive[obj.SkypeReceives.Length];
      for (int i = 0; i < obj.SkypeReceives.Length; i++)
      {
        val.SkypeReceives[i] = obj.SkypeReceives[i].ConvertUp();
      }

      val.SkypeTransmits = new BradeTia.CVoipTransmit[obj.SkypeTransmits.Length];
      for (int i = 0; i < obj.SkypeTransmits.Length; i++)
      {
        val.SkypeTransmits[i] = obj.SkypeTransmits[i].ConvertUp();
      }

      val.SpeakerOutput = new BradeTia.CSpeakerOutput[obj.SpeakerOutput.Length];
      for (int i = 0; i < obj.SpeakerOutput.Length; i++)
      {
        val.SpeakerOutput[i] = obj.SpeakerOutput[i].ConvertUp();
      }

      val.StandardMicrophone = new BradeTia.CStandardMicrophone[obj.StandardMicrophone.Length];
      for (int i = 0; i < obj.StandardMicrophone.Length; i++)
      {
        val.StandardMicrophone[i] = obj.StandardMicrophone[i].ConvertUp();
      }

      val.TelcoReceives = new BradeTia.CTelcoReceive[obj.TelcoReceives.Length];
      for (int i = 0; i < obj.TelcoReceives.Length; i++)
      {
        val.TelcoReceives[i] = obj.TelcoReceives[i].ConvertUp();
      }

      val.TelcoTransmits = new BradeTia.CTelcoTransmit[obj.TelcoTransmits.Length];
      for (int i = 0; i < obj.TelcoTransmits.Length; i++)
      {
        val.TelcoTransmits[i] = obj.TelcoTransmits[i].ConvertUp();
      }

      val.UsbReceiveExps = new BradeTia.CUsbReceiveExp[obj.UsbReceiveExps.Length];
      for (int i = 0; i < obj.UsbReceiveExps.Length; i++)
      {
        val.UsbReceiveExps[i] = obj.UsbReceiveExps[i].ConvertUp();
      }

      val.UsbReceives = new BradeTia.CUsbReceive[obj.UsbReceives.Length];
      for (int i = 0; i < obj.UsbReceives.Length; i++)
      {
        val.UsbReceives[i] = obj.UsbReceives[i].ConvertUp();
      }

      val.UsbTransmitExps = new BradeTia.CUsbTransmitExp[obj.UsbTransmitExps.Length];
      for (int i = 0; i < obj.UsbTransmitExps.Length; i++)
      {
        val.UsbTransmitExps[i] = obj.UsbTransmitExps[i].ConvertUp();
      }

      val.UsbTransmits = new BradeTia.CUsbTransmit[obj.UsbTransmits.Length];
      for (int i = 0; i < obj.UsbTransmits.Length; i++)
      {
        val.UsbTransmits[i] = obj.UsbTransmits[i].ConvertUp();
      }

      val.VoipReceives = new BradeTia.CVoipReceive[obj.VoipReceives.Length];
      for (int i = 0; i < obj.VoipReceives.Length; i++)
      {
        val.VoipReceives[i] = obj.VoipReceives[i].ConvertUp();
      }

      val.VoipTransmits = new BradeTia.CVoipTransmit[obj.VoipTransmits.Length];
      for (int i = 0; i < obj.VoipTransmits.Length; i++)
      {
        val.VoipTransmits[i] = obj.VoipTransmits[i].ConvertUp();
      }

      // The returned object shares no arrays with obj, since every array here is newly allocated.
      // Whether the elements share data with the source depends on the element ConvertUp
      // overloads.
      return val;
    }
  }
}
