using System;
using System.Collections;
using Xunit;

namespace ELLEDEX.Framework.Common.Tests
{
    public class CommonTests
    {
        [Fact]
        public void ConcurrentListKeepsOneValuePerKeyAndReportsMissingKeys()
        {
            var list = new ConcurrentList<string, string>();
            list["a"] = "1";
            list["a"] = "2";
            list["b"] = "3";

            Assert.Equal(2, list.GetCount());
            Assert.Equal("2", list["a"]);

            list.Remove("a");
            Assert.Null(list.GetValue("a"));
            Assert.Null(list.GetValueSafely("a"));
            // The missing key is appended to the (hidden) message text.
            Exception ex = Assert.Throws<Exception>(() => list["a"]);
            Assert.EndsWith("a", ex.Message);
            Assert.Equal(new[] { "b" }, list.GetKeys());
        }

        private enum Colour
        {
            [EnumDescription("Bright red")]
            Red,
            Blue
        }

        [Fact]
        public void EnumDescriptionGivesTheAttributeTextOrTheName()
        {
            Assert.Equal("Bright red", EnumExtension.ToDescription(Colour.Red));
            Assert.Equal("Blue", EnumExtension.ToDescription(Colour.Blue));
        }

        private sealed class Item : ValueObject
        {
            public string Name;

            public override bool WasChanged { get { return wasChanged; } }

            public override ValidationErrors Validate()
            {
                var errors = new ValidationErrors();
                if (string.IsNullOrEmpty(Name))
                    errors.Add("Name is required");
                validated = errors.Count == 0;
                return errors;
            }

            public override object Clone() { return new Item { Name = Name }; }
        }

        private sealed class Items : ValueObjectCollection
        {
            public override ArrayList Collection { get; set; } = new ArrayList();

            public override object Clone() { return new Items { Collection = (ArrayList)Collection.Clone() }; }
        }

        [Fact]
        public void ValueObjectCollectionValidatesItsItemsAndTracksChanges()
        {
            var items = new Items();
            items.Collection.Add(new Item { Name = "one" });
            items.Collection.Add(new Item());
            items.Collection.Add(new Item());

            ValidationErrors errors = items.Validate();
            Assert.Equal(2, errors.Count);
            Assert.Equal("Name is required" + Environment.NewLine + "Name is required", errors.ToString());
            Assert.False(items.Validated);

            items.MarkUnchanged();
            Assert.False(items.WasChanged);

            items.RemoveAt(2);
            ((Item)items.Collection[1]).Name = "two";
            Assert.True(items.WasChanged);
            Assert.Equal(0, items.Validate().Count);
            Assert.True(items.Validated);
        }

        private sealed class States : Lookup
        {
            public States(int identifier) : base(identifier, "State", null, false, false) { }
        }

        private sealed class State : LookupInstance
        {
            public State(Lookup lookup, int id, string text) : base(lookup, id, null, text, null, true) { }
        }

        [Fact]
        public void LookupFindsInstancesByIdAndKeepsOnePerId()
        {
            var states = new States(1);
            states.AddInstance(new State(states, 5, "Open"));
            states.AddInstance(new State(states, 5, "Open again"));
            states.AddInstance(new State(states, 6, "Closed"));

            Assert.Equal(2, states.Instances.Length);
            Assert.Equal("Open", states.Parse(5).ToString());
            Assert.Null(states.Parse(7));
            // The same id in another lookup is another instance.
            Assert.NotEqual(states.Parse(5), new State(new States(2), 5, "Open"));
            Assert.Throws<ConfigurationFatalException>(() => new State(null, 1, "x"));
        }
    }
}
