/*
 * Carries a navigation command, plus an optional text argument, as a navigation item's payload;
 * the values are fixed at construction and read-only afterward.
 */
using System;
using SDAppMain.Interfaces;
using SDAppMain.Enumerations;

namespace SDAppMain.NavigationModel
{
    public class CommandPayload : ICommandPayload
    {
        #region Constructors
        public CommandPayload(ENavigationCommand navCommand)
        {
            _navCommand = navCommand;
        }

        /// <summary>
        /// Chains to the one-argument constructor. Without a string, CommandString stays empty
        /// rather than null.
        /// </summary>
        public CommandPayload(ENavigationCommand navCommand, string commandString)
            : this(navCommand)
        {
            _commandString = commandString;
        }


        #endregion

        #region Properies
        public ENavigationCommand NavCommand { get { return _navCommand; } }
        public EPayloadType PayloadType { get { return _payloadType; } }
        public string CommandString { get { return _commandString; } }
        #endregion

        #region Fields

        ENavigationCommand _navCommand;
        EPayloadType _payloadType;
        string _commandString = String.Empty;
        #endregion

    }
}
