using Common.Enumerations;
using FlowView.FVCommon;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FlowView.Extension
{
    public static class AllocationTypeExtension
    {
        public static List<ERoutableType> ConvertToRoutableTypes(this EAllocationType allocationType)
        {
            // Returns null, not an empty list, for an allocation type missing from the table.
            if(FVAllocationResourceTypeRelationship.AllocationResourceTypeAndRoutableType.TryGetValue(allocationType,out List<ERoutableType> retVal))
            {
                return retVal;
            }
            else
            {
                return null;
            }
        }

        public static bool IsSingleType(this EAllocationType allocationType, out ERoutableType routableType)
        {
            // True only when the allocation type maps to exactly one routable type. A missing
            // entry or several entries give false.
            if(FVAllocationResourceTypeRelationship.AllocationResourceTypeAndRoutableType.TryGetValue(allocationType, out List<ERoutableType> retVal) && retVal.Count == 1)
            {
                routableType = retVal.First();
                return true;
            }
            else
            {
                // int.MaxValue is the "no single type" marker, matching IsUniqueRoutableType.
                routableType = (ERoutableType)int.MaxValue;
                return false;
            }
        }

        public static ERoutableType ToRoutableType(this EAllocationType allocationType)
        {
            // The result is ignored, so callers get the int.MaxValue marker when there is no
            // single routable type.
            allocationType.IsSingleType(out ERoutableType routableType);
            return routableType;
        }

        /// <summary>
        /// Determines whether this instance is able to alloc in specified workspace.
        /// </summary>
        private static bool IsAbleToAllocateIn(this EAllocationType type, EEditMode editMode)
        {
            // The edit-mode table lists forbidden types. A mode with no entry allows every
            // allocation type.
            if(FVItemInfo.EEDITMODE_NOT_SUPPORT_ALLOCATION_TYPE.TryGetValue(editMode, out List<EAllocationType> retVal))
            {
                return !retVal.Contains(type);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Determines whether this instance is able to alloc in specified product.
        /// </summary>
        private static bool IsAbleToAllocateIn(this EAllocationType type, EActiveProduct product)
        {
            if (FVItemInfo.PRODUCT_SUPPORT_ALLOCATION_TYPE.TryGetValue(product, out List<EAllocationType> retVal))
            {
                // Only an allocation type listed under the product is allocatable. A
                // product with no entry allows every allocation type.
                return retVal.Contains(type);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Determines whether this instance is able to alloc in specified editmode and product.
        /// </summary>
        public static bool IsAbleToAllocateIn(this EAllocationType type, EEditMode editMode, EActiveProduct product)
        {
            // Allocation needs both the edit mode and the product to allow it.
            return type.IsAbleToAllocateIn(editMode) && type.IsAbleToAllocateIn(product);
        }

    }
}
