using System.Globalization;
using System.Windows.Controls;
using FlowView.FVCommon;

namespace FlowView.ChannelView
{
    /// <summary>
    /// The rule of a group's label while it is edited: the text's own faults (blank, characters,
    /// length, a device's name in it), as the flow's name rule finds them; whether the name is
    /// unique is the rename's check.
    /// </summary>
    public class ChannelEditErrorRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string text = value as string ?? string.Empty;
            return FVChannelNameValidationRule.GetInstance().Validate(text, text.ToLowerInvariant(), null, cultureInfo);
        }
    }
}
