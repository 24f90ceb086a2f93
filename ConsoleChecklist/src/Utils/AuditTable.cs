/*
 * Maps an audit stage number to the audit rules and error codes that belong to it. The static
 * constructor builds named view tables, each a deduplicated list of error codes, and three stage
 * tables (2, 3 and 4), each holding a list of rules plus some of those view tables. Later stages
 * repeat the earlier stages' contents and add more. A stage lookup picks the highest stage table
 * not above the requested stage, and returns empty lists when none qualifies. View table instances
 * are shared between stage tables, and error codes are gathered lazily by walking a stage's view
 * tables, so duplicates across views or stages are kept.
 */
using Common.Enumerations;
using Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ConsoleChecklist.Utils
{
    /// <summary>
    /// All state is static and filled once by the static constructor; afterwards it changes only
    /// through the live lists that some members return.
    /// </summary>
    internal class AuditTable
    {
        /// <summary>
        /// Every view table built below, searched by ItemId in GetViewTable; the ids given here are
        /// unique, so the first match is the only one.
        /// </summary>
        private static readonly List<ViewTable> viewTables = new List<ViewTable>();
        /// <summary>
        /// Must stay in ascending Stage order: GetStageTable keeps the last table whose Stage does
        /// not exceed the request, and that is the closest lower stage only under this order.
        /// </summary>
        private static readonly List<StageTable> stageTables = new List<StageTable>();

        /// <summary>
        /// Runs once, before the first use of AuditTable. The same ViewTable objects go into
        /// several stage tables, so their code lists are shared rather than copied for each stage.
        /// </summary>
        static AuditTable()
        {
            ViewTable ViewTable_1_1 = new ViewTable("1_1");
            ViewTable_1_1.AddCode(EFileAuditErrorCode.MANDATORY_PROPERTY_IS_NOT_SET_FAILURE);
            ViewTable_1_1.AddCode(EFileAuditErrorCode.MANDATORY_PROPERTY_IS_NOT_SET_ON_ALL_CHILDREN);
            ViewTable_1_1.AddCode(EFileAuditErrorCode.MANDATORY_PROPERTY_IS_NOT_SET_ON_ALL_CHILDREN_NONE_AVAILABLE);
            ViewTable_1_1.AddCode(EFileAuditErrorCode.PROPERTY_BROKEN_FAILURE);
            ViewTable_1_1.AddCode(EFileAuditErrorCode.PROPERTY_SET_INCORRECTLY_FAILURE);
            ViewTable_1_1.AddCode(EFileAuditErrorCode.BEAMLINE_AT_LEAST_ONE_GATE_DROP_FILE_NOT_SELECTED_FOR_COPY);
            ViewTable_1_1.AddCode(EFileAuditErrorCode.BEAMLINE_DISCARD_FILE_LOCATION_ID_NOT_IN_SELECT_UNSELECTED_LIST);
            ViewTable_1_1.AddCode(EFileAuditErrorCode.DATA_DISPOSTION_SHARED_FROM_RUN_IS_NONE);
            ViewTable_1_1.AddCode(EFileAuditErrorCode.DATA_DISPOSTION_SHARED_FROM_RUN_IS_NULL);

            ViewTable ViewTable_1_3 = new ViewTable("1_3");
            ViewTable_1_3.AddCode(EFileAuditErrorCode.CONTAINER_IN_FULL_DEPTH_IS_NULL_OR_EMPTY);

            ViewTable ViewTable_1_7 = new ViewTable("1_7");
            ViewTable_1_7.AddCode(EFileAuditErrorCode.MISSING_REQUIRED_RUN_CLASSIFICATION_FOR_DATASET_UNDER_RUN);
            ViewTable_1_7.AddCode(EFileAuditErrorCode.BEAMLINE_DATASET_RUN_CLASSIFICATION_NOT_SET);
            ViewTable_1_7.AddCode(EFileAuditErrorCode.ROOT_IS_MISSING_EITHER_PARTICIPANT_OR_END_STATION_CHILD_NODES);
            ViewTable_1_7.AddCode(EFileAuditErrorCode.ROOT_IS_MISSING_PARTICIPANT_CHILD_NODE);
            ViewTable_1_7.AddCode(EFileAuditErrorCode.ROOT_IS_MISSING_ENDSTATION_CHILD_NODE);


            ViewTable ViewTable_2_2 = new ViewTable("2_2");
            ViewTable_2_2.AddCode(EFileAuditErrorCode.CONTAINER_STRUCTURE_DELETED_ITEM_STILL_HAS_CHILDREN);

            ViewTable ViewTable_2_3 = new ViewTable("2_3");
            ViewTable_2_3.AddCode(EFileAuditErrorCode.CONTAINER_STRUCTURE_DEFAULT_CONTAINER_IS_MISSING_CHILDREN);
            ViewTable_2_3.AddCode(EFileAuditErrorCode.CONTAINER_STRUCTURE_DEFAULT_CONTAINER_IS_MISSING_FIRST_LEVEL);
            // This code is also in view 1_3, so a stage holding both views yields it twice from
            // AllErrorCodes.
            ViewTable_2_3.AddCode(EFileAuditErrorCode.CONTAINER_IN_FULL_DEPTH_IS_NULL_OR_EMPTY);

            ViewTable ViewTable_2_4 = new ViewTable("2_4");
            ViewTable_2_4.AddCode(EFileAuditErrorCode.ANALYSIS_STATE_DELETED_BUT_REQUIRED_FOR_DATABASE_COMPLIANCE);

            ViewTable ViewTable_2_5 = new ViewTable("2_5");
            ViewTable_2_5.AddCode(EFileAuditErrorCode.ANALYSIS_THAT_IS_NOT_IN_THE_APPROVED_LIST_MARKED_SELECTED_FOR_DATABASE_LOAD);

            ViewTable ViewTable_3_3 = new ViewTable("3_3");
            ViewTable_3_3.AddCode(EFileAuditErrorCode.CONTAINER_CLASSIFICATION_LOCATION_MISMATCH_ROOT_ELEMENT_OF_TOP_LEVEL);
            ViewTable_3_3.AddCode(EFileAuditErrorCode.CONTAINER_IN_CONTAINER_LOCATION_MISMATCH_NODE_ELEMENT_OF_TOP_LEVEL);
            ViewTable_3_3.AddCode(EFileAuditErrorCode.DATASET_LOCATION_MISMATCH_LEAF_ELEMENT_OF_SELECT_UNSELECT_LIST);


            ViewTable ViewTable_3_4 = new ViewTable("3_4");
            ViewTable_3_4.AddCode(EFileAuditErrorCode.ID_LOCATION_MISMATCH_FOUND_IN_HISTORY_TABLE);
            ViewTable_3_4.AddCode(EFileAuditErrorCode.RUN_CL_REQUIRES_ITS_RUNNNUMBER_INCLUDED_OVERRIDE);


            viewTables.Add(ViewTable_1_1);
            viewTables.Add(ViewTable_1_3);
            viewTables.Add(ViewTable_1_7);
            viewTables.Add(ViewTable_2_2);
            viewTables.Add(ViewTable_2_3);
            viewTables.Add(ViewTable_2_4);
            viewTables.Add(ViewTable_2_5);
            viewTables.Add(ViewTable_3_3);
            viewTables.Add(ViewTable_3_4);

            // Stage 2 has three rules and the first three views. Stage 3 adds UUID_CONSISTENT,
            // CONTAINER_EDIT and ANALYSIS_RESULT and views 2_2 to 2_5. Stage 4 keeps stage 3's
            // rules and adds views 3_3 and 3_4.
            StageTable stageTable2 = new StageTable(2);
            stageTable2.AddRule(EFileAuditRule.MANDATORY_DESIRABLE);
            stageTable2.AddRule(EFileAuditRule.SECTECT_CONSITENT);
            stageTable2.AddRule(EFileAuditRule.DATASET_NAME_CONSISTENT);
            stageTable2.AddViewTable(ViewTable_1_1);
            stageTable2.AddViewTable(ViewTable_1_3);
            stageTable2.AddViewTable(ViewTable_1_7);

            StageTable stageTable3 = new StageTable(3);
            stageTable3.AddRule(EFileAuditRule.MANDATORY_DESIRABLE);
            stageTable3.AddRule(EFileAuditRule.SECTECT_CONSITENT);
            stageTable3.AddRule(EFileAuditRule.DATASET_NAME_CONSISTENT);
            stageTable3.AddRule(EFileAuditRule.UUID_CONSISTENT);
            stageTable3.AddRule(EFileAuditRule.CONTAINER_EDIT); 
            stageTable3.AddRule(EFileAuditRule.ANALYSIS_RESULT);
            stageTable3.AddViewTable(ViewTable_1_1);
            stageTable3.AddViewTable(ViewTable_1_3);
            stageTable3.AddViewTable(ViewTable_1_7);
            stageTable3.AddViewTable(ViewTable_2_2);
            stageTable3.AddViewTable(ViewTable_2_3);
            stageTable3.AddViewTable(ViewTable_2_4);
            stageTable3.AddViewTable(ViewTable_2_5);

            StageTable stageTable4 = new StageTable(4);
            stageTable4.AddRule(EFileAuditRule.MANDATORY_DESIRABLE);
            stageTable4.AddRule(EFileAuditRule.SECTECT_CONSITENT);
            stageTable4.AddRule(EFileAuditRule.DATASET_NAME_CONSISTENT);
            stageTable4.AddRule(EFileAuditRule.UUID_CONSISTENT);
            stageTable4.AddRule(EFileAuditRule.CONTAINER_EDIT);
            stageTable4.AddRule(EFileAuditRule.ANALYSIS_RESULT);
            stageTable4.AddViewTable(ViewTable_1_1);
            stageTable4.AddViewTable(ViewTable_1_3);
            stageTable4.AddViewTable(ViewTable_1_7);
            stageTable4.AddViewTable(ViewTable_2_2);
            stageTable4.AddViewTable(ViewTable_2_3);
            stageTable4.AddViewTable(ViewTable_2_4);
            stageTable4.AddViewTable(ViewTable_2_5);
            stageTable4.AddViewTable(ViewTable_3_3);
            stageTable4.AddViewTable(ViewTable_3_4);

            // Added in ascending stage order, which GetStageTable depends on.
            stageTables.Add(stageTable2);
            stageTables.Add(stageTable3);
            stageTables.Add(stageTable4);
        }

        /// <summary>
        /// Linear search using ordinal string equality: returns the first table whose ItemId equals
        /// itemId, or null when none does, including for a null itemId, since every id here is
        /// non-null.
        /// </summary>
        internal static ViewTable GetViewTable(String itemId)
        {
            foreach (var viewTable in viewTables)
            {
                if (viewTable.ItemId == itemId)
                {
                    return viewTable;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the view table's own list, not a copy, so adding to it changes the table for
        /// every stage that holds it. An unknown id gets a fresh empty list instead.
        /// </summary>
        internal static IList<EFileAuditErrorCode> GetErrorCodes(String itemId)
        {
            ViewTable foundViewTable = GetViewTable(itemId);

            if (foundViewTable != null)
            {
                return foundViewTable.ErrorCodes;
            }

            return new List<EFileAuditErrorCode>();
        }

        /// <summary>
        /// Find stage table to use given the stage.
        /// Return no stage table for a given stage, which means that there is
        /// nothing to run in that stage.
        /// </summary>
        /// <param name="stage"></param>
        /// <returns></returns>
        internal static StageTable GetStageTable(int stage)
        {
            //!!! The algorithm is to 
            //find the table that does not exceed the stage, but which has the minimum difference.
            StageTable foundTable = null;
            // With tables 2, 3 and 4 in that order, stage 5 matches all three and keeps 4, stage 3
            // matches 2 and 3 and keeps 3, and stage 1 matches none and stays null. Any stage
            // above 4 therefore gets table 4.
            foreach (var stageTable in stageTables)
            {
                if (stageTable.Stage <= stage)
                {
                    foundTable = stageTable;
                }
            }
            return foundTable;
        }

        /// <summary>
        /// When a stage table applies, this hands back its live rule list. Below stage 2 the result
        /// is a new empty list.
        /// </summary>
        internal static IList<EFileAuditRule> GetAuditRulesBasedOnStage(int stage)
        {
            StageTable foundStage = GetStageTable(stage);
            if (foundStage != null)
            {
                return foundStage.EFileAuditRules;
            }

            //!!! Return empty list - which means there's nothing to run.
            IList<EFileAuditRule> auditRules = new List<EFileAuditRule>();
            return auditRules;
        }

        internal static IList<EFileAuditErrorCode> GetErrorCodesBasedOnStage(int stage)
        {
            StageTable foundStage = GetStageTable(stage);
            if (foundStage != null)
            {
                // ToList copies the lazily computed codes into a new list and keeps duplicates.
                // For stage 3, CONTAINER_IN_FULL_DEPTH_IS_NULL_OR_EMPTY appears twice, once from
                // 1_3 and once from 2_3.
                return foundStage.AllErrorCodes.ToList();
            }

            //!!! Return empty list - which means there's nothing to run.
            IList<EFileAuditErrorCode> errorCodes = new List<EFileAuditErrorCode>();
            return errorCodes;
        }

        /// <summary>
        /// Method returns ALL Error Codes of every stage table.
        /// </summary>
        /// <returns></returns>
        internal static IEnumerable<EFileAuditErrorCode> GetAllErrorCodes()
        {
            // Each call walks every stage table, so the codes of views shared by several stages
            // repeat: the 1_1 codes come out three times, once each for stages 2, 3 and 4. Callers
            // that need each code once have to remove duplicates themselves.
            foreach (var stageTable in stageTables)
            {
                foreach (EFileAuditErrorCode errorCode in stageTable.AllErrorCodes)
                {
                    yield return errorCode;
                }
            }
        }
    }

    #region Subclass ViewTable
    /// <summary>
    /// A named group of error codes; ItemId is the key that AuditTable.GetViewTable matches.
    /// </summary>
    internal class ViewTable
    {
        private String itemId;
        private List<EFileAuditErrorCode> errorCodes;

        /// <summary>
        /// Private, so every instance gets an id through the public constructor, which chains here
        /// first to create the empty code list.
        /// </summary>
        private ViewTable()
        {
            this.itemId = "";
            this.errorCodes = new List<EFileAuditErrorCode>();
        }

        public ViewTable(String itemId) : this()
        {
            this.itemId = itemId;
        }

        internal List<EFileAuditErrorCode> ErrorCodes
        {
            get { return errorCodes; }
        }
        
        public String ItemId
        {
            get { return itemId; }
        }

        /// <summary>
        /// Skips a code that is already present, so the list keeps first-insertion order without
        /// duplicates; Contains makes each add linear in the list length.
        /// </summary>
        internal void AddCode(EFileAuditErrorCode errorCode)
        {
            if (!ErrorCodes.Contains(errorCode))
            {
                ErrorCodes.Add(errorCode);
            }
        }
    }
    #endregion

    #region Subclass StageTable for filtering display.
    /// <summary>
    /// A stage number with its rules and view tables; its error codes are not stored but derived
    /// from the view tables on demand.
    /// </summary>
    internal class StageTable
    {
        int stage;

        IList<EFileAuditRule> eFileAuditRules;
        IList<ViewTable> viewTables;

        internal StageTable(int stage)
        {
            this.stage = stage;
            this.eFileAuditRules = new List<EFileAuditRule>();
            this.viewTables = new List<ViewTable>();
        }

        internal IList<EFileAuditRule> EFileAuditRules
        {
            get
            {
                return eFileAuditRules;
            }
        }

        internal int Stage
        {
            get
            {
                return stage;
            }
        }

        internal IList<ViewTable> ViewTables
        {
            get
            {
                return viewTables;
            }
        }

        /// <summary>
        /// Enumerable, so it does NOT store a state,
        /// but calculates the state every access.
        /// It's not as efficient as a List, but
        /// it reduces needing to worry about internal state.
        /// </summary>
        internal IEnumerable<EFileAuditErrorCode> AllErrorCodes
        {
            get
            {
                // Yields view tables in the order they were added, and each view's codes in that
                // view's order; a code present in two views is yielded twice.
                foreach (ViewTable view in ViewTables)
                {
                    foreach (var value in view.ErrorCodes)
                    {
                        yield return value;
                    }
                }
            }
        }

        /// <summary>
        /// Ignores repeats, so each rule appears once, in the order it was first added.
        /// </summary>
        internal void AddRule(EFileAuditRule rule)
        {
            if (!eFileAuditRules.Contains(rule))
            {
                eFileAuditRules.Add(rule);
            }
        }

        /// <summary>
        /// ViewTable does not override Equals, so Contains compares references: the same instance
        /// is added once, but two separate tables with equal ids and codes would both be kept.
        /// </summary>
        internal void AddViewTable(ViewTable viewTable)
        {
            if (!viewTables.Contains(viewTable))
            {
                viewTables.Add(viewTable);
            }
        }
    }
    #endregion
}
