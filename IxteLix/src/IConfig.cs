/*
 * A whole configuration as one object: a name, an ID, a location and sixteen arrays covering
 * inputs, microphones, outputs, telco receive and transmit, submixes, faders, gating groups,
 * crosspoints, basic microphones, AEC references, event actions, output GR entries, matrix events,
 * and the DanteInput and DanteOutput collections. Each array element type is a concrete class
 * rather than an interface, so implementers are bound to those classes.
 */
using IxteLix;


namespace IxteLix
{
    public interface IConfig
    {
        #region Properties

        /**************.  Config Properties *****************/
        string Name { get; set; }
        uint ID { get; set; }
        CInput[] Inputs { get; set; }
        CMicrophone[] Microphones { get; set; }
        COutput[] Outputs { get; set; }
        CTelcoReceive[] TelcoReceives { get; set; }
        CTelcoTransmit[] TelcoTransmits { get; set; }
        CSubmix[] Submixes { get; set; }
        CFader[] Faders { get; set; }
        CGatingGroupProps[] GatingGroupPropsObjs { get; set; }
        CCrosspoint[] Crosspoints { get; set; }
        CBasicMicrophone[] BasicMicrophones { get; set; }
        CLocationID LocationID { get; set; }
        /// <summary>
        /// DanteInput and DanteOutput are singular names for arrays, unlike the plural names of the
        /// other collections.
        /// </summary>
        CDanteInput[] DanteInput { get; set; }
        CAECRef[] AECRefs { get; set; }
        CEventAction[] EventActions { get; set; }
        COutputGR[] OutputGRs { get; set; }
        CConvergeMatrixEvent[] ConvergeMatrixEvents { get; set; }
        CDanteOutput[] DanteOutput { get; set; }
        #endregion
        #region Methods

        /**************.  Config Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CConfig config);
        #endregion
    }
}
