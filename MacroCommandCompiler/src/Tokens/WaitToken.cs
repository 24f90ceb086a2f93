/*
 * Parses and suggests a wait command made of a time unit word (millisec or sec), stored as the
 * Name of waitTimeParam, then a delay word stored as its Value. Each later word overwrites the
 * value. The delay properties parse that text on every read. GetSuggestions offers the unit
 * choices and, once a unit exists, a value editor whose numeric type follows the protocol delay
 * field for that unit.
 */
using System;
using System.Collections.Generic;
using Common.Converters;
using MacroCommandCompiler.CommandComponents;
using MacroCommandCompiler.Processors;
using MacroCommandCompiler.ViewModel;
using Model.Utilities;
using RmrProtocol_V10;
using ZalviVio;


namespace MacroCommandCompiler.Tokens
{
  class WaitToken : BaseToken
  {
    private PropertyKeyPair waitTimeParam;

    internal WaitToken(string cmd, BaseToken parentToken, Processor processor)
      : base(cmd, parentToken, processor)
    {
      this.TokenMode = CommandTokenType.COMMAND;
      this.CommandId = TimpCommandId.Wait;
    }

    internal bool IsInMilliSec
    {
      get
      {
        // The input is lowercased before comparing with the enum name, so "MilliSec" also counts
        // as milliseconds.
        if (this.waitTimeParam?.Name?.ToLower() == TimeDelayUnits.millisec.ToString())
        {
          return true;
        }

        return false;
      }
    }

    /// <summary>
    /// Parses on every read with decimal.Parse, so "250" gives 250 and "1.5" gives 1.5; text that
    /// isn't a number throws FormatException.
    /// </summary>
    internal decimal MilliSecondDelay
    {
      get
      {
        if (this.waitTimeParam?.Value != null)
        {
          return decimal.Parse(this.waitTimeParam.Value);
        }
        else return decimal.Zero;
      }
    }
    /// <summary>
    /// Uses int.Parse, so "2" gives 2 while "1.5" throws; neither delay property checks the unit,
    /// so callers choose between them with IsInMilliSec.
    /// </summary>
    internal decimal SecondDelay
    {
      get
      {
        if (this.waitTimeParam?.Value != null)
        {
          return int.Parse(this.waitTimeParam.Value);
        }
        else return decimal.Zero;
      }
    }

    internal bool IsDelaySet
    {
      get
      {
        // True once any value text exists, even if it would not parse.
        return this.waitTimeParam?.Value != null;
      }
    }

    internal PropertyKeyPair WaitTimeParam => this.waitTimeParam;

    internal override IEnumerable<ICmdViewModel> GetSuggestions()
    {
      IList<ICmdViewModel> ops = this.GenerateCommandSuggestionsAndSet();
      // The unit choices are always shown, with the parsed name selected when there is one.
      ops = this.AddSuggestion(ops, this.GenerateTimeUnitSuggestion(this.waitTimeParam?.Name));
      if (this.waitTimeParam != null)
      {
        // The value editor appears only after a unit word has been parsed.
        ops = this.AddSuggestion(ops, this.GenerateDelayTimeSuggestions(this.waitTimeParam.Value));
      }

      return ops;
    }

    private ICmdViewModel GenerateTimeUnitSuggestion(string name)
    {
      CmdMultiSelectData suggestion = new CmdMultiSelectData
      {
        PossibleValues =
                    {
                        new ValueLeaf(TimeDelayUnits.millisec.ToString()),
                        new ValueLeaf(TimeDelayUnits.sec.ToString()),

                    }
      };
      suggestion.SetSelected(name);
      suggestion.ToolTip = "Time Delay Unit Type";
      return suggestion;
    }
    internal override bool ParseToken(string cmd)
    {
      // The first word is the unit and each later word replaces the delay, so the words sec, 5, 10
      // end with a delay of 10.
      if (this.waitTimeParam == null)
      {
        this.waitTimeParam = new PropertyKeyPair(cmd, null);
      }
      else
      {
        this.waitTimeParam.Value = cmd;
      }
      return true;
    }

    private ICmdViewModel GenerateDelayTimeSuggestions(string initialValue = "")
    {
      ICmdViewModel suggestion = null;

      try
      {
        // If the unit lookup throws, the exception is logged and null is returned. Milliseconds
        // edit a decimal CMacroDelay.DelayTime and seconds edit a ushort CMacroDelaySec.Delay.
        switch (EnumDescription.ValueOf<TimeDelayUnits>(this.waitTimeParam.Name))
        {
          case TimeDelayUnits.millisec:
            suggestion = this.GenValueLeaf<decimal>(initialValue, typeof(CMacroDelay), nameof(CMacroDelay.DelayTime));
            break;
          case TimeDelayUnits.sec:
            suggestion = this.GenValueLeaf<ushort>(initialValue, typeof(CMacroDelaySec), nameof(CMacroDelaySec.Delay));
            break;
          default:
            break;
        }
      }
      catch (Exception e)
      {
        MyDebug.WriteLine(nameof(WaitToken), nameof(GenerateDelayTimeSuggestions), "Failed To parse time unit value");
        MyDebug.WriteLine(nameof(WaitToken), nameof(GenerateDelayTimeSuggestions), e.ToString());
      }
      return suggestion;
    }
  }
}
