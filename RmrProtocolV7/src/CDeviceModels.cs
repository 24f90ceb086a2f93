namespace RmrProtocol_V7
{
    // The device models of Constants.EDevices that the file converter names for the objects of
    // a file. The converter only makes them; CSundance is the model with objects of its own.

    /// <summary>
    /// Device model GreenRiver (Constants.EDevices.GreenRiver).
    /// </summary>
    public class CGreenRiver
    {
    }

    /// <summary>
    /// Device model RoomModelBase (Constants.EDevices.RoomModelBase).
    /// </summary>
    public class CRoomModelBase
    {
    }

    /// <summary>
    /// Device model Timp128T (Constants.EDevices.Timp128T).
    /// </summary>
    public class CTimp128T
    {
    }

    /// <summary>
    /// Device model Timp128 (Constants.EDevices.Timp128).
    /// </summary>
    public class CTimp128
    {
    }

    /// <summary>
    /// Device model Timp128D (Constants.EDevices.Timp128D).
    /// </summary>
    public class CTimp128D
    {
    }

    /// <summary>
    /// Device model Timp128TD (Constants.EDevices.Timp128TD).
    /// </summary>
    public class CTimp128TD
    {
    }

    /// <summary>
    /// Device model Timp128V (Constants.EDevices.Timp128V).
    /// </summary>
    public class CTimp128V
    {
    }

    /// <summary>
    /// Device model Timp128VD (Constants.EDevices.Timp128VD).
    /// </summary>
    public class CTimp128VD
    {
    }

    /// <summary>
    /// Device model Timp120 (Constants.EDevices.Timp120).
    /// </summary>
    public class CTimp120
    {
    }

    /// <summary>
    /// Device model Timp48T (Constants.EDevices.Timp48T).
    /// </summary>
    public class CTimp48T
    {
    }

    /// <summary>
    /// Device model Timp128SR (Constants.EDevices.Timp128SR).
    /// </summary>
    public class CTimp128SR
    {
    }

    /// <summary>
    /// Device model Timp128SRD (Constants.EDevices.Timp128SRD).
    /// </summary>
    public class CTimp128SRD
    {
    }

    /// <summary>
    /// Device model Timp48V (Constants.EDevices.Timp48V).
    /// </summary>
    public class CTimp48V
    {
    }

    /// <summary>
    /// Device model Timp012 (Constants.EDevices.Timp012).
    /// </summary>
    public class CTimp012
    {
    }

    /// <summary>
    /// Device model Timp128V2 (Constants.EDevices.Timp128V2).
    /// </summary>
    public class CTimp128V2
    {
    }

    /// <summary>
    /// Device model Timp128VD2 (Constants.EDevices.Timp128VD2).
    /// </summary>
    public class CTimp128VD2
    {
    }

    /// <summary>
    /// Device model Timp128TV (Constants.EDevices.Timp128TV).
    /// </summary>
    public class CTimp128TV
    {
    }

    /// <summary>
    /// Device model Timp128TVD (Constants.EDevices.Timp128TVD).
    /// </summary>
    public class CTimp128TVD
    {
    }

    /// <summary>
    /// Device model Timp48TV (Constants.EDevices.Timp48TV).
    /// </summary>
    public class CTimp48TV
    {
    }

    /// <summary>
    /// Device model Huddle (Constants.EDevices.Huddle).
    /// </summary>
    public class CHuddle
    {
    }

    /// <summary>
    /// Device model Timp48TVD (Constants.EDevices.Timp48TVD).
    /// </summary>
    public class CTimp48TVD
    {
    }
}
