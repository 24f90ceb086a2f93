/*
 * Parser error strategy that turns input-mismatch and missing-token reports into thrown
 * RecognitionExceptions. Each exception carries a descriptive message and the parser's current
 * context. These errors therefore propagate out of the strategy instead of being reported and
 * recovered from. The other overridden hooks simply defer to DefaultErrorStrategy.
 */
using Antlr4.Runtime;

namespace ZalviVio
{
    public class ExceptionErrorStrategy : DefaultErrorStrategy
    {
        public ExceptionErrorStrategy()
        {
        }

        protected override void ReportInputMismatch(Parser recognizer, InputMismatchException e)
        {
            // The message lists every token kind the parser could accept at this point, named
            // through the parser's vocabulary.
            string msg = "mismatched input " + GetTokenErrorDisplay(e.OffendingToken) +
                         " expecting one of " + e.GetExpectedTokens().ToString(recognizer.Vocabulary);
            throw new RecognitionException(msg, recognizer, recognizer.InputStream, recognizer.Context);
        }

        protected override void ReportMissingToken(Parser recognizer)
        {
            // Puts the parser into error-recovery mode before the exception is thrown.
            BeginErrorCondition(recognizer);
            IToken t = recognizer.CurrentToken;
            Antlr4.Runtime.Misc.IntervalSet expecting = GetExpectedTokens(recognizer);
            string msg = "missing " + expecting.ToString(recognizer.Vocabulary) +
                         " at " + GetTokenErrorDisplay(t);
            throw new RecognitionException(msg, recognizer, recognizer.InputStream, recognizer.Context);
        }

        public override void ReportError(Parser recognizer, RecognitionException e)
        {
            base.ReportError(recognizer, e);
        }

        protected override void ReportNoViableAlternative(Parser recognizer, NoViableAltException e)
        {
            base.ReportNoViableAlternative(recognizer, e);
        }

        public override void Recover(Parser recognizer, RecognitionException e)
        {
            base.Recover(recognizer, e);
        }

        protected override void ReportUnwantedToken(Parser recognizer)
        {
            base.ReportUnwantedToken(recognizer);
        }
    }
}
