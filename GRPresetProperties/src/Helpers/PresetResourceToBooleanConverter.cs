/*
 * Turns a resource list and a group name into a tri-state check value for that group's heading:
 * true when every matching resource is in the preset, null when only some are, and false when none
 * are or either input is missing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace GRPresetProperties.Helpers
{
	public class PresetResourceToBooleanConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			IEnumerable<ViewModel.PresetResourceVM> resources = values[0] as IEnumerable<ViewModel.PresetResourceVM>;
			string groupName = values[1] as string;

			if (resources != null && groupName != null)
			{
				IEnumerable<ViewModel.PresetResourceVM> group = resources.Where(c => c.GroupName.Equals(groupName));
				int included = group.Where(c => c.IncludedInPreset).Count();

				// An empty group counts 0 of 0, so it reads as true.
				if (included.Equals(group.Count()))
				{
					return true;
				}
				else if (included > 0)
				{
					return null;
				}
			}

			return false;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
