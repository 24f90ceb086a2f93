using IxteLix;
using RmrProtocol_V4;
using SellaLin;
using NorvaVex;
using RmrProtocol_V7;
using BradeTia;
using RmrProtocol_V10;
using System;
using System.Xml.Linq;

namespace VellaRel
{
    /// <summary>
    /// Provides conversion methods between different versions of RmrProtocol.
    /// </summary>
    public static partial class RmrConversion
    {
        #region CSystemChecks Conversions

        /// <summary>
        /// Converts a V5 CSystemChecks object to a V4 CSystemChecks object.
        /// </summary>
        /// <param name="obj">The V5 CSystemChecks object to convert.</param>
        /// <returns>The converted V4 CSystemChecks object.</returns>
        public static RmrProtocol_V4.CSystemChecks ConvertDown(this SellaLin.CSystemChecks obj)
        {
            // This is a V5 to V4 conversion. Each array is sized from the source and filled
            // element by element, so the result has the same element count and order. A null
            // source array or null element throws NullReferenceException.
            RmrProtocol_V4.CSystemChecks V4obj = new RmrProtocol_V4.CSystemChecks()
            {
                BasicMicrophone = new RmrProtocol_V4.CBasicMicrophone[obj.BasicMicrophone.Length],
            };
            // Each element is converted through its own ConvertDown overload, so any field changes
            // between V5 and V4 for that element type are handled there.
            for (int i = 0; i < V4obj.BasicMicrophone.Length; i++)
                V4obj.BasicMicrophone[i] = obj.BasicMicrophone[i].ConvertDown();
            // Message and Result are assigned directly, so reference-type values are shared with
            // the source, not duplicated.
            V4obj.Message = obj.Message;
            // This array is sized from the source so that index i lines up with the source entry
            // i.
            V4obj.Microphone= new RmrProtocol_V4.CMicrophone[obj.Microphone.Length];
            for (int i = 0; i < V4obj.Microphone.Length; i++)
                V4obj.Microphone[i] = obj.Microphone[i].ConvertDown();
            // Output, OutputGR and SpeakerOutput are single objects, each converted by its own
            // overload. A null source value throws.
            V4obj.Output = obj.Output.ConvertDown();
            V4obj.OutputGR = obj.OutputGR.ConvertDown();
            V4obj.Result = obj.Result;
            V4obj.SpeakerOutput = obj.SpeakerOutput.ConvertDown();
            // The source length is used here as well, so an empty source gives an empty array and
            // not null.
            V4obj.StandardMicrophone = new RmrProtocol_V4.CStandardMicrophone[obj.StandardMicrophone.Length];
            for (int i = 0; i < V4obj.StandardMicrophone.Length; i++)
                V4obj.StandardMicrophone[i] = obj.StandardMicrophone[i].ConvertDown();
            V4obj.SuccessStatus = obj.SuccessStatus;
            // TelcoReceive is the last array field. Every array field in this type must be listed
            // here, or it keeps whatever the V4 constructor leaves in it.
            V4obj.TelcoReceive = new RmrProtocol_V4.CTelcoReceive[obj.TelcoReceive.Length];
            for (int i = 0; i < V4obj.TelcoReceive.Length; i++)
                V4obj.TelcoReceive[i] = obj.TelcoReceive[i].ConvertDown();
            return V4obj;
        }

        /// <summary>
        /// Converts a V5 CSystemChecks object to a V6 CSystemChecks object.
        /// </summary>
        /// <param name="obj">The V5 CSystemChecks object to convert.</param>
        /// <returns>The converted V6 CSystemChecks object.</returns>
        public static NorvaVex.CSystemChecks ConvertUp(this SellaLin.CSystemChecks obj)
        {
            // This is a V5 to V6 conversion with the same shape as the downward one. Arrays are
            // rebuilt at the source length and each element and sub-object is converted up.
            NorvaVex.CSystemChecks V6obj = new NorvaVex.CSystemChecks()
            {
                BasicMicrophone = new NorvaVex.CBasicMicrophone[obj.BasicMicrophone.Length],
            };
            // Each element is converted by its own ConvertUp overload, which handles per-type
            // differences.
            for (int i = 0; i < V6obj.BasicMicrophone.Length; i++)
                V6obj.BasicMicrophone[i] = obj.BasicMicrophone[i].ConvertUp();
            V6obj.Message = obj.Message;
            // The array keeps the source order and length.
            V6obj.Microphone = new NorvaVex.CMicrophone[obj.Microphone.Length];
            for (int i = 0; i < V6obj.Microphone.Length; i++)
                V6obj.Microphone[i] = obj.Microphone[i].ConvertUp();
            // The sub-objects are converted up one by one. Null sources throw.
            V6obj.Output = obj.Output.ConvertUp();
            V6obj.OutputGR = obj.OutputGR.ConvertUp();
            V6obj.Result = obj.Result;
            V6obj.SpeakerOutput = obj.SpeakerOutput.ConvertUp();
            // An empty source array gives an empty target array.
            V6obj.StandardMicrophone = new NorvaVex.CStandardMicrophone[obj.StandardMicrophone.Length];
            for (int i = 0; i < V6obj.StandardMicrophone.Length; i++)
                V6obj.StandardMicrophone[i] = obj.StandardMicrophone[i].ConvertUp();
            V6obj.SuccessStatus = obj.SuccessStatus;
            // Both the length and the element order are kept.
            V6obj.TelcoReceive = new NorvaVex.CTelcoReceive[obj.TelcoReceive.Length];
            for (int i = 0; i < V6obj.TelcoReceive.Length; i++)
                V6obj.TelcoReceive[i] = obj.TelcoReceive[i].ConvertUp();
            return V6obj;
        }

