/*
 * Edits a single column, sign and value filter rule and publishes it through the public Condition
 * field once OK passes validation. The one-argument constructor only lists the supplied columns
 * for a new rule. The other constructor preselects an existing condition, either locking the
 * column combo to that condition's column or matching it case-insensitively among the supplied
 * columns. GetFilterSign maps sign-combo positions to enum values by index, so item order and that
 * method must stay aligned. Closing is cancelled until OK, after validation, or Cancel sets
 * _isClosed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RalleZa.Types;

/// <summary>
/// Manages the data for the add filter rule form.
/// </summary>
public sealed class QueryFilterForm : Form
{
	#region Fields

	/// <summary>
	/// Holds the condition passed in for editing; a successful OK replaces it with a new instance
	/// for the caller to read.
	/// </summary>
	public SqlServerQueryFilterCondition Condition;
	private readonly IEnumerable<DataColumn> _availableColumns;
	private readonly bool _isManual;
	private bool _isClosed;
	private IContainer components;
	private Label _columnLabel;
	private ComboBox _columnName;
	private ComboBox _filterSign;
	private Label _signLabel;
	private Label _valueLabel;
	private TextBox _filterValue;
	private Button _cancelButton;
	private Button _okButton;

	#endregion

	#region Constructors

	public QueryFilterForm(IEnumerable<DataColumn> columns)
	{
		InitializeComponent();
		_availableColumns = columns;

		// Must follow the _availableColumns assignment, because PopulateAvailableColumns reads
		// that field.
		PopulateAvailableColumns();
		Text = StringLookup.GetString(-1110252362);
	}

	public QueryFilterForm(IEnumerable<DataColumn> columns, bool isManual, SqlServerQueryFilterCondition condition)
	{
		InitializeComponent();
		_availableColumns = columns;

		if (isManual)
		{
			_columnName.Enabled = false;
			_isManual = true;
		}

		Condition = condition;

        int columnIndex;
        if (isManual)
        {
            // Manual mode shows only the condition's own column name, even if it is absent from
            // the supplied columns.
            _columnName.Items.Add(condition.ColumnName);
            _columnName.SelectedIndex = 0;
        }
        else
        {
            PopulateAvailableColumns();

            // If no item matches, SelectedIndex stays -1 and ValidateFilter refuses OK until a
            // column is picked.
            for (columnIndex = 0; columnIndex < _columnName.Items.Count; columnIndex++)
            {
                var name = _columnName.Items[columnIndex];
                if (name != null && name.ToString().Equals(condition.ColumnName, StringComparison.InvariantCultureIgnoreCase))
                {
                    _columnName.SelectedIndex = columnIndex;
                    break;
                }
            }
        }
        
		// Each sign item is compared with the enum name after every occurrence of a looked-up
		// string is removed and both sides are lowercased; an unmatched sign leaves no selection.
		var filterSign = condition.Sign.ToString();

		for (columnIndex = 0; columnIndex < _filterSign.Items.Count; columnIndex++)
		{
			var signText = _filterSign.Items[columnIndex];
			if (signText != null && signText.ToString().Replace(StringLookup.GetString(-1110263653), string.Empty).ToLower() == filterSign.ToLower())
			{
				_filterSign.SelectedIndex = columnIndex;
				break;
			}
		}

		_filterValue.Text = condition.Value;
	}

	#endregion

	#region Methods

	private void PopulateAvailableColumns()
	{
		if (_availableColumns == null)
		{
			return;
		}

		foreach (DataColumn column in _availableColumns)
		{
			_columnName.Items.Add(column.ColumnName);
		}
	}

	#endregion

	#region Event Handlers

	private void OnOKButtonClick(object sender, EventArgs e)
	{
		if (!ValidateFilter())
		{
			return;
		}

		// ValidateFilter has ensured that a column and a sign are selected, so SelectedItem and
		// GetFilterSign().Value are non-null here.
		MonitoredInstanceSetupForm_OKButton(_isManual);

        _isClosed = true;
		// Mono asked FormClosing when the button set its result, before this handler, so the
		// result is set again here.
		DialogResult = DialogResult.OK;
		Close();
	}

	private bool ValidateFilter()
	{
		if (_columnName.SelectedIndex < 0)
		{
			MessageBox.Show(StringLookup.GetString(-1110252396), StringLookup.GetString(-1110263238), MessageBoxButtons.OK, MessageBoxIcon.Error);
			_columnName.Focus();
			return false;
		}

		if (_filterSign.SelectedIndex < 0)
		{
			MessageBox.Show(StringLookup.GetString(-1110252306), StringLookup.GetString(-1110263238), MessageBoxButtons.OK, MessageBoxIcon.Error);
			_filterSign.Focus();
			return false;
		}

		if (_availableColumns != null)
		{
			// The match is exact and case-sensitive. In manual mode the name may be missing from
			// the list, which skips the numeric check.
			var dataColumn = _availableColumns.FirstOrDefault(c => c.ColumnName == _columnName.SelectedItem.ToString());

			if (dataColumn != null &&
				(dataColumn.DataType == typeof(byte) ||
				 dataColumn.DataType == typeof(decimal) ||
				 dataColumn.DataType == typeof(double) ||
				 dataColumn.DataType == typeof(float) ||
				 dataColumn.DataType == typeof(int) ||
				 dataColumn.DataType == typeof(long) ||
				 dataColumn.DataType == typeof(sbyte) ||
				 dataColumn.DataType == typeof(ushort) ||
				 dataColumn.DataType == typeof(uint) ||
				 dataColumn.DataType == typeof(ulong)))
			{
				double valueDouble;

				// TryParse uses the current culture: "3.5" passes where '.' is the decimal
				// separator, while "abc" fails.
				if (!double.TryParse(_filterValue.Text, out valueDouble))
				{
					MessageBox.Show(string.Concat(_columnName.SelectedItem != null ? _columnName.SelectedItem.ToString() : null, StringLookup.GetString(-1110252350)));
					_filterValue.Focus();
					return false;
				}
			}
		}

		// Ordering signs demand a number even for text columns. The other signs accept any text,
		// including empty, and a null sign matches no case.
		switch (GetFilterSign())
		{
			case SqlServerQueryFilterConditionSign.LessThan:
			case SqlServerQueryFilterConditionSign.LessThanEqualsTo:
			case SqlServerQueryFilterConditionSign.GreaterThan:
			case SqlServerQueryFilterConditionSign.GreaterThanEqualsTo:
				{
					double val;
					if (!double.TryParse(_filterValue.Text, out val))
					{
						MessageBox.Show((_filterSign.SelectedItem != null ? _filterSign.SelectedItem.ToString() : null) + StringLookup.GetString(-1110252758));
						_filterValue.Focus();
						return false;
					}
				}

				break;
		}

		return true;
	}

	private void MonitoredInstanceSetupForm_OKButton(bool manual)
	{
		Condition = new SqlServerQueryFilterCondition
		{
			ColumnName = _columnName.SelectedItem.ToString(),
			Sign = GetFilterSign().Value,
			Value = _filterValue.Text
		};
	}

	/// <summary>
	/// Index follows item order, for example 4 gives GreaterThan; -1, meaning no selection, gives
	/// null.
	/// </summary>
	private SqlServerQueryFilterConditionSign? GetFilterSign()
	{
		if (_filterSign.SelectedIndex == 0)
		{
			return SqlServerQueryFilterConditionSign.None;
		}

		if (_filterSign.SelectedIndex == 1)
		{
			return SqlServerQueryFilterConditionSign.EqualsTo;
		}

		if (_filterSign.SelectedIndex == 2)
		{
			return SqlServerQueryFilterConditionSign.LessThan;
		}

		if (_filterSign.SelectedIndex == 3)
		{
			return SqlServerQueryFilterConditionSign.LessThanEqualsTo;
		}

		if (_filterSign.SelectedIndex == 4)
		{
			return SqlServerQueryFilterConditionSign.GreaterThan;
		}

		if (_filterSign.SelectedIndex == 5)
		{
			return SqlServerQueryFilterConditionSign.GreaterThanEqualsTo;
		}

		if (_filterSign.SelectedIndex == 6)
		{
			return SqlServerQueryFilterConditionSign.LikeTo;
		}

		if (_filterSign.SelectedIndex == 7)
		{
			return SqlServerQueryFilterConditionSign.NotEqualsTo;
		}

		return null;
	}

	private void OnCancelButtonClick(object sender, EventArgs e)
	{
        _isClosed = true;
        Close();
    }

	/// <summary>
	/// Both buttons' DialogResult settings request a close. This cancels that request while
	/// validation fails, keeping the dialog open.
	/// </summary>
	private void OnAddMonitoringMemberFormClosing(object sender, FormClosingEventArgs e)
	{
		e.Cancel = !_isClosed;
	}

	private void OnAddMonitoringMemberFormVisibleChanged(object sender, EventArgs e)
	{
		if (Visible)
		{
			BringToFront();
		}
	}

	#endregion

	#region Designer

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this._columnLabel = new Label();
		this._columnName = new ComboBox();
		this._filterSign = new ComboBox();
		this._signLabel = new Label();
		this._valueLabel = new Label();
		this._filterValue = new TextBox();
		this._cancelButton = new Button();
		this._okButton = new Button();
		this.SuspendLayout();
		// 
		// _columnLabel
		// 
		this._columnLabel.AutoSize = true;
		this._columnLabel.Location = new Point(12, 15);
		this._columnLabel.Name = StringLookup.GetString(-1110262986);
		this._columnLabel.Size = new Size(76, 13);
		this._columnLabel.TabIndex = 27;
		this._columnLabel.Text = StringLookup.GetString(-1110252772);
		// 
		// _columnName
		// 
		this._columnName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this._columnName.DropDownStyle = ComboBoxStyle.DropDownList;
		this._columnName.FormattingEnabled = true;
		this._columnName.Location = new Point(114, 12);
		this._columnName.Name = StringLookup.GetString(-1110252696);
		this._columnName.Size = new Size(283, 21);
		this._columnName.TabIndex = 28;
		// 
		// _filterSign
		// 
		this._filterSign.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this._filterSign.DropDownStyle = ComboBoxStyle.DropDownList;
		this._filterSign.FormattingEnabled = true;
		this._filterSign.Items.AddRange(new object[] {
			StringLookup.GetString(-1110251292),
			StringLookup.GetString(-1110252677),
			StringLookup.GetString(-1110251270),
			StringLookup.GetString(-1110251320),
			StringLookup.GetString(-1110252726),
			StringLookup.GetString(-1110252637),
			StringLookup.GetString(-1110251770),
			StringLookup.GetString(-1110252609)});
		this._filterSign.Location = new Point(114, 39);
		this._filterSign.Name = StringLookup.GetString(-1110252652);
		this._filterSign.Size = new Size(283, 21);
		this._filterSign.TabIndex = 30;
		// 
		// _signLabel
		// 
		this._signLabel.AutoSize = true;
		this._signLabel.Location = new Point(12, 42);
		this._signLabel.Name = StringLookup.GetString(-1110262645);
		this._signLabel.Size = new Size(98, 13);
		this._signLabel.TabIndex = 29;
		this._signLabel.Text = StringLookup.GetString(-1110252575);
		// 
		// _valueLabel
		// 
		this._valueLabel.AutoSize = true;
		this._valueLabel.Location = new Point(12, 69);
		this._valueLabel.Name = StringLookup.GetString(-1110264912);
		this._valueLabel.Size = new Size(37, 13);
		this._valueLabel.TabIndex = 31;
		this._valueLabel.Text = StringLookup.GetString(-1110271865);
		// 
		// _filterValue
		// 
		this._filterValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this._filterValue.Location = new Point(114, 66);
		this._filterValue.Name = StringLookup.GetString(-1110249519);
		this._filterValue.Size = new Size(283, 20);
		this._filterValue.TabIndex = 32;
		// 
		// _cancelButton
		// 
		this._cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this._cancelButton.DialogResult = DialogResult.Cancel;
		this._cancelButton.Location = new Point(322, 95);
		this._cancelButton.Name = StringLookup.GetString(-1110263172);
		this._cancelButton.Size = new Size(75, 23);
		this._cancelButton.TabIndex = 33;
		this._cancelButton.Text = StringLookup.GetString(-1110262731);
		this._cancelButton.UseVisualStyleBackColor = true;
		this._cancelButton.Click += OnCancelButtonClick;
		// 
		// _okButton
		// 
		this._okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this._okButton.DialogResult = DialogResult.OK;
		this._okButton.Location = new Point(241, 95);
		this._okButton.Name = StringLookup.GetString(-1110252280);
		this._okButton.Size = new Size(75, 23);
		this._okButton.TabIndex = 34;
		this._okButton.Text = StringLookup.GetString(-1110277543);
		this._okButton.UseVisualStyleBackColor = true;
		this._okButton.Click += OnOKButtonClick;
		// 
		// QueryFilterForm
		// 
		this.AutoScaleDimensions = new SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(409, 130);
		this.ControlBox = false;
		this.Controls.Add(this._okButton);
		this.Controls.Add(this._cancelButton);
		this.Controls.Add(this._filterValue);
		this.Controls.Add(this._valueLabel);
		this.Controls.Add(this._filterSign);
		this.Controls.Add(this._signLabel);
		this.Controls.Add(this._columnName);
		this.Controls.Add(this._columnLabel);
		this.MaximizeBox = false;
		this.Name = StringLookup.GetString(-1110252550);
		this.ShowIcon = false;
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringLookup.GetString(-1110252578);
		this.FormClosing += OnAddMonitoringMemberFormClosing;
		this.VisibleChanged += OnAddMonitoringMemberFormVisibleChanged;
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#endregion
}
