/*
 * One row of a beam-by-zone grid. It pairs the zone entry for its beam number from each of up to
 * four sound-reinforcement zones. BeamNumber is 1-based and indexes each SRZoneVM's Zones list at
 * BeamNumber - 1. When fewer SR zones exist, the missing column is a new placeholder ZoneVM over
 * an empty CZone with no owning SRZoneVM, and a new one is built on every read. Dispose calls
 * Dispose on all four columns, which for real columns are the same ZoneVM objects held in
 * SRZoneVM.Zones.
 */
using System.Collections.Generic;

namespace PropertyChannels.ViewModel
{
    public class BeamRow : System.IDisposable
    {
        public BeamRow(int beamNumber, IList<SRZoneVM> sRZones)
        {
            BeamNumber = beamNumber;
            SRZones = sRZones;
        }

        public int BeamNumber { get; }

        public ZoneVM Zone1
        {
            get
            {
                if(SRZones.Count > 0)
                {
                    // For example, beam 3 reads the entry at index 2 of the first SR zone's Zones.
                    return SRZones[0].Zones[BeamNumber - 1];
                }
                else
                {
                    // The placeholder is a new object each time, so two reads of this property
                    // never return the same instance.
                    return new ZoneVM(new RmrProtocol_V10.CZone(), null);
                }
            }
        }

        public ZoneVM Zone2
        {
            get
            {
                if(SRZones.Count > 1)
                {
                    return SRZones[1].Zones[BeamNumber - 1];
                }
                else
                {
                    return new ZoneVM(new RmrProtocol_V10.CZone(), null);
                }
            }
        }

        public ZoneVM Zone3
        {
            get
            {
                if(SRZones.Count > 2)
                {
                    return SRZones[2].Zones[BeamNumber - 1];
                }
                else
                {
                    return new ZoneVM(new RmrProtocol_V10.CZone(), null);
                }
            }
        }

        public ZoneVM Zone4
        {
            get
            {
                if(SRZones.Count > 3)
                {
                    return SRZones[3].Zones[BeamNumber - 1];
                }
                else
                {
                    return new ZoneVM(new RmrProtocol_V10.CZone(), null);
                }
            }
        }
        public IList<SRZoneVM> SRZones { get; }

        /// <summary>
        /// For a column with no SR zone behind it, reading the property here builds a fresh
        /// placeholder, which is then disposed.
        /// </summary>
        public void Dispose()
        {
            Zone1.Dispose();
            Zone2.Dispose();
            Zone3.Dispose();
            Zone4.Dispose();
        }
    }
}
