using System;

using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;
using IToken = Antlr4.Runtime.IToken;
using ParserRuleContext = Antlr4.Runtime.ParserRuleContext;

namespace Syslog {
/// <summary>
/// This class provides an empty implementation of <see cref="Irfc3339Listener"/>,
/// which can be extended to create a listener which only needs to handle a subset
/// of the available methods.
/// </summary>
/// <remarks>
/// This class provides an empty implementation of <see cref="Irfc3339Listener" />,
/// which can be extended to create a listener which only needs to handle a subset
/// of the available methods.
/// </remarks>
/// <completionlist cref="Irfc3339Listener"/>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", Justification = "Matches generated names")]
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.6.4")]
[System.CLSCompliant(false)]
public class rfc3339BaseListener : Irfc3339Listener {
	/// <summary>
	/// Enter a parse tree produced by <see cref="rfc3339Parser.timestamp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterTimestamp([NotNull] rfc3339Parser.TimestampContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="rfc3339Parser.timestamp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitTimestamp([NotNull] rfc3339Parser.TimestampContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="rfc3339Parser.newdatetime"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterNewdatetime([NotNull] rfc3339Parser.NewdatetimeContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="rfc3339Parser.newdatetime"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitNewdatetime([NotNull] rfc3339Parser.NewdatetimeContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="rfc3339Parser.olddatetime"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterOlddatetime([NotNull] rfc3339Parser.OlddatetimeContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="rfc3339Parser.olddatetime"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitOlddatetime([NotNull] rfc3339Parser.OlddatetimeContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="rfc3339Parser.partialdate"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterPartialdate([NotNull] rfc3339Parser.PartialdateContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="rfc3339Parser.partialdate"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitPartialdate([NotNull] rfc3339Parser.PartialdateContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="rfc3339Parser.fulldate"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterFulldate([NotNull] rfc3339Parser.FulldateContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="rfc3339Parser.fulldate"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitFulldate([NotNull] rfc3339Parser.FulldateContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="rfc3339Parser.fulltime"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterFulltime([NotNull] rfc3339Parser.FulltimeContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="rfc3339Parser.fulltime"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitFulltime([NotNull] rfc3339Parser.FulltimeContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="rfc3339Parser.timesecfrac"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterTimesecfrac([NotNull] rfc3339Parser.TimesecfracContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="rfc3339Parser.timesecfrac"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitTimesecfrac([NotNull] rfc3339Parser.TimesecfracContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="rfc3339Parser.timeOffset"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterTimeOffset([NotNull] rfc3339Parser.TimeOffsetContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="rfc3339Parser.timeOffset"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitTimeOffset([NotNull] rfc3339Parser.TimeOffsetContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="rfc3339Parser.timeNumOffset"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterTimeNumOffset([NotNull] rfc3339Parser.TimeNumOffsetContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="rfc3339Parser.timeNumOffset"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitTimeNumOffset([NotNull] rfc3339Parser.TimeNumOffsetContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="rfc3339Parser.partialtime"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterPartialtime([NotNull] rfc3339Parser.PartialtimeContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="rfc3339Parser.partialtime"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitPartialtime([NotNull] rfc3339Parser.PartialtimeContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="rfc3339Parser.hhmmss"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterHhmmss([NotNull] rfc3339Parser.HhmmssContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="rfc3339Parser.hhmmss"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitHhmmss([NotNull] rfc3339Parser.HhmmssContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="rfc3339Parser.datedigits"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterDatedigits([NotNull] rfc3339Parser.DatedigitsContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="rfc3339Parser.datedigits"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitDatedigits([NotNull] rfc3339Parser.DatedigitsContext context) { }

	/// <summary>
	/// The default implementation does nothing.
	/// </summary>
	/// <inheritDoc/>
	public virtual void EnterEveryRule([NotNull] ParserRuleContext context) { }
	/// <summary>
	/// The default implementation does nothing.
	/// </summary>
	/// <inheritDoc/>
	public virtual void ExitEveryRule([NotNull] ParserRuleContext context) { }
	/// <summary>
	/// The default implementation does nothing.
	/// </summary>
	/// <inheritDoc/>
	public virtual void VisitTerminal([NotNull] ITerminalNode node) { }
	/// <summary>
	/// The default implementation does nothing.
	/// </summary>
	/// <inheritDoc/>
	public virtual void VisitErrorNode([NotNull] IErrorNode node) { }
}
}
