/*
 * Property adapter whose FillValueIntoDevice leaves the device untouched; the class only carries a
 * property group type value of 5.
 */
using DanteController.Common.Utilities;
using DanteController.Model;
using DanteController.Model.Enumeration;
using DanteController.Storage;
using System;

namespace DanteController.Business.Adapter.DanteProperties
{
    public class GetEncodingAdapter :IDantePropertyAdapter
    {
        internal static readonly UInt32 PROPERTY_GROUP_TYPE = 5; //set static const

        public void FillValueIntoDevice(Device d, object data)
        {
        }
    }
}
