namespace SellaLin
{
    // The device models of this version: each is a CRoomModelBase, whose device props stand for the
    // device.

    public class CTelvevanLite : CRoomModelBase
    {
    }

    public class CTimp128T : CRoomModelBase
    {
    }

    public class CTimp128 : CRoomModelBase
    {
    }

    public class CTimp128D : CRoomModelBase
    {
    }

    public class CTimp128TD : CRoomModelBase
    {
    }

    public class CTimp128V : CRoomModelBase
    {
    }

    public class CTimp128VD : CRoomModelBase
    {
    }

    public class CTimp120 : CRoomModelBase
    {
    }

    public class CTimp48T : CRoomModelBase
    {
    }

    public class CTimp128SR : CRoomModelBase
    {
    }

    public class CTimp128SRD : CRoomModelBase
    {
    }

    public class CTimp48V : CRoomModelBase
    {
    }

    public class CTimp012 : CRoomModelBase
    {
    }
}
