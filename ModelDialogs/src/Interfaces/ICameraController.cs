/*
 * Contract for a named controller entry that may be a group: it exposes location IDs, input and
 * binding flags, a data type, child controllers through SpecificControllers, and an
 * expansion-toggle event.
 */
using System;
using System.Collections.Generic;
using RmrProtocol_V10;

namespace ModelDialogs.Interfaces {
    
    public interface ICameraController {
        bool IsLastItem { get; set; }
        int ControllerCount { get; }
        CLocationID LocationID { get; }
        bool IsAGroup { get; }
        bool IsExpanded { get; set; }
        string Name { get; }
        bool IsDanteBoundOutput { get; }
        bool IsDanteBoundMic { get; }
        bool IsDialog20BoundMic { get; }
        IEnumerable<ICameraController> SpecificControllers { get; }
        bool IsInput { get; }
        IEnumerable<CLocationID> GetLocationIDs();
        
        event EventHandler ExpansionToggleEvent;
        Constants.EDataType DataType { get; }
    }
}
