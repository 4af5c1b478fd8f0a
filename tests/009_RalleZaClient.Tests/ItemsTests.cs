using System;
using Xunit;

namespace RalleZa.Client.Tests
{
    public class ItemsTests
    {
        [Fact]
        public void Items_ChecksPageAndCommandIdsPerKind()
        {
            Group group = new Group("Settings");
            group.Items.Add(new PageItem(1, "Page"));
            group.Items.Add(new CommandItem(1, "Command"));
            group.Items.Add(new SimpleItem("Line"));
            group.Items.Add(new SimpleItem("Line"));

            Assert.Throws<Exception>(() => group.Items.Add(new PageItem(1, "Same page")));
            Assert.Throws<Exception>(() => group.Items.Add(new CommandItem(1, "Same command")));
            Assert.Throws<Exception>(() => group.Items.Add(new PageItem(0, "Page zero")));
            Assert.Throws<Exception>(() => group.Items.Add(null));
            Assert.Throws<Exception>(() => new CommandItem(0, "Command zero"));
            Assert.Throws<Exception>(() => new PageItem(-1, "Negative page"));

            Assert.Equal(4, group.Items.Count);
            Assert.Equal("Page", group.Items.FindPageItemWithId(1).Title);
            Assert.Equal("Command", group.Items.FindCommandItemWithId(1).Title);
            Assert.Null(group.Items.FindPageItemWithId(2));
        }

        [Fact]
        public void PickList_RefusesBadIdsAndFindsItemsById()
        {
            PickListItems items = new PickListItems();
            items.Add(new PickListItem(1, "Daily"));
            items.Add(new PickListItem(2, "Weekly", "Every Monday"));

            Assert.Throws<Exception>(() => items.Add(new PickListItem(2, "Again")));
            Assert.Throws<Exception>(() => items.Add(new PickListItem(0, "Zero")));
            Assert.Throws<Exception>(() => items.Add(null));

            Assert.Equal(2, items.Count);
            Assert.Equal("Every Monday", items.FindListItemWithId(2).Description);
            Assert.Null(items.FindListItemWithId(3));

            // The input keeps the list itself, so entries added later show through it.
            PickListInputItem input = new PickListInputItem("schedule", "Schedule", null, items, items[0]);
            items.Add(new PickListItem(3, "Monthly"));
            Assert.Equal(3, input.Items.Count);
            Assert.Equal(1, input.Value.Id);
        }

        [Fact]
        public void Time_WritesAndReadsFourDigits()
        {
            Assert.Equal("0905", new Time(9, 5).ToString());

            Time time = Time.Parse("2330");
            Assert.Equal(23, time.Hour);
            Assert.Equal(30, time.Minute);

            Assert.Null(Time.Parse("9:5"));
            Assert.Null(Time.Parse("12"));
            Assert.Null(Time.Parse(" "));
            Assert.Null(Time.Parse(null));
        }

        [Fact]
        public void Date_WritesAndReadsEightDigits()
        {
            Assert.Equal("20240305", new Date(2024, 3, 5).ToString());

            Date date = Date.Parse(new Date(1999, 12, 31).ToString());
            Assert.Equal(1999, date.Year);
            Assert.Equal(12, date.Month);
            Assert.Equal(31, date.Day);

            Assert.Null(Date.Parse("2024-03-05"));
            Assert.Null(Date.Parse("202403"));
            Assert.Null(Date.Parse(""));
            Assert.Null(Date.Parse(null));
        }
    }
}
