/*
 * Describes which options a command supports. A base class holds four flags fixed at construction,
 * plus optional lists of excluded object and property type ids. Two subclasses each add one
 * setting. MultiLocationCapability always passes false for read-only properties and adds a
 * destination-groups flag. FilterLocationCapability always passes true and adds a map from filter
 * type to flow type. The flags have protected setters, so only constructors or subclasses can
 * change them.
 */
using System.Collections.Generic;

namespace ZalviVio
{
    public class CmdCapabilities : ICommandCapability
    {
        /// <summary>
        /// Both exclusion lists stay null until the first matching Add call creates them, so
        /// readers must treat null as meaning no exclusions.
        /// </summary>
        protected List<uint> _excludedObjTypes;
        protected List<uint> _excludedPropertyTypes;

        /// <summary>
        /// Default constructor: All options are set to false.
        /// </summary>
        public CmdCapabilities()
        {
            
        }

        public CmdCapabilities(bool multiloc, bool grpInSrc, bool allowMultipleProperties, bool allowReadOnlyProperties)
            : this()
        {
            MultiLocation = multiloc;
            GroupsInSrcLocation = grpInSrc;
            AllowMultipleProperties = allowMultipleProperties;
            AllowReadOnlyProperties = allowReadOnlyProperties;
        }

        public bool MultiLocation { get; protected set; }

        public bool GroupsInSrcLocation { get; protected set; }

        public bool AllowMultipleProperties { get; protected set; }

        public bool AllowReadOnlyProperties { get; protected set; }

        /// <summary>
        /// Used to exclude object types from being allowed in the command
        /// </summary>
        public void AddObjectTypeToExclude(uint objTypeId)
        {
            if (_excludedObjTypes == null)
                _excludedObjTypes = new List<uint>();
            // Ids are appended without a duplicate check, so adding the same id twice stores it
            // twice.
            _excludedObjTypes.Add(objTypeId);
        }

        /// <summary>
        /// Used to exclude property types from being allowed in the command
        /// </summary>
        public void AddPropertyTypeToExclude(uint propertyTypeId)
        {
            if (_excludedPropertyTypes == null)
                _excludedPropertyTypes = new List<uint>();
            _excludedPropertyTypes.Add(propertyTypeId);
        }
    }

    /// <summary>
    /// Used for commands which provide multiloc capability
    /// </summary>
    public class MultiLocationCapability : CmdCapabilities, IMultiLocCapability
    {
        public MultiLocationCapability(bool multiloc, bool grpInSrc, bool allowMultipleProperties, bool grpInDest)
            : base(multiloc, grpInSrc, allowMultipleProperties, false)
        {
            GroupsInDestLocation = grpInDest;
        }

        public bool GroupsInDestLocation { get; protected set; }
    }

    public class FilterLocationCapability : CmdCapabilities, IFilterCapability
    {
        public FilterLocationCapability(bool multiloc, bool grpInSrc, bool allowMultipleProperties, Dictionary<FilterTypes, IOFlowType> filterFlowTypes)
            : base(multiloc, grpInSrc, allowMultipleProperties, true)
        {
            // The caller's dictionary reference is kept rather than copied, so later changes to
            // that dictionary show through this property.
            FilterFlowTypes = filterFlowTypes;
        }

        public Dictionary<FilterTypes, IOFlowType> FilterFlowTypes { get; protected set; }
    }
}
