namespace RmrProtocol_V10
{
    /// <summary>
    /// The type codes a request names its property's type by (TNCommMgr).
    /// </summary>
    public static class CPropertyTypeDefinition
    {
        public const byte BYTE = (byte)Constants.EDataType.Byte;
    }
}
