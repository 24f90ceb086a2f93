using System.Reflection;
using Model;

namespace MacroCommandCompiler.CommandComponents
{
    /// <summary>
    /// The name of a macro, preset or other item a command refers to.
    /// </summary>
    public class IdLeaf : BaseLeaf
    {
        public IdLeaf(string name)
            : base(name, CommandTokenType.ID)
        {
        }
    }

    /// <summary>
    /// A group of channels, named where a single channel could stand.
    /// </summary>
    public class GroupLeaf : BaseLeaf
    {
        public GroupLeaf(string name)
            : base(name, CommandTokenType.GROUP)
        {
        }
    }

    /// <summary>
    /// A property of an object; from a PropertyInfo its name is the property's and its display
    /// name the one the property declares for display.
    /// </summary>
    public class PropertyLeaf : BaseLeaf
    {
        public PropertyLeaf(string name)
            : base(name, CommandTokenType.PROPERTY)
        {
        }

        public PropertyLeaf(PropertyInfo info)
            : this(info.Name)
        {
            DisplayName = ReflectionHelpers.GetDisplayName(info);
        }
    }

    /// <summary>
    /// A text the editor shows in place of choices, such as why there are none.
    /// </summary>
    public class MessageLeaf : BaseLeaf
    {
        public MessageLeaf(string message)
            : base(message, CommandTokenType.MESSAGE)
        {
        }

        public string Message
        {
            get { return _name; }
        }
    }

    /// <summary>
    /// The kind of crosspoint a route sets.
    /// </summary>
    public class RouteTypeLeaf : BaseLeaf
    {
        public RouteTypeLeaf(string name)
            : base(name, CommandTokenType.ROUTETYPE)
        {
        }
    }

    /// <summary>
    /// A preset (audio configuration) of a subroom.
    /// </summary>
    public class AudioConfigLeaf : BaseLeaf
    {
        public AudioConfigLeaf(string name, uint id, string roomName, uint subroomId)
            : base(name, CommandTokenType.AUDIOCONFIG)
        {
            ID = id;
            RoomName = roomName;
            SubroomID = subroomId;
        }

        public uint ID { get; private set; }

        public string RoomName { get; private set; }

        public uint SubroomID { get; private set; }
    }

    /// <summary>
    /// The word after a command that says what it acts on, such as route.
    /// </summary>
    public class CmdNoun : BaseLeaf
    {
        public CmdNoun(string name, CommandTokenType tokenType)
            : base(name, tokenType)
        {
        }
    }
}
