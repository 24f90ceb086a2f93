/*
 * One numbered, typed argument passed with a view selection; NavViewSelectorPayload holds a list
 * of these and finds one by ArgNum. All three parts stay settable after construction.
 */
using EvleRia.Enumerations;

namespace EvleRia.NavigationModel
{
    public class NavArg
    {
        #region Members
        private uint _argNum;
        private ENavArgType _argType;
        private object _argValue;
        #endregion

        public NavArg(uint argNum, ENavArgType argType, object argValue)
        {
            _argNum = argNum;
            _argType = argType;
            _argValue = argValue;
        }

        #region Properties

        public uint ArgNum
        {
            get { return _argNum; }
            set { _argNum = value; }
        }

        public ENavArgType ArgType
        {
            get { return _argType; }
            set { _argType = value; }
        }

        public object ArgValue
        {
            get { return _argValue; }
            set { _argValue = value; }
        }
        #endregion

        public override string ToString()
        {
            return string.Format("ArgNum: {0}  ArgValue: {1}", ArgNum.ToString(), ArgValue);
        }

        /// <summary>
        /// Two nulls are equal and one null is not; otherwise ArgValue is compared by its ToString
        /// text, so 5u and the string "5" match when number and type agree, and both ArgValue must
        /// be non-null.
        /// </summary>
        public static bool IsEqual(NavArg a, NavArg b)
        {
            if (a != null && b != null)
                return (a.ArgNum == b.ArgNum) && (a.ArgType == b.ArgType) && (a.ArgValue.ToString() == b.ArgValue.ToString());
            else if (a == null && b == null)
                return true;

            return false;


        }
    }

}
