using System.Linq;
using MibeVel.Manager.Request.Enumeration;
using static Model.Config;

using static Common.Utahsystem;

namespace MibeVel.Manager.Request.Model
{
    /// <summary>
    /// Describes one crosspoint change between an input and an output. It is built from a
    /// positional argument array whose order is fixed by IsValidArgs.
    /// </summary>
    public class RouteRequest : AbstractRequest
    {
        #region Field

        /// <summary>
        /// BuildRequest ignores any argument array whose length differs from this count.
        /// </summary>
        private static int NUMBER_OF_PARAMATERS = 10;

        // Mange by sub states
        private MibeVel.Manager.Request.Enumeration.RequestEnum _subRequestType = MibeVel.Manager.Request.Enumeration.RequestEnum.None;

        // special data
        private CrosspointChangeType _crosspointChangeType;
        private uint _inputId;
        private uint _outputId;
        private uint _inputGroupId;
        private uint _outputGroupId;
        private RoutableType _inputRoutableType;
        private RoutableType _outputRoutableType;
        private CrosspointType _crosspointType;
        private string _attenuation;
        private bool _isMuted;

        #endregion

        #region Properties.

        public RequestEnum SubRequestType { get { return _subRequestType; } set { _subRequestType = value; } }

        public CrosspointChangeType CrosspointChangeType { get { return _crosspointChangeType; } set { _crosspointChangeType = value; } }

        public uint InputId { get { return _inputId; } set { _inputId = value; } }

        public uint OutputId { get { return _outputId; } set { _outputId = value; } }

        public uint InputGroupId { get { return _inputGroupId; } set { _inputGroupId = value; } }

        public uint OutputGroupId { get { return _outputGroupId; } set { _outputGroupId = value; } }

        public RoutableType InputRoutableType { get { return _inputRoutableType; } set { _inputRoutableType = value; } }

        public RoutableType OutputRoutableType { get { return _outputRoutableType; } set { _outputRoutableType = value; } }

        public CrosspointType CrosspointType { get { return _crosspointType; } set { _crosspointType = value; } }

        public string Attenuation { get { return _attenuation; } set { _attenuation = value; } }

        public bool IsMuted { get { return _isMuted; } set { _isMuted = value; } }

        /// <summary>
        /// Determine if request is ready for change.
        /// </summary>
        public bool IsValid
        {
            // Stays false until BuildRequest receives valid arguments with a known change type. An
            // unknown change type also leaves it false.
            get { return !(_subRequestType == RequestEnum.None); }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Leaves SubRequestType at None, so IsValid is false until BuildRequest succeeds.
        /// </summary>
        public RouteRequest()
        {
            
        }

        public RouteRequest(params object[] args)
            : base(args)
        {
            BuildRequest(args);
        }

        


        #endregion

        #region Methods

        /// <summary>
        /// Build request.
        /// </summary>
        /// <param name="args"></param>
        public override void BuildRequest(params object[] args)
        {
            // Invalid arguments are ignored without notice: no property changes and IsValid keeps
            // its previous value.
            if (IsValidArgs(args))
            {
                // Argument order is change type, input id, input group id, output id, output group
                // id, input and output routable types, crosspoint type, attenuation, then muted
                // flag. Each id comes before its group id, which differs from the field order.
                var crosspointChangeType = (CrosspointChangeType)args[0];
                var inputId = (uint)args[1];
                var inputGroupId = (uint)args[2];
                var outputId = (uint)args[3];
                var outputGroupId = (uint)args[4];
                var inputRoutableType = (RoutableType)args[5];
                var outuputRoutableType = (RoutableType)args[6];
                var crosspointType = (CrosspointType)args[7];
                var attenuation = (string)args[8];
                var ismuted = (bool)args[9];

                BuildRequest(crosspointChangeType, inputId, inputGroupId, outputId, outputGroupId,
                    inputRoutableType, outuputRoutableType, crosspointType, attenuation, ismuted);

            }
        }

        #region Private Method

        private void BuildRequest(
            CrosspointChangeType crosspointChangeType,
            uint inputId,
            uint inputGroupId,
            uint outputId,
            uint outputGroupId,
            RoutableType inputRoutableType,
            RoutableType outputRoutableType,
            CrosspointType crosspointType,
            string attenuation,
            bool isMuted)
        {
            // Every route request asks for a redraw, whatever its sub type.
            RequestType = RequestEnum.Route;
            IsRequestRedraw = true;

            BuildSubRequestType(crosspointChangeType);

            CrosspointChangeType = crosspointChangeType;
            InputId = inputId;
            InputGroupId = inputGroupId;
            OutputId = outputId;
            OutputGroupId = outputGroupId;
            InputRoutableType = inputRoutableType;
            OutputRoutableType = outputRoutableType;
            CrosspointType = crosspointType;
            Attenuation = attenuation;
            IsMuted = isMuted;
        }

        public override bool IsValidArgs(params object[] args)
        {
            if (args.Count() == NUMBER_OF_PARAMATERS)
            {
                // Each argument must be boxed as exactly the listed type. A boxed int in an id
                // slot, or a null attenuation, fails the check.
                if ((args[0] as CrosspointChangeType? == null) ||
                    (args[1] as uint? == null) ||
                    (args[2] as uint? == null) ||
                    (args[3] as uint? == null) ||
                    (args[4] as uint? == null) ||
                    (args[5] as RoutableType? == null) ||
                    (args[6] as RoutableType? == null) ||
                    (args[7] as CrosspointType? == null) ||
                    (args[8] as string == null) ||
                    (args[9] as bool? == null))
                {
                    return false;
                }
                return true;
            }
            return false;

        }

        /// <summary>
        /// Build sub request type.
        /// </summary>
        /// <param name="crosspointChangeType"></param>
        private void BuildSubRequestType(CrosspointChangeType crosspointChangeType)
        {
            switch (crosspointChangeType)
            {
                case CrosspointChangeType.Add:
                    {
                        SubRequestType = RequestEnum.SubAddRoute;
                        break;
                    }
                case CrosspointChangeType.Delete:
                    {
                        SubRequestType = RequestEnum.SubDeleteRoute;
                        break;
                    }
                case CrosspointChangeType.Update:
                    {
                        SubRequestType = RequestEnum.SubModifyRoute;
                        break;
                    }
                case CrosspointChangeType.DeleteAll:
                    {
                        SubRequestType = RequestEnum.SubDeleteAllRoute;
                        break;
                    }
                // Any other change type maps to None, which makes IsValid false.
                default:
                    SubRequestType = RequestEnum.None;
                    break;
            }
        }
        #endregion

        #endregion
    }
}
