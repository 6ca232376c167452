using System.Collections.Generic;
using Infragistics.Win.UltraWinReportViewer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Windows Forms control's Parameters and DataSources tell the viewer of every edit through ItemAdded and
    /// ItemRemoved; the viewer's own collections live in WPF, so a list stands for them here.
    /// </summary>
    public class ItemCollectionTests
    {
        [Fact]
        public void EveryEditReachesTheCollectionItFeeds()
        {
            var items = new ItemCollection<string>();
            var mirror = new List<string>();
            items.ItemAdded += (s, e) => mirror.Add(e.Item);
            items.ItemRemoved += (s, e) => mirror.Remove(e.Item);

            items.Add("a");
            items.Insert(0, "b");
            items[1] = "c";
            Assert.Equal(new[] { "b", "c" }, mirror);

            ((ICollection<string>)items).Remove("b");
            Assert.Equal(new[] { "c" }, mirror);
            items.RemoveAt(0);
            Assert.Empty(mirror);
        }
    }
}
