/*
 * Handles the set command. The first word after it picks the child token: a RouteToken for the
 * literal "route" and an ObjectToken for anything else. Every later word is forwarded to that
 * child's ParseToken. Before a child exists, GetSuggestions offers location suggestions shaped by
 * the editor platform's capabilities for the Set command. Once a child exists, it appends the
 * child's suggestions instead.
 */
using System.Collections.Generic;
using System.Linq;
using static Common.Utahsystem;
using MacroCommandCompiler.CommandComponents;
using MacroCommandCompiler.Processors;
using MacroCommandCompiler.ViewModel;
using Model.Utilities;
using ZalviVio;

namespace MacroCommandCompiler.Tokens
{

  /// <summary>
  /// set token generates the Set command Verbs : Route, Mute, UnMute, Volume, SetInConfig, SetOutConfig
  ///                                    Nouns :
  ///             'set' <device> <property> ['.' <property> 'to' (<propertyValue>|<ref>)]*
  /// </summary>
  class SetToken : BaseToken
  {
    internal SetToken(string cmd, BaseToken parentToken, Processor processor) : base(cmd, parentToken, processor)

        {
      this.TokenMode = CommandTokenType.COMMAND;
      this.CommandId = TimpCommandId.Set;
    }

    internal override IEnumerable<ICmdViewModel> GetSuggestions()
    {
      return this.Get_SetSuggestions();
    }

    internal override bool ParseToken(string cmd)
    {
      if (this.ChildToken == null)
      {
        // Matched case-sensitively, so "Route" becomes an ObjectToken.
        if (cmd == "route")
        {
          this.ChildToken = new RouteToken(cmd, this, this.Processor);
        }
        else
        {
          this.ChildToken = new ObjectToken(cmd, this, this.Processor);
        }
      }
      else
      {
        // The child's result is returned, so a child may reject a word, while this token's own
        // branch always returns true.
        return ChildToken.ParseToken(cmd);
      }

      return true;
    }

    private IEnumerable<ICmdViewModel> Get_SetSuggestions()
    {
      MyDebug.WriteLine(nameof(SetToken), nameof(Get_SetSuggestions), "enter");

      IList<ICmdViewModel> ops = this.GenerateCommandSuggestionsAndSet();

      if (this.ChildToken != null)
      {
        ops = this.AddSuggestion(ops, this.ChildToken.GetSuggestions());
      }
      else if (!string.IsNullOrEmpty(this.CommandString))
      {
        // Without a Locations capability nothing beyond the command list is suggested. With
        // Locations, the presence of Properties only changes the last argument passed to
        // GenerateLocationSuggestions.
        Dictionary<TimpCmdNouns, ICommandCapability> commandCapabilities = this.EditorPlatform.GetCommandCapabilities(this.CommandId);
        if (commandCapabilities.ContainsKey(TimpCmdNouns.Locations))
        {
          if (commandCapabilities.ContainsKey(TimpCmdNouns.Properties))
          {
            ICmdViewModel objSuggestions = this.GenerateLocationSuggestions(this.CommandId, commandCapabilities[TimpCmdNouns.Locations], true, true);
            objSuggestions.SetSelected(this.CommandString);

            // hack #3 - objects are jumping into the suggestion list. Remove them.
            if (this.CommandString == "set")
            {
              // remove any Dante sections
              foreach (var item in (objSuggestions as CmdMultiSelectData).PossibleValues.ToList())
              {
                // Iterates a ToList copy so that items can be removed from PossibleValues inside
                // the loop. Because && binds tighter than ||, the two Name.Contains checks apply
                // to every item, not only to ObjectLeaf items.
                if (item is ObjectLeaf && ((item as ObjectLeaf).TypeName == "DanteInput" || (item as ObjectLeaf).TypeName == "DanteOutput") || item.Name.Contains("DanteIn") || item.Name.Contains("DanteOut"))
                {
                  (objSuggestions as CmdMultiSelectData).PossibleValues.Remove(item);
                }
              }
            }

            ops = AddSuggestion(ops, objSuggestions);
          }
          else
          {
            ops = this.AddSuggestion(ops, this.GenerateLocationSuggestions(this.CommandId, commandCapabilities[TimpCmdNouns.Locations], true, false));
          }
        }
      }

      return ops;
    }
  }
}
