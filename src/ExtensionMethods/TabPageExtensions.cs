using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

namespace ExtensionMethods
{
    public static class TabPageExtensions
    {
        /// <summary>
        /// Test whether the TabPage object is visible.
        /// </summary>
        /// <param name="tabPage"></param>
        /// <returns>True if visible, False otherwise</returns>
        public static bool IsVisible(this TabPage tabPage)
        {
            // A page that is not attached to any parent counts as hidden.
            if(tabPage.Parent == null)
            {
                return false;
            }

            if(tabPage.Parent.Contains(tabPage))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Hides the tab page
        /// This function actually removes the page
        /// </summary>
        /// <param name="tabPage"></param>
        public static void HidePage(this TabPage tabPage)
        {
            ((TabControl)tabPage.Parent).TabPages.Remove(tabPage);
        }


        /// <summary>
        /// Shows the page
        /// This function actually adds the page back at the end of the tab control
        /// </summary>
        /// <param name="tabPage"></param>
        public static void ShowPageInTabControl(this TabPage tabPage, TabControl parent)
        {
            // Appends the page at the end, so the original tab order is not restored.
            parent.TabPages.Add(tabPage);
        }
    }

}
