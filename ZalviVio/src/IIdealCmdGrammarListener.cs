using System.CodeDom.Compiler;
using Antlr4.Runtime.Misc;
using IParseTreeListener = Antlr4.Runtime.Tree.IParseTreeListener;

namespace ZalviVio {

/// <summary>
/// This interface defines a complete listener for a parse tree produced by
/// <see cref="IdealCmdGrammarParser"/>.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.6.4")]
[System.CLSCompliant(false)]
public interface IIdealCmdGrammarListener : IParseTreeListener {
	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.command_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterCommand_stmt([NotNull] IdealCmdGrammarParser.Command_stmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.command_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitCommand_stmt([NotNull] IdealCmdGrammarParser.Command_stmtContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.wait_cmd"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterWait_cmd([NotNull] IdealCmdGrammarParser.Wait_cmdContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.wait_cmd"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitWait_cmd([NotNull] IdealCmdGrammarParser.Wait_cmdContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.waitsec_cmd"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterWaitsec_cmd([NotNull] IdealCmdGrammarParser.Waitsec_cmdContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.waitsec_cmd"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitWaitsec_cmd([NotNull] IdealCmdGrammarParser.Waitsec_cmdContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.run_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterRun_stmt([NotNull] IdealCmdGrammarParser.Run_stmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.run_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitRun_stmt([NotNull] IdealCmdGrammarParser.Run_stmtContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.factoryrest_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterFactoryrest_stmt([NotNull] IdealCmdGrammarParser.Factoryrest_stmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.factoryrest_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitFactoryrest_stmt([NotNull] IdealCmdGrammarParser.Factoryrest_stmtContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.restart_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterRestart_stmt([NotNull] IdealCmdGrammarParser.Restart_stmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.restart_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitRestart_stmt([NotNull] IdealCmdGrammarParser.Restart_stmtContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.shutdown_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterShutdown_stmt([NotNull] IdealCmdGrammarParser.Shutdown_stmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.shutdown_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitShutdown_stmt([NotNull] IdealCmdGrammarParser.Shutdown_stmtContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.query_cmd"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterQuery_cmd([NotNull] IdealCmdGrammarParser.Query_cmdContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.query_cmd"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitQuery_cmd([NotNull] IdealCmdGrammarParser.Query_cmdContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.set_statment"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterSet_statment([NotNull] IdealCmdGrammarParser.Set_statmentContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.set_statment"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitSet_statment([NotNull] IdealCmdGrammarParser.Set_statmentContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.setroute_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterSetroute_stmt([NotNull] IdealCmdGrammarParser.Setroute_stmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.setroute_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitSetroute_stmt([NotNull] IdealCmdGrammarParser.Setroute_stmtContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.route_parameters"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterRoute_parameters([NotNull] IdealCmdGrammarParser.Route_parametersContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.route_parameters"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitRoute_parameters([NotNull] IdealCmdGrammarParser.Route_parametersContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.delete_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterDelete_stmt([NotNull] IdealCmdGrammarParser.Delete_stmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.delete_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitDelete_stmt([NotNull] IdealCmdGrammarParser.Delete_stmtContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.enable_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterEnable_stmt([NotNull] IdealCmdGrammarParser.Enable_stmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.enable_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitEnable_stmt([NotNull] IdealCmdGrammarParser.Enable_stmtContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.disable_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterDisable_stmt([NotNull] IdealCmdGrammarParser.Disable_stmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.disable_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitDisable_stmt([NotNull] IdealCmdGrammarParser.Disable_stmtContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.routeid_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterRouteid_stmt([NotNull] IdealCmdGrammarParser.Routeid_stmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.routeid_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitRouteid_stmt([NotNull] IdealCmdGrammarParser.Routeid_stmtContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.route_type"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterRoute_type([NotNull] IdealCmdGrammarParser.Route_typeContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.route_type"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitRoute_type([NotNull] IdealCmdGrammarParser.Route_typeContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.setvaluefilter_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterSetvaluefilter_stmt([NotNull] IdealCmdGrammarParser.Setvaluefilter_stmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.setvaluefilter_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitSetvaluefilter_stmt([NotNull] IdealCmdGrammarParser.Setvaluefilter_stmtContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.setfilter_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterSetfilter_stmt([NotNull] IdealCmdGrammarParser.Setfilter_stmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.setfilter_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitSetfilter_stmt([NotNull] IdealCmdGrammarParser.Setfilter_stmtContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.setrelative_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterSetrelative_stmt([NotNull] IdealCmdGrammarParser.Setrelative_stmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.setrelative_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitSetrelative_stmt([NotNull] IdealCmdGrammarParser.Setrelative_stmtContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.ramp_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterRamp_stmt([NotNull] IdealCmdGrammarParser.Ramp_stmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.ramp_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitRamp_stmt([NotNull] IdealCmdGrammarParser.Ramp_stmtContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.location"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterLocation([NotNull] IdealCmdGrammarParser.LocationContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.location"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitLocation([NotNull] IdealCmdGrammarParser.LocationContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.propertyList"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterPropertyList([NotNull] IdealCmdGrammarParser.PropertyListContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.propertyList"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitPropertyList([NotNull] IdealCmdGrammarParser.PropertyListContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.propertyValueList"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterPropertyValueList([NotNull] IdealCmdGrammarParser.PropertyValueListContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.propertyValueList"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitPropertyValueList([NotNull] IdealCmdGrammarParser.PropertyValueListContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.propertyKeyPair"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterPropertyKeyPair([NotNull] IdealCmdGrammarParser.PropertyKeyPairContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.propertyKeyPair"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitPropertyKeyPair([NotNull] IdealCmdGrammarParser.PropertyKeyPairContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.propertyValue"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterPropertyValue([NotNull] IdealCmdGrammarParser.PropertyValueContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.propertyValue"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitPropertyValue([NotNull] IdealCmdGrammarParser.PropertyValueContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="IdealCmdGrammarParser.numericValue"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterNumericValue([NotNull] IdealCmdGrammarParser.NumericValueContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="IdealCmdGrammarParser.numericValue"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitNumericValue([NotNull] IdealCmdGrammarParser.NumericValueContext context);
}
} // namespace PriveVel
