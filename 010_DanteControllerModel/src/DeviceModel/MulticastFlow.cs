using System;

namespace DanteController.Model.DeviceModel
{
    /// <summary>
    /// One flow a device sends, multicast or unicast.
    /// </summary>
    [Serializable]
    public class MulticastFlow : ModelBase
    {
    }
}
