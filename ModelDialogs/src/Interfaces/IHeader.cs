/*
 * Contract for a named, expandable header entry with location IDs, input and group flags, an
 * expansion-toggle event and a test for whether a location falls within it.
 */
using System;
using System.Collections.Generic;
using RmrProtocol_V10;

namespace ModelDialogs.Interfaces {
    public interface IHeader {
        bool IsLastItem { get; set; }
        string Name { get; set; }
        bool IsExpanded { get; set; }
        CLocationID LocationID { get; }
        IEnumerable<CLocationID> GetLocationIDs();
        bool IsInput { get; }
        bool IsAGroup { get; }
        event EventHandler ExpansionToggleEvent;

        /// <summary>
        /// If the memberLocation is within the object, return true;
        /// </summary>
        bool IsIntersecting(CLocationID memberLocation);
    }
}
