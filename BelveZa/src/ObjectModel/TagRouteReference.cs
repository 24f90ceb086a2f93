/*
 * A view-model for one tag or route reference, holding a tooltip, visibility flags and a
 * FlowTagVM. Each setter stores its value and then raises a change notification under the
 * property's name. Setting IsShowedRoute also sets IsShowedTag to the opposite value. Setting
 * IsShowedTag directly leaves IsShowedRoute alone, so both can end up equal.
 */
using BelveZa.ChannelViewModel;
using BelveZa.ViewModel;

namespace BelveZa.ObjectModel {
    public class TagRouteReference : SimpleViewModelBase {
        private string _tooltip = null;
        private bool _isShowedTag = default(bool);
        private FlowTagVM _tagData = null;

        public TagRouteReference() {
            // TagData starts as an empty FlowTagVM, so bindings see a non-null object until a
            // caller assigns null.
            this._tagData = new FlowTagVM();
        }

        public string Tooltip {
            get {
                return this._tooltip;
            }
            set {
                this._tooltip = value;
                RaisePropertyChanged("Tooltip");
            }
        }

        /// <summary>
        /// The defaults show the route and hide the tag, which matches the opposite pairing
        /// enforced by IsShowedRoute.
        /// </summary>
        private bool _isShowed = true;
        public bool IsShowed {
            get {
                return this._isShowed;
            }
            set {
                this._isShowed = value;
                RaisePropertyChanged("IsShowed");
            }
        }

        private bool _isShowedRoute = true;
        public bool IsShowedRoute {
            get {
                return this._isShowedRoute;
            }
            set {
                this._isShowedRoute = value;
                // IsShowedTag raises its own notification here, before IsShowedRoute does; for
                // example, IsShowedRoute = false makes IsShowedTag true.
                this.IsShowedTag = !this._isShowedRoute;
                RaisePropertyChanged("IsShowedRoute");
            }
        }

        public bool IsShowedTag {
            get {
                return this._isShowedTag;
            }
            set {
                this._isShowedTag = value;
                RaisePropertyChanged("IsShowedTag");
            }
        }

        public FlowTagVM TagData {
            get {
                return this._tagData;
            }
            set {
                this._tagData = value;
                RaisePropertyChanged("TagData");
            }
        }
    }
}
