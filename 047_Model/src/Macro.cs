using System.Collections.Generic;
using System.Linq;
using RmrProtocol_V10;

namespace Model
{
    /// <summary>
    /// A named list of commands of a room, each kept as its text and as its binary command. It
    /// converts to and from CMacro, whose command strings hold the text as their names.
    /// </summary>
    public class Macro
    {
        public Macro()
        {
            Name = string.Empty;
            Description = string.Empty;
            Commands = new List<string>();
            BinaryCommands = new List<CCommand>();
        }

        public Macro(CMacro cMacro) : this()
        {
            Name = cMacro.Name;
            MacroId = cMacro.ID;
            SubroomID = cMacro.SubroomID;
            Description = cMacro.Description;
            CCommandString[] strings = cMacro.CommandStrings ?? new CCommandString[0];
            CCommand[] binaries = cMacro.BinaryCommands ?? new CCommand[0];
            for (int i = 0; i < System.Math.Max(strings.Length, binaries.Length); i++)
            {
                Commands.Add(i < strings.Length ? strings[i].Name : string.Empty);
                BinaryCommands.Add(i < binaries.Length ? new CCommand(binaries[i]) { Cmd = binaries[i].Cmd } : new CCommand());
            }
        }

        public Macro(Macro other) : this()
        {
            Name = other.Name;
            MacroId = other.MacroId;
            SubroomID = other.SubroomID;
            Description = other.Description;
            Commands.AddRange(other.Commands);
            BinaryCommands.AddRange(other.BinaryCommands);
        }

        public string Name { get; set; }

        public uint MacroId { get; set; }

        public uint SubroomID { get; set; }

        public string Description { get; set; }

        public List<string> Commands { get; private set; }

        public List<CCommand> BinaryCommands { get; private set; }

        public int CommandCount { get { return Commands.Count; } }

        public void AddCommand(string command, CCommand binaryCommand = null)
        {
            Commands.Add(command);
            BinaryCommands.Add(binaryCommand ?? new CCommand());
        }

        public void RemoveCommand(int index)
        {
            Commands.RemoveAt(index);
            BinaryCommands.RemoveAt(index);
        }

        internal CMacro GetRmrObject()
        {
            return new CMacro
            {
                Name = Name,
                ID = MacroId,
                SubroomID = SubroomID,
                Description = Description,
                CommandStrings = Commands.Select((text, i) => new CCommandString { ID = (uint)i, Name = text }).ToArray(),
                BinaryCommands = BinaryCommands.ToArray(),
            };
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// The macros of a room; IDs are unique within it.
    /// </summary>
    public class MacroContainer : List<Macro>
    {
        public void AddMacro(Macro macro)
        {
            if (!ContainsMacro(macro.MacroId))
            {
                Add(macro);
            }
        }

        public void RemoveMacro(Macro macro)
        {
            RemoveAll(m => m.MacroId == macro.MacroId);
        }

        public bool ContainsMacro(uint macroID)
        {
            return this.Any(m => m.MacroId == macroID);
        }

        /// <summary>
        /// One past the highest ID held, 1 for an empty container.
        /// </summary>
        public uint GetNextId()
        {
            return Count == 0 ? 1 : this.Max(m => m.MacroId) + 1;
        }

        public Macro FindMacro(string macroName)
        {
            return this.FirstOrDefault(m => m.Name == macroName);
        }
    }
}
