/*
 * Builds the fixed table of routable categories that the view filter's checkboxes work against,
 * with each entry pairing one ConcreteRoutableType with the ERoutableType kinds it covers. The
 * constructor fills the list once, the indexer finds a category by its type, and Clone makes a
 * separate filter whose list holds a cloned entry for each category of the source. ConcreteTypes
 * hands out the live list itself, so anything a caller adds to or removes from it changes what the
 * indexer finds.
 */
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PCViewFilterProj.ViewModel
{
    /// <summary>
    /// Holds the full set of categories with their routable kinds; the category list and the kinds
    /// in each are fixed here.
    /// </summary>
    public class RoutableFilter
    {
        /// <summary>
        /// Filled only by PopulateConcreteTypes, where each ConcreteRoutableType is added exactly
        /// once; the indexer returns the first match, so a duplicate type would hide any later
        /// entry for it.
        /// </summary>
        private List<ConcreteRoutable> concreteTypes;

        /// <summary>
        /// Returns the list itself, not a copy, which is why Clone can clear and refill a new
        /// filter's categories through this property.
        /// </summary>
        public List<ConcreteRoutable> ConcreteTypes => concreteTypes;

        /// <summary>
        /// Throws when no category has that type; every ConcreteRoutableType member is added below,
        /// so all lookups succeed as long as that stays true.
        /// </summary>
        public ConcreteRoutable this[ConcreteRoutableType type] => concreteTypes.First(x => x.Type == type);

        public RoutableFilter()
        {
            // The list must exist before PopulateConcreteTypes runs, because that method only adds
            // to it.
            concreteTypes = new List<ConcreteRoutable>();

            PopulateConcreteTypes();
        }

        /// <summary>
        /// The trailing numbers give the underlying value of each ERoutableType and have no effect
        /// on behaviour. The display order of children comes from name sorting, not from this
        /// order.
        /// </summary>
        private void PopulateConcreteTypes()
        {
            // Each category gets its own new list of kinds, so no two categories share a list
            // instance.
            ConcreteRoutable microphones = new ConcreteRoutable(ConcreteRoutableType.Microphone, new List<ERoutableType> { ERoutableType.DirectMicsCC,      //1
                                                                                                                                       ERoutableType.DirectMicsFC,      //20
                                                                                                                                       ERoutableType.MutedMic,          //22
                                                                                                                                       ERoutableType.Microphone,        //3
                                                                                                                                       ERoutableType.DirectMicsSC,      //36
                                                                                                                                       ERoutableType.DirectMicsIC });   //42
            ConcreteRoutable telephones = new ConcreteRoutable(ConcreteRoutableType.Telco, new List<ERoutableType> { ERoutableType.TelcoRx,                 //6
                                                                                                                                     ERoutableType.TelcoTx });                //7
            ConcreteRoutable voips = new ConcreteRoutable(ConcreteRoutableType.Voip, new List<ERoutableType> { ERoutableType.VoIPNetwork,                   //15
                                                                                                                               ERoutableType.VoIPNetworkReceive });       //16
            ConcreteRoutable skypes = new ConcreteRoutable(ConcreteRoutableType.Skype, new List<ERoutableType> { ERoutableType.SkypeCsis,                   //23
                                                                                                                                 ERoutableType.SkypeRefs });                //24
            // Only the USB direct-mic kinds belong here; USBAuxSpeaker is placed under Output, so
            // a kind's name prefix does not decide its category.
            ConcreteRoutable usbs = new ConcreteRoutable(ConcreteRoutableType.USB, new List<ERoutableType> { ERoutableType.USBDirectMicsNetworkFC, //17
                                                                                                                             ERoutableType.USBDirectMicsSpkrCC,       //25
                                                                                                                             ERoutableType.USBDirectMicsNetworkCC,    //18
                                                                                                                             ERoutableType.USBDirectMicsSpkrFC });    //26
            ConcreteRoutable dantes = new ConcreteRoutable(ConcreteRoutableType.Dante, new List<ERoutableType> { ERoutableType.DanteOutput,                //12
                                                                                                                               ERoutableType.DanteLineInput });         //13
            // StudioReceiver counts as an output, while StudioRecorderSubMix gets a category of
            // its own further down.
            ConcreteRoutable outputs = new ConcreteRoutable(ConcreteRoutableType.Output, new List<ERoutableType> { ERoutableType.Output,                    //5
                                                                                                                              ERoutableType.USBAuxSpeaker,             //19
                                                                                                                              ERoutableType.AuxiliarySpeaker,          //38
                                                                                                                              ERoutableType.StudioReceiver });         //43


            // ProcBlk and Fader each cover a single kind, so their category state and the state of
            // that one kind always move together.
            ConcreteRoutable procBlks = new ConcreteRoutable(ConcreteRoutableType.ProcBlk, new List<ERoutableType> { ERoutableType.ProcBlock });              //8

            ConcreteRoutable faders = new ConcreteRoutable(ConcreteRoutableType.Fader, new List<ERoutableType> { ERoutableType.Fader });                   //9

            ConcreteRoutable bluetooth = new ConcreteRoutable(ConcreteRoutableType.Bluetooth, new List<ERoutableType> { ERoutableType.BluetoothTx,           //33
                                                                                                                                       ERoutableType.BluetoothRx });        //34

            // Like ProcBlk and Fader, SRSubmix wraps a single kind.
            ConcreteRoutable srSubmix = new ConcreteRoutable(ConcreteRoutableType.SRSubmix, new List<ERoutableType> { ERoutableType.StudioRecorderSubMix });  //44

            // Insertion order is the order categories appear in ConcreteTypes and in the dialog's
            // list.
            concreteTypes.Add(microphones);
            concreteTypes.Add(telephones);
            concreteTypes.Add(voips);
            concreteTypes.Add(skypes);
            concreteTypes.Add(usbs);
            concreteTypes.Add(dantes);
            concreteTypes.Add(outputs);
            concreteTypes.Add(procBlks);
            concreteTypes.Add(faders);
            concreteTypes.Add(bluetooth);
            // The list now holds eleven categories, one for each category built above; one built
            // but not added would make the indexer throw for its type.
            concreteTypes.Add(srSubmix);
        }

        /// <summary>
        /// The constructor fills in fresh defaults, so they are cleared and replaced with copies of
        /// this filter's categories; the copy shares no Routable objects with the source.
        /// </summary>
        public RoutableFilter Clone()
        {
            // The new filter's constructor has already added eleven default categories, which is
            // why the next line clears them. Without the Clear the clone would hold every type
            // twice, and the indexer, which takes the first match, would return the fresh default
            // rather than the copied entry.
            RoutableFilter rf = new RoutableFilter();

            rf.ConcreteTypes.Clear();

            // Source order is kept, so the clone lists its categories in the same order as the
            // original and shows them in the same order in the dialog.
            foreach (var item in this.ConcreteTypes)
                rf.ConcreteTypes.Add(item.Clone());

            return rf;
        }
    }
}
