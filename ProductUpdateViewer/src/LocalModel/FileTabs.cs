using ProductUpdate.LocalModel;
using System.Collections.Generic;

namespace ProductUpdateViewer.LocalModel {
    /// <summary>Groups files under a family name.</summary>
    public class FileTabs {
        /// <summary>Gets or sets the name of the family these files are grouped under.</summary>
        public string FamilyName { get; set; }
        /// <summary>Gets or sets the IEnumerable of file details grouped under this name.</summary>
        public IEnumerable<File> Details { get; set; }
    }
}
