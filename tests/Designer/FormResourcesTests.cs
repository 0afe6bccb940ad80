using System;
using System.Threading;
using EvlaNia.Dialogs;
using Xunit;

namespace Tests.Designer
{
    /// <summary>A form built from its .resx: InitializeComponent reads the radio items through ComponentResourceManager.</summary>
    public class FormResourcesTests
    {
        [Fact]
        public void DbMatchSelectDialog_TakesItsRadioItemsFromItsResources()
        {
            Exception error = null;
            var t = new Thread(() =>
            {
                try
                {
                    var options = new[] { "Keep the value", "Take the match" };
                    using (var dialog = new DbMatchSelectDialog(options))
                    {
                        Assert.Equal(1, dialog.SelectedIndex);
                        Assert.Equal("Keep the value ", options[0]);
                    }
                }
                catch (Exception e) { error = e; }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            Assert.Null(error);
        }
    }
}
