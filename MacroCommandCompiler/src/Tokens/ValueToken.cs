/*
 * Handles the property part of a command. It splits its parent's command string on '.' into
 * identifiers and reads words either as property name/value pairs or, under a filter path, as a
 * filter type. ParseToken first tries a word as a FilterType while the path names a filter and no
 * type is set yet; otherwise it fills pairs. GetSuggestions clears PropertyList, resolves the
 * source location from LocationString and Kernel, and then picks filter types, property values or
 * property names. The choice depends on the location kind, the parsed pairs and CommandString.
 * FilterType, PropertyKeys and PropertyList are the state these methods share.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Converters;
using Common.Helper;
using MacroCommandCompiler.CommandComponents;
using MacroCommandCompiler.Processors;
using ZalviVio;

namespace MacroCommandCompiler.Tokens
{
  class ValueToken : BaseToken
  {
    #region Fields

    /// <summary>
    /// The parent's command string split on '.', so "Eq.Filter2" gives ["Eq", "Filter2"]; it is
    /// filled only in the constructor.
    /// </summary>
    List<string> identifiers = new List<string>();

    #endregion Fields

    internal ValueToken(string cmd, BaseToken parentToken, Processor processor)
      : base(cmd, parentToken, processor)
    {
      this.TokenMode = CommandTokenType.PROPERTY;
      this.CommandId = parentToken.CommandId;
      // Requires a parent with a non-null CommandString.
      this.identifiers.AddRange(parentToken.CommandString.Split('.'));
    }

    internal bool HasFilters
    {
      get
      {
        // Only the second segment is checked, case-insensitively, so "Eq.Filter2" has filters and
        // "Filter.Gain" does not.
        if (identifiers.Count > 1 && identifiers[1].ToLower().Contains("filter"))
        {
          return true;
        }

        return false;
      }
    }

    internal bool IsFilterTypeToken
    {
      // A whole-word, case-insensitive match; CommandString must not be null.
      get { return this.CommandString.ToLower().Equals("filtertype"); }
    }

    internal string GetFilterId()
    {
      // The current enum name as text, for example "None", which GenerateFilters treats as no
      // filter selected.
      return this.FilterType.ToString();
    }

    internal override IEnumerable<ICmdViewModel> GetSuggestions()
    {
      //Clear the property list
      this.PropertyList.Clear();

      // For Set Ramp commands we need to store the property first.
      if (IsRamp && PropertyKeys.Count == 0)
      {
        // The value is empty rather than null, so PopulatePropertyValuesKeys starts a new pair
        // instead of filling this one.
        PropertyKeys.Add(new PropertyKeyPair(CommandString, ""));
      }

      IList<ICmdViewModel> ops = new List<ICmdViewModel>();

      // Location choices always come first, built from the parsed pairs and the parent's dotted
      // segments.
      ops = this.AddSuggestion(ops, this.GetLocationSuggestions(this.PropertyKeys, this.identifiers));

      // obtain the location data of the source
      this.SourceLocationData = ModelWalker.GetLocationData(this.RoomResource, this.LocationString, Kernel);
      if (SourceLocationData.HasLocation)
      {
        if (IsFilterLocation(SourceLocationData))
        {
          // Filter types are listed only when the parent path names a filter and this token's own
          // word is "filtertype".
          if (HasFilters && IsFilterTypeToken)
          {
            ops = this.AddSuggestion(ops, this.GenerateFilters(this.GetFilterId(), this.CommandString));
          }
          else if (this.PropertyKeys.Count > 0)
          {
            ops = this.AddSuggestion(ops, this.Gen_PropertyValueListSuggestions());
          }
          else if (!string.IsNullOrWhiteSpace(this.CommandString))
          {
            ops = this.AddSuggestion(ops, this.Get_PropertyKepPairSuggestions(new PropertyKeyPair(this.CommandString, null)));
          }
          else
          {
            ICmdViewModel btnSuggestions = this.GeneratePropertySuggestions();
            btnSuggestions.SetSelected(this.CommandString);
            ops = this.AddSuggestion(ops, btnSuggestions);
          }
        }
        else
        {
          if (this.PropertyKeys.Count > 0)
          {
            ops = this.AddSuggestion(ops, this.Gen_PropertyValueListSuggestions());
          }
          else if (!string.IsNullOrWhiteSpace(this.CommandString))
          {
            IEnumerable<ICmdViewModel> result = this.Get_PropertyKepPairSuggestions(new PropertyKeyPair(this.CommandString, null));
            // Use the property suggestions of the source location unless they are empty
            if (result != null && result.Count() > 0)
            {
              ops = this.AddSuggestion(ops, result);
            }
            else
            {
              ICmdViewModel btnSuggestions = this.GeneratePropertySuggestions();
              btnSuggestions.SetSelected(this.CommandString);
              ops = this.AddSuggestion(ops, btnSuggestions);
            }
          }
          else
          {
            ICmdViewModel btnSuggestions = this.GeneratePropertySuggestions();
            btnSuggestions.SetSelected(this.CommandString);
            ops = this.AddSuggestion(ops, btnSuggestions);
          }
        }
      }
      else
      {
        // When the location doesn't resolve, property names are offered for the raw
        // LocationString.
        ICmdViewModel objPropertySuggestions = this.GenerateObjectPropertySuggestions(this.CommandId, this.LocationString, null, true);
        ops = this.AddSuggestion(ops, objPropertySuggestions);
      }

      return ops;
    }

    internal override bool ParseToken(string cmd)
    {
      FilterTypes filterResult;
      // FilterParser runs only while no filter type is set. Once a type other than None is stored,
      // every later word becomes property data.
      if (HasFilters && FilterType == FilterTypes.None && FilterParser(cmd, out filterResult))
      {
        FilterType = filterResult;
      }
      else
      {
        PopulatePropertyValuesKeys(cmd);
      }

      return true;
    }

    private bool FilterParser(string cmd, out FilterTypes filterType)
    {
      // Only the part before the first comma is parsed, so "Peak,2" parses as Peak.
      // Integer text is never taken as a filter type.
      filterType = FilterTypes.None;
      int numericValue;
      // Enum.TryParse is called without ignoreCase, so this match is case-sensitive.
      if (!int.TryParse(cmd.Split(',')[0], out numericValue)
          && System.Enum.TryParse<FilterTypes>(cmd.Split(',')[0], out filterType))
      {
        return true;
      }

      // Accepted only on the filtertype word. It succeeds but leaves FilterType as None, so the
      // next word is again tried as a filter type.
      if (IsFilterTypeToken && cmd.ToLower() == "--none--")
      {
        filterType = FilterTypes.None;
        return true;
      }

      try
      {
        if (IsFilterTypeToken)
        {
          // A second lookup through EnumDescription.ValueOf; if it throws, the exception is logged
          // and the method returns false.
          filterType = EnumDescription.ValueOf<FilterTypes>(cmd);
          // A None result counts as failure here, unlike the "--none--" case above.
          if (filterType != FilterTypes.None)
          {
            return true;
          }
        }
      }
      catch (System.Exception ex)
      {
        MyDebug.WriteLine(nameof(ValueToken), nameof(FilterParser), ex.ToString());
      }

      return false;
    }

    private void PopulatePropertyValuesKeys(string cmd)
    {
      // With no pairs, no filter type and a CommandString of "Gain", the word "5" gives (Gain, 5).
      // The next word then starts (word, null), and the word after that fills its value.
      if (this.PropertyKeys.Count > 0 && PropertyKeys[PropertyKeys.Count - 1].Value == null)
      {
        this.PropertyKeys[this.PropertyKeys.Count - 1].Value = cmd;
      }
      else
      {
        // On the filtertype word, or once a filter type is set, the word becomes a name awaiting
        // its value.
        if (!IsFilterTypeToken && PropertyKeys.Count == 0 && FilterType == FilterTypes.None)
        {
          PropertyKeyPair keypair = new PropertyKeyPair(this.CommandString, cmd);
          this.PropertyKeys.Add(keypair);
        }
        else
        {
          PropertyKeyPair keypair = new PropertyKeyPair(cmd, null);
          this.PropertyKeys.Add(keypair);
        }
      }
    }

    /// <summary>
    /// GetSuggestions passes (GetFilterId(), CommandString), so filterType is the enum text and
    /// filter_id is this token's word.
    /// </summary>
    internal IEnumerable<ICmdViewModel> GenerateFilters(string filterType, string filter_id)
    {
      IList<ICmdViewModel> ops = new List<ICmdViewModel>();

      if (!string.IsNullOrWhiteSpace(filter_id))
      {
        ICmdViewModel filterSuggestions = GenerateObjectPropertySuggestions(this.CommandId, this.LocationString, this.PropertyList);
        filterSuggestions.SetSelected(filter_id);
        ops = this.AddSuggestion(ops, filterSuggestions);
      }


      // The lowercase word "filtertype" lands here and replaces ops, dropping the property list
      // added above. The exact word "FilterType" skips this branch and, since the text "None"
      // equals FilterTypes.None, reaches the final else, which appends instead.
      if (filterType.ToLower() == "none" && filter_id != "FilterType")
      {
        FilterType = FilterTypes.None;
        ops = new List<ICmdViewModel>(this.GenerateFilterTypes(FilterTypes.None, this.RoomResource, this.SourceLocationData, this.EditorPlatform));
      }
      else if (!string.IsNullOrWhiteSpace(filterType) && filterType != FilterTypes.None.ToString())
      {
        // Converts the text back to the enum and stores it, so later parses no longer try the word
        // as a filter type.
        FilterType = EnumDescription.ValueOf<FilterTypes>(filterType);
        ops = this.AddSuggestion(ops, this.GenerateFilterTypes(FilterType, this.RoomResource, this.SourceLocationData, this.EditorPlatform));
        if (this.PropertyKeys.Count > 0)
        {
          ops = this.AddSuggestion(ops, this.Gen_PropertyValueListSuggestions());
        }
        else
        {
          ops = this.AddSuggestion(ops, this.GenerateFilterPropertySuggestionsByFilterType(FilterType, PropertyList));
        }
      }
      else
      {
        ops = this.AddSuggestion(ops, this.GenerateFilterTypes(FilterTypes.None, this.RoomResource, this.SourceLocationData, this.EditorPlatform));
      }

      return ops;
    }

    /// <summary>
    /// Returns null when LocationString is blank, so callers pass null on to AddSuggestion.
    /// </summary>
    internal IEnumerable<ICmdViewModel> Gen_PropertyValueListSuggestions()
    {
      if (string.IsNullOrWhiteSpace(this.LocationString))
      {
        return null;
      }

      IList<ICmdViewModel> suggestions = new List<ICmdViewModel>();

      // Generate suggested property values from prior property name/value pairs.
      foreach (PropertyKeyPair pair in this.PropertyKeys)
      {
        IEnumerable<ICmdViewModel> objSuggestions = this.Get_PropertyKepPairSuggestions(pair);
        suggestions = this.AddSuggestion(suggestions, objSuggestions);
      }

      // Generate suggested property names if needed.
      Dictionary<TimpCmdNouns, ICommandCapability> commandCapabilities = this.EditorPlatform.GetCommandCapabilities(this.CommandId);

      // Only one kind of name list is added, chosen in this order: filter commands, then ramps,
      // then plain properties.
      if (IsSetFilter())
      {
        if (IsFilterType(FilterType) && HaveFilterLocation(LocationString))
        {
          suggestions = AddSuggestion(suggestions, GenerateFilterPropertySuggestionsByFilterType(FilterType, PropertyList));
        }
      }
      else if (IsRamp)
      {
        ICmdViewModel lastSuggestion = suggestions.LastOrDefault();
        // Ramp properties are offered only after the last value suggestion has a selection.
        if (lastSuggestion != null && lastSuggestion.HasSelection())
        {
          suggestions = AddSuggestion(suggestions, GeneratePropertySuggestionsFromList(GenerateRampProperties()));
        }
      }
      else if (suggestions.Count < 2 || commandCapabilities[TimpCmdNouns.Locations].AllowMultipleProperties)
      {
        // Reached when fewer than two suggestion sets exist, or when the Locations capability
        // allows multiple properties; that indexer is evaluated only in the second case.
        ICmdViewModel objPropertySuggestions = this.GenerateObjectPropertySuggestions(this.CommandId, this.LocationString, this.PropertyList);
        suggestions = this.AddSuggestion(suggestions, objPropertySuggestions);
      }

      return suggestions;
    }

    /// <summary>
    /// Adds a name once and skips blank names, so PropertyList stays free of duplicates.
    /// </summary>
    void AddToPropertyList(string propertyName)
    {
      if (!this.PropertyList.Contains(propertyName)
          && !string.IsNullOrWhiteSpace(propertyName))
      {
        this.PropertyList.Add(propertyName);
      }
    }
  }
}
