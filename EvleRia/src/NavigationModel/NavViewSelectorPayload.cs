/*
 * Selector payload that says which view to show: its EViewID, the View and ViewModel types to
 * create, the system state it needs, ordered NavArg arguments and whether a context selector is
 * used. NavDataObject carries it as a ViewSelector payload. The static IsEqual helpers compare two
 * payloads field by field, including their argument lists in order and their file-audit payloads,
 * with two nulls counting as equal.
 */
using System;
using System.Collections.Generic;
using Common.Interfaces;
using EvleRia.Enumerations;

namespace EvleRia.NavigationModel
{
    /// <summary>
    /// Selector Payload used for all Views being selected
    /// </summary>
    public class NavViewSelectorPayload : INavSelectorPayload
    {
        #region Constructors
        public NavViewSelectorPayload(EViewID viewId, EViewRequiredState requiredState, Type viewType, Type viewModelType, List<NavArg> args, bool useContextSelector)
        {
            SelectorPayloadType = ESelectorPayloadType.ViewSelector;
            ViewID = viewId;
            ViewRequiredState = requiredState;
            ViewType = viewType;
            ViewModelType = viewModelType;
            Args = args;
            UseContextSelector = useContextSelector;
        }

        /// <summary>
        /// NavFileAuditPayload is not copied and stays null on the new object; the Args list is
        /// shared by reference with the source.
        /// </summary>
        public NavViewSelectorPayload(NavViewSelectorPayload navViewPayload)
        {
            SelectorPayloadType = ESelectorPayloadType.ViewSelector;
            ViewID = navViewPayload.ViewID;
            ViewRequiredState = navViewPayload.ViewRequiredState;
            ViewType = navViewPayload.ViewType;
            ViewModelType = navViewPayload.ViewModelType;
            Args = navViewPayload.Args;
            UseContextSelector = navViewPayload.UseContextSelector;
        }

        #endregion



        #region INavSelectorPayload Interface members
        public ESelectorPayloadType SelectorPayloadType
        {
            get;
            private set;
        }
        #endregion

        /// <summary>
        /// EViewID view to be displayed
        /// </summary>
        public EViewID ViewID
        {
            get;
            private set;
        }

        /// <summary>
        /// Type of View to be displayed
        /// </summary>
        public Type ViewType
        {
            get;
            private set;
        }

        /// <summary>
        /// Type of ViewModel to be displayed
        /// </summary>
        public Type ViewModelType
        {
            get;
            private set;
        }

        /// <summary>
        /// List of Arguments necessary for View or ViewModel to do work
        /// </summary>
        public List<NavArg> Args
        {
            get;
            private set;
        }

        /// <summary>
        /// System State required for the view to be navigated.
        /// </summary>
        public EViewRequiredState ViewRequiredState
        {
            get;
            private set;
        }

        public bool UseContextSelector
        {
            get;
            private set;
        }

        /// <summary>
        /// Navigation payload for FileAudit View
        /// </summary>
        public NavFileAuditPayload NavFileAuditPayload
        {
            // Unlike the other properties this one has a public setter, so it is assigned after
            // construction.
            get;
            set;
        }

        /// <summary>
        /// String conversion for this class
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // ViewType, ViewModelType and Args must be non-null here, since ToString is called on
            // each.
            return string.Format("ViewID: {0}\r\nViewType: {1}\r\nViewModelType: {2}\r\nArgs: {3}",
                ViewID.ToString(),
                ViewType.ToString(),
                ViewModelType.ToString(),
                Args.ToString());
        }

        #region Public Methods

        /// <summary>
        /// Linear scan returning the first NavArg whose ArgNum matches, or null when none does;
        /// with Args holding arguments numbered 1 and 3, asking for 2 returns null. Args must not
        /// be null.
        /// </summary>
        public NavArg GetArgByNumber(uint argnum)
        {
            NavArg arg = null;
            foreach (NavArg a in Args)
            {
                if (a.ArgNum == argnum)
                {
                    arg = a;
                    break;
                }
            }

            return arg;

        }


        #endregion

        #region Public Static Methods and Utilities
        /// <summary>
        /// Both null gives true and one null gives false. ViewRequiredState is not among the
        /// compared fields, so payloads differing only in it count as equal.
        /// </summary>
        public static bool IsEqual(NavViewSelectorPayload a, NavViewSelectorPayload b)
        {
            if (a != null && b != null)
                return
                    (a.SelectorPayloadType == b.SelectorPayloadType)
                    && (a.ViewID == b.ViewID)
                    && (a.ViewType == b.ViewType)
                    && (a.ViewModelType == b.ViewModelType)
                    && (IsArgsEqual(a.Args, b.Args)
                    && (a.UseContextSelector == b.UseContextSelector)
                    && (IsNaviGationPayloadEqual(a.NavFileAuditPayload, b.NavFileAuditPayload)));
            else if (a == null && b == null)
                return true;

            return false;
        }

        /// <summary>
        /// Order matters: lists holding the same args in a different order are unequal. Counts are
        /// compared first, so two args against three returns false without comparing elements.
        /// </summary>
        public static bool IsArgsEqual(List<NavArg> a, List<NavArg> b)
        {
            if (a != null && b != null)
            {
                if (a.Count != b.Count)
                {
                    return false;
                }

                for (int i = 0; i < a.Count; i++)
                {
                    if (!NavArg.IsEqual(a[i], b[i]))
                        return false;
                }

                return true;

            }
            else if (a == null && b == null)
                return true;

            return false;
        }

        /// <summary>
        /// Null handling mirrors IsEqual; two non-null payloads defer to
        /// NavFileAuditPayload.Equals, which compares all six fields.
        /// </summary>
        public static bool IsNaviGationPayloadEqual(NavFileAuditPayload payLoadA, NavFileAuditPayload payLoadB)
        {
            if (payLoadA != null && payLoadB != null)
                return payLoadA.Equals(payLoadB);
            else if (payLoadA == null && payLoadB == null)
                return true;

            return false;
        }

        #endregion
    }
}
