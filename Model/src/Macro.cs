using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;
using RmrProtocol_V10;

namespace Model
{
    /// <summary>
    /// A named list of commands of a room, each kept as its text, its binary command and that
    /// command's XML, the three lists index for index. It converts to and from CMacro, whose
    /// command strings hold the text.
    /// </summary>
    public class Macro
    {
        private string _hash;

        public Macro()
        {
            Name = string.Empty;
            Description = string.Empty;
            Commands = new ObservableCollection<string>();
            BinaryCommands = new ObservableCollection<CCommand>();
            XmlCommands = new ObservableCollection<XElement>();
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
                AddCommand(i < strings.Length ? strings[i].CmdString : string.Empty, i < binaries.Length ? new CCommand(binaries[i]) : null);
            }
        }

        public Macro(Macro other) : this()
        {
            Name = other.Name;
            MacroId = other.MacroId;
            SubroomID = other.SubroomID;
            Description = other.Description;
            for (int i = 0; i < other.Commands.Count; i++)
            {
                Commands.Add(other.Commands[i]);
                BinaryCommands.Add(other.BinaryCommands[i]);
                XmlCommands.Add(other.XmlCommands[i]);
            }
        }

        public string Name { get; set; }

        public uint MacroId { get; set; }

        public uint SubroomID { get; set; }

        public string Description { get; set; }

        public ObservableCollection<string> Commands { get; set; }

        public ObservableCollection<CCommand> BinaryCommands { get; set; }

        public ObservableCollection<XElement> XmlCommands { get; set; }

        public int CommandCount { get { return Commands.Count; } }

        public void SetMacroId(uint macroId, string name)
        {
            MacroId = macroId;
            Name = name;
        }

        /// <summary>
        /// A new command row, empty until it is edited.
        /// </summary>
        public void AddCommand()
        {
            AddCommand(string.Empty);
        }

        public void AddCommand(string command, CCommand binaryCommand = null)
        {
            binaryCommand = binaryCommand ?? new CCommand();
            XElement xmlCommand = new XElement(XName.Get("cmd"));
            if (binaryCommand.CmdLength > 0)
            {
                binaryCommand.ToXml(ref xmlCommand);
            }
            Commands.Add(command);
            BinaryCommands.Add(binaryCommand);
            XmlCommands.Add(xmlCommand);
        }

        /// <summary>
        /// A recorded command packet as a new row at the index; its text is empty until an editor
        /// writes it.
        /// </summary>
        public void AddCommand(C1Packet.SPacket packet, int index)
        {
            byte[] data = C1Packet.PacketToByteArray(packet);
            CCommand binaryCommand = new CCommand { CmdID = packet.Payload.Header.PayloadType, Cmd = data, CmdLength = (uint)data.Length };
            XElement xmlCommand = new XElement(XName.Get("cmd"));
            binaryCommand.ToXml(ref xmlCommand);
            Commands.Insert(index, string.Empty);
            BinaryCommands.Insert(index, binaryCommand);
            XmlCommands.Insert(index, xmlCommand);
        }

        /// <summary>
        /// The macro's last binary command, or null when it has none.
        /// </summary>
        public CCommand GetLastCommand()
        {
            return BinaryCommands.LastOrDefault();
        }

        public void RemoveCommand(int index)
        {
            Commands.RemoveAt(index);
            BinaryCommands.RemoveAt(index);
            XmlCommands.RemoveAt(index);
        }

        /// <summary>
        /// Swaps the command at the index with the one after it (down) or before it (up).
        /// </summary>
        public void MoveCommand(int index, bool down)
        {
            int other = down ? index + 1 : index - 1;
            Commands.Move(index, other);
            BinaryCommands.Move(index, other);
            XmlCommands.Move(index, other);
        }

        /// <summary>
        /// The names of the macros this macro runs ("run Macro name").
        /// </summary>
        public IEnumerable<string> GetRunMacroCommands()
        {
            return Commands.Select(RunMacroName).Where(name => name != null).ToList();
        }

        /// <summary>
        /// The indexes of the commands that run the named macro.
        /// </summary>
        public IEnumerable<int> GetRunMacroCommands(string macroName)
        {
            return Enumerable.Range(0, Commands.Count).Where(i => RunMacroName(Commands[i]) == macroName).ToList();
        }

        /// <summary>
        /// True while the commands are as they were when the hash was last taken: a macro read
        /// from a file has none, so it is checked once before it is trusted.
        /// </summary>
        public bool IsHashValid()
        {
            return _hash != null && _hash == ComputeHash();
        }

        public void UpdateHash()
        {
            _hash = ComputeHash();
        }

        internal CMacro GetRmrObject()
        {
            return new CMacro
            {
                Name = Name,
                ID = MacroId,
                SubroomID = SubroomID,
                Description = Description,
                CommandStrings = Commands.Select((text, i) => new CCommandString { ID = (uint)i, CmdString = text }).ToArray(),
                BinaryCommands = BinaryCommands.ToArray(),
            };
        }

        public override string ToString()
        {
            return Name;
        }

        private static string RunMacroName(string command)
        {
            string[] words = (command ?? string.Empty).Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            return words.Length == 3 && words[0] == "run" && words[1] == "Macro" ? words[2] : null;
        }

        private string ComputeHash()
        {
            return string.Join("\n", Commands.Select((text, i) => text + "\t" + System.BitConverter.ToString(BinaryCommands[i].Cmd ?? new byte[0])));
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
