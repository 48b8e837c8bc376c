using System;
using System.Collections.Generic;
using System.IO;
using IxvaRo.PreferenceManagement;
using Microsoft.Office.Tools.Ribbon;

namespace IxvaRo.TemplateManagement
{
    /// <summary>
    /// The recently used templates of one type, kept in the preference group
    /// "&lt;type&gt;\RecentlyUsed&lt;second&gt;" (second names a sub-group; "" is the type's own list).
    /// Value names "0" to "9" hold the full paths, most recent first (one digit each, so that the
    /// names' order is the list's order).
    /// </summary>
    public class TemplateManager
    {
        const int MaxRecentlyUsed = 10;

        readonly string groupName;

        public TemplateManager(TemplateType type, string second)
        {
            groupName = type.ToString() + @"\RecentlyUsed" + second;
        }

        /// <summary>Puts the template first in the list, once, keeping at most MaxRecentlyUsed entries.</summary>
        public void AddToRecentlyUsedList(string template)
        {
            List<string> templates = PreferenceManager.GetGroupValues(groupName) ?? new List<string>();
            templates.RemoveAll(t => string.Equals(t, template, StringComparison.OrdinalIgnoreCase));
            templates.Insert(0, template);

            Dictionary<string, string> values = new Dictionary<string, string>();
            for (int i = 0; i < templates.Count && i < MaxRecentlyUsed; i++)
            {
                values.Add(i.ToString(), templates[i]);
            }

            PreferenceManager.SaveGroupValues(groupName, values);
        }

        /// <summary>Fills the gallery with the list; a template no longer on disk fails when it is opened.</summary>
        public void RefreshGalleryItems(RibbonGallery gallery)
        {
            gallery.Items.Clear();
            foreach (string template in PreferenceManager.GetGroupValues(groupName) ?? new List<string>())
            {
                gallery.Items.Add(new RibbonDropDownItem { Label = Path.GetFileNameWithoutExtension(template), Tag = template });
            }
        }
    }
}
