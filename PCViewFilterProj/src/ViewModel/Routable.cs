/*
 * Holds one routable type with an on/off state and a WPF Visibility, raising change notifications
 * when either is set so bound views refresh.
 */
using System.Windows;
using ViewModelSupport;
using RmrProtocol_V10;
using Common;

namespace PCViewFilterProj.ViewModel
{
    public class Routable : ViewModelBase
    {     
        private ERoutableType type;
        private bool state;
        private Visibility visibility;

        public Routable()
        {
        }
        public Routable(ERoutableType type, bool state)
        {
            this.type = type;
            this.state = state;
            this.visibility = Visibility.Visible;
        }

        /// <summary>
        /// Computed from type on every read.
        /// </summary>
        public string Name => Utahsystem.ChannelToCultureString(type);
        public ERoutableType Type => type;
        public bool State
        {
            get => state;
            set
            {
                state = value;
                RaisePropertyChanged(nameof(State));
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
                RaisePropertyChanged(nameof(Visibility));
            }
        }

        /// <summary>
        /// Copies type and state only; the two-argument constructor sets the copy's Visibility to
        /// Visible whatever this instance holds.
        /// </summary>
        internal Routable Clone()
        {
            return new Routable(type, state);
        }
    }
}
