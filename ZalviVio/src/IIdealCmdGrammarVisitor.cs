using System.CodeDom.Compiler;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;

namespace ZalviVio {

/// <summary>
/// This interface defines a complete generic visitor for a parse tree produced
/// by <see cref="IdealCmdGrammarParser"/>.
/// </summary>
/// <typeparam name="Result">The return type of the visit operation.</typeparam>
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.6.4")]
[System.CLSCompliant(false)]
public interface IIdealCmdGrammarVisitor<Result> : IParseTreeVisitor<Result> {
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.command_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitCommand_stmt([NotNull] IdealCmdGrammarParser.Command_stmtContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.wait_cmd"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitWait_cmd([NotNull] IdealCmdGrammarParser.Wait_cmdContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.waitsec_cmd"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitWaitsec_cmd([NotNull] IdealCmdGrammarParser.Waitsec_cmdContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.run_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitRun_stmt([NotNull] IdealCmdGrammarParser.Run_stmtContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.factoryrest_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitFactoryrest_stmt([NotNull] IdealCmdGrammarParser.Factoryrest_stmtContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.restart_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitRestart_stmt([NotNull] IdealCmdGrammarParser.Restart_stmtContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.shutdown_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitShutdown_stmt([NotNull] IdealCmdGrammarParser.Shutdown_stmtContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.query_cmd"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitQuery_cmd([NotNull] IdealCmdGrammarParser.Query_cmdContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.set_statment"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitSet_statment([NotNull] IdealCmdGrammarParser.Set_statmentContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.setroute_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitSetroute_stmt([NotNull] IdealCmdGrammarParser.Setroute_stmtContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.route_parameters"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitRoute_parameters([NotNull] IdealCmdGrammarParser.Route_parametersContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.delete_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitDelete_stmt([NotNull] IdealCmdGrammarParser.Delete_stmtContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.enable_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitEnable_stmt([NotNull] IdealCmdGrammarParser.Enable_stmtContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.disable_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitDisable_stmt([NotNull] IdealCmdGrammarParser.Disable_stmtContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.routeid_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitRouteid_stmt([NotNull] IdealCmdGrammarParser.Routeid_stmtContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.route_type"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitRoute_type([NotNull] IdealCmdGrammarParser.Route_typeContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.setvaluefilter_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitSetvaluefilter_stmt([NotNull] IdealCmdGrammarParser.Setvaluefilter_stmtContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.setfilter_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitSetfilter_stmt([NotNull] IdealCmdGrammarParser.Setfilter_stmtContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.setrelative_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitSetrelative_stmt([NotNull] IdealCmdGrammarParser.Setrelative_stmtContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.ramp_stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitRamp_stmt([NotNull] IdealCmdGrammarParser.Ramp_stmtContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.location"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitLocation([NotNull] IdealCmdGrammarParser.LocationContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.propertyList"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitPropertyList([NotNull] IdealCmdGrammarParser.PropertyListContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.propertyValueList"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitPropertyValueList([NotNull] IdealCmdGrammarParser.PropertyValueListContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.propertyKeyPair"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitPropertyKeyPair([NotNull] IdealCmdGrammarParser.PropertyKeyPairContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.propertyValue"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitPropertyValue([NotNull] IdealCmdGrammarParser.PropertyValueContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="IdealCmdGrammarParser.numericValue"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitNumericValue([NotNull] IdealCmdGrammarParser.NumericValueContext context);
}
} // namespace PriveVel
