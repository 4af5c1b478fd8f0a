using System;
using System.Reflection;
using System.Windows.Forms;
using RalleZa.Controls.Feedback;
using Xunit;

namespace RalleZa.Controls.Tests
{
    // WinForms: run under xvfb-run.
    public class RatingControlTests
    {
        private static RatingUnit Unit(RatingControl control, int number)
        {
            return (RatingUnit)control.Controls["Unit" + number];
        }

        private static void Click(Control control)
        {
            // The protected handler a mouse click on the control ends in.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void Click_SetsTheRatingAndChecksTheUnitsUpToIt()
        {
            using (RatingControl control = new RatingControl())
            {
                Click(Unit(control, 3));

                Assert.Equal(3, control.CurrentRating);
                Assert.True(Unit(control, 1).Checked && Unit(control, 2).Checked && Unit(control, 3).Checked);
                Assert.False(Unit(control, 4).Checked || Unit(control, 5).Checked);

                Click(Unit(control, 1));

                Assert.Equal(1, control.CurrentRating);
                Assert.False(Unit(control, 2).Checked || Unit(control, 3).Checked);
            }
        }

        [Fact]
        public void UnitCount_RejectsBadValuesAndClampsTheRating()
        {
            using (RatingControl control = new RatingControl())
            {
                Assert.Throws<ArgumentOutOfRangeException>(() => control.CurrentRating = 6);
                Assert.Throws<ArgumentOutOfRangeException>(() => control.RatingUnitCount = 0);

                control.CurrentRating = 5;
                control.RatingUnitCount = 3;

                Assert.Equal(3, control.CurrentRating);
                Assert.Equal(3, control.Controls.Count);
                Assert.Equal(3 * 20 + 2 * 5, control.Width);

                control.RatingUnitCount = 4;

                Assert.False(Unit(control, 4).Checked);
                Assert.Equal(3, control.CurrentRating);
            }
        }
    }
}
