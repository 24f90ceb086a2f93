/*
 * Checks a proposed channel name for a WPF binding. The object overload reads the original name,
 * the physical component name and the named object from ObjectNameHolder. The string overload
 * lowercases the name and then rejects it if it is empty, the banned name, fails the regex, is
 * longer than 58 characters, or collides with existing names. The uniqueness checks go through the
 * static _instance, not the rule object WPF holds, so GetInstance(kernel) must run before
 * Validate. UpdateExistingObjectsName must also run on that instance before duplicates can be
 * found.
 */
using Common;
using CommonResources.Properties;
using FlowView.ChannelViewModel;
using FlowView.InternalModel;
using Model;
using Model.Utilities;
using RmrProtocol_V10;
using RoomRWrappers.Interfaces;
using static Common.Devices.PlinkDeviceInfo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Controls;
namespace FlowView.FVCommon
{
    using Resources = CommonResources.Properties.Resources;
    /// <summary>
    /// Result of DetectObjectType; it selects which ModelUtils overload expands the candidate into
    /// the names to check.
    /// </summary>
    public enum RenameType
    {
        None,
        Plink,
        Physical
    }
    public class FVChannelNameValidationRule : ValidationRule
    {
        /// <summary>
        /// Shared instance used by every Validate call for its kernel, PLink names and
        /// existing-name list; GetInstance replaces it whenever a kernel is passed.
        /// </summary>
        private static FVChannelNameValidationRule _instance;
        private Kernel _kernel;
        /// <summary>
        /// Lowercased names of all kernel objects; empty until UpdateExistingObjectsName fills it.
        /// </summary>
        private List<string> _existingObjectsNameList = new List<string>();
        /// <summary>
        /// Leaves _kernel null; Validate never reads this object's own kernel, only _instance's.
        /// </summary>
        public FVChannelNameValidationRule() { }
        public ObjectNameHolder ObjectNameHolder { get; set; }
        public override System.Windows.Controls.ValidationResult Validate(object value,
                                                      System.Globalization.CultureInfo cultureInfo)
        {
            // Casts the bound value to string; ObjectNameHolder must be set or this dereference
            // fails.
            return Validate((string)value, ObjectNameHolder.OriginalName, ObjectNameHolder.PhysCompName, cultureInfo, ObjectNameHolder.NameObject);
        }
        
        public System.Windows.Controls.ValidationResult Validate(string newName, string originalName, string physicalComponentName, System.Globalization.CultureInfo cultureInfo, object nameObj = null)
        {
            const int MAX_CHANNEL_NAME_LENGTH = 58;
            // Every later check sees only the lowercased form, so the regex and length tests
            // ignore the user's casing.
            string candidateName = newName.ToLowerInvariant();

            if(String.IsNullOrEmpty(candidateName))
                return new ValidationResult(false, Resources.NameCannotBeEmpty);
            
            // A match with the banned name is rejected with an empty message.
            if (candidateName.Equals(Resources.BannedNameEditting))
            {
                return new ValidationResult(false, "");
            }

            Regex r = new Regex(new UtahsystemRegex().GENERIC_NAME_REGEX);
            if(!r.IsMatch(candidateName))
            {
                    return new ValidationResult(false,Resources.ChannelBaseNameValRuleOnlyAlphasValid);                
            }

            // Length is checked after the regex; a 59-character name fails with NameTooLong
            // formatted with 58.
            if (candidateName.Length > MAX_CHANNEL_NAME_LENGTH)
            {
                string msg = String.Format(Resources.NameTooLong, MAX_CHANNEL_NAME_LENGTH);
                return new ValidationResult(false, msg);
            }
            // An unchanged name, compared ignoring case, skips the existing-name list, since it
            // already appears there. It is still rejected if it contains any attached PLink device
            // name as a substring, for example device "Cam" against "roomcam1".
            if (candidateName.Equals(originalName, StringComparison.OrdinalIgnoreCase) || candidateName.Equals(physicalComponentName, StringComparison.OrdinalIgnoreCase))
            {
                
                if (_instance.GetAllPLinkDeviceName().Any((string name) => candidateName.Contains(name.ToLowerInvariant())))
                {
                    return new ValidationResult(false, Resources.NonUniqueName);
                }
                return ValidationResult.ValidResult;
            }
            // Without a kernel on the shared instance no duplicate check runs and the name passes.
            if (_instance._kernel != null && candidateName != originalName)
            {
                
                // For a plain object only the name itself is checked; for PLink or physical
                // channels ModelUtils returns the list of names to check for the product or
                // component type.
                List<string> candidateNames = null;
                (RenameType type, PlinkProductID huddleType, EPhysicalComponentType eType) = DetectObjectType(nameObj);
                switch (type)
                {
                    case RenameType.None:
                        candidateNames = new List<string>() { candidateName };
                        break;
                    case RenameType.Plink:
                        candidateNames = ModelUtils.GetAllListChannelWithinSuffix(candidateName, huddleType);
                        break;
                    case RenameType.Physical:
                        candidateNames = ModelUtils.GetAllListChannelWithinSuffix(candidateName, eType);
                        break;
                    default:
                        break;
                }
                // Lowercased to match _existingObjectsNameList; any single overlap makes the name
                // non-unique.
                candidateNames = candidateNames.Select(c => c.ToLowerInvariant()).ToList();
                if (_instance._existingObjectsNameList.Any((string name) => candidateNames.Contains(name)))
                {
                    return new ValidationResult(false, Resources.NonUniqueName);
                }
            }
            return ValidationResult.ValidResult;
        }

