// Stands in for DevComponents DotNetBar's SuperTabControl, SuperTabItem and SuperTabControlPanel (commercial; no
// registry serves them), over WinForms' TabControl and TabPage. Tabs lists every item; the control shows as pages only
// the items whose Visible is true, in Tabs order. Clicking a tab raises that item's Click (as RaiseClick does) once,
// not again if a SelectedTabChanged handler already raised it during that click; every
// change of the selected tab raises SelectedTabChanged. An item's content is its AttachedControl, a
// SuperTabControlPanel docked in the page. TabColor is cosmetic and kept as plain settings.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SuperTabControl : TabControl
    {
        public SuperTabControl()
        {
            Tabs = new SuperTabItemCollection(this);
        }

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

        public SuperTabItemCollection Tabs { get; private set; }

        /// <summary>
        /// Read-only here, unlike DotNetBar's SuperTabControl, where setting it selects that tab.
        /// It is -1 when no item is selected.
        /// </summary>
        public int SelectedTabIndex
        {
            get { return Tabs.IndexOf(SelectedTab as SuperTabItem); }
        }

        /// <summary>Adds a tab with that text and an empty panel, and returns it.</summary>
        public SuperTabItem CreateTab(string p_strText)
        {
            SuperTabItem objTabItem = new SuperTabItem();
            objTabItem.Text = p_strText;
            objTabItem.AttachedControl = new SuperTabControlPanel();
            Tabs.Add(objTabItem);
            return objTabItem;
        }

        public void CloseTab(SuperTabItem p_objTabItem)
        {
            Tabs.Remove(p_objTabItem);
        }

        /// <summary>Shows as pages the visible items of Tabs, in their order.</summary>
        internal void RefreshTabs()
        {
            int intPage = 0;
            foreach (SuperTabItem objTabItem in Tabs)
            {
                if (!objTabItem.Visible)
                {
                    continue;
                }
                if (intPage >= TabPages.Count || TabPages[intPage] != objTabItem)
                {
                    TabPages.Remove(objTabItem);
                    TabPages.Insert(intPage, objTabItem);
                }
                intPage++;
            }
            while (TabPages.Count > intPage)
            {
                TabPages.RemoveAt(intPage);
            }
            ShowSelectedPage();
        }

        /// <summary>
        /// Shows the selected tab's page and hides the others: Mono shows a page only when the selected index changes,
        /// hides the one that stood at the old index (another page once tabs were shown or hidden), and shows the first
        /// page again when the handle is made.
        /// </summary>
        private void ShowSelectedPage()
        {
            foreach (TabPage objPage in TabPages)
            {
                ((Control)objPage).Visible = objPage == SelectedTab;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ShowSelectedPage();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            ShowSelectedPage();
            SuperTabItem objSelectedTab = SelectedTab as SuperTabItem;
            if (objSelectedTab != null)
            {
                SelectedTabChanged?.Invoke(this, new SuperTabStripSelectedTabChangedEventArgs(objSelectedTab));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            foreach (SuperTabItem objTabItem in Tabs)
            {
                objTabItem.m_blClickRaised = false;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            for (int i = 0; i < TabPages.Count; i++)
            {
                if (e.Button == MouseButtons.Left && GetTabRect(i).Contains(e.Location) && !((SuperTabItem)TabPages[i]).m_blClickRaised)
                {
                    ((SuperTabItem)TabPages[i]).RaiseClick();
                }
            }
        }
    }

    public class SuperTabItemCollection : Collection<SuperTabItem>
    {
        private readonly SuperTabControl m_objOwner;

        internal SuperTabItemCollection(SuperTabControl p_objOwner)
        {
            m_objOwner = p_objOwner;
        }

        public void AddRange(SuperTabItem[] p_arrTabItems)
        {
            foreach (SuperTabItem objTabItem in p_arrTabItems)
            {
                Add(objTabItem);
            }
        }

        protected override void InsertItem(int index, SuperTabItem item)
        {
            base.InsertItem(index, item);
            item.m_objOwner = m_objOwner;
            m_objOwner.RefreshTabs();
        }

        protected override void RemoveItem(int index)
        {
            this[index].m_objOwner = null;
            base.RemoveItem(index);
            m_objOwner.RefreshTabs();
        }

        protected override void ClearItems()
        {
            foreach (SuperTabItem objTabItem in this)
            {
                objTabItem.m_objOwner = null;
            }
            base.ClearItems();
            m_objOwner.RefreshTabs();
        }
    }

    public class SuperTabItem : TabPage
    {
        internal SuperTabControl m_objOwner;
        internal bool m_blClickRaised;
        private bool m_blVisible = true;
        private Control m_objAttachedControl;

        public SuperTabItemColorTable TabColor { get; set; } = new SuperTabItemColorTable();

        /// <summary>False takes the tab out of the control's strip; true puts it back in its place.</summary>
        public new bool Visible
        {
            get { return m_blVisible; }
            set
            {
                m_blVisible = value;
                m_objOwner?.RefreshTabs();
            }
        }

        public Control AttachedControl
        {
            get { return m_objAttachedControl; }
            set
            {
                if (m_objAttachedControl != null)
                {
                    Controls.Remove(m_objAttachedControl);
                }
                m_objAttachedControl = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    Controls.Add(value);
                    SuperTabControlPanel objPanel = value as SuperTabControlPanel;
                    if (objPanel != null)
                    {
                        objPanel.m_objTabItem = this;
                    }
                }
            }
        }

        public void RaiseClick()
        {
            m_blClickRaised = true;
            OnClick(EventArgs.Empty);
        }
    }

    public class SuperTabControlPanel : Panel
    {
        internal SuperTabItem m_objTabItem;

        public SuperTabItem TabItem
        {
            get { return m_objTabItem; }
            set
            {
                if (value != null)
                {
                    value.AttachedControl = this;
                }
                m_objTabItem = value;
            }
        }
    }

    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
        public SuperTabStripSelectedTabChangedEventArgs(SuperTabItem p_objNewValue)
        {
            NewValue = p_objNewValue;
        }

        public SuperTabItem NewValue { get; private set; }
    }

    /// <summary>Colours of a tab in each of its states (cosmetic).</summary>
    public class SuperTabItemColorTable
    {
        public SuperTabItemStateColors Default { get; set; } = new SuperTabItemStateColors();
    }

    public class SuperTabItemStateColors
    {
        public SuperTabItemColors Normal { get; set; } = new SuperTabItemColors();
        public SuperTabItemColors Selected { get; set; } = new SuperTabItemColors();
        public SuperTabItemColors MouseOver { get; set; } = new SuperTabItemColors();
        public SuperTabItemColors SelectedMouseOver { get; set; } = new SuperTabItemColors();
        public SuperTabItemColors Disabled { get; set; } = new SuperTabItemColors();
    }

    public class SuperTabItemColors
    {
        public SuperTabBackground Background { get; set; } = new SuperTabBackground();
        public Color InnerBorder { get; set; }
        public Color OuterBorder { get; set; }
        public Color CloseMarker { get; set; }
        public Color Text { get; set; }
    }

    public class SuperTabBackground
    {
        public Color[] Colors { get; set; } = new Color[0];
    }
}
