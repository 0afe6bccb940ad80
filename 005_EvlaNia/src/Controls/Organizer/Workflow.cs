/*
 * Auto-scrolls a WinExplorerView while the mouse is held outside its vertical bounds, plus a small
 * record of a page index and position. GridScroller turns the cursor's offset above or below the
 * view into a signed step. GridScrollInfo applies that step on a 25 ms timer. After each tick it
 * asks the scroller to recompute the step, so speed follows the cursor until it returns inside the
 * view or the left button is released. Stop stops the timer by passing a zero step.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.WinExplorer;

namespace EvlaNia.Controls.Organizer
{
    /// <summary>
    /// Immutable bundle of a page index with left, top and height values, all set once in the
    /// constructor.
    /// </summary>
    public class DragItemInfo
    {
        public readonly int PageIndex;
        public readonly int Left;
        public readonly int Top;
        public readonly int Height;

        public DragItemInfo(int pageIndex, int left, int top, int height)
        {
            PageIndex = pageIndex;
            Left = left;
            Top = top;
            Height = height;
        }
    }

    public class GridScroller
    {
        private readonly GridControl m_Grid;
        private readonly WinExplorerView m_View;
        private readonly GridScrollInfo m_ScrollInfo;

        public GridScroller(WinExplorerView view)
        {
            m_Grid = view.GridControl;
            m_View = view;
            m_ScrollInfo = new GridScrollInfo(this, view);
        }

        public void Stop()
        {
            m_ScrollInfo.Scroll(0);
        }

        public void ScrollIfNeeded()
        {
            var point = m_Grid.PointToClient(Control.MousePosition);
            var viewRect = m_View.ViewRect;
            // The step is the signed distance past an edge: Y = -15 gives -15, Y = ViewRect.Bottom
            // + 8 gives +8, and any Y from 0 to ViewRect.Bottom gives 0. The top test is against
            // 0, not ViewRect.Top.
            m_ScrollInfo.Scroll(point.Y < 0 ? point.Y : point.Y > viewRect.Bottom ? point.Y - viewRect.Bottom : 0);
        }
    }

    public class GridScrollInfo
    {
        private readonly GridScroller m_Owner;
        private readonly WinExplorerView m_View;
        private readonly Timer m_ScrollTimer;
        private int m_ScrollStep;

        public GridScrollInfo(GridScroller owner, WinExplorerView view)
        {
            m_Owner = owner;
            m_View = view;
            m_ScrollTimer = new Timer { Interval = 25 };
            m_ScrollTimer.Tick += scrollTimer_Tick;
        }

        public void Scroll(int step)
        {
            // Stopping first, then restarting only for a non-zero step, means a zero step leaves
            // the timer stopped. Each non-zero call restarts the 25 ms interval with the new step.
            m_ScrollTimer.Stop();
            m_ScrollStep = step;
            if (0 != m_ScrollStep)
            {
                m_ScrollTimer.Start();
            }
        }

        void scrollTimer_Tick(object sender, EventArgs e)
        {
            // A view no longer attached to a grid cannot be scrolled, so the timer shuts itself
            // off.
            if (m_View.GridControl is null)
            {
                m_ScrollTimer.Stop();
                return;
            }
            m_View.Position += m_ScrollStep;
            m_View.GridControl.Invalidate();
            // The view has already moved by one step; releasing the left button ends scrolling
            // here. Otherwise ScrollIfNeeded recomputes the step from the current cursor and calls
            // Scroll again.
            if (MouseButtons.Left != (Control.MouseButtons & MouseButtons.Left))
            {
                m_ScrollTimer.Stop();
                return;
            }
            m_Owner.ScrollIfNeeded();
        }
    }
}
