/*
 * Supplies bindable text describing a checklist item: a header, a window title built from it, and
 * body text looked up in the project's string resources by key, falling back to the header when
 * that key has no entry.
 */
using ConsoleChecklist.Properties;
using Model;
using System;
using ViewModelSupport;

namespace ConsoleChecklist.ViewModel
{
    /// <summary>
    /// For a description of a CheckListObject when viewing things.
    /// </summary>
    public class DescriptionVM : ViewModelBase
    {
        private String header;
        private String contentKey;

        public DescriptionVM()
        {
            header = "";
            contentKey = "";
        }

        /// <summary>
        /// The second argument is a resource key, not display text; Content resolves it.
        /// </summary>
        public DescriptionVM(String header, String content) : this()
        {
            this.header = header;
            this.contentKey = content;
        }

        /// <summary>
        /// With header "Run", the title is "Run", a space, then the localized DescriptionText.
        /// </summary>
        public String WindowTitle
        {
            get
            {
                return Header + " " + ConsoleChecklist.Properties.Resource.DescriptionText;
            }
        }

        public String Header
        {
            get
            {
                return header;
            }
        }

        /// <summary>
        /// Use this during binding operations.
        /// </summary>
        public String ContentKey
        {
            get
            {
                return contentKey;
            }
        }

        public String Content
        {
            get
            {
                // GetString gives null when the resources have no entry for the key, which selects
                // the header below.
                String content = ConsoleChecklist.Properties.Resource.ResourceManager.GetString(ContentKey);

                //!!! Couldn't find in Resources; default is to use
                //the object self-description.
                if (content != null)
                {
                    return content;
                }
                else
                {
                    return header;
                }
               
            }
        }
    }
}
