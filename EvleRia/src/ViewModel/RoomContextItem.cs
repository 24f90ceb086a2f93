using System.Windows.Controls;

namespace EvleRia.ViewModel
{
    /// <summary>
    /// Contains the properties of an item in the room context combo box
    /// </summary>
    public class RoomContextItem
    {
        private string _name = string.Empty;
        public RoomContextItem(string name, uint id, bool isDefault = false)
        {
            this.Name = name;
            this.ID = id;
            this.IsDefault = isDefault;
        }

        /// <summary>
        /// Room context name/label for the combo box
        /// </summary>
        public string Name
        {
            get
            {
                // Brackets are added on every read, so _name keeps the plain name. A default item
                // "Lobby" displays as "[Lobby]". A null name with IsDefault displays as "[]".
                if (this.IsDefault)
                {
                    return string.Format("[{0}]", this._name);
                }

                return this._name;
            }
            private set
            {
                // Only the constructor sets the name, and IsDefault never changes afterwards, so
                // the displayed label stays fixed.
                this._name = value;
            }
        }

        /// <summary>
        /// Room context ID
        /// </summary>
        public uint ID { get; private set;}

        /// <summary>
        /// Determines if this room context is default
        /// </summary>
        public bool IsDefault { get; private set; }

    }
}
