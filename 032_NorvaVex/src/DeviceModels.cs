using System;

namespace NorvaVex
{
    /// <summary>
    /// Device models of version 6 that the file converter names but whose parts nothing asks
    /// them for.
    /// </summary>
    public class CGreenRiver : IRDevice
    {
    }

    public class CRoomModelBase : IRDevice
    {
    }

    public class CTimp128T : IRDevice
    {
    }

    public class CTimp128SR : IRDevice
    {
    }

    public class CTimp128SRD : IRDevice
    {
    }
}
