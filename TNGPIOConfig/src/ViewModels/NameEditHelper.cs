/*
 * Validates a new name for a GPIO pin and reports the result through IDataErrorInfo. The typed
 * text is kept in tempName and is committed to pinNameString only when it passes validation or
 * equals the committed name. Errors are stored in a per-property dictionary, and the indexer joins
 * them with line breaks. Error always returns an empty string, so only the per-property messages
 * reach the view.
 */
using Common;
using Common.Properties;
using Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using ViewModelSupport;

namespace TNGPIOConfig.ViewModels
{
	public class NameEditHelper : ViewModelBase, IDataErrorInfo
	{
		private readonly GPIOPin gPIOPin;
		private readonly Kernel kernel;
		private readonly Dictionary<string, List<string>> errors;

		private string pinNameString;
		private string tempName;

		public NameEditHelper(GPIOPin gPIO, Kernel kernel)
		{
			this.gPIOPin = gPIO;
			pinNameString = gPIO.Name;
			this.kernel = kernel;

			errors = new Dictionary<string, List<string>>();
		}

		public string PinNameString
		{
			get
			{
				// While errors exist, the getter returns the rejected text instead of the
				// committed name, so the field keeps what the user typed next to the error.
				if (string.IsNullOrWhiteSpace(this["PinNameString"]) || string.IsNullOrEmpty(this["PinNameString"]))
				{
					return pinNameString;
				}
				else
				{
					return tempName;
				}
			}
			set
			{
				tempName = value;

				// ValidatePinName always runs first, and re-entering the committed name then
				// clears every error even if that name was just flagged, for example as already in
				// use.
				if (ValidatePinName(value) || pinNameString == value)
				{
					pinNameString = value;
					errors.Clear();
					RaisePropertyChanged("PinNameString");
				}
			}
		}

		public string Error => "";

		private bool ValidatePinName(string value)
		{
			bool canAccept = true;

			List<string> objectNameList = new List<string>();
			Regex regex = new Regex(new UtahsystemRegex().GENERIC_NAME_REGEX);


			// Check characters againt regex to ensure valid.
			if (!regex.IsMatch(value))
			{
				AddError("PinNameString", Resources.NameValInvalidChars, false);
				canAccept = false;
			}
			else
			{
				RemoveError("PinNameString", Resources.NameValInvalidChars);
			}

			objectNameList = kernel.GetAllObjectNames();

			// Empty or whitespace names are reported as non-unique, and the comparison ignores
			// case, so "Pin1" clashes with an existing "PIN1". Both checks always run, so both
			// errors can appear together.
			if (string.IsNullOrWhiteSpace(value) || objectNameList.Select(r => r.ToLowerInvariant()).Contains(value.ToLowerInvariant()))
			{
				AddError("PinNameString", Resources.NonUniqueName, false);
				canAccept = false;
			}
			else
			{
				RemoveError("PinNameString", Resources.NonUniqueName);
			}

			return canAccept;
		}

		public void AddError(string propertyName, string error, bool isWarning)
		{
			if (!errors.ContainsKey(propertyName))
				errors[propertyName] = new List<string>();

			if (!errors[propertyName].Contains(error))
			{
				if (isWarning) errors[propertyName].Add(error);
				else errors[propertyName].Insert(0, error);
			}
		}

		public void RemoveError(string propertyName, string error)
		{
			if (errors.ContainsKey(propertyName) && errors[propertyName].Contains(error))
			{
				errors[propertyName].Remove(error);
				if (errors[propertyName].Count == 0)
					errors.Remove(propertyName);
			}
		}

		public string this[string propertyName]
		{
			get
			{
				if (errors.ContainsKey(propertyName))
					return string.Join(Environment.NewLine, errors[propertyName]);
				return null;
			}
		}
	}
}
