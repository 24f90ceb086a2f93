namespace RmrProtocol_V4
{
    /// <summary>
    /// A device model of protocol version 4 (CSundance and the models the file converter's version 4
    /// data table names).
    /// </summary>
    public interface IRDevice
    {
    }

    public class CTelvevanLite : IRDevice
    {
    }

    public class CGreenRiver : IRDevice
    {
    }

    public class CTimp128T : IRDevice
    {
    }

    public class CRoomModelBase : IRDevice
    {
    }

    public class CTimp128 : IRDevice
    {
    }

    public class CTimp128D : IRDevice
    {
    }

    public class CTimp128TD : IRDevice
    {
    }

    public class CTimp128V : IRDevice
    {
    }

    public class CTimp128VD : IRDevice
    {
    }

    public class CTimp120 : IRDevice
    {
    }

    public class CTimp48T : IRDevice
    {
    }

    public class CTimp128SR : IRDevice
    {
    }

    public class CTimp128SRD : IRDevice
    {
    }

    public class CTimp48V : IRDevice
    {
    }

    public class CTimp012 : IRDevice
    {
    }
}