        /// <summary>
        /// Converts a V6 CSystemChecks object to a V5 CSystemChecks object.
        /// </summary>
        /// <param name="obj">The V6 CSystemChecks object to convert.</param>
        /// <returns>The converted V5 CSystemChecks object.</returns>
        public static SellaLin.CSystemChecks ConvertDown(this NorvaVex.CSystemChecks obj)
        {
            // This is a V6 to V5 conversion. It mirrors the V5 to V6 method, so fields added to
            // one should be added to the other.
            SellaLin.CSystemChecks V5obj = new SellaLin.CSystemChecks()
            {
                BasicMicrophone = new SellaLin.CBasicMicrophone[obj.BasicMicrophone.Length],
            };
            // Each element goes down through its own overload.
            for (int i = 0; i < V5obj.BasicMicrophone.Length; i++)
                V5obj.BasicMicrophone[i] = obj.BasicMicrophone[i].ConvertDown();
            V5obj.Message = obj.Message;
            V5obj.Microphone = new SellaLin.CMicrophone[obj.Microphone.Length];
            for (int i = 0; i < V5obj.Microphone.Length; i++)
                V5obj.Microphone[i] = obj.Microphone[i].ConvertDown();
            // The sub-objects are converted down. Null sources throw.
            V5obj.Output = obj.Output.ConvertDown();
            V5obj.OutputGR = obj.OutputGR.ConvertDown();
            V5obj.Result = obj.Result;
            V5obj.SpeakerOutput = obj.SpeakerOutput.ConvertDown();
            V5obj.StandardMicrophone = new SellaLin.CStandardMicrophone[obj.StandardMicrophone.Length];
            for (int i = 0; i < V5obj.StandardMicrophone.Length; i++)
                V5obj.StandardMicrophone[i] = obj.StandardMicrophone[i].ConvertDown();
            V5obj.SuccessStatus = obj.SuccessStatus;
            // The source length decides the target length.
            V5obj.TelcoReceive = new SellaLin.CTelcoReceive[obj.TelcoReceive.Length];
            for (int i = 0; i < V5obj.TelcoReceive.Length; i++)
                V5obj.TelcoReceive[i] = obj.TelcoReceive[i].ConvertDown();
            return V5obj;
        }

        /// <summary>
        /// Converts a V6 CSystemChecks object to a V7 CSystemChecks object.
        /// </summary>
        /// <param name="obj">The V6 CSystemChecks object to convert.</param>
        /// <returns>The converted V7 CSystemChecks object.</returns>
        public static RmrProtocol_V7.CSystemChecks ConvertUp(this NorvaVex.CSystemChecks obj)
        {
            // This is a V6 to V7 conversion. Arrays are rebuilt at the source length and every
            // element is converted up.
            RmrProtocol_V7.CSystemChecks V7obj = new RmrProtocol_V7.CSystemChecks()
            {
                BasicMicrophone = new RmrProtocol_V7.CBasicMicrophone[obj.BasicMicrophone.Length],
            };
            for (int i = 0; i < V7obj.BasicMicrophone.Length; i++)
                V7obj.BasicMicrophone[i] = obj.BasicMicrophone[i].ConvertUp();
            V7obj.Message = obj.Message;
            V7obj.Microphone = new RmrProtocol_V7.CMicrophone[obj.Microphone.Length];
            for (int i = 0; i < V7obj.Microphone.Length; i++)
                V7obj.Microphone[i] = obj.Microphone[i].ConvertUp();
            // The sub-objects are converted up one by one.
            V7obj.Output = obj.Output.ConvertUp();
            V7obj.OutputGR = obj.OutputGR.ConvertUp();
            V7obj.Result = obj.Result;
            V7obj.SpeakerOutput = obj.SpeakerOutput.ConvertUp();
            V7obj.StandardMicrophone = new RmrProtocol_V7.CStandardMicrophone[obj.StandardMicrophone.Length];
            for (int i = 0; i < V7obj.StandardMicrophone.Length; i++)
                V7obj.StandardMicrophone[i] = obj.StandardMicrophone[i].ConvertUp();
            V7obj.SuccessStatus = obj.SuccessStatus;
            // This keeps the index correspondence with the source.
            V7obj.TelcoReceive = new RmrProtocol_V7.CTelcoReceive[obj.TelcoReceive.Length];
            for (int i = 0; i < V7obj.TelcoReceive.Length; i++)
                V7obj.TelcoReceive[i] = obj.TelcoReceive[i].ConvertUp();
            return V7obj;
        }


        /// <summary>
        /// Converts a V7 CSystemChecks object to a V6 CSystemChecks object.
        /// </summary>
        /// <param name="obj">The V7 CSystemChecks object to convert.</param>
        /// <returns>The converted V6 CSystemChecks object.</returns>
        public static NorvaVex.CSystemChecks ConvertDown(this RmrProtocol_V7.CSystemChecks obj)
        {
            // This is a V7 to V6 conversion, the mirror of the V6 to V7 method.
            NorvaVex.CSystemChecks V6obj = new NorvaVex.CSystemChecks()
            {
                BasicMicrophone = new NorvaVex.CBasicMicrophone[obj.BasicMicrophone.Length],
            };
            for (int i = 0; i < V6obj.BasicMicrophone.Length; i++)
                V6obj.BasicMicrophone[i] = obj.BasicMicrophone[i].ConvertDown();
            V6obj.Message = obj.Message;
            V6obj.Microphone = new NorvaVex.CMicrophone[obj.Microphone.Length];
            for (int i = 0; i < V6obj.Microphone.Length; i++)
                V6obj.Microphone[i] = obj.Microphone[i].ConvertDown();
            // The sub-objects are converted down.
            V6obj.Output = obj.Output.ConvertDown();
            V6obj.OutputGR = obj.OutputGR.ConvertDown();
            V6obj.Result = obj.Result;
            V6obj.SpeakerOutput = obj.SpeakerOutput.ConvertDown();
            V6obj.StandardMicrophone = new NorvaVex.CStandardMicrophone[obj.StandardMicrophone.Length];
            for (int i = 0; i < V6obj.StandardMicrophone.Length; i++)
                V6obj.StandardMicrophone[i] = obj.StandardMicrophone[i].ConvertDown();
            V6obj.SuccessStatus = obj.SuccessStatus;
            V6obj.TelcoReceive = new NorvaVex.CTelcoReceive[obj.TelcoReceive.Length];
            for (int i = 0; i < V6obj.TelcoReceive.Length; i++)
                V6obj.TelcoReceive[i] = obj.TelcoReceive[i].ConvertDown();
            return V6obj;
        }

