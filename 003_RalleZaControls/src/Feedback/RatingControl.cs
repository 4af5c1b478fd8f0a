/*
 * A horizontal row of clickable rating units whose count and checked state are kept in step with
 * two byte properties. Changing RatingUnitCount rebuilds the unit list and child controls through
 * RefreshUnits, which lays the units out left to right and resizes the control to fit. Setting
 * CurrentRating checks the first N units. Clicking a unit runs OnUnitChecked, which rechecks the
 * whole row and stores the new rating directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RalleZa.Controls.Feedback
{
    public class RatingControl : UserControl
    {
        #region Constants

        /// <summary>
        /// Number of units created by the constructor, before any caller sets RatingUnitCount.
        /// </summary>
        private const byte DEFAULT_RATING_UNIT_COUNT = 5;
        /// <summary>
        /// Horizontal gap used both when placing units and when sizing the control, so the two stay
        /// consistent.
        /// </summary>
        private const int PIXELS_BETWEEN_UNITS = 5;

        #endregion

        #region Property Variables

        private byte _ratingUnitCount = DEFAULT_RATING_UNIT_COUNT;
        private byte _currentRating;

        #endregion

        #region Designer Variables

        private IContainer components;

        #endregion

        #region Class Variables

        /// <summary>
        /// Units in display order; index i is placed at x = i * (width + gap), and its position in
        /// the list gives the rating it represents.
        /// </summary>
        readonly List<RatingUnit> ratingUnits = new List<RatingUnit>();

        #endregion

        #region Properties

        [Category("Rating")]
        [Description("Determines how many rating units to display.")]
        public byte RatingUnitCount
        {
            get { return _ratingUnitCount; }
            // Zero is rejected, so at least one unit always exists after a change; a smaller count
            // lowers the rating to the new maximum.
            set
            {
                if (_ratingUnitCount == value)
                    return;

                if (value == 0)
                    throw new ArgumentOutOfRangeException("value", value, "Value must be greater than zero.");

                _ratingUnitCount = value;

                RefreshUnits();

                if (_currentRating > value)
                    CurrentRating = value;
            }
        }

        [Category("Rating")]
        [Description("Determines what is the current rating.")]
        public byte CurrentRating
        {
            get { return _currentRating; }
            set
            {
                if (_currentRating == value)
                    return;

                // Valid ratings run from 0 (nothing checked) to RatingUnitCount; 0 is allowed.
                if (value > _ratingUnitCount)
                    throw new ArgumentOutOfRangeException("value", value, "Current rating cannot be greater than the RatingUnitCount");

                _currentRating = value;

                // With a count of 5 and a rating of 3, units 0..2 are checked and units 3..4 are
                // unchecked.
                for (int index = 0; index < _ratingUnitCount; index++)
                    ratingUnits[index].Checked = (index + 1) <= _currentRating;
            }
        }

        #endregion

        #region Default Constructor

        public RatingControl()
        {
            InitializeComponent();
            // The list starts empty, so this call creates the default five units.
            RefreshUnits();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Trims or extends the list one unit at a time from the end, so existing units keep their
        /// positions and checked state.
        /// </summary>
        private void RefreshUnits()
        {
            if (RatingUnitCount == ratingUnits.Count)
                return;

            // Child controls must be created and removed on the UI thread, so a call from another
            // thread is re-run there.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(RefreshUnits));
                return;
            }

            while (RatingUnitCount < ratingUnits.Count)
            {
                RatingUnit unit = ratingUnits.Last();

                ratingUnits.Remove(unit);

                this.Controls.Remove(unit);
                // The handler is detached before disposal so a removed unit no longer changes the
                // rating.
                unit.OnChecked -= OnUnitChecked;
                unit.Dispose();
            }

            while (RatingUnitCount > ratingUnits.Count)
            {
                RatingUnit unit = new RatingUnit();
                unit.OnChecked += OnUnitChecked;
                unit.Name = "Unit" + (ratingUnits.Count + 1);
                // With units 20 pixels wide, the third unit (index 2) goes at x = 2*20 + 2*5 = 50.
                unit.Location = new Point(ratingUnits.Count * unit.Width + ratingUnits.Count * PIXELS_BETWEEN_UNITS, 0);

                ratingUnits.Add(unit);

                this.Controls.Add(unit);
            }

            RecalculateSize();
        }

        private void RecalculateSize()
        {
            if (RatingUnitCount == 0)
                this.Size = new Size(30, 30);

            RatingUnit unit = ratingUnits.FirstOrDefault();
            if (unit == null)
                return;

            // No gap follows the last unit: 5 units 20 pixels wide give 5*20 + 4*5 = 120 pixels.
            this.Size = new Size(RatingUnitCount * unit.Width + (RatingUnitCount - 1) * PIXELS_BETWEEN_UNITS, unit.Height);
        }

        /// <summary>
        /// Checks every unit up to and including the clicked one and unchecks the rest. The rating
        /// is written to the field, not the property, so the property's loop does not run a second
        /// time.
        /// </summary>
        private void OnUnitChecked(RatingUnit unit)
        {
            bool deselectLeft = false;
            byte unitIndex = 0;

            foreach (RatingUnit ratingUnit in ratingUnits)
            {
                ratingUnit.Checked = !deselectLeft;
                unitIndex++;

                if (ratingUnit == unit)
                {
                    // unitIndex is incremented before this comparison, so the rating is one-based:
                    // clicking the first unit gives 1.
                    _currentRating = unitIndex;
                    deselectLeft = true;
                }
            }
        }

        #endregion

        #region Designer Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RatingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "RatingControl";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
