using System.Drawing;
using System.Windows.Forms;
using ELLEDEX.Framework.Utils.UI;
using Xunit;

namespace ELLEDEX.Framework.Utils.Tests
{
    public class UiTests
    {
        [Fact]
        public void ListViewColumnsKeepFillingTheListWhenItIsResized()
        {
            using (var list = new ListView { View = View.Details, BorderStyle = BorderStyle.None, Size = new Size(300, 100) })
            {
                list.Columns.Add("Name", 100);
                list.Columns.Add("Value", 50);

                new ListViewAutoSize().Add(list);
                Assert.Equal(new[] { 200, 100 }, new[] { list.Columns[0].Width, list.Columns[1].Width });

                list.Width = 150;
                Assert.Equal(new[] { 100, 50 }, new[] { list.Columns[0].Width, list.Columns[1].Width });
            }
        }
    }
}
