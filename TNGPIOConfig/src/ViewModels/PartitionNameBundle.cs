/*
 * Holds a partition name and a divider flag; it compares case-insensitively with bundles or plain
 * strings and gives dividers a parenthesized short suffix.
 */
using System;
using TNGPIOConfig.Utils;

namespace TNGPIOConfig.ViewModels {
    public struct PartitionNameBundle {
        readonly private string name;
        readonly private bool isDivider;

        public PartitionNameBundle(string name, bool isDivider) {
            this.name = name;
            this.isDivider = isDivider;
        }
        public string Name {
            get { return name; }
        }
        public string ShortName {
            get {
                // Non-dividers get an empty suffix, while dividers get " (text)" with a leading
                // space.
                if (isDivider)
                    return " (" + Name?.ToDividerShortText() + ")";
                else
                    return ""; }
        }
        public bool IsDivider {
            get { return isDivider; }
        }

        /// <summary>
        /// Equality ignores case and the divider flag, and any type other than a bundle or string
        /// returns false.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj is PartitionNameBundle) {
                if (((PartitionNameBundle)obj).Name.ToLower() == Name.ToLower())
                    return true;
            } else {
                if (obj is string str)
                    if (str.ToLower() == Name.ToLower())
                        return true;
            }

            return false;
        }

        public override string ToString() {
            return Name?.ToString();
        }

        /// <summary>
        /// Hashes the lowercased name so case variants match Equals; a null name hashes to 0.
        /// </summary>
        public override int GetHashCode() {
            return Name?.ToLower().GetHashCode() ?? 0;
        }
    }
}
