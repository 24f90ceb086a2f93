/*
 * Connector kinds on a flow item: left and right sides, one input vertical connector, and a
 * default plus four custom output vertical connectors.
 */
namespace DanteControllerFlow.Enumerations
{
    public enum ConnectorType
    {
        None,
        LeftConnector,
        RightConnector,
        InputVerticalConnector,
        OutputDefaultVerticalConnector,
        OutputCustomVerticalConnector1,
        OutputCustomVerticalConnector2,
        OutputCustomVerticalConnector3,
        OutputCustomVerticalConnector4
    }
}
