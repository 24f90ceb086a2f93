/*
 * Delegate type for a property-change callback that receives a device name and a native property
 * pointer.
 */
using System;

namespace DanteController.Business.Wrapper
{
    public delegate void PropertyChangedCallback(string deviceName, IntPtr propertyPtr);
}