        /// <summary>
        /// Finds the FlowLazyChannel either as the parent of a FlowNodeVMBase or as the object
        /// itself. A positive PLinkDesID wins and yields Plink with the device's product ID.
        /// Otherwise a positive PhysicalComponentId yields Physical with that component's type. Any
        /// other channel yields Physical with Unknown, and a non-channel yields None.
        /// </summary>
        private (RenameType, PlinkProductID, EPhysicalComponentType) DetectObjectType(object nameObj)
        {
            FlowLazyChannel fLC = null;
            FlowNodeVMBase fNVM = nameObj as FlowNodeVMBase;
            if(fNVM!=null)
            {
                FlowLazyChannel flc = fNVM.Parent as FlowLazyChannel;
                if(flc!=null)
                {
                    fLC = flc;
                }
            }
            if (fLC == null)
            {
                FlowLazyChannel flc = nameObj as FlowLazyChannel;
                if (flc != null)
                {
                    fLC = flc;
                }
            }
            if (fLC != null)
            {
                if(fLC.PLinkDesID>0)
                {
                    IPLinkDeviceProps dDev = _instance._kernel.GetPLinkDevice(fLC.PLinkDesID);
                    return (RenameType.Plink,dDev.PLinkProductID,EPhysicalComponentType.Unknown);
                }
                if(fLC.PhysicalComponentId>0)
                {
                    // Looks up the component only in the first physical room the kernel returns.
                    PhysicalRoom room = _instance._kernel.GetPhysicalRoomList().First();
                    return (RenameType.Physical, default(PlinkProductID), room.GetPhysicalComponent(fLC.PhysicalComponentId).PhysicalComponentType);
                }
                return (RenameType.Physical, default(PlinkProductID), EPhysicalComponentType.Unknown);
            }
            return (RenameType.None, default(PlinkProductID), EPhysicalComponentType.Unknown);
        }


        /// <summary>
        /// Gathers the PLink device names attached to each kernel device, walking devices in stack
        /// order.
        /// </summary>
        private List<string> GetAllPLinkDeviceName()
        {
            List<string> result = new List<string>();
            foreach (Device device in _instance._kernel.GetAllDevicesByStackOrder())
            {
                result.AddRange(_instance._kernel.GetAttachedPLinkDeviceNames(device.ID, true));
            }
            return result;
        }

        private FVChannelNameValidationRule(Kernel kernel)
        {
            _kernel = kernel;
        }

        /// <summary>
        /// Called without a kernel, this returns the current instance, or creates one with a null
        /// kernel if none exists. Passing a kernel always builds a new instance, which starts with
        /// an empty name list, so UpdateExistingObjectsName must be called again afterwards.
        /// </summary>
        public static FVChannelNameValidationRule GetInstance(Kernel kernel = null)
        {           
            if(_instance == null || kernel != null)
            {
                _instance = new FVChannelNameValidationRule(kernel);
            }
            return _instance;
        }

        public void UpdateExistingObjectsName()
        {
            // Uses this object's own _kernel, so call it on the instance returned by
            // GetInstance(kernel).
            _existingObjectsNameList = _kernel.GetAllObjectNames();
            for (int i = 0; i < _existingObjectsNameList.Count; i++)
            {
                // Lowercased in place so the comparisons in Validate match the lowercased
                // candidates.
                _existingObjectsNameList[i] = _existingObjectsNameList[i].ToLowerInvariant();
            }
        }
    }
}
