using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Xunit;

namespace Tests.MachineInfo
{
    /// <summary>MachineInfo's window, run the way Program.Main runs it (on an STA thread, under Xvfb).</summary>
    public class MachineInfoFormTests
    {
        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static void OnSta(Action action)
        {
            Exception error = null;
            var t = new Thread(() => { try { action(); } catch (Exception e) { error = e; } });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null) throw new Exception(error.Message, error);
        }

        [Fact]
        public void GetInfo_FollowsTheCodeUntilTheRegistryReadMonoCannotGive()
        {
            OnSta(() =>
            {
                using (var form = new global::MachineInfo.Form1())
                {
                    form.Show();
                    Application.DoEvents();
                    var getInfo = Field<SimpleButton>(form, "simpleButton1");
                    var list = Field<TreeList>(form, "treeList1");
                    Assert.Equal("Get Info", getInfo.Text);
                    // ComputerName answers; RegistryItems then finds no HKLM\...\CurrentVersion key under Mono
                    // (OpenSubKey gives null), so the click ends before the list is filled.
                    var clicked = form.GetType().GetMethod("simpleButton1_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                    var e = Assert.Throws<TargetInvocationException>(() => clicked.Invoke(form, new object[] { getInfo, EventArgs.Empty }));
                    Assert.IsType<NullReferenceException>(e.InnerException);
                    Assert.Null(list.DataSource);
                }
            });
        }

        [Fact]
        public void CopySelected_CopiesTheSelectedRowsOfTheListTheFormShows()
        {
            OnSta(() =>
            {
                using (var form = new global::MachineInfo.Form1())
                {
                    form.Show();
                    var list = Field<TreeList>(form, "treeList1");
                    // The rows the form's own FormatTags makes from MachineInfo's dictionaries.
                    var recordType = form.GetType().GetNestedType("MyRecord", BindingFlags.NonPublic);
                    var rows = (IList)Activator.CreateInstance(typeof(System.ComponentModel.BindingList<>).MakeGenericType(recordType));
                    var format = form.GetType().GetMethod("FormatTags", BindingFlags.NonPublic | BindingFlags.Instance);
                    var computerName = form.GetType().Assembly.GetType("MachineInfo.MachineInfo").GetMethod("ComputerName").Invoke(null, null);
                    format.Invoke(form, new object[] { rows, computerName });
                    format.Invoke(form, new object[] { rows, new System.Collections.Generic.Dictionary<string, string> { { "Network.Adapter.0.MACAddr", "0A0B0C0D0E0F **" } } });
                    list.DataSource = rows;
                    Application.DoEvents();

                    Assert.Equal(new[] { "ItemName", "ItemValue" }, list.Columns.Select(c => c.FieldName).ToArray());
                    Assert.Equal(2, list.Nodes.Count);
                    Assert.Equal(Environment.MachineName, list.Nodes[0]["ItemValue"]);

                    // Cells are not editable: the form cancels ShowingEditor.
                    list.FocusedNode = list.Nodes[1];
                    list.ShowEditor();
                    Assert.Null(list.ActiveEditor);

                    list.Selection.Add(list.Nodes[0]);
                    Field<SimpleButton>(form, "simpleButtonSelectAll").PerformClick();
                    var text = Clipboard.GetText();
                    Assert.Equal("Computer.Name\t" + Environment.MachineName + Environment.NewLine + "Network.Adapter.0.MACAddr\t0A0B0C0D0E0F **" + Environment.NewLine, text);
                }
            });
        }
    }
}
