/*
 * Runs each MachineInfo query in turn, turns every key/value pair into a record, and binds the
 * resulting list to the tree list. The grid is read-only, and the cells the user selects can be
 * copied to the clipboard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;
using System.Net.NetworkInformation;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

namespace MachineInfo
{
	public partial class Form1 : XtraForm
	{
		public Form1()
		{
			InitializeComponent();
			// Selecting cells rather than whole rows lets the copy button take just the chosen
			// names or values.
			treeList1.OptionsSelection.MultiSelect = true;
			treeList1.OptionsSelection.MultiSelectMode = TreeListMultiSelectMode.CellSelect;
			treeList1.OptionsSelection.UseIndicatorForSelection = true;
		}

		private void simpleButton1_Click(object sender, EventArgs e)
		{
			// Rows appear in the order of these calls, and within each call in the dictionary's
			// enumeration order.
			var list = new BindingList<MyRecord>();
			FormatTags(list, MachineInfo.ComputerName());
			FormatTags(list, MachineInfo.RegistryItems());
			FormatTags(list, MachineInfo.DiskDriveId());
			FormatTags(list, MachineInfo.CpuId());
			FormatTags(list, MachineInfo.BiosId());
			FormatTags(list, MachineInfo.NetworkInterfaces());
			FormatTags(list, MachineInfo.MotherBoardId());

			treeList1.DataSource = list;
		}

		private void FormatTags(BindingList<MyRecord> list, Dictionary<string, string> dictionary)
		{
			foreach (var keyValuePair in dictionary)
			{
				list.Add(new MyRecord(keyValuePair.Key, keyValuePair.Value));
			}
		}

		private void simpleButtonSelectAll_Click(object sender, EventArgs e)
		{
			treeList1.CopyToClipboard();
		}

		#region inner class: MyRecord

		/// <summary>
		/// The bound tree list shows the two public properties of each record.
		/// </summary>
		class MyRecord
		{
			public string ItemName { get; set; }
			public string ItemValue { get; set; }

			public MyRecord(string name, string value)
			{
				this.ItemName = name;
				this.ItemValue = value;
			}
		}

		#endregion
		private void treeList1_ShowingEditor(object sender, CancelEventArgs e)
		{
			// Cancelling every editor keeps the displayed values from being edited.
			e.Cancel = true;
		}
	}
}
