using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.Controls;

namespace EvlaNia.Actions.Extract.Extract.Mark
{
	/// <summary>
	/// The lists of the mark rule's setup (anchor words, marks): one row an entry with its text
	/// edited in place; Draw opens the page to set the zone of the selected entry. ListChanged
	/// tells of every change.
	/// </summary>
	public abstract class SelectionList<T> : UserControl where T : class
	{
		private readonly DataGridView m_Grid;
		private readonly DataGridViewTextBoxColumn m_Column = new DataGridViewTextBoxColumn { AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill };
		protected List<T> m_Items = new List<T>();

		public AppSettings AppSettings { get; set; }
		public FileBrowser Browser { get; set; }
		public int PageIndex { get; set; }
		public event EventHandler ListChanged;

		protected SelectionList()
		{
			m_Grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
			m_Grid.Columns.Add(m_Column);
			m_Grid.CellEndEdit += (sender, e) =>
			{
				SetItemText(m_Items[e.RowIndex], Convert.ToString(m_Grid.Rows[e.RowIndex].Cells[0].Value) ?? string.Empty);
				OnListChanged();
			};
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.TopDown, Width = 80 };
			foreach (var (text, click) in new (string, Action)[] { ("Add", Add), ("Draw...", DrawSelected), ("Delete", Delete) })
			{
				var button = new Button { Text = text, Width = 72 };
				button.Click += (sender, e) => click();
				buttons.Controls.Add(button);
			}
			Controls.Add(m_Grid);
			Controls.Add(buttons);
		}

		public string Caption
		{
			get => m_Column.HeaderText;
			set => m_Column.HeaderText = value;
		}

		public bool ShowColumns
		{
			get => m_Grid.ColumnHeadersVisible;
			set => m_Grid.ColumnHeadersVisible = value;
		}

		public T[] Value
		{
			get => m_Items.ToArray();
			set
			{
				m_Items = new List<T>(value);
				m_Grid.Rows.Clear();
				foreach (var item in m_Items)
					m_Grid.Rows.Add(ItemText(item));
			}
		}

		protected abstract string ItemText(T item);
		protected abstract void SetItemText(T item, string text);
		protected abstract T NewItem();
		/// <summary>Lets the user set the zone of the item on the page; true when it was set.</summary>
		protected abstract bool Draw(T item);

		protected void OnListChanged() => ListChanged?.Invoke(this, EventArgs.Empty);

		private T Selected => null == m_Grid.CurrentRow ? null : m_Items[m_Grid.CurrentRow.Index];

		private void Add()
		{
			m_Items.Add(NewItem());
			m_Grid.Rows.Add(string.Empty);
			m_Grid.CurrentCell = m_Grid.Rows[m_Grid.Rows.Count - 1].Cells[0];
			m_Grid.BeginEdit(true);
			OnListChanged();
		}

		private void DrawSelected()
		{
			m_Grid.EndEdit();
			if (null != Selected && null != Browser && Draw(Selected))
				OnListChanged();
		}

		private void Delete()
		{
			if (null == m_Grid.CurrentRow)
				return;
			int index = m_Grid.CurrentRow.Index;
			m_Items.RemoveAt(index);
			m_Grid.Rows.RemoveAt(index);
			OnListChanged();
		}
	}

	/// <summary>
	/// Anchor words: after its zone is drawn, RegisterNeeded finds the word in the zone and so
	/// sets where the anchor stands on the page.
	/// </summary>
	public class AnchorsList : SelectionList<Anchor>
	{
		public event RegisterNeededEventHandler RegisterNeeded;

		protected override string ItemText(Anchor item) => item.Word;
		protected override void SetItemText(Anchor item, string text) => item.Word = text;
		protected override Anchor NewItem() => new Anchor();

		protected override bool Draw(Anchor item)
		{
			var othersCm = m_Items.Where(anchor => anchor != item).Select(anchor => anchor.WordSelectionCm).ToArray();
			using (var dialog = new DrawSelectionSetupDialog(AppSettings, Browser, PageIndex, true, item.ImageSelection, item.Word, othersCm, null, RegisterNeeded))
			{
				if (DialogResult.OK != dialog.ShowDialog(this))
					return false;
			}
			RegisterNeeded?.Invoke(this, new RegisterNeededEventArgs(item));
			return true;
		}
	}

	/// <summary>
	/// Marks: each with the value it gives when it is checked and its zone, drawn against the
	/// anchors found; moving all marks in the drawing moves the other marks too.
	/// </summary>
	public class MarksList : SelectionList<Mark>
	{
		public System.Drawing.RectangleF[] AnchorsCm { get; set; } = new System.Drawing.RectangleF[0];

		protected override string ItemText(Mark item) => item.Value;
		protected override void SetItemText(Mark item, string text) => item.Value = text;
		protected override Mark NewItem() => new Mark();

		protected override bool Draw(Mark item)
		{
			var marksCm = m_Items.Select(mark => mark.ImageSelection.SelectionCm).ToArray();
			using (var dialog = new DrawSelectionSetupDialog(AppSettings, Browser, PageIndex, false, item.ImageSelection, item.Value, AnchorsCm, marksCm))
			{
				if (DialogResult.OK != dialog.ShowDialog(this))
					return false;
			}
			for (int i = 0; i < m_Items.Count; i++)
			{
				if (m_Items[i] != item)
					m_Items[i].ImageSelection.SelectionCm = marksCm[i];
			}
			return true;
		}
	}
}
