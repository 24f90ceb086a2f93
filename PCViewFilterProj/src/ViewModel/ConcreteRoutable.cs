/*
 * Groups the routables of one device category into a single filter entry with a three-state
 * summary of which members are on. The constructor or Clone builds one Routable per protocol type,
 * hooks each one's State change to raise ThreeState on this entry, and keeps the list sorted by
 * Name. Setting ThreeState or IsAllActive writes the same state to every member, while the getters
 * derive all, some or none from ActiveRoutableTypes. Equals compares category and per-type states,
 * so two separately built entries with the same checks are equal.
 */
using RmrProtocol_V10;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ViewModelSupport;

namespace PCViewFilterProj.ViewModel
{
    /// <summary>
    /// Categories shown in the view filter; Microphone is 0, each later member counts up by one,
    /// and ConcreteTypeToCultureString has a case for every one of them.
    /// </summary>
    public enum ConcreteRoutableType
    {
        Microphone = 0,

        Output,

        ProcBlk,

        Fader,

        Telco,

        Voip,

        USB,

        Dante,

        Skype,

        Bluetooth,

        SRSubmix
    }

    public class ConcreteRoutable : ViewModelBase
    {
        private ConcreteRoutableType type;

        /// <summary>
        /// Member routables, each with a State callback registered on the owning instance; sorted
        /// by Name after construction or cloning.
        /// </summary>
        private List<Routable> routables;

        private Visibility visibility;

        /// <summary>
        /// Finds the member for a protocol type; First throws InvalidOperationException when this
        /// category has no member of that type.
        /// </summary>
        public Routable this[ERoutableType routable] => routables.First(x => x.Type == routable);

        public ConcreteRoutable()
        {
            routables = new List<Routable>();
            visibility = Visibility.Visible;
        }

        public ConcreteRoutable(ConcreteRoutableType type, List<ERoutableType> routables)
            : this()
        {
            this.type = type;

            foreach(ERoutableType routable in routables)
            {
                Routable newRoutable = new Routable(routable, true);

                // The lambda captures newRoutable, so a State change on any member raises
                // ThreeState on this entry.
                newRoutable.Register(nameof(Routable.State), () => RaiseThreeState(newRoutable));

                this.routables.Add(newRoutable);
            }

            // Sorting builds a new list after the callbacks are registered; the callbacks hold the
            // Routable objects rather than positions, so they still apply.
            this.routables = this.routables.OrderBy(x => x.Name).ToList();
        }

        private void RaiseThreeState(Routable routable)
        {
            RaisePropertyChanged(nameof(ThreeState));
        }

        public string Name => ConcreteTypeToCultureString();

        public ConcreteRoutableType Type => type;

        public List<Routable> Routables => routables;

        /// <summary>
        /// Recomputed on each read; for example, members A on, B off and C on give the types of A
        /// and C.
        /// </summary>
        public List<ERoutableType> ActiveRoutableTypes => routables.Where(routable => routable.State == true).
                                                                     Select(routable => routable.Type).
                                                                     ToList();

        public bool IsAnyActive => ActiveRoutableTypes.Count > 0;

        /// <summary>
        /// The getter never yields null, and an empty category counts as all active because 0 == 0.
        /// The setter reads value.Value, so it needs a non-null value.
        /// </summary>
        public bool? IsAllActive
        {
            get
            {
                return ActiveRoutableTypes.Count == Routables.Count;
            }
            set
            {
                for(int i = 0; i < routables.Count; ++i)
                {
                    routables[i].State = value.Value;
                }
            }
        }

        public bool IsFiltered
        {
            get
            {
                if (IsAllActive.HasValue && IsAllActive.Value == true)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Example: 3 members with 2 on gives IsAllActive false and IsAnyActive true, so null
        /// (indeterminate); 0 on gives false; 3 on gives true.
        /// </summary>
        public bool? ThreeState
        {
            get
            {
                if (IsAllActive == true)
                {
                    return true;
                }
                else if (IsAnyActive == true)
                {
                    return null;
                }

                return false;
            }
            set
            {
                IsAllActive = value;
                RaisePropertyChanged(nameof(ThreeState));
            }
        }

        public Visibility Visibility
        {
            get
            {
                return visibility;
            }
            set
            {
                visibility = value;
                // Every member gets the same Visibility; ForAll runs the assignments in parallel,
                // in no set order.
                routables.AsParallel().ForAll(x => x.Visibility = value);
            }
        }

        /// <summary>
        /// Clones each member and registers its State callback on the copy rather than on this
        /// instance, so changes to the copy notify only the copy's listeners.
        /// </summary>
        internal ConcreteRoutable Clone()
        {
            ConcreteRoutable conRoutable = new ConcreteRoutable();

            conRoutable.type = this.type;

            foreach(var item in this.routables)
            {
                var routable = item.Clone();

                routable.Register(nameof(Routable.State), () => conRoutable.RaiseThreeState(routable));

                conRoutable.Routables.Add(routable);
            }

            // Set after the members are added, so the setter pushes the visibility down to each
            // cloned member.
            conRoutable.Visibility = this.visibility;
            conRoutable.routables = conRoutable.routables.OrderBy(x => x.Name).ToList();

            return conRoutable;
        }

        /// <summary>
        /// Maps the category to its localized display label from the resource tables.
        /// </summary>
        private string ConcreteTypeToCultureString()
        {
            string type = "";

            switch(this.type)
            {
                case ConcreteRoutableType.Microphone:
                    type = Properties.Resources.FilterDlgMicrophone;
                    break;
                case ConcreteRoutableType.Output:
                    type = Properties.Resources.FilterDlgOutput;
                    break;
                case ConcreteRoutableType.ProcBlk:
                    type = Properties.Resources.FilterDlgProcBlock;
                    break;
                case ConcreteRoutableType.Fader:
                    type = Properties.Resources.FilterDlgFader;
                    break;
                case ConcreteRoutableType.Telco:
                    type = Properties.Resources.FilterDlgTelco;
                    break;
                case ConcreteRoutableType.Voip:
                    type = Properties.Resources.FilterDlgVoip;
                    break;
                case ConcreteRoutableType.USB:
                    type = Properties.Resources.FilterDlgUSB;
                    break;
                case ConcreteRoutableType.Dante:
                    type = Properties.Resources.ViewFilterDlgAllDantes;
                    break;
                case ConcreteRoutableType.Skype:
                    type = Properties.Resources.FilterDlgSkype;
                    break;
                case ConcreteRoutableType.Bluetooth:
                    type = Properties.Resources.FilterDlgBluetooth;
                    break;
                case ConcreteRoutableType.SRSubmix:
                    type = Common.Properties.Resources.UtahsystemCT2SRSubmix;
                    break;

            }

            return type;
        }

        /// <summary>
        /// Entries are equal when category, number of active members and each member's State match
        /// by type; each type here must exist in the other entry for the indexer to find it.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is ConcreteRoutable)
            {
                ConcreteRoutable concreteRoutable = obj as ConcreteRoutable;

                if (concreteRoutable.Type != this.Type ||
                    concreteRoutable.ActiveRoutableTypes.Count != this.ActiveRoutableTypes.Count)
                {
                    return false;
                }

                foreach (var item in Routables)
                {
                    if (item.State != concreteRoutable[item.Type].State)
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }
    }
}
