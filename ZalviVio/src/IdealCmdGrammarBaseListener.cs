using System.CodeDom.Compiler;
using Antlr4.Runtime.Misc;
using IErrorNode = Antlr4.Runtime.Tree.IErrorNode;
using ITerminalNode = Antlr4.Runtime.Tree.ITerminalNode;

namespace ZalviVio {
    /// <summary>
    /// This class provides an empty implementation of <see cref="IIdealCmdGrammarListener"/>,
    /// which can be extended to create a listener which only needs to handle a subset
    /// of the available methods.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.6.4")]
    [System.CLSCompliant(false)]
    public class IdealCmdGrammarBaseListener : IIdealCmdGrammarListener {
        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.command_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterCommand_stmt([NotNull] IdealCmdGrammarParser.Command_stmtContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.command_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitCommand_stmt([NotNull] IdealCmdGrammarParser.Command_stmtContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.wait_cmd"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterWait_cmd([NotNull] IdealCmdGrammarParser.Wait_cmdContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.wait_cmd"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitWait_cmd([NotNull] IdealCmdGrammarParser.Wait_cmdContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.waitsec_cmd"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterWaitsec_cmd([NotNull] IdealCmdGrammarParser.Waitsec_cmdContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.waitsec_cmd"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitWaitsec_cmd([NotNull] IdealCmdGrammarParser.Waitsec_cmdContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.run_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterRun_stmt([NotNull] IdealCmdGrammarParser.Run_stmtContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.run_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitRun_stmt([NotNull] IdealCmdGrammarParser.Run_stmtContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.factoryrest_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterFactoryrest_stmt([NotNull] IdealCmdGrammarParser.Factoryrest_stmtContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.factoryrest_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitFactoryrest_stmt([NotNull] IdealCmdGrammarParser.Factoryrest_stmtContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.restart_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterRestart_stmt([NotNull] IdealCmdGrammarParser.Restart_stmtContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.restart_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitRestart_stmt([NotNull] IdealCmdGrammarParser.Restart_stmtContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.shutdown_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterShutdown_stmt([NotNull] IdealCmdGrammarParser.Shutdown_stmtContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.shutdown_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitShutdown_stmt([NotNull] IdealCmdGrammarParser.Shutdown_stmtContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.query_cmd"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterQuery_cmd([NotNull] IdealCmdGrammarParser.Query_cmdContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.query_cmd"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitQuery_cmd([NotNull] IdealCmdGrammarParser.Query_cmdContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.set_statment"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterSet_statment([NotNull] IdealCmdGrammarParser.Set_statmentContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.set_statment"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitSet_statment([NotNull] IdealCmdGrammarParser.Set_statmentContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.setroute_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterSetroute_stmt([NotNull] IdealCmdGrammarParser.Setroute_stmtContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.setroute_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitSetroute_stmt([NotNull] IdealCmdGrammarParser.Setroute_stmtContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.route_parameters"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterRoute_parameters([NotNull] IdealCmdGrammarParser.Route_parametersContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.route_parameters"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitRoute_parameters([NotNull] IdealCmdGrammarParser.Route_parametersContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.delete_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterDelete_stmt([NotNull] IdealCmdGrammarParser.Delete_stmtContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.delete_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitDelete_stmt([NotNull] IdealCmdGrammarParser.Delete_stmtContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.enable_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterEnable_stmt([NotNull] IdealCmdGrammarParser.Enable_stmtContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.enable_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitEnable_stmt([NotNull] IdealCmdGrammarParser.Enable_stmtContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.disable_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterDisable_stmt([NotNull] IdealCmdGrammarParser.Disable_stmtContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.disable_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitDisable_stmt([NotNull] IdealCmdGrammarParser.Disable_stmtContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.routeid_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterRouteid_stmt([NotNull] IdealCmdGrammarParser.Routeid_stmtContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.routeid_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitRouteid_stmt([NotNull] IdealCmdGrammarParser.Routeid_stmtContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.route_type"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterRoute_type([NotNull] IdealCmdGrammarParser.Route_typeContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.route_type"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitRoute_type([NotNull] IdealCmdGrammarParser.Route_typeContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.setvaluefilter_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterSetvaluefilter_stmt([NotNull] IdealCmdGrammarParser.Setvaluefilter_stmtContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.setvaluefilter_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitSetvaluefilter_stmt([NotNull] IdealCmdGrammarParser.Setvaluefilter_stmtContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.setfilter_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterSetfilter_stmt([NotNull] IdealCmdGrammarParser.Setfilter_stmtContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.setfilter_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitSetfilter_stmt([NotNull] IdealCmdGrammarParser.Setfilter_stmtContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.setrelative_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterSetrelative_stmt([NotNull] IdealCmdGrammarParser.Setrelative_stmtContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.setrelative_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitSetrelative_stmt([NotNull] IdealCmdGrammarParser.Setrelative_stmtContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.ramp_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterRamp_stmt([NotNull] IdealCmdGrammarParser.Ramp_stmtContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.ramp_stmt"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitRamp_stmt([NotNull] IdealCmdGrammarParser.Ramp_stmtContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.location"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterLocation([NotNull] IdealCmdGrammarParser.LocationContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.location"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitLocation([NotNull] IdealCmdGrammarParser.LocationContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.propertyList"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterPropertyList([NotNull] IdealCmdGrammarParser.PropertyListContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.propertyList"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitPropertyList([NotNull] IdealCmdGrammarParser.PropertyListContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.propertyValueList"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterPropertyValueList([NotNull] IdealCmdGrammarParser.PropertyValueListContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.propertyValueList"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitPropertyValueList([NotNull] IdealCmdGrammarParser.PropertyValueListContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.propertyKeyPair"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterPropertyKeyPair([NotNull] IdealCmdGrammarParser.PropertyKeyPairContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.propertyKeyPair"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitPropertyKeyPair([NotNull] IdealCmdGrammarParser.PropertyKeyPairContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.propertyValue"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterPropertyValue([NotNull] IdealCmdGrammarParser.PropertyValueContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.propertyValue"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitPropertyValue([NotNull] IdealCmdGrammarParser.PropertyValueContext context) { }

        /// <summary>
        /// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.numericValue"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterNumericValue([NotNull] IdealCmdGrammarParser.NumericValueContext context) { }

        /// <summary>
        /// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.numericValue"/>.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitNumericValue([NotNull] IdealCmdGrammarParser.NumericValueContext context) { }

        /// <summary>
        /// The default implementation does nothing.
        /// </summary>
        /// <inheritdoc />
        public virtual void EnterEveryRule([NotNull] Antlr4.Runtime.ParserRuleContext context) { }

        /// <summary>
        /// The default implementation does nothing.
        /// </summary>
        /// <inheritdoc />
        public virtual void ExitEveryRule([NotNull] Antlr4.Runtime.ParserRuleContext context) { }

        /// <summary>
        /// The default implementation does nothing.
        /// </summary>
        /// <inheritdoc />
        public virtual void VisitTerminal([NotNull] ITerminalNode node) { }

        /// <summary>
        /// The default implementation does nothing.
        /// </summary>
        /// <inheritdoc />
        public virtual void VisitErrorNode([NotNull] IErrorNode node) { }
    }
} // namespace PriveVel
