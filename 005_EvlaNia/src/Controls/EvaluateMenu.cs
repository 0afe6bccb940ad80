/*
 * Builds two matching option menus from an EvaluateText evaluator, one a bar popup for a button
 * and one a "Modify" submenu for a right-click menu, and passes Evaluate, Normalize and Localize
 * on to that evaluator, returning empty results when none is set. Options are walked in order, and
 * each option's Menu array gives the path of nested submenus it sits under. A submenu at a level
 * is reused while consecutive options give the same caption there, and a new one replaces it when
 * the caption changes. A separator option makes the next created submenu or button start a new
 * group.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.Utils.Menu;
using System.Collections.Generic;
using EvlaNia.Evaluate;
using EvlaNia.Text;
using System.ComponentModel;

namespace EvlaNia.Controls
{
    public class EvaluateMenu : Component
    {
        private IContainer components;

        public EvaluateText Evaluator { get; set; }

        public EvaluateMenu()
        {
            InitializeComponent();
        }

        public EvaluateMenu(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Returns null and sets the out submenu to null when there is no bar manager or evaluator.
        /// Otherwise it sets the evaluator's Syntax as a side effect before reading its options, so
        /// the options it builds from follow that syntax.
        /// </summary>
        public PopupMenu CreatePopupMenu(BarManager barManager, ItemClickEventHandler menuClick,
            EventHandler menuRightClick, out DXSubMenuItem popupMenuRightClick,
            EvaluateText.SyntaxType syntax, List<string[]> fieldNames)
        {
            if (barManager == null || Evaluator == null)
            {
                popupMenuRightClick = null;
                return null;
            }

            // Screen tips in menus are turned on so that each option's Hint shows as a super tip
            // on hover.
            barManager.ShowScreenTipsInMenus = true;
            barManager.ToolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;

            Evaluator.Syntax = syntax;
            var popupMenuButton = new PopupMenu(barManager);
            // Slot m of each array holds the submenu currently open at nesting level m, which
            // allows seven levels; the bar and right-click arrays are kept in step.
            var previousBarMenus = new BarSubItem[7];
            popupMenuRightClick = new DXSubMenuItem("Modify") { BeginGroup = true };
            var previousRightClickMenu = new DXSubMenuItem[7];
            // Set by a separator and cleared as soon as one submenu or button has been added with
            // BeginGroup, so only the first item after a separator starts the group.
            var first = false;
            foreach (var option in Evaluator.Options())
            {
                if (option.Separator)
                {
                    first = true;
                    continue;
                }

                if (string.IsNullOrEmpty(option.Text))
                {
                    continue;
                }
                var menu = option.Text;

                for (var m = 0; m < option.Menu.Length; ++m)
                {
                    // For example, options with paths {"A","B"} then {"A","C"} reuse "A" at level
                    // 0, but "B" differs from "C", so a new "C" submenu is attached under "A".
                    if (previousBarMenus[m] is null || previousBarMenus[m].Caption != option.Menu[m])
                    {
                        previousBarMenus[m] = new BarSubItem(barManager, option.Menu[m]);
                        previousRightClickMenu[m] = new DXSubMenuItem(option.Menu[m]);

                        if (m == 0)
                        {
                            popupMenuButton.ItemLinks.Add(previousBarMenus[m], first);
                            previousRightClickMenu[m].BeginGroup = first;
                            popupMenuRightClick.Items.Add(previousRightClickMenu[m]);
                        }
                        else
                        {
                            previousBarMenus[m - 1].ItemLinks.Add(previousBarMenus[m], first);
                            previousRightClickMenu[m - 1].BeginGroup = first;
                            previousRightClickMenu[m - 1].Items.Add(previousRightClickMenu[m]);
                        }
                        first = false;

                        // Deeper slots are cleared so a later option whose deeper caption matches
                        // an old one is not attached under the previous parent's submenu.
                        for (var k = m + 1; k < previousBarMenus.Length; k++)
                        {
                            previousBarMenus[k] = null;
                            previousRightClickMenu[k] = null;
                        }
                    }
                }

                var buttonMenu = new BarButtonItem(barManager, menu) { Tag = option };
                if (!string.IsNullOrWhiteSpace(option.ToolTip))
                {
                    // Escaped line breaks written as text become real ones. The two-character pair
                    // is replaced first, so "a\r\nb" yields one break rather than two.
                    var toolTip = option.ToolTip.Replace("\\r\\n", "\r\n").Replace("\\r", "\r\n").Replace("\\n", "\r\n");
                    buttonMenu.Hint = toolTip;
                }
                buttonMenu.ItemClick += menuClick;

                if (0 == option.Menu.Length)
                {
                    popupMenuButton.ItemLinks.Add(buttonMenu, first);
                }
                else
                {
                    // The button goes under the deepest submenu of its path, which the loop above
                    // has just made sure exists.
                    previousBarMenus[option.Menu.Length - 1].ItemLinks.Add(buttonMenu, first);
                }

                // The right-click item carries the same option in Tag, so either menu's handler
                // can recover the chosen option.
                var rightClick = new DXMenuItem(menu, menuRightClick) { Tag = option, BeginGroup = first };
                var count = option.Menu.Length;
                if (0 == count)
                {
                    popupMenuRightClick.Items.Add(rightClick);
                }
                else
                {
                    previousRightClickMenu[count - 1].Items.Add(rightClick);
                }
                first = false;
            }
            return popupMenuButton;
        }

        public Block Evaluate(string value)
        {
            if (Evaluator != null)
            {
                return Evaluator.Evaluate(value);
            }
            return new Block();
        }

        public string[] Normalize(string localized)
        {
            if (Evaluator != null)
            {
                return Evaluator.Normalize(localized);
            }
            return new string[] { };
        }

        public string Localize(IEnumerable<string> normalized, bool noError = false)
        {
            if (Evaluator != null)
            {
                return Evaluator.Localize(normalized, noError);
            }
            return string.Empty;
        }

        /// <summary>
        /// Disposes the container created in InitializeComponent along with the component itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
