using System;

namespace NorvaVex
{
    // Device models of version 6 that the file converter registers by name; nothing asks them for
    // their parts, so they hand none out.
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
