namespace DanteControllerMain
{
    /// <summary>
    /// The names of the Windows services the Dante controller needs running: Dante's discovery
    /// service and its common manager service (the names are the project's own choice).
    /// </summary>
    public static class ServiceNameConstant
    {
        public const string DanteDiscoveryServiceName = "DanteDiscovery";

        public const string DanteConmonManagerServiceName = "DanteConmonManager";
    }
}
