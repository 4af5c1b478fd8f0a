using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalleZa.Types;

/// <summary>
/// DialogBox for HardDrive
/// </summary>
public sealed partial class DriveSelectionForm : Form {

  #region ===> Constructors

  /// <summary>
  /// Ctor with default limit and priority.
  /// </summary>
  public DriveSelectionForm(List<HardDrive> drives)
    : this(drives, System.String.Empty, 15, true, NotificationPriority.Medium) {

  }

  /// <summary>
  /// Ctor
  /// </summary>
  public DriveSelectionForm(List<HardDrive> drives, string driveId, int percentOrFree, bool isPercent = true, NotificationPriority notificationPriority = NotificationPriority.Medium) {
    InitializeComponent();

    // Combo indexes follow the designer item order High, Medium, Low, Disabled; any other priority
    // selects Disabled.
    switch (notificationPriority) {

      case NotificationPriority.High:
        cmbPriority.SelectedIndex = 0; break;
      case NotificationPriority.Medium:
        cmbPriority.SelectedIndex = 1; break;
      case NotificationPriority.Low:
        cmbPriority.SelectedIndex = 2; break;
      default:
        cmbPriority.SelectedIndex = 3; break;

    }

    // A null list is treated as no drives, so the dialog still opens with an empty drive list.
    if (drives == null) {
      drives = new List<HardDrive>();
    }
    this.drives = drives;

    // Items are added only below, so this assignment finds no matching item; the selection is made
    // by index after the loop.
    this.cmbHDs.SelectedItem = driveId;

    // Value setting of percent or free
    if (isPercent) {
      optPercent.Checked = true;
      // NumericUpDown throws if the value is outside 1..90, so the caller must keep percent limits
      // in that range.
      nUpDnPercent.Value = percentOrFree;
    }
    else {
      optFree.Checked = true;
      // Free space in MB must lie within 0..1000000 or the control throws.
      nUpDnFree.Value = percentOrFree;
    }

    // This is for showing the drives associated with the value given with driveLetter
    int idx = -1;
    foreach (HardDrive aDrive in drives) {
      if (aDrive != null) {
        // Null entries are skipped; with duplicate ids the last match wins the selection.
        int newIdx = cmbHDs.Items.Add(aDrive);
        if (aDrive.Id == driveId) {
          idx = newIdx;
        }
      }
    }
    if (idx != -1) {
      this.cmbHDs.SelectedIndex = idx;
    }
    // Runs after both radio buttons are set so only the input of the chosen mode is enabled.
    InitUi();
  }

  #endregion

  #region ===> Methods

  /// <summary>
  /// Returns the selected HardDrive
  /// </summary>
  public HardDrive GetSelectedDrive() {
    return (HardDrive)cmbHDs.SelectedItem;
  }

  /// <summary>
  /// Returns the selected Percent
  /// </summary>
  public int GetInterval() {
    // Holds a value even when the free-MB option is chosen; callers check IsIntervalSelected
    // first.
    return (int)nUpDnPercent.Value;
  }

  /// <summary>
  /// Returns if Percent is selected
  /// </summary>
  public bool IsIntervalSelected() {
    return optPercent.Checked;
  }

  /// <summary>
  /// Returns the selected Free
  /// </summary>
  public int GetThreshold() {
    return (int)nUpDnFree.Value;
  }

  /// <summary>
  /// Returns the Priority selected in the Priority Combobox.
  /// </summary>
  public NotificationPriority GetPriority() {

    // Must stay in step with the index mapping in the constructor and the designer item order.
    if (cmbPriority.SelectedIndex == 0)
      return NotificationPriority.High;
    if (cmbPriority.SelectedIndex == 1)
      return NotificationPriority.Medium;
    if (cmbPriority.SelectedIndex == 2)
      return NotificationPriority.Low;

    return NotificationPriority.Disabled;

  }

  #endregion

  #region ===> Eventhandling

  /// <summary>
  /// Validates the input before the dialog may close.
  /// </summary>
  /// <param name="sender"></param>
  /// <param name="e"></param>
  private void btnOk_Click(object sender, EventArgs e) {
    // OK carries DialogResult.OK, so the form tries to close after this click; the flag decides in
    // FormClosing whether it may.
    canClose = CheckIfCloseIsPossible();
    // Mono asks FormClosing when the button sets its result, before this handler; the result is
    // set again once the flag allows the close.
    if (canClose) {
      DialogResult = DialogResult.OK;
    }
  }

  private void Btn_Cancel_Click(object sender, EventArgs e) {
    // Cancel always closes, even with no drive selected.
    canClose = true;
    DialogResult = DialogResult.Cancel;
  }

  private void Form2_FormClosing(object sender, FormClosingEventArgs e) {
    // Blocks every close while the flag is false, including the first close before any button has
    // set it.
    e.Cancel = canClose == false;
  }

  private void OptPercent_CheckedChanged(object sender, EventArgs e) {
    InitUi();
  }

  private void OptFree_CheckedChanged(object sender, EventArgs e) {
    InitUi();
  }

  #endregion

  #region ===> Private methods

  /// <summary>
  /// Checks if a dialog can be closed by checking if a drive is selected.
  /// </summary>
  /// <returns>
  /// True in case all the input is valid, false if not.
  /// </returns>
  private bool CheckIfCloseIsPossible() {
    bool retVal = true;
    if (cmbHDs.SelectedItem == null) {

      MessageBox.Show("Please select a drive!", @"Data input required", MessageBoxButtons.OK, MessageBoxIcon.Stop);
      retVal = false;
    }

    return retVal;
  }

  /// <summary>
  /// Enables the input that belongs to the selected option.
  /// </summary>
  private void InitUi() {

    nUpDnPercent.ReadOnly = !optPercent.Checked;
    nUpDnPercent.Enabled = optPercent.Checked;
    nUpDnFree.ReadOnly = !optFree.Checked;
    nUpDnFree.Enabled = optFree.Checked;
  }
  #endregion

}
