/*
 * Request that carries a flow state for a position update. BuildRequest always sets the type to
 * UpdatePosition, but stores the state only when it gets exactly one argument of type FlowState;
 * otherwise CurrentFlowState keeps its previous value.
 */
using BelveZa.Enumerations;
using BelveZa.Manager.Request.Enumeration;
using System.Linq;

namespace BelveZa.Manager.Request.Model
{
    public class UpdatePositionRequest : AbstractRequest
    {
        #region .  Fields  .
        private FlowState _flowState;
        private static int NUMBER_OF_PARAMS = 1;
        #endregion .  Fields  .

        #region .  Properties  .
        public FlowState CurrentFlowState { get { return _flowState; } set { _flowState = value; } }
        #endregion .  Properties  .

        /// <summary>
        /// Build request.
        /// </summary>
        /// <param name="args"></param>
        public override void BuildRequest(params object[] args)
        {
            RequestType = RequestEnum.UpdatePosition;
            if (IsValidArgs(args))
            {
                _flowState = (FlowState)args[0];
            }

        }

        public override bool IsValidArgs(params object[] args)
        {
            // A null first element fails the is test and is rejected.
            if (args.Count() == NUMBER_OF_PARAMS && args[0] is FlowState)
                return true;
            else
                return false;
        }
    }
}
