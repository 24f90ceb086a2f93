/*
 * Keeps channel templates in memory, grouped first by routable type and then by template name, and
 * converts between that form and a protocol library that stores them as a flat array. The loading
 * constructor wraps each stored template, and getRoomRObject writes the current set back into the
 * same library object. Each held template is subscribed to a handler that re-keys it when its name
 * changes. Dispose removes those subscriptions.
 */
namespace RoomRWrappers
{
    using static Common.Utahsystem;
    using RoomRWrappers.Interfaces;
    using RmrProtocol_V10;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class WChannelTemplateLibrary : IDisposable
    {
        private CChannelTemplateLibrary _channelTemplateLib;
        /// <summary>
        /// The outer key is the routable type and the inner key is the template name, so a name
        /// need be unique only within its type.
        /// </summary>
        private Dictionary<RoutableType, Dictionary<string, WChannelTemplate>> _channelTemplates;

        /// <summary>
        /// Dictionary.Add throws if two stored templates share both type and name, so a library
        /// holding such a pair cannot be loaded.
        /// </summary>
        public WChannelTemplateLibrary(CChannelTemplateLibrary channelTempLib)
        {
            this._channelTemplates = new Dictionary<RoutableType, Dictionary<string, WChannelTemplate>>();
            foreach (CChannelTemplate template in channelTempLib.ChannelTemplate)
            {
                WChannelTemplate item = new WChannelTemplate(template);
                if (!this._channelTemplates.ContainsKey(item.RoutableType))
                {
                    this._channelTemplates.Add(item.RoutableType, new Dictionary<string, WChannelTemplate>());
                }
                // Every template held here is subscribed for renames, so a rename re-keys it.
                item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this._editTemplate_PropertyChanged);
                this._channelTemplates[item.RoutableType].Add(item.Name, item);
            }
            this._channelTemplateLib = channelTempLib;
        }

        /// <summary>
        /// Starts with an empty map and a new protocol library, which later additions fill.
        /// </summary>
        public WChannelTemplateLibrary()
        {
            this._channelTemplates = new Dictionary<RoutableType, Dictionary<string, WChannelTemplate>>();
            this._channelTemplateLib = new CChannelTemplateLibrary();
        }

        public void Dispose()
        {
            foreach (RoutableType type in this._channelTemplates.Keys)
            {
                foreach (WChannelTemplate template in this._channelTemplates[type].Values)
                {
                    template.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this._editTemplate_PropertyChanged);
                }
            }
        }

        /// <summary>
        /// Returns null for an unknown type or name instead of throwing.
        /// </summary>
        public WChannelTemplate GetChannelTemplate(RoutableType type, string templateName)
        {
            if (!this.TemplateExists(type, templateName))
            {
                return null;
            }
            return this._channelTemplates[type][templateName];
        }

        /// <summary>
        /// Refuses a duplicate: when the name is already taken within that type, it returns false
        /// and leaves the existing template in place.
        /// </summary>
        public bool AddChannelTemplate(IWPropertyChannel propChannel, string templateName, string description)
        {
            if (this.TemplateExists(propChannel.RoutableType, templateName))
            {
                return false;
            }
            if (!this._channelTemplates.ContainsKey(propChannel.RoutableType))
            {
                this._channelTemplates.Add(propChannel.RoutableType, new Dictionary<string, WChannelTemplate>());
            }
            WChannelTemplate item = new WChannelTemplate(propChannel, templateName, description);
            item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this._editTemplate_PropertyChanged);
            this._channelTemplates[propChannel.RoutableType].Add(templateName, item);
            return true;
        }

        /// <summary>
        /// Unlike the overload above, a template with the same type and name replaces the one
        /// already held, and the result is always true.
        /// </summary>
        public bool AddChannelTemplate(WChannelTemplate channelTemplate)
        {
            if (!this._channelTemplates.ContainsKey(channelTemplate.RoutableType))
            {
                this._channelTemplates.Add(channelTemplate.RoutableType, new Dictionary<string, WChannelTemplate>());
            }
            if (this.TemplateExists(channelTemplate.RoutableType, channelTemplate.Name))
            {
                this.DeleteChannelTemplate(channelTemplate.RoutableType, channelTemplate.Name);
            }
            channelTemplate.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this._editTemplate_PropertyChanged);
            this._channelTemplates[channelTemplate.RoutableType].Add(channelTemplate.Name, channelTemplate);
            return true;
        }

        public void DeleteChannelTemplate(RoutableType type, string channelTemplateName)
        {
            if (this._channelTemplates.ContainsKey(type) && this._channelTemplates[type].ContainsKey(channelTemplateName))
            {
                this._channelTemplates[type].Remove(channelTemplateName);
            }
        }

        /// <summary>
        /// Returns a new list, so changing the list does not alter the library; an unknown type
        /// gives null, not an empty list.
        /// </summary>
        public List<WChannelTemplate> GetTemplatesByType(RoutableType eDataType)
        {
            if (this._channelTemplates.ContainsKey(eDataType))
            {
                return this._channelTemplates[eDataType].Values.ToList<WChannelTemplate>();
            }
            return null;
        }

        public bool TemplateExists(RoutableType type, string channelTemplateName)
        {
            return (this._channelTemplates.ContainsKey(type) && this._channelTemplates[type].ContainsKey(channelTemplateName));
        }

        /// <summary>
        /// Joins the per-type groups in dictionary enumeration order, and getRoomRObject uses that
        /// same order for the array.
        /// </summary>
        public List<WChannelTemplate> GetAllTemplates()
        {
            List<WChannelTemplate> list = new List<WChannelTemplate>();
            foreach (RoutableType type in this._channelTemplates.Keys)
            {
                list.AddRange(this._channelTemplates[type].Values);
            }
            return list;
        }

        /// <summary>
        /// Rebuilds the array from the wrappers on every call, so edits made through them reach the
        /// returned library. That library is the same instance that was passed in or created.
        /// </summary>
        public CChannelTemplateLibrary getRoomRObject()
        {
            List<WChannelTemplate> allTemplates = this.GetAllTemplates();
            // With no templates the stored array is replaced by an empty one.
            if (allTemplates.Count > 0)
            {
                this._channelTemplateLib.ChannelTemplate = new CChannelTemplate[allTemplates.Count];
                int num = 0;
                foreach (WChannelTemplate template in allTemplates)
                {
                    this._channelTemplateLib.ChannelTemplate[num++] = template.GetRoomRObject();
                }
            }
            else
            {
                this._channelTemplateLib.ChannelTemplate = new CChannelTemplate[0];
            }
            return this._channelTemplateLib;
        }

        /// <summary>
        /// Fires for any property change, but acts only on a rename. When it runs, the sender
        /// already holds its new name, so the search looks for the entry whose value carries that
        /// name, and that entry's key is still the old one. For example, renaming "A" to "B" finds
        /// key "A", removes that entry and adds it back under "B".
        /// </summary>
        private void _editTemplate_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Name")
            {
                string key = (from pair in this._channelTemplates[((WChannelTemplate) sender).RoutableType]
                    where pair.Value.Name == ((WChannelTemplate) sender).Name
                    select pair.Key).FirstOrDefault<string>();
                // A null or empty key means no entry matched, so there is nothing to move.
                if (!string.IsNullOrEmpty(key))
                {
                    WChannelTemplate item = this._channelTemplates[((WChannelTemplate) sender).RoutableType][key];
                    this._channelTemplates[((WChannelTemplate) sender).RoutableType].Remove(key);
                    this._channelTemplates[((WChannelTemplate) sender).RoutableType].Add(item.Name, item);
                }
            }
        }
    }
}