        /// <summary>
        /// Converts a V7 CSystemChecks object to a V8 CSystemChecks object.
        /// </summary>
        /// <param name="obj">The V7 CSystemChecks object to convert.</param>
        /// <returns>The converted V8 CSystemChecks object.</returns>
        public static BradeTia.CSystemChecks ConvertUp(this RmrProtocol_V7.CSystemChecks obj)
        {
            // This is a V7 to V8 conversion. Arrays and sub-objects are converted up element by
            // element.
            BradeTia.CSystemChecks V8obj = new BradeTia.CSystemChecks()
            {
                BasicMicrophone = new BradeTia.CBasicMicrophone[obj.BasicMicrophone.Length],
            };
            for (int i = 0; i < V8obj.BasicMicrophone.Length; i++)
                V8obj.BasicMicrophone[i] = obj.BasicMicrophone[i].ConvertUp();
            V8obj.Message = obj.Message;
            V8obj.Microphone = new BradeTia.CMicrophone[obj.Microphone.Length];
            for (int i = 0; i < V8obj.Microphone.Length; i++)
                V8obj.Microphone[i] = obj.Microphone[i].ConvertUp();
            // Each sub-object uses its own V7 to V8 overload.
            V8obj.Output = obj.Output.ConvertUp();
            V8obj.OutputGR = obj.OutputGR.ConvertUp();
            V8obj.Result = obj.Result;
            V8obj.SpeakerOutput = obj.SpeakerOutput.ConvertUp();
            V8obj.StandardMicrophone = new BradeTia.CStandardMicrophone[obj.StandardMicrophone.Length];
            for (int i = 0; i < V8obj.StandardMicrophone.Length; i++)
                V8obj.StandardMicrophone[i] = obj.StandardMicrophone[i].ConvertUp();
            V8obj.SuccessStatus = obj.SuccessStatus;
            V8obj.TelcoReceive = new BradeTia.CTelcoReceive[obj.TelcoReceive.Length];
            for (int i = 0; i < V8obj.TelcoReceive.Length; i++)
                V8obj.TelcoReceive[i] = obj.TelcoReceive[i].ConvertUp();
            return V8obj;
        }

        /// <summary>
        /// Converts a V8 CSystemChecks object to a V7 CSystemChecks object.
        /// </summary>
        /// <param name="obj">The V8 CSystemChecks object to convert.</param>
        /// <returns>The converted V7 CSystemChecks object.</returns>
        public static RmrProtocol_V7.CSystemChecks ConvertDown(this BradeTia.CSystemChecks obj)
        {
            // This is a V8 to V7 conversion, the mirror of the V7 to V8 method.
            RmrProtocol_V7.CSystemChecks V7obj = new RmrProtocol_V7.CSystemChecks()
            {
                BasicMicrophone = new RmrProtocol_V7.CBasicMicrophone[obj.BasicMicrophone.Length],
            };
            for (int i = 0; i < V7obj.BasicMicrophone.Length; i++)
                V7obj.BasicMicrophone[i] = obj.BasicMicrophone[i].ConvertDown();
            V7obj.Message = obj.Message;
            V7obj.Microphone = new RmrProtocol_V7.CMicrophone[obj.Microphone.Length];
            for (int i = 0; i < V7obj.Microphone.Length; i++)
                V7obj.Microphone[i] = obj.Microphone[i].ConvertDown();
            // Each sub-object uses its own V8 to V7 overload.
            V7obj.Output = obj.Output.ConvertDown();
            V7obj.OutputGR = obj.OutputGR.ConvertDown();
            V7obj.Result = obj.Result;
            V7obj.SpeakerOutput = obj.SpeakerOutput.ConvertDown();
            V7obj.StandardMicrophone = new RmrProtocol_V7.CStandardMicrophone[obj.StandardMicrophone.Length];
            for (int i = 0; i < V7obj.StandardMicrophone.Length; i++)
                V7obj.StandardMicrophone[i] = obj.StandardMicrophone[i].ConvertDown();
            V7obj.SuccessStatus = obj.SuccessStatus;
            V7obj.TelcoReceive = new RmrProtocol_V7.CTelcoReceive[obj.TelcoReceive.Length];
            for (int i = 0; i < V7obj.TelcoReceive.Length; i++)
                V7obj.TelcoReceive[i] = obj.TelcoReceive[i].ConvertDown();
            return V7obj;
        }




        /// <summary>
        /// Converts a V9 CSystemChecks object to a V10 CSystemChecks object.
        /// </summary>
        /// <param name="obj">The V9 CSystemChecks object to convert.</param>
        /// <returns>The converted V10 CSystemChecks object.</returns>
        public static RmrProtocol_V10.CSystemChecks ConvertUp(this WelsaTro.CSystemChecks obj)
        {
            // V9 and V10 are not copied field by field. The object is serialized to XML with the
            // V9 type and parsed back with the V10 type, so fields are matched by their XML form
            // rather than by property name.
            RmrProtocol_V10.CSystemChecks newObj = new RmrProtocol_V10.CSystemChecks();
            // This element is only a container for ToXml to write into. Its name is passed to
            // nothing else, so FromXml never sees it.
            XElement xml = new XElement("CSystemChecks");
            // The wrapper element is passed by ref, so ToXml can replace it. The read below uses
            // whatever xml refers to after this call.
            obj.ToXml(ref xml, "", (uint)0);
            // ToXml adds the serialized object as a child of the wrapper element passed by ref, so
            // the object's own element is the wrapper's first child node. If ToXml wrote nothing,
            // or wrote a non-element node first, the "as" cast passes null to FromXml. The meaning
            // of the trailing arguments is defined by FromXml.
            newObj.FromXml(xml.FirstNode as XElement, "", false, true);
            return newObj;
        }

        /// <summary>
        /// Converts a V10 CSystemChecks object to a V9 CSystemChecks object.
        /// </summary>
        /// <param name="obj">The V10 CSystemChecks object to convert.</param>
        /// <returns>The converted V9 CSystemChecks object.</returns>
        public static WelsaTro.CSystemChecks ConvertDown(this RmrProtocol_V10.CSystemChecks  obj)
        {
            WelsaTro.CSystemChecks newObj = new WelsaTro.CSystemChecks();
            XElement xml = new XElement("CSystemChecks");
            // This is the same XML round trip in the downward direction. The V10 type writes and
            // the V9 type reads, so whether a V10-only field is kept or dropped depends on how the
            // V9 FromXml handles elements it does not know.
            obj.ToXml(ref xml, "", (uint)0);
            // FirstNode is the element ToXml wrote under the wrapper. It is the same pattern as
            // the upward conversion, with the same null result if nothing was written.
            newObj.FromXml(xml.FirstNode as XElement, "", false, true);
            return newObj;
        }

        #endregion CSystemChecks Conversions

