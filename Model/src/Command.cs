using Common;

namespace Model
{
	/// <summary>
	/// This is only an interface holder for debug. Not implemented. For use after the UI is done.
	/// </summary>
	public class Command : ModelNotifyChanged
	{
		#region Private Members

		private string _commandString;

		#endregion

		#region Construction and Initialization

		/// <summary>
		/// Stores the string as given. Null is accepted.
		/// </summary>
		public Command( string commandString )
		{
			_commandString = commandString;
		}

		#endregion

		public string CommandString
		{
			get
			{
				return _commandString;
			}
			// The setter raises no change notification, so bound views will not see updates made
			// here.
			set
			{
				if ( value != _commandString )
				{
					_commandString = value;
				}
			}
		}
	}
}
