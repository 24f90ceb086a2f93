/*
 * Holds the display data for one routable component in the label list: its hardware address,
 * display name, routable type and the routable itself. All of these are set once in a constructor
 * and are read-only afterward.
 */
using Common;
using Common.Interfaces;
using static Common.Utahsystem;

namespace TNComponentGroupMgr.ViewModel
{
    public class ComponentLabel
    {
        // Constructors
        public ComponentLabel(IRoutable routable, string shortPartitionName, string hardwareAddress)
        {
            this.HardwareAddress = hardwareAddress;          
            // The short partition name is appended in parentheses after the routable's name, with
            // one space between them.
            this.Name = routable.Name + " ("  + shortPartitionName + ")";
            // CombinedName starts as a copy of Name, and nothing in this class changes it later.
            this.CombinedName = this.Name;

            // The routable's raw type value is cast to the RoutableType enum.
            this.RoutableType = (RoutableType)routable.RoutableType;
            this.Routable = routable;
        }

        /// <summary>
        /// In this variant the display name is just the routable's name, with no partition suffix.
        /// </summary>
        public ComponentLabel(IRoutable routable, string hardwareAddress)
        {
            this.HardwareAddress = hardwareAddress;          
            this.Name = routable.Name;
            this.CombinedName = this.Name;

            this.RoutableType = (RoutableType)routable.RoutableType;
            this.Routable = routable;
        }

        // Properties

        public string HardwareAddress { get; private set; }

        public string Name { get; private set; }

        public string CombinedName { get; private set; }

        public RoutableType RoutableType { get; private set; }

        public IRoutable Routable { get; private set; }
    }
}
