using System;

namespace DanteController.Model.DeviceModel
{
    /// <summary>
    /// A group of a device's channels.
    /// </summary>
    [Serializable]
    public class GroupModel : ModelBase
    {
    }
}