        #region CSystemDefault Conversions

        /// <summary>
        /// Converts a V3 CSystemDefault object to a V4 CSystemDefault object.
        /// </summary>
        /// <param name="obj">The V3 CSystemDefault object to convert.</param>
        /// <returns>The converted V4 CSystemDefault object.</returns>
        public static RmrProtocol_V4.CSystemDefault ConvertUp(this IxteLix.CSystemDefault obj)
        {
            // Only ID, Message and SuccessStatus are copied. Any other property on the V4 type
            // keeps its constructor default.
            return new RmrProtocol_V4.CSystemDefault()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        /// <summary>
        /// Converts a V4 CSystemDefault object to a V3 CSystemDefault object.
        /// </summary>
        /// <param name="obj">The V4 CSystemDefault object to convert.</param>
        /// <returns>The converted V3 CSystemDefault object.</returns>
        public static IxteLix.CSystemDefault ConvertDown(this RmrProtocol_V4.CSystemDefault obj)
        {
            // This copies only the three shared fields. Anything V4-only is dropped.
            return new IxteLix.CSystemDefault()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        /// <summary>
        /// Converts a V4 CSystemDefault object to a V5 CSystemDefault object.
        /// </summary>
        /// <param name="obj">The V4 CSystemDefault object to convert.</param>
        /// <returns>The converted V5 CSystemDefault object.</returns>
        public static SellaLin.CSystemDefault ConvertUp(this RmrProtocol_V4.CSystemDefault obj)
        {
            // These three fields make up the whole mapping for this type between V4 and V5.
            return new SellaLin.CSystemDefault()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        /// <summary>
        /// Converts a V5 CSystemDefault object to a V4 CSystemDefault object.
        /// </summary>
        /// <param name="obj">The V5 CSystemDefault object to convert.</param>
        /// <returns>The converted V4 CSystemDefault object.</returns>
        public static RmrProtocol_V4.CSystemDefault ConvertDown(this SellaLin.CSystemDefault obj)
        {
            return new RmrProtocol_V4.CSystemDefault()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        /// <summary>
        /// Converts a V5 CSystemDefault object to a V6 CSystemDefault object.
        /// </summary>
        /// <param name="obj">The V5 CSystemDefault object to convert.</param>
        /// <returns>The converted V6 CSystemDefault object.</returns>
        public static NorvaVex.CSystemDefault ConvertUp(this SellaLin.CSystemDefault obj)
        {
            // The same three-field copy is used between V5 and V6.
            return new NorvaVex.CSystemDefault()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        /// <summary>
        /// Converts a V6 CSystemDefault object to a V5 CSystemDefault object.
        /// </summary>
        /// <param name="obj">The V6 CSystemDefault object to convert.</param>
        /// <returns>The converted V5 CSystemDefault object.</returns>
        public static SellaLin.CSystemDefault ConvertDown(this NorvaVex.CSystemDefault obj)
        {
            return new SellaLin.CSystemDefault()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        /// <summary>
        /// Converts a V7 CSystemDefault object to a V6 CSystemDefault object.
        /// </summary>
        /// <param name="obj">The V7 CSystemDefault object to convert.</param>
        /// <returns>The converted V6 CSystemDefault object.</returns>
        public static NorvaVex.CSystemDefault ConvertDown(this RmrProtocol_V7.CSystemDefault obj)
        {
            // The same three-field copy is used from V7 to V6.
            return new NorvaVex.CSystemDefault()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        /// <summary>
        /// Converts a V6 CSystemDefault object to a V7 CSystemDefault object.
        /// </summary>
        /// <param name="obj">The V6 CSystemDefault object to convert.</param>
        /// <returns>The converted V7 CSystemDefault object.</returns>
        public static RmrProtocol_V7.CSystemDefault ConvertUp(this NorvaVex.CSystemDefault obj)
        {
            // The same three-field copy is used from V6 to V7.
            return new RmrProtocol_V7.CSystemDefault()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        /// <summary>
        /// Converts a V7 CSystemDefault object to a V8 CSystemDefault object.
        /// </summary>
        /// <param name="obj">The V7 CSystemDefault object to convert.</param>
        /// <returns>The converted V8 CSystemDefault object.</returns>
        public static BradeTia.CSystemDefault ConvertUp(this RmrProtocol_V7.CSystemDefault obj)
        {
            return new BradeTia.CSystemDefault()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        /// <summary>
        /// Converts a V8 CSystemDefault object to a V7 CSystemDefault object.
        /// </summary>
        /// <param name="obj">The V8 CSystemDefault object to convert.</param>
        /// <returns>The converted V7 CSystemDefault object.</returns>
        public static RmrProtocol_V7.CSystemDefault ConvertDown(this BradeTia.CSystemDefault obj)
        {
            return new RmrProtocol_V7.CSystemDefault()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        /// <summary>
        /// Converts a V9 CSystemDefault object to a V10 CSystemDefault object.
        /// </summary>
        /// <param name="obj">The V9 CSystemDefault object to convert.</param>
        /// <returns>The converted V10 CSystemDefault object.</returns>
        public static RmrProtocol_V10.CSystemDefault ConvertUp(this WelsaTro.CSystemDefault obj)
        {
            // This is the XML round trip used for every V9/V10 pair in this class. The V9 type
            // serializes and the V10 type parses.
            RmrProtocol_V10.CSystemDefault newObj=new RmrProtocol_V10.CSystemDefault();
            XElement xml = new XElement("CSystemDefault");
            obj.ToXml(ref xml, "", (uint)0);
            // Reads back the first child of the wrapper. A null cast result reaches FromXml when
            // ToXml produced no element.
            newObj.FromXml(xml.FirstNode as XElement, "", false, true);
            return newObj;
        }

        /// <summary>
        /// Converts a V10 CSystemDefault object to a V9 CSystemDefault object.
        /// </summary>
        /// <param name="obj">The V10 CSystemDefault object to convert.</param>
        /// <returns>The converted V9 CSystemDefault object.</returns>
        public static WelsaTro.CSystemDefault ConvertDown(this RmrProtocol_V10.CSystemDefault obj)
        {
            // This is the downward round trip. The V10 type writes and the V9 type reads.
            WelsaTro.CSystemDefault newObj = new WelsaTro.CSystemDefault();
            XElement xml = new XElement("CSystemDefault");
            obj.ToXml(ref xml, "", (uint)0);
            newObj.FromXml(xml.FirstNode as XElement, "", false, true);
            return newObj;
        }

        #endregion CSystemDefault Conversions

        #region CSystemPoolResource Conversions

        /// <summary>
        /// Converts a V4 CSystemPoolResource object to a V5 CSystemPoolResource object.
        /// </summary>
        /// <param name="obj">The V4 CSystemPoolResource object to convert.</param>
        /// <returns>The converted V5 CSystemPoolResource object.</returns>
        public static SellaLin.CSystemPoolResource ConvertUp(this RmrProtocol_V4.CSystemPoolResource obj)
        {
            // All four fields are copied directly. Any other property on the V5 type keeps its
            // constructor default.
            return new SellaLin.CSystemPoolResource()
            {
                ID = obj.ID,
                Index = obj.Index,
                PhysRoomID = obj.PhysRoomID,
                SystemPoolResourceType = obj.SystemPoolResourceType
            };
        }

        /// <summary>
        /// Converts a V5 CSystemPoolResource object to a V4 CSystemPoolResource object.
        /// </summary>
        /// <param name="obj">The V5 CSystemPoolResource object to convert.</param>
        /// <returns>The converted V4 CSystemPoolResource object.</returns>
        public static RmrProtocol_V4.CSystemPoolResource ConvertDown(this SellaLin.CSystemPoolResource obj)
        {
            // This is the same four-field copy, going down from V5 to V4.
            return new RmrProtocol_V4.CSystemPoolResource()
            {
                ID = obj.ID,
                Index = obj.Index,
                PhysRoomID = obj.PhysRoomID,
                SystemPoolResourceType = obj.SystemPoolResourceType
            };
        }

        /// <summary>
        /// Converts a V5 CSystemPoolResource object to a V6 CSystemPoolResource object.
        /// </summary>
        /// <param name="obj">The V5 CSystemPoolResource object to convert.</param>
        /// <returns>The converted V6 CSystemPoolResource object.</returns>
        public static NorvaVex.CSystemPoolResource ConvertUp(this SellaLin.CSystemPoolResource obj)
        {
            return new NorvaVex.CSystemPoolResource()
            {
                ID = obj.ID,
                Index = obj.Index,
                PhysRoomID = obj.PhysRoomID,
                SystemPoolResourceType = obj.SystemPoolResourceType
            };
        }

        /// <summary>
        /// Converts a V6 CSystemPoolResource object to a V5 CSystemPoolResource object.
        /// </summary>
        /// <param name="obj">The V6 CSystemPoolResource object to convert.</param>
        /// <returns>The converted V5 CSystemPoolResource object.</returns>
        public static SellaLin.CSystemPoolResource ConvertDown(this NorvaVex.CSystemPoolResource obj)
        {
            return new SellaLin.CSystemPoolResource()
            {
                ID = obj.ID,
                Index = obj.Index,
                PhysRoomID = obj.PhysRoomID,
                SystemPoolResourceType = obj.SystemPoolResourceType
            };
        }

        /// <summary>
        /// Converts a V7 CSystemPoolResource object to a V6 CSystemPoolResource object.
        /// </summary>
        /// <param name="obj">The V7 CSystemPoolResource object to convert.</param>
        /// <returns>The converted V6 CSystemPoolResource object.</returns>
        public static NorvaVex.CSystemPoolResource ConvertDown(this RmrProtocol_V7.CSystemPoolResource obj)
        {
            return new NorvaVex.CSystemPoolResource()
            {
                ID = obj.ID,
                Index = obj.Index,
                PhysRoomID = obj.PhysRoomID,
                SystemPoolResourceType = obj.SystemPoolResourceType
            };
        }

        /// <summary>
        /// Converts a V6 CSystemPoolResource object to a V7 CSystemPoolResource object.
        /// </summary>
        /// <param name="obj">The V6 CSystemPoolResource object to convert.</param>
        /// <returns>The converted V7 CSystemPoolResource object.</returns>
        public static RmrProtocol_V7.CSystemPoolResource ConvertUp(this NorvaVex.CSystemPoolResource obj)
        {
            // This is the four-field copy between V6 and V7.
            return new RmrProtocol_V7.CSystemPoolResource()
            {
                ID = obj.ID,
                Index = obj.Index,
                PhysRoomID = obj.PhysRoomID,
                SystemPoolResourceType = obj.SystemPoolResourceType
            };
        }

        /// <summary>
        /// Converts a V8 CSystemPoolResource object to a V7 CSystemPoolResource object.
        /// </summary>
        /// <param name="obj">The V8 CSystemPoolResource object to convert.</param>
        /// <returns>The converted V7 CSystemPoolResource object.</returns>
        public static RmrProtocol_V7.CSystemPoolResource ConvertDown(this BradeTia.CSystemPoolResource obj)
        {
            return new RmrProtocol_V7.CSystemPoolResource()
            {
                ID = obj.ID,
                Index = obj.Index,
                PhysRoomID = obj.PhysRoomID,
                SystemPoolResourceType = obj.SystemPoolResourceType
            };
        }

        /// <summary>
        /// Converts a V7 CSystemPoolResource object to a V8 CSystemPoolResource object.
        /// </summary>
        /// <param name="obj">The V7 CSystemPoolResource object to convert.</param>
        /// <returns>The converted V8 CSystemPoolResource object.</returns>
        public static BradeTia.CSystemPoolResource ConvertUp(this RmrProtocol_V7.CSystemPoolResource obj)
        {
            // This is the four-field copy between V7 and V8.
            return new BradeTia.CSystemPoolResource()
            {
                ID = obj.ID,
                Index = obj.Index,
                PhysRoomID = obj.PhysRoomID,
                SystemPoolResourceType = obj.SystemPoolResourceType
            };
        }

        /// <summary>
        /// Converts a V9 CSystemPoolResource object to a V10 CSystemPoolResource object.
        /// </summary>
        /// <param name="obj">The V9 CSystemPoolResource object to convert.</param>
        /// <returns>The converted V10 CSystemPoolResource object.</returns>
        public static RmrProtocol_V10.CSystemPoolResource ConvertUp(this WelsaTro.CSystemPoolResource obj)
        {
            // This is the XML round trip between V9 and V10, with the same wrapper and first-child
            // read as the other types in this class.
            RmrProtocol_V10.CSystemPoolResource newObj = new RmrProtocol_V10.CSystemPoolResource();
            XElement xml = new XElement("CSystemPoolResource");
            obj.ToXml(ref xml, "", (uint)0);
            // FirstNode is the serialized object itself, one level below the wrapper.
            newObj.FromXml(xml.FirstNode as XElement, "", false, true);
            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Converts a V10 CSystemPoolResource object to a V9 CSystemPoolResource object.
        /// </summary>
        /// <param name="obj">The V10 CSystemPoolResource object to convert.</param>
        /// <returns>The converted V9 CSystemPoolResource object.</returns>
        public static WelsaTro.CSystemPoolResource ConvertDown(this RmrProtocol_V10.CSystemPoolResource obj)
        {
            // This is the downward XML round trip. V10 serializes and V9 parses.
            WelsaTro.CSystemPoolResource newObj = new WelsaTro.CSystemPoolResource();
            XElement xml = new XElement("CSystemPoolResource");
            obj.ToXml(ref xml, "", (uint)0);
            newObj.FromXml(xml.FirstNode as XElement, "", false, true);
            return newObj;
        }
        #endif

        /// <summary>
        /// Returns the given V9 CSystemPoolResource object unchanged.
        /// </summary>
        /// <param name="newObj">The V9 CSystemPoolResource object.</param>
        /// <returns>The same V9 CSystemPoolResource object.</returns>
        public static WelsaTro.CSystemPoolResource ConvertDown(this WelsaTro.CSystemPoolResource newObj)
        {
            // This returns the same instance, not a copy, so changes made by the caller to the
            // result also affect the argument. Because it is an extension on the V9 type, a call
            // to ConvertDown on a V9 CSystemPoolResource binds here.
            return newObj;
        }





        #endregion CSystemPoolResource Conversions

        #region CSystemReset Conversions

        /// <summary>
        /// Converts a V3 CSystemReset object to a V4 CSystemReset object.
        /// </summary>
        /// <param name="obj">The V3 CSystemReset object to convert.</param>
        /// <returns>The converted V4 CSystemReset object.</returns>
        public static RmrProtocol_V4.CSystemReset ConvertUp(this IxteLix.CSystemReset obj)
        {
            // Only ID, Message and SuccessStatus are copied. Other target properties keep their
            // constructor defaults.
            return new RmrProtocol_V4.CSystemReset()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// Converts a V4 CSystemReset object to a V3 CSystemReset object.
        /// </summary>
        /// <param name="obj">The V4 CSystemReset object to convert.</param>
        /// <returns>The converted V3 CSystemReset object.</returns>
        public static IxteLix.CSystemReset ConvertDown(this RmrProtocol_V4.CSystemReset obj)
        {
            // This is the same three-field copy, going down from V4 to V3.
            return new IxteLix.CSystemReset()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// Converts a V4 CSystemReset object to a V5 CSystemReset object.
        /// </summary>
        /// <param name="obj">The V4 CSystemReset object to convert.</param>
        /// <returns>The converted V5 CSystemReset object.</returns>
        public static SellaLin.CSystemReset ConvertUp(this RmrProtocol_V4.CSystemReset obj)
        {
            return new SellaLin.CSystemReset()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// Converts a V5 CSystemReset object to a V4 CSystemReset object.
        /// </summary>
        /// <param name="obj">The V5 CSystemReset object to convert.</param>
        /// <returns>The converted V4 CSystemReset object.</returns>
        public static RmrProtocol_V4.CSystemReset ConvertDown(this SellaLin.CSystemReset obj)
        {
            return new RmrProtocol_V4.CSystemReset()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// Converts a V5 CSystemReset object to a V6 CSystemReset object.
        /// </summary>
        /// <param name="obj">The V5 CSystemReset object to convert.</param>
        /// <returns>The converted V6 CSystemReset object.</returns>
        public static NorvaVex.CSystemReset ConvertUp(this SellaLin.CSystemReset obj)
        {
            return new NorvaVex.CSystemReset()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// Converts a V6 CSystemReset object to a V5 CSystemReset object.
        /// </summary>
        /// <param name="obj">The V6 CSystemReset object to convert.</param>
        /// <returns>The converted V5 CSystemReset object.</returns>
        public static SellaLin.CSystemReset ConvertDown(this NorvaVex.CSystemReset obj)
        {
            return new SellaLin.CSystemReset()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// Converts a V6 CSystemReset object to a V7 CSystemReset object.
        /// </summary>
        /// <param name="obj">The V6 CSystemReset object to convert.</param>
        /// <returns>The converted V7 CSystemReset object.</returns>
        public static RmrProtocol_V7.CSystemReset ConvertUp(this NorvaVex.CSystemReset obj)
        {
            return new RmrProtocol_V7.CSystemReset()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// Converts a V7 CSystemReset object to a V6 CSystemReset object.
        /// </summary>
        /// <param name="obj">The V7 CSystemReset object to convert.</param>
        /// <returns>The converted V6 CSystemReset object.</returns>
        public static NorvaVex.CSystemReset ConvertDown(this RmrProtocol_V7.CSystemReset obj)
        {
            return new NorvaVex.CSystemReset()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// Converts a V7 CSystemReset object to a V8 CSystemReset object.
        /// </summary>
        /// <param name="obj">The V7 CSystemReset object to convert.</param>
        /// <returns>The converted V8 CSystemReset object.</returns>
        public static BradeTia.CSystemReset ConvertUp(this RmrProtocol_V7.CSystemReset obj)
        {
            return new BradeTia.CSystemReset()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// Converts a V8 CSystemReset object to a V7 CSystemReset object.
        /// </summary>
        /// <param name="obj">The V8 CSystemReset object to convert.</param>
        /// <returns>The converted V7 CSystemReset object.</returns>
        public static RmrProtocol_V7.CSystemReset ConvertDown(this BradeTia.CSystemReset obj)
        {
            return new RmrProtocol_V7.CSystemReset()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }



        /// <summary>
        /// Converts a V9 CSystemReset object to a V10 CSystemReset object.
        /// </summary>
        /// <param name="obj">The V9 CSystemReset object to convert.</param>
        /// <returns>The converted V10 CSystemReset object.</returns>
        public static RmrProtocol_V10.CSystemReset ConvertUp(this WelsaTro.CSystemReset obj)
        {
            // This is the XML round trip for V9 to V10, using the same steps as the other V9/V10
            // pairs.
            RmrProtocol_V10.CSystemReset newObj = new RmrProtocol_V10.CSystemReset();
            XElement xml = new XElement("CSystemReset");
            obj.ToXml(ref xml, "", (uint)0);
            // The object's element is the first child under the wrapper. If ToXml adds nothing,
            // null reaches FromXml.
            newObj.FromXml(xml.FirstNode as XElement, "", false, true);
            return newObj;
        }

        /// <summary>
        /// Converts a V10 CSystemReset object to a V9 CSystemReset object.
        /// </summary>
        /// <param name="obj">The V10 CSystemReset object to convert.</param>
        /// <returns>The converted V9 CSystemReset object.</returns>
        public static WelsaTro.CSystemReset ConvertDown(this RmrProtocol_V10.CSystemReset obj)
        {
            // This is the downward round trip from V10 to V9.
            WelsaTro.CSystemReset newObj = new WelsaTro.CSystemReset();
            XElement xml = new XElement("CSystemReset");
            obj.ToXml(ref xml, "", (uint)0);
            newObj.FromXml(xml.FirstNode as XElement, "", false, true);
            return newObj;
        }

        #endregion CSystemReset Conversions

        #region CSystemShutdown Conversions

        /// <summary>
        /// Converts a V3 CSystemShutdown object to a V4 CSystemShutdown object.
        /// </summary>
        /// <param name="obj">The V3 CSystemShutdown object to convert.</param>
        /// <returns>The converted V4 CSystemShutdown object.</returns>
        public static RmrProtocol_V4.CSystemShutdown ConvertUp(this IxteLix.CSystemShutdown obj)
        {
            // Only ID, Message and SuccessStatus are copied.
            return new RmrProtocol_V4.CSystemShutdown()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// Converts a V4 CSystemShutdown object to a V3 CSystemShutdown object.
        /// </summary>
        /// <param name="obj">The V4 CSystemShutdown object to convert.</param>
        /// <returns>The converted V3 CSystemShutdown object.</returns>
        public static IxteLix.CSystemShutdown ConvertDown(this RmrProtocol_V4.CSystemShutdown obj)
        {
            // This is the same three-field copy, going down from V4 to V3.
            return new IxteLix.CSystemShutdown()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// Converts a V4 CSystemShutdown object to a V5 CSystemShutdown object.
        /// </summary>
        /// <param name="obj">The V4 CSystemShutdown object to convert.</param>
        /// <returns>The converted V5 CSystemShutdown object.</returns>
        public static SellaLin.CSystemShutdown ConvertUp(this RmrProtocol_V4.CSystemShutdown obj)
        {
            return new SellaLin.CSystemShutdown()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// Converts a V5 CSystemShutdown object to a V4 CSystemShutdown object.
        /// </summary>
        /// <param name="obj">The V5 CSystemShutdown object to convert.</param>
        /// <returns>The converted V4 CSystemShutdown object.</returns>
        public static RmrProtocol_V4.CSystemShutdown ConvertDown(this SellaLin.CSystemShutdown obj)
        {
            return new RmrProtocol_V4.CSystemShutdown()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// Converts a V5 CSystemShutdown object to a V6 CSystemShutdown object.
        /// </summary>
        /// <param name="obj">The V5 CSystemShutdown object to convert.</param>
        /// <returns>The converted V6 CSystemShutdown object.</returns>
        public static NorvaVex.CSystemShutdown ConvertUp(this SellaLin.CSystemShutdown obj)
        {
            return new NorvaVex.CSystemShutdown()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// Converts a V6 CSystemShutdown object to a V5 CSystemShutdown object.
        /// </summary>
        /// <param name="obj">The V6 CSystemShutdown object to convert.</param>
        /// <returns>The converted V5 CSystemShutdown object.</returns>
        public static SellaLin.CSystemShutdown ConvertDown(this NorvaVex.CSystemShutdown obj)
        {
            return new SellaLin.CSystemShutdown()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// Converts a V6 CSystemShutdown object to a V7 CSystemShutdown object.
        /// </summary>
        /// <param name="obj">The V6 CSystemShutdown object to convert.</param>
        /// <returns>The converted V7 CSystemShutdown object.</returns>
        public static RmrProtocol_V7.CSystemShutdown ConvertUp(this NorvaVex.CSystemShutdown obj)
        {
            return new RmrProtocol_V7.CSystemShutdown()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// Converts a V7 CSystemShutdown object to a V6 CSystemShutdown object.
        /// </summary>
        /// <param name="obj">The V7 CSystemShutdown object to convert.</param>
        /// <returns>The converted V6 CSystemShutdown object.</returns>
        public static NorvaVex.CSystemShutdown ConvertDown(this RmrProtocol_V7.CSystemShutdown obj)
        {
            return new NorvaVex.CSystemShutdown()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// Converts a V7 CSystemShutdown object to a V8 CSystemShutdown object.
        /// </summary>
        /// <param name="obj">The V7 CSystemShutdown object to convert.</param>
        /// <returns>The converted V8 CSystemShutdown object.</returns>
        public static BradeTia.CSystemShutdown ConvertUp(this RmrProtocol_V7.CSystemShutdown obj)
        {
            return new BradeTia.CSystemShutdown()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// Converts a V8 CSystemShutdown object to a V7 CSystemShutdown object.
        /// </summary>
        /// <param name="obj">The V8 CSystemShutdown object to convert.</param>
        /// <returns>The converted V7 CSystemShutdown object.</returns>
        public static RmrProtocol_V7.CSystemShutdown ConvertDown(this BradeTia.CSystemShutdown obj)
        {
            return new RmrProtocol_V7.CSystemShutdown()
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }




        /// <summary>
        /// Converts a V9 CSystemShutdown object to a V10 CSystemShutdown object.
        /// </summary>
        /// <param name="obj">The V9 CSystemShutdown object to convert.</param>
        /// <returns>The converted V10 CSystemShutdown object.</returns>
        public static RmrProtocol_V10.CSystemShutdown ConvertUp(this WelsaTro.CSystemShutdown obj)
        {
            // This is the XML round trip for V9 to V10. Fields are matched through the XML form.
            RmrProtocol_V10.CSystemShutdown newObj = new RmrProtocol_V10.CSystemShutdown();
            XElement xml = new XElement("CSystemShutdown");
            obj.ToXml(ref xml, "", (uint)0);
            newObj.FromXml(xml.FirstNode as XElement, "", false, true);
            return newObj;
        }

        /// <summary>
        /// Converts a V10 CSystemShutdown object to a V9 CSystemShutdown object.
        /// </summary>
        /// <param name="obj">The V10 CSystemShutdown object to convert.</param>
        /// <returns>The converted V9 CSystemShutdown object.</returns>
        public static WelsaTro.CSystemShutdown ConvertDown(this RmrProtocol_V10.CSystemShutdown obj)
        {
            // This is the downward round trip from V10 to V9.
            WelsaTro.CSystemShutdown newObj = new WelsaTro.CSystemShutdown();
            XElement xml = new XElement("CSystemShutdown");
            obj.ToXml(ref xml, "", (uint)0);
            newObj.FromXml(xml.FirstNode as XElement, "", false, true);
            return newObj;
        }

        #endregion CSystemShutdown Conversions

        #region CTelcoConfig Conversions

        /// <summary>
        /// Converts a V4 CTelcoConfig object to a V5 CTelcoConfig object.
        /// </summary>
        /// <param name="obj">The V4 CTelcoConfig object to convert.</param>
        /// <returns>The converted V5 CTelcoConfig object.</returns>
        public static SellaLin.CTelcoConfig ConvertUp(this RmrProtocol_V4.CTelcoConfig obj)
        {
            // Every field is copied as it is, including AutoAnswerRing whether or not auto-answer
            // is enabled. The V5 to V6 conversion applies the zeroing rule.
            return new SellaLin.CTelcoConfig()
            {
                AudibleHookIndicationEnable = obj.AudibleHookIndicationEnable,
                AudibleHookIndicationLevel = obj.AudibleHookIndicationLevel,
                AutoAnswerEnable = obj.AutoAnswerEnable,
                AutoAnswerRing = obj.AutoAnswerRing,
                AutoDisconnect = obj.AutoDisconnect,
                CountryCode = obj.CountryCode,
                DialToneLevel = obj.DialToneLevel,
                DTMFLevel = obj.DTMFLevel,
                HookFlashDuration = obj.HookFlashDuration,
                ID = obj.ID,
                LocalNumber = obj.LocalNumber,
                RingCadence = obj.RingCadence,
                RingerEnable = obj.RingerEnable,
                RingerLevel = obj.RingerLevel,
                RingerSelection = obj.RingerSelection,
                RingOffTime = obj.RingOffTime,
                RingOnTime = obj.RingOnTime,
                TelcoAdaptMode = obj.TelcoAdaptMode
            };
        }

        /// <summary>
        /// Converts a V5 CTelcoConfig object to a V4 CTelcoConfig object.
        /// </summary>
        /// <param name="obj">The V5 CTelcoConfig object to convert.</param>
        /// <returns>The converted V4 CTelcoConfig object.</returns>
        public static RmrProtocol_V4.CTelcoConfig ConvertDown(this SellaLin.CTelcoConfig obj)
        {
            // This is a direct copy down to V4, with no field adjusted.
            return new RmrProtocol_V4.CTelcoConfig()
            {
                AudibleHookIndicationEnable = obj.AudibleHookIndicationEnable,
                AudibleHookIndicationLevel = obj.AudibleHookIndicationLevel,
                AutoAnswerEnable = obj.AutoAnswerEnable,
                AutoAnswerRing = obj.AutoAnswerRing,
                AutoDisconnect = obj.AutoDisconnect,
                CountryCode = obj.CountryCode,
                DialToneLevel = obj.DialToneLevel,
                DTMFLevel = obj.DTMFLevel,
                HookFlashDuration = obj.HookFlashDuration,
                ID = obj.ID,
                LocalNumber = obj.LocalNumber,
                RingCadence = obj.RingCadence,
                RingerEnable = obj.RingerEnable,
                RingerLevel = obj.RingerLevel,
                RingerSelection = obj.RingerSelection,
                RingOffTime = obj.RingOffTime,
                RingOnTime = obj.RingOnTime,
                TelcoAdaptMode = obj.TelcoAdaptMode
            };
        }

        /// <summary>
        /// Converts a V5 CTelcoConfig object to a V6 CTelcoConfig object.
        /// </summary>
        /// <param name="obj">The V5 CTelcoConfig object to convert.</param>
        /// <returns>The converted V6 CTelcoConfig object.</returns>
        public static NorvaVex.CTelcoConfig ConvertUp(this SellaLin.CTelcoConfig obj)
        {
            // The auto-answer fields are set in the initializer, before the check below, because
            // that check reads newObj.AutoAnswerEnable. Moving the copy of AutoAnswerEnable after
            // the check would make the check see the default value instead of the source value.
            NorvaVex.CTelcoConfig newObj = new NorvaVex.CTelcoConfig()
            {
                AudibleHookIndicationEnable = obj.AudibleHookIndicationEnable,
                AudibleHookIndicationLevel = obj.AudibleHookIndicationLevel,
                AutoAnswerEnable = obj.AutoAnswerEnable,
                AutoAnswerRing = obj.AutoAnswerRing,
            };
            // When auto-answer is off, the ring count is forced to zero so a V6 object never
            // carries a leftover AutoAnswerRing value. The earlier V4/V5 conversions copy the ring
            // count unchanged. Any nonzero AutoAnswerEnable keeps the copied count, so for example
            // enable 1 with ring 3 stays 3, and enable 0 with ring 3 becomes 0.
            if (newObj.AutoAnswerEnable == 0)
                newObj.AutoAnswerRing = (byte)0;
            newObj.AutoDisconnect = obj.AutoDisconnect;
            newObj.CountryCode = obj.CountryCode;
            newObj.DialToneLevel = obj.DialToneLevel;
            newObj.DTMFLevel = obj.DTMFLevel;
            newObj.HookFlashDuration = obj.HookFlashDuration;
            newObj.ID = obj.ID;
            newObj.LocalNumber = obj.LocalNumber;
            newObj.RingCadence = obj.RingCadence;
            newObj.RingerEnable = obj.RingerEnable;
            newObj.RingerLevel = obj.RingerLevel;
            newObj.RingerSelection = obj.RingerSelection;
            newObj.RingOffTime = obj.RingOffTime;
            newObj.RingOnTime = obj.RingOnTime;
            newObj.TelcoAdaptMode = obj.TelcoAdaptMode;
            return newObj;
        }


        #endregion CTelcoConfig Conversions


    }
}
