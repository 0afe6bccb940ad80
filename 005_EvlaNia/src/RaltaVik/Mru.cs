/*
 * Drives a DevExpress drop-down button listing recently used directories. Initialize links the
 * button to its popup container through button.Tag, and the container to its list box through
 * container.Tag. The other methods find the controls only through those tags, so Initialize must
 * run first. Each row holds a number, a tab and a path; Refresh moves a directory to the top and
 * reloads the rows, while Directories reads the paths back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;

namespace RaltaVik
{
    public class Mru
    {
        public static void Initialize(DropDownButton button, string[] list)
        {
            // Nothing is wired unless the drop-down control is a PopupControlContainer, and only
            // the first list box among its controls is used.
            PopupControlContainer container = button.DropDownControl as PopupControlContainer;
            if (container != null)
            {
                button.Tag = container;
                container.BeforePopup += lstMruContainer_BeforePopup;
                container.FormMinimumSize = System.Drawing.Size.Empty;

                foreach (Control control in container.Controls)
                {
                    ListBoxControl lst = control as ListBoxControl;
                    if (lst != null)
                    {
                        container.Tag = lst;
                        lst.ItemHeight = (new SimpleButton().Height * 7) / 8;
                        LoadMru(button, list);
                        return;
                    }
                }
            }
        }

        public static string[] Directories(DropDownButton button)
        {
            var directories = new List<string>();

            PopupControlContainer container = button.Tag as PopupControlContainer;
            if (container != null)
            {
                ListBoxControl lst = container.Tag as ListBoxControl;
                if (lst != null)
                    foreach (object item in lst.Items)
                        directories.Add((item as string)?.Split(new[] { '\t' })[1]);
            }

            return directories.ToArray();
        }

        public static string[] Refresh(DropDownButton button, string[] directories, string directory)
        {
            // The new directory goes first and later copies are skipped, so an existing entry
            // moves to the top. The result is capped at 50: for example, 60 distinct inputs keep
            // the new one plus the first 49 others.
            var mru = new List<string> { directory };

            foreach (string directoryMru in directories.Where(directoryMru => !mru.Contains(directoryMru)))
            {
                mru.Add(directoryMru);

                if (50 <= mru.Count)
                    break;
            }

            directories = mru.ToArray();
            LoadMru(button, directories);

            return directories;
        }

        static void LoadMru(DropDownButton button, string[] list)
        {
            PopupControlContainer container = button.Tag as PopupControlContainer;
            if (container != null)
            {
                ListBoxControl lst = container.Tag as ListBoxControl;
                if (lst != null)
                {
                    lst.Items.Clear();

                    // Missing directories are skipped, and numbering counts only shown rows, so
                    // ["a", missing, "b"] shows "1 a" and "2 b".
                    for (int i = 0, line = 0; i < list.Length; i++)
                        if (System.IO.Directory.Exists(list[i]))
                            lst.Items.Add(string.Format("{0}\t{1}", ++line, list[i]));
                }
            }

            // disable when empty
            button.DropDownControl = list.Length == 0 ? null : container;
        }

        static void lstMruContainer_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            PopupControlContainer container = sender as PopupControlContainer;
            if (container != null)
            {
                ListBoxControl lst = container.Tag as ListBoxControl;
                if (lst != null)
                {
                    lst.SelectedIndex = -1;

                    // calculate width
                    int width = 0;
                    foreach (string item in lst.Items)
                        width = Math.Max(width, (int)(global::System.Drawing.Graphics.FromHwnd(lst.Handle).MeasureString(item.Replace("\t", "  "), lst.Font).Width + 2.5f));

                    // calculate height
                    BaseListBoxViewInfo viewInfo = lst.GetViewInfo() as BaseListBoxViewInfo;
                    int height = lst.Items.Count * viewInfo.ItemHeight;
                    // Heights over 500 pixels are capped and widened by a scroll bar. For example,
                    // 30 rows of 20 pixels would be 600, so the popup is 500 high.
                    if (500 < height)
                    {
                        height = 500;
                        width += new DevExpress.XtraEditors.VScrollBar().Width + 2;
                    }

                    // constrain to screen
                    Screen screen = Screen.FromControl(lst);
                    global::System.Drawing.Size screenSize = new System.Drawing.Size(screen.WorkingArea.Width, screen.WorkingArea.Height);

                    // show mru - maximum width is a small margin off the screen
                    container.Size = new System.Drawing.Size(Math.Min(width + 5, screenSize.Width - 10), height);
                }
            }
        }
    }
}
