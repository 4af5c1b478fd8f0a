/*
 * Lets the user create or edit a SqlServerQueryFilter: a title, database name, T-SQL text, check
 * interval, priorities, an error-notification choice and a list of column conditions joined by
 * all-or-any. The constructor copies an existing filter into the controls or sets defaults for a
 * new one, and disables the database controls when no query function is given. The caller's query
 * function runs the T-SQL for the Fetch preview, fills the database drop-down and checks condition
 * columns on OK, while the before and after callbacks bracket those calls. Conditions are held as
 * ListViewItems whose Tag is the condition object, and OK copies them and the other fields into
 * EditedFilter. The canClose flag, set only by the OK and Cancel handlers, decides whether
 * FormClosing lets the dialog close.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RalleZa.Types;

public sealed class QueryFilterDialog : Form
{
	/// <summary>
	/// The filter passed in, or a new one when none was; OK sets its properties on this same
	/// object, and Cancel leaves it untouched.
	/// </summary>
	public readonly SqlServerQueryFilter EditedFilter;

	/// <summary>
	/// Existing filters, used only to reject a duplicate title when adding; when null, that check
	/// is skipped.
	/// </summary>
	private readonly ICollection<SqlServerQueryFilter> queries;

	/// <summary>
	/// Takes a database name and T-SQL text and returns the result table; when null, the database,
	/// query and preview controls are disabled and OK skips the column check.
	/// </summary>
	private readonly Func<string, string, DataTable> databaseQueryFunction;

	/// <summary>
	/// Receives a status message before a database call; every caller invokes it only when the
	/// after callback is also set.
	/// </summary>
	private readonly Action<string> doBeforeDatabaseQuery;

	/// <summary>
	/// Called after a database call and on the early exits of the methods that started one.
	/// </summary>
	private readonly Action doAfterDatabaseQuery;

	/// <summary>
	/// True when no filter was passed in; only then does validation compare the title with existing
	/// filters.
	/// </summary>
	private readonly bool isNew;

	/// <summary>
	/// Read by the FormClosing handler; only the OK and Cancel handlers set it to true, right
	/// before they call Close.
	/// </summary>
	private bool canClose;

	/// <summary>
	/// Set by edits to the fields and the condition list; Cancel asks for confirmation only when it
	/// is true.
	/// </summary>
	private bool changeMade;

	/// <summary>
	/// Makes the database list load on the first drop-down only, whether that load succeeded or
	/// failed.
	/// </summary>
	private bool hasRunOnce;

	/// <summary>
	/// Result of the last Fetch; Add and Edit offer its columns for conditions, and while it is
	/// null Edit opens the editor without a column list.
	/// </summary>
	private DataTable data;

	public QueryFilterDialog(ICollection<SqlServerQueryFilter> queries, Func<string, string, DataTable> databaseQueryFunction = null, Action<string> doBeforeDatabaseQuery = null, Action doAfterDatabaseQuery = null, SqlServerQueryFilter query = null)
	{
		InitializeComponent();
		this.queries = queries;
		this.databaseQueryFunction = databaseQueryFunction;
		this.doBeforeDatabaseQuery = doBeforeDatabaseQuery;
		this.doAfterDatabaseQuery = doAfterDatabaseQuery;
		EditedFilter = query ?? new SqlServerQueryFilter();
		if (query != null)
		{
			this.isNew = false;

			this.tbTitle.Text = query.DisplayName;
			this.cbDatabase.Text = query.DatabaseName;
			this.tbQuery.Text = query.Query;

			this.nudIntervalInMinutes.Value = query.IntervalInMinutes;
			
			// SetPriority maps the enum to a combo index, and CmbIndexToNotificationPriority maps
			// it back on save.
			SetPriority(query.NotificationPriority, this.cmbPriority);
			SetPriority(query.NotificationPriorityOnError, this.cmbPriorityOnError);

			// In cmbNotify index 0 is Yes and 1 is No; cmbAllOrAny below uses 0 for All and 1 for
			// Any.
			this.cmbNotify.SelectedIndex = query.NotifyOnError ? 0 : 1;

			// A stored filter may have null or empty Conditions; repeats among them are dropped by
			// AddConditionToConditionListView.
			if (query.Conditions != null && query.Conditions.Count > 0)
			{
				foreach (var condition in query.Conditions)
				{
					this.AddConditionToConditionListView(condition);
				}
			}

			this.cmbAllOrAny.SelectedIndex = query.NotifyWhenAllFieldsMatch ? 0 : 1;
		}
		else
		{
			this.isNew = true;
			this.Text = "Add Tsql Query";
			SetPriority(NotificationPriority.Warning, this.cmbPriority);
			SetPriority(NotificationPriority.Warning, this.cmbPriorityOnError);
		}

		// Without a query function nothing can be fetched, so btnAdd stays disabled and conditions
		// can only come from the filter passed in.
		if (databaseQueryFunction == null)
		{
			this.cbDatabase.Enabled = false;
			this.tbQuery.Enabled = false;
			this.dgvPreview.Enabled = false;
			this.btnFetch.Visible = false;
		}

		// Setting the controls above fires the change handlers wired in InitializeComponent, so
		// the flag is cleared only after all of them have run.
		this.changeMade = false;
	}

	/// <summary>
	/// Validates the fields, then, when a query function exists, runs the query again to confirm
	/// the condition columns are returned, and only then writes EditedFilter and closes.
	/// </summary>
	private void FormOk_Click(object sender, EventArgs e)
	{
		try
		{
			if (this.ValidityCheck())
			{
				var noQueryFunction = this.databaseQueryFunction == null;

				if (noQueryFunction || this.DoConditionColumnsExistInResponse())
				{
					// With no query function, the filter's DatabaseName and Query keep their
					// earlier values.
					this.SaveFormFieldsToObject(noQueryFunction);

					this.canClose = true;

					// Mono asked FormClosing when the button set its result, before this handler,
					// so the result is set again here.
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}

			// Reached after a failed check too; resetting the flag keeps the OK button's own
			// DialogResult from closing the dialog in that case.
			this.canClose = false;
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}

	private void FormCancel_Click(object sender, EventArgs e)
	{
		// With unsaved changes the user is asked first; answering No keeps the dialog open because
		// canClose stays false.
		if (this.changeMade && MessageBox.Show("Changes have been made. Are you sure you want to discard them?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
		{
			this.canClose = false;
			return;
		}

		this.canClose = true;
		this.Close();
	}

	/// <summary>
	/// Runs the checks in screen order and stops at the first failure, showing a message and
	/// focusing that control.
	/// </summary>
	private bool ValidityCheck()
	{
		if (string.IsNullOrWhiteSpace(this.tbTitle.Text))
		{
			MessageBox.Show("Query title can not be blank.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			this.tbTitle.Focus();
			return false;
		}

		// Compares the entered title with each existing filter's DisplayName as an exact,
		// case-sensitive string match; edited filters skip this comparison.
		if (this.isNew && this.queries != null && this.queries.Any(this.DoesQueryAlreadyExist))
		{
			MessageBox.Show("A query with this title already exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			this.tbTitle.Focus();
			return false;
		}

		if (string.IsNullOrWhiteSpace(this.cbDatabase.Text))
		{
			MessageBox.Show("Database name can not be blank.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			this.cbDatabase.Focus();
			return false;
		}

		if (string.IsNullOrWhiteSpace(this.tbQuery.Text))
		{
			MessageBox.Show("TSQL Query can not be blank.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			this.tbQuery.Focus();
			return false;
		}

		// The same 1 to 100,000 range as the Minimum and Maximum set on nudIntervalInMinutes.
		if (this.nudIntervalInMinutes.Value <= decimal.Zero || this.nudIntervalInMinutes.Value > 100000m)
		{
			MessageBox.Show("Interval must be between 1 and 100,000 minutes.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			this.nudIntervalInMinutes.Focus();
			return false;
		}

		// Indices 0 to 3 stand for Critical, Warning, Information and Low.
		if (this.cmbPriority.SelectedIndex < 0 || this.cmbPriority.SelectedIndex > 3)
		{
			MessageBox.Show("Please select a priority.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			this.cmbPriority.Focus();
			return false;
		}

		if (this.cmbNotify.SelectedIndex < 0 || this.cmbNotify.SelectedIndex > 1)
		{
			MessageBox.Show("Please select whether to notify on error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			this.cmbNotify.Focus();
			return false;
		}

		if (this.cmbPriorityOnError.SelectedIndex < 0 && this.cmbPriorityOnError.SelectedIndex > 3)
		{
			MessageBox.Show("Please select a priority on error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			this.cmbPriorityOnError.Focus();
			return false;
		}

		if (this.cmbAllOrAny.SelectedIndex < 0 || this.cmbAllOrAny.SelectedIndex > 1)
		{
			MessageBox.Show("Please select whether all or any of the conditions must be met.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			this.cmbAllOrAny.Focus();
			return false;
		}

		// The ListView holds the conditions, so an empty list fails even when data has been
		// fetched.
		if (this.lvConditions.Items.Count < 1)
		{
			MessageBox.Show("At least one condition must be added.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			this.btnAdd.Focus();
			return false;
		}

		return true;
	}

	private void SqlServerQueryBackupSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		// ControlBox is off, and any close request is refused unless an OK or Cancel handler has
		// set canClose.
		e.Cancel = !this.canClose;
	}

	/// <summary>
	/// Runs the query, shows the result in the preview grid and keeps it in data so Add and Edit
	/// can offer its columns.
	/// </summary>
	private void FetchButton_Click(object sender, EventArgs e)
	{
		if (this.doBeforeDatabaseQuery != null && this.doAfterDatabaseQuery != null)
		{
			this.doBeforeDatabaseQuery("Checking query against database...");
		}

		try
		{
			if (this.databaseQueryFunction == null)
			{
				return;
			}

			if (string.IsNullOrWhiteSpace(this.cbDatabase.Text))
			{
				if (this.doAfterDatabaseQuery != null)
				{
					this.doAfterDatabaseQuery();
				}

				MessageBox.Show("Database name can not be blank.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.cbDatabase.Focus();
				return;
			}

			if (string.IsNullOrWhiteSpace(this.tbQuery.Text))
			{
				if (this.doAfterDatabaseQuery != null)
				{
					this.doAfterDatabaseQuery();
				}

				MessageBox.Show("TSQL Query can not be blank.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.tbQuery.Focus();
				return;
			}

			// SET NOCOUNT ON is put before the user's text so that rows-affected messages are not
			// returned with the result.
			var queryToRun = "set nocount on;" + this.tbQuery.Text;
			// If the function throws, data keeps the previous table because this assignment never
			// happens.
			this.data = this.databaseQueryFunction(this.cbDatabase.Text, queryToRun);

			if (this.data != null)
			{
				this.dgvPreview.DataSource = this.data;

				// Zero rows and more than one row each show a message, but the table is still kept
				// and the buttons are refreshed; one row raises no message.
				var rowCount = this.data.Rows.Count;

				if (rowCount == 0)
				{
					if (this.doAfterDatabaseQuery != null)
					{
						this.doAfterDatabaseQuery();
					}

					MessageBox.Show("Could not retrieve any relevant data.  Please ensure that the returned Field is marked appropriately in your Query.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else if (rowCount > 1)
				{
					if (this.doAfterDatabaseQuery != null)
					{
						this.doAfterDatabaseQuery();
					}

					MessageBox.Show("More than one record was extracted from the query. The service can only apply the mark to 1 field for a specific query.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				this.EnableOrDisableCommonButtons();
			}
		}
		catch (Exception ex)
		{
			var msg = ex.Message;
			// The inner exception's message, when there is one, replaces the outer one.
			if (ex.InnerException != null)
			{
				msg = ex.InnerException.Message;
			}
			if (this.doAfterDatabaseQuery != null)
			{
				this.doAfterDatabaseQuery();
			}
			MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		if (this.doAfterDatabaseQuery != null)
		{
			this.doAfterDatabaseQuery();
		}
	}

	/// <summary>
	/// Copies the controls into EditedFilter and rebuilds Conditions from the ListView Tags in
	/// display order; FormOk passes true for newFromAdd when there is no query function, which
	/// leaves DatabaseName and Query unchanged.
	/// </summary>
	private void SaveFormFieldsToObject(bool newFromAdd)
	{
		this.EditedFilter.DisplayName = this.tbTitle.Text;
		if (!newFromAdd)
		{
			this.EditedFilter.DatabaseName = this.cbDatabase.Text;
			this.EditedFilter.Query = this.tbQuery.Text;
		}

		this.EditedFilter.IntervalInMinutes = (int)this.nudIntervalInMinutes.Value;

		this.EditedFilter.NotificationPriority = CmbIndexToNotificationPriority(this.cmbPriority);

		this.EditedFilter.NotifyWhenAllFieldsMatch = this.cmbAllOrAny.SelectedIndex == 0;

		// A new list replaces Conditions, so the list object the filter held before is not
		// modified.
		this.EditedFilter.Conditions = new List<SqlServerQueryFilterCondition>();

		this.EditedFilter.NotifyOnError = this.cmbNotify.SelectedIndex == 0;
		this.EditedFilter.NotificationPriorityOnError = CmbIndexToNotificationPriority(this.cmbPriorityOnError);

		// ReSharper disable once ForCanBeConvertedToForeach
		for (var i = 0; i < this.lvConditions.Items.Count; i++)
		{
			var item = this.lvConditions.Items[i];
			if (item == null)
			{
				continue;
			}

			var itemLvItem = item as ListViewItem;
			if (itemLvItem == null)
			{
				continue;
			}

			// Items with no Tag are skipped; every item added by AddConditionToConditionListView
			// carries one.
			if (itemLvItem.Tag == null)
			{
				continue;
			}

			var condition = (SqlServerQueryFilterCondition)itemLvItem.Tag;
			this.EditedFilter.Conditions.Add(condition);
		}
	}

	/// <summary>
	/// Text shown in the Sign column; any enum value outside these eight throws.
	/// </summary>
	private static string GetSqlServerQueryFilterConditionSignStr(SqlServerQueryFilterConditionSign sign)
	{
		switch (sign)
		{
			case SqlServerQueryFilterConditionSign.Equals:
				return "=";
			case SqlServerQueryFilterConditionSign.NotEquals:
				return "!=";
			case SqlServerQueryFilterConditionSign.GreaterThan:
				return ">";
			case SqlServerQueryFilterConditionSign.LessThan:
				return "<";
			case SqlServerQueryFilterConditionSign.GreaterThanEquals:
				return ">=";
			case SqlServerQueryFilterConditionSign.LessThanEquals:
				return "<=";
			case SqlServerQueryFilterConditionSign.Like:
				return "LIKE";
			case SqlServerQueryFilterConditionSign.NotLike:
				return "NOT LIKE";
			default:
				throw new ArgumentOutOfRangeException("Unexpected sign");
		}
	}

	/// <summary>
	/// The reverse of SetPriority: index 0 gives Critical and 3 gives Low, while no selection (-1)
	/// or any other index gives Information.
	/// </summary>
	private static NotificationPriority CmbIndexToNotificationPriority(ListControl cmb)
	{
		switch (cmb.SelectedIndex)
		{
			case 0:
				return NotificationPriority.Critical;
			case 1:
				return NotificationPriority.Warning;
			case 2:
				return NotificationPriority.Information;
			case 3:
				return NotificationPriority.Low;
			default:
				return NotificationPriority.Information;
		}
	}

	private void FormBackupSettingsForm_VisibleChanged(object sender, EventArgs e)
	{
		// Brings the dialog to the front each time it becomes visible.
		if (this.Visible)
		{
			this.BringToFront();
		}
	}

	private void LvConditions_DoubleClick(object sender, EventArgs e)
	{
		try
		{
			// Only a single selection opens the editor.
			if (this.lvConditions.SelectedItems.Count != 1)
			{
				return;
			}

			this.EditSqlCondition(this.data == null);
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}

	/// <summary>
	/// Needs a fetched table; it builds a name-to-column map so the editor offers each column once,
	/// and it refuses a blank or repeated column name.
	/// </summary>
	private void AddListViewCondition_Click(object sender, EventArgs e)
	{
		try
		{
			if (this.data == null || this.data.Columns.Count < 1)
			{
				return;
			}

			//generate dictionary of columns in dataset
			var columnLookup = new Dictionary<string, DataColumn>();

			foreach (DataColumn dataCol in this.data.Columns)
			{
				if (dataCol == null)
				{
					continue;
				}

				// The name is read through ToString, the same way
				// DoConditionColumnsExistInResponse reads response columns.
				var colName = dataCol.ToString();

				if (string.IsNullOrWhiteSpace(colName))
				{
					MessageBox.Show("Column name not supplied in sql server response dataset.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				if (columnLookup.ContainsKey(colName))
				{
					MessageBox.Show(string.Format("Column name {0} defined more than once in response dataset.", colName), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				columnLookup[colName] = dataCol;
			}

			using var editForm = new QueryFilterForm(columnLookup.Values);

			if (editForm.ShowDialog() == DialogResult.OK)
			{
				// A condition whose column, sign and value all match an existing one is not added
				// again.
				this.AddConditionToConditionListView(editForm.Condition);

				this.changeMade = true;

				this.EnableOrDisableCommonButtons();
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}

	private void EditButton_Click(object sender, EventArgs e)
	{
		try
		{
			// Same path as a double-click; the button itself is enabled only while exactly one
			// item is selected.
			this.EditSqlCondition(this.data == null);
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}

	private void DeleteButton_Click(object sender, EventArgs e)
	{
		try
		{
			if (this.lvConditions.SelectedItems.Count < 1)
			{
				return;
			}

			foreach (var selItem in this.lvConditions.SelectedItems)
			{
				if (selItem == null)
				{
					continue;
				}

				var selLvItem = selItem as ListViewItem;
				if (selLvItem == null)
				{
					continue;
				}

				this.lvConditions.Items.Remove(selLvItem);
				this.changeMade = true;
			}

			// Refreshes the buttons because the selection changed with the removals.
			this.EnableOrDisableCommonButtons();
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}

	/// <summary>
	/// Adds a row of column name, sign text and value, with the condition object in Tag for the
	/// save and edit code to read back.
	/// </summary>
	private void AddConditionToConditionListView(SqlServerQueryFilterCondition condition)
	{
		if (this.DoesConditionAlreadyExistInListView(condition))
		{
			return;
		}

		var item = this.lvConditions.Items.Add(condition.ColumnName);
		item.SubItems.Add(GetSqlServerQueryFilterConditionSignStr(condition.Sign));
		item.SubItems.Add(condition.Value);
		item.Tag = condition;
	}

	/// <summary>
	/// Two conditions match when column name, sign and value are all equal; the strings are
	/// compared ordinally, so a value "A" and a value "a" count as different.
	/// </summary>
	private bool DoesConditionAlreadyExistInListView(SqlServerQueryFilterCondition condition)
	{
		// ReSharper disable once ForCanBeConvertedToForeach
		for (var i = 0; i < this.lvConditions.Items.Count; i++)
		{
			var item = this.lvConditions.Items[i];
			if (item == null)
			{
				continue;
			}

			var itemLvItem = item as ListViewItem;
			if (itemLvItem == null)
			{
				continue;
			}

			var existingCondition = (SqlServerQueryFilterCondition)itemLvItem.Tag;

			if (existingCondition.ColumnName != condition.ColumnName)
			{
				continue;
			}

			if (existingCondition.Sign != condition.Sign)
			{
				continue;
			}

			if (existingCondition.Value != condition.Value)
			{
				continue;
			}

			return true;
		}

		return false;
	}

	/// <summary>
	/// Runs the query again instead of using data, so query text edited after Fetch is checked as
	/// it now stands; every distinct condition column must appear among the response columns with
	/// the same case.
	/// </summary>
	private bool DoConditionColumnsExistInResponse()
	{
		var queryToRun = "set nocount on;" + this.tbQuery.Text;
		var response = this.databaseQueryFunction(this.cbDatabase.Text, queryToRun);

		if (response == null)
		{
			MessageBox.Show("Could not retrieve a response from the database.");
			return false;
		}

		if (this.lvConditions.Items.Count > 0)
		{
			// item.Text holds the condition's ColumnName, set when the row is added or edited.
			var columnNames = this.lvConditions.Items.OfType<ListViewItem>().Select(item => item.Text).Distinct();

			foreach (var columnName in columnNames)
			{
				var found = false;

				foreach (object column in response.Columns)
				{
					if (column != null && columnName == column.ToString())
					{
						found = true;
						break;
					}
				}

				if (!found)
				{
					MessageBox.Show(string.Format("Column {0} used in a condition was not found in the query response.", columnName), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
		}

		return true;
	}

	/// <summary>
	/// Opens the condition editor on the first selected row and updates that row when the result
	/// differs; with newFromAdd true (no fetched data) the editor gets no column list, otherwise it
	/// gets the fetched columns mapped as in the Add handler.
	/// </summary>
	private void EditSqlCondition(bool newFromAdd)
	{
		if (!newFromAdd && this.doBeforeDatabaseQuery != null && this.doAfterDatabaseQuery != null)
		{
			this.doBeforeDatabaseQuery("Preparing condition editor...");
		}

		// Stays true until the after callback has run before the editor, so the finally block
		// calls it only on paths that have not already done so.
		var afterQueryPending = true;

		try
		{
			if (this.lvConditions.SelectedItems.Count < 1)
			{
				return;
			}

			var item = this.lvConditions.SelectedItems[0];
			if (item == null)
			{
				return;
			}

			var condition = (SqlServerQueryFilterCondition)item.Tag;

			Dictionary<string, DataColumn> columnLookup = null;

			if (!newFromAdd)
			{
				columnLookup = new Dictionary<string, DataColumn>();

				foreach (DataColumn dataCol in this.data.Columns)
				{
					if (dataCol == null)
					{
						continue;
					}

					var colName = dataCol.ToString();

					if (string.IsNullOrWhiteSpace(colName))
					{
						if (this.doAfterDatabaseQuery != null)
						{
							this.doAfterDatabaseQuery();
						}

						MessageBox.Show("Column name not supplied in sql server response dataset.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					if (columnLookup.ContainsKey(colName))
					{
						if (this.doAfterDatabaseQuery != null)
						{
							this.doAfterDatabaseQuery();
						}

						MessageBox.Show(string.Format("Column name {0} defined more than once in response dataset.", colName), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					columnLookup[colName] = dataCol;
				}
			}

			// The busy state ends before the modal editor opens, so it is not shown while the user
			// edits.
			if (this.doAfterDatabaseQuery != null)
			{
				this.doAfterDatabaseQuery();
				afterQueryPending = false;
			}

			using var editForm = new QueryFilterForm(newFromAdd ? null : columnLookup.Values, newFromAdd, condition);

			if (editForm.ShowDialog() == DialogResult.OK)
			{
				var newCondition = editForm.Condition;

				// An unchanged result leaves the row as it is.
				if (condition.ColumnName == newCondition.ColumnName
					&& condition.Sign == newCondition.Sign
					&& condition.Value == newCondition.Value)
				{
					return;
				}

				// The row being edited cannot match here, because the unchanged case returned
				// above.
				if (this.DoesConditionAlreadyExistInListView(newCondition))
				{
					if (this.doAfterDatabaseQuery != null && afterQueryPending)
					{
						this.doAfterDatabaseQuery();
					}

					MessageBox.Show("Identical condition already exists.");
					return;
				}

				// Updates the row in place, so it keeps its position in the list and in the saved
				// order.
				item.Text = newCondition.ColumnName;
				item.SubItems[1].Text = GetSqlServerQueryFilterConditionSignStr(newCondition.Sign);
				item.SubItems[2].Text = newCondition.Value;
				item.Tag = newCondition;
				this.changeMade = true;

				this.EnableOrDisableCommonButtons();
			}
		}
		finally
		{
			if (this.doAfterDatabaseQuery != null && afterQueryPending)
			{
				this.doAfterDatabaseQuery();
			}
		}
	}

	private void DataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
	{
		// Stops the grid from raising its default error for cell values it cannot show.
		e.ThrowException = false;
	}

	private static void SetPriority(NotificationPriority priority, ListControl cmb)
	{
		switch (priority)
		{
			case NotificationPriority.Critical:
				cmb.SelectedIndex = 0;
				break;
			case NotificationPriority.Warning:
				cmb.SelectedIndex = 1;
				break;
			case NotificationPriority.Information:
				cmb.SelectedIndex = 2;
				break;
			case NotificationPriority.Low:
				cmb.SelectedIndex = 3;
				break;
			// An unknown priority selects Warning, index 1.
			default:
				cmb.SelectedIndex = 1;
				break;
		}
	}

	private void QueryForm_IncludeChange(object sender, EventArgs e)
	{
		// Shared by the title, query, interval, both priority combos and the all/any combo.
		this.changeMade = true;
	}

	/// <summary>
	/// Fills cbDatabase from sys.databases, queried on master, the first time the list drops down;
	/// later drop-downs reuse those items.
	/// </summary>
	private void DropDownQueryList_DropDown(object sender, EventArgs e)
	{
		if (this.hasRunOnce)
		{
			return;
		}

		if (this.databaseQueryFunction != null)
		{
			try
			{
				if (this.doBeforeDatabaseQuery != null && this.doAfterDatabaseQuery != null)
				{
					this.doBeforeDatabaseQuery("Generating list of databases...");
				}

				var query = "SELECT name FROM sys.databases WHERE database_id > 4";  // to avoid system databases
				var possibleQueries = this.databaseQueryFunction("master", query);

				if (possibleQueries != null && possibleQueries.Rows.Count > 0)
				{
					foreach (DataRow row in possibleQueries.Rows)
					{
						if (row == null)
						{
							continue;
						}

						// Reads the name column selected by the query above.
						this.cbDatabase.Items.Add(row["name"].ToString());
					}
				}

				if (this.doAfterDatabaseQuery != null)
				{
					this.doAfterDatabaseQuery();
				}
			}
			catch (Exception ex)
			{
				if (this.doAfterDatabaseQuery != null)
				{
					this.doAfterDatabaseQuery();
				}

				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		this.hasRunOnce = true;
	}

	private void CmbNotify_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Shows the error priority only when Yes (index 0) is chosen; its value is still saved
		// while hidden.
		var showPriorityOnError = this.cmbNotify.SelectedIndex == 0;

		this.cmbPriorityOnError.Visible = showPriorityOnError;
		this.PriorityOnErrorLbl.Visible = showPriorityOnError;
	}

	private void LvConditions_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.EnableOrDisableCommonButtons();
	}

	private void EnableOrDisableCommonButtons()
	{
		// Add needs a query function and fetched columns, Edit needs exactly one selected
		// condition, and Delete needs at least one.
		this.btnAdd.Enabled = this.databaseQueryFunction != null && this.data != null && this.data.Columns.Count > 0;
		this.btnEdit.Enabled = this.lvConditions.SelectedItems.Count == 1;
		this.btnDelete.Enabled = this.lvConditions.SelectedItems.Count >= 1;
	}

	protected override void Dispose(bool disposing)
	{
		// Disposes the designer's components container, when there is one, before the base Form
		// cleanup.
		if (disposing && (this.components != null))
		{
			this.components.Dispose();
		}

		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
		this.tbTitle = new System.Windows.Forms.TextBox();
		this.lblTitle = new System.Windows.Forms.Label();
		this.tbQuery = new System.Windows.Forms.TextBox();
		this.lblQuery = new System.Windows.Forms.Label();
		this.nudIntervalInMinutes = new System.Windows.Forms.NumericUpDown();
		this.lblIntervalInMinutes = new System.Windows.Forms.Label();
		this.cmbPriority = new System.Windows.Forms.ComboBox();
		this.PriorityLbl = new System.Windows.Forms.Label();
		this.dgvPreview = new System.Windows.Forms.DataGridView();
		this.DataSourceLbl = new System.Windows.Forms.Label();
		this.ConditionsLbl = new System.Windows.Forms.Label();
		this.lvConditions = new System.Windows.Forms.ListView();
		this.ColumnName = ((System.Windows.Forms.ColumnHeader) (new System.Windows.Forms.ColumnHeader()));
		this.Sign = ((System.Windows.Forms.ColumnHeader) (new System.Windows.Forms.ColumnHeader()));
		this.Value = ((System.Windows.Forms.ColumnHeader) (new System.Windows.Forms.ColumnHeader()));
		this.btnAdd = new System.Windows.Forms.Button();
		this.btnEdit = new System.Windows.Forms.Button();
		this.btnDelete = new System.Windows.Forms.Button();
		this.AllOrAnyLbl = new System.Windows.Forms.Label();
		this.btnCancel = new System.Windows.Forms.Button();
		this.btnOk = new System.Windows.Forms.Button();
		this.btnFetch = new System.Windows.Forms.Button();
		this.cmbAllOrAny = new System.Windows.Forms.ComboBox();
		this.lblDatabase = new System.Windows.Forms.Label();
		this.IntervalLbl = new System.Windows.Forms.Label();
		this.cmbPriorityOnError = new System.Windows.Forms.ComboBox();
		this.PriorityOnErrorLbl = new System.Windows.Forms.Label();
		this.NotifyOnError = new System.Windows.Forms.Label();
		this.cmbNotify = new System.Windows.Forms.ComboBox();
		this.cbDatabase = new System.Windows.Forms.ComboBox();
		((System.ComponentModel.ISupportInitialize)(this.nudIntervalInMinutes)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dgvPreview)).BeginInit();
		this.SuspendLayout();
		//
		// txtTitle
		//
		this.tbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
		this.tbTitle.Location = new System.Drawing.Point(120, 6);
		this.tbTitle.MaxLength = 100;
		this.tbTitle.Name = "txtTitle";
		this.tbTitle.Size = new System.Drawing.Size(467, 20);
		this.tbTitle.TabIndex = 0;
		this.tbTitle.TextChanged += new System.EventHandler(this.QueryForm_IncludeChange);
		//
		// lblTitle
		//
		this.lblTitle.AutoSize = true;
		this.lblTitle.Location = new System.Drawing.Point(12, 9);
		this.lblTitle.Name = "lblTitle";
		this.lblTitle.Size = new System.Drawing.Size(75, 13);
		this.lblTitle.TabIndex = 25;
		this.lblTitle.Text = "Query Title:  ";
		//
		// txtQuery
		//
		this.tbQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
					| System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
		this.tbQuery.Location = new System.Drawing.Point(120, 58);
		this.tbQuery.MaxLength = 65535;
		this.tbQuery.MinimumSize = new System.Drawing.Size(4, 112);
		this.tbQuery.Multiline = true;
		this.tbQuery.Name = "txtQuery";
		this.tbQuery.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.tbQuery.Size = new System.Drawing.Size(467, 112);
		this.tbQuery.TabIndex = 2;
		this.tbQuery.TextChanged += new System.EventHandler(this.QueryForm_IncludeChange);
		//
		// lblQuery
		//
		this.lblQuery.AutoSize = true;
		this.lblQuery.Location = new System.Drawing.Point(12, 61);
		this.lblQuery.Name = "lblQuery";
		this.lblQuery.Size = new System.Drawing.Size(38, 13);
		this.lblQuery.TabIndex = 27;
		this.lblQuery.Text = "TSQL:";
		//
		// nudIntervalInMinutes
		//
		this.nudIntervalInMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.nudIntervalInMinutes.Location = new System.Drawing.Point(120, 176);
		this.nudIntervalInMinutes.Maximum = new decimal(new int[] {
        100000,
        0,
        0,
        0});
		this.nudIntervalInMinutes.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
		this.nudIntervalInMinutes.Name = "nudIntervalInMinutes";
		this.nudIntervalInMinutes.Size = new System.Drawing.Size(75, 20);
		this.nudIntervalInMinutes.TabIndex = 3;
		this.nudIntervalInMinutes.ThousandsSeparator = true;
		this.nudIntervalInMinutes.Value = new decimal(new int[] {
        15,
        0,
        0,
        0});
		this.nudIntervalInMinutes.ValueChanged += new System.EventHandler(this.QueryForm_IncludeChange);
		//
		// lblIntervalInMinutes
		//
		this.lblIntervalInMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.lblIntervalInMinutes.AutoSize = true;
		this.lblIntervalInMinutes.Location = new System.Drawing.Point(12, 178);
		this.lblIntervalInMinutes.Name = "lblIntervalInMinutes";
		this.lblIntervalInMinutes.Size = new System.Drawing.Size(95, 13);
		this.lblIntervalInMinutes.TabIndex = 30;
		this.lblIntervalInMinutes.Text = "Interval In Minutes:  ";
		//
		// cmbPriority
		//
		this.cmbPriority.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.cmbPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbPriority.FormattingEnabled = true;
		this.cmbPriority.Items.AddRange(new object[] {
        "Critical",
        "Warning",
        "Information",
        "Low"});
		this.cmbPriority.Location = new System.Drawing.Point(324, 404);
		this.cmbPriority.Name = "cmbPriority";
		this.cmbPriority.Size = new System.Drawing.Size(130, 21);
		this.cmbPriority.TabIndex = 4;
		this.cmbPriority.SelectedIndexChanged += new System.EventHandler(this.QueryForm_IncludeChange);
		//
		// PriorityLbl
		//
		this.PriorityLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.PriorityLbl.AutoSize = true;
		this.PriorityLbl.Location = new System.Drawing.Point(256, 407);
		this.PriorityLbl.Name = "PriorityLbl";
		this.PriorityLbl.Size = new System.Drawing.Size(62, 13);
		this.PriorityLbl.TabIndex = 32;
		this.PriorityLbl.Text = "Priority:  ";
		//
		// dgvPreview
		//
		this.dgvPreview.AllowUserToAddRows = false;
		this.dgvPreview.AllowUserToDeleteRows = false;
		this.dgvPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
		this.dgvPreview.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
		this.dgvPreview.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
		this.dgvPreview.BackgroundColor = System.Drawing.SystemColors.Control;
		dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
		dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
		dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
		dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
		dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.dgvPreview.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
		dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
		dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
		dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
		dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
		dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
		this.dgvPreview.DefaultCellStyle = dataGridViewCellStyle2;
		this.dgvPreview.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
		this.dgvPreview.Location = new System.Drawing.Point(15, 221);
		this.dgvPreview.MultiSelect = false;
		this.dgvPreview.Name = "dgvPreview";
		dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
		dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
		dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
		dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
		dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.dgvPreview.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
		this.dgvPreview.RowHeadersVisible = false;
		this.dgvPreview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		this.dgvPreview.ShowCellErrors = false;
		this.dgvPreview.ShowEditingIcon = false;
		this.dgvPreview.ShowRowErrors = false;
		this.dgvPreview.Size = new System.Drawing.Size(572, 64);
		this.dgvPreview.StandardTab = true;
		this.dgvPreview.TabIndex = 5;
		this.dgvPreview.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataGridView1_DataError);
		//
		// DataSourceLbl
		//
		this.DataSourceLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.DataSourceLbl.AutoSize = true;
		this.DataSourceLbl.Location = new System.Drawing.Point(12, 205);
		this.DataSourceLbl.Name = "DataSourceLbl";
		this.DataSourceLbl.Size = new System.Drawing.Size(71, 13);
		this.DataSourceLbl.TabIndex = 35;
		this.DataSourceLbl.Text = "Response: ";
		//
		// ConditionsLbl
		//
		this.ConditionsLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.ConditionsLbl.AutoSize = true;
		this.ConditionsLbl.Location = new System.Drawing.Point(12, 298);
		this.ConditionsLbl.Name = "ConditionsLbl";
		this.ConditionsLbl.Size = new System.Drawing.Size(59, 13);
		this.ConditionsLbl.TabIndex = 36;
		this.ConditionsLbl.Text = "Conditions:";
		//
		// lvConditions
		//
		this.lvConditions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
		this.lvConditions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.ColumnName,
        this.Sign,
        this.Value});
		this.lvConditions.FullRowSelect = true;
		this.lvConditions.HideSelection = false;
		this.lvConditions.Location = new System.Drawing.Point(15, 314);
		this.lvConditions.Name = "lvConditions";
		this.lvConditions.Size = new System.Drawing.Size(507, 81);
		this.lvConditions.TabIndex = 6;
		this.lvConditions.UseCompatibleStateImageBehavior = false;
		this.lvConditions.View = System.Windows.Forms.View.Details;
		this.lvConditions.SelectedIndexChanged += new System.EventHandler(this.LvConditions_SelectedIndexChanged);
		this.lvConditions.DoubleClick += new System.EventHandler(this.LvConditions_DoubleClick);
		//
		// ColumnName
		//
		this.ColumnName.Text = "Column Name";
		this.ColumnName.Width = 150;
		//
		// Sign
		//
		this.Sign.Text = "Sign";
		this.Sign.Width = 150;
		//
		// Value
		//
		this.Value.Text = "Value";
		this.Value.Width = 170;
		//
		// btnAdd
		//
		this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnAdd.Enabled = false;
		this.btnAdd.Location = new System.Drawing.Point(528, 314);
		this.btnAdd.Name = "btnAdd";
		this.btnAdd.Size = new System.Drawing.Size(59, 23);
		this.btnAdd.TabIndex = 7;
		this.btnAdd.Text = "Add";
		this.btnAdd.UseVisualStyleBackColor = true;
		this.btnAdd.Click += new System.EventHandler(this.AddListViewCondition_Click);
		//
		// btnEdit
		//
		this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnEdit.Enabled = false;
		this.btnEdit.Location = new System.Drawing.Point(528, 343);
		this.btnEdit.Name = "btnEdit";
		this.btnEdit.Size = new System.Drawing.Size(59, 23);
		this.btnEdit.TabIndex = 8;
		this.btnEdit.Text = "Edit";
		this.btnEdit.UseVisualStyleBackColor = true;
		this.btnEdit.Click += new System.EventHandler(this.EditButton_Click);
		//
		// btnDelete
		//
		this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnDelete.Enabled = false;
		this.btnDelete.Location = new System.Drawing.Point(528, 372);
		this.btnDelete.Name = "btnDelete";
		this.btnDelete.Size = new System.Drawing.Size(59, 23);
		this.btnDelete.TabIndex = 9;
		this.btnDelete.Text = "Delete";
		this.btnDelete.UseVisualStyleBackColor = true;
		this.btnDelete.Click += new System.EventHandler(this.DeleteButton_Click);
		//
		// AllOrAnyLbl
		//
		this.AllOrAnyLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.AllOrAnyLbl.AutoSize = true;
		this.AllOrAnyLbl.Location = new System.Drawing.Point(12, 407);
		this.AllOrAnyLbl.Name = "AllOrAnyLbl";
		this.AllOrAnyLbl.Size = new System.Drawing.Size(69, 13);
		this.AllOrAnyLbl.TabIndex = 41;
		this.AllOrAnyLbl.Text = "If Filter Is::";
		//
		// btnCancel
		//
		this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(512, 482);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 14;
		this.btnCancel.Text = "Cancel";
		this.btnCancel.UseVisualStyleBackColor = true;
		this.btnCancel.Click += new System.EventHandler(this.FormCancel_Click);
		//
		// btnOk
		//
		this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOk.Location = new System.Drawing.Point(431, 482);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(75, 23);
		this.btnOk.TabIndex = 13;
		this.btnOk.Text = "OK";
		this.btnOk.UseVisualStyleBackColor = true;
		this.btnOk.Click += new System.EventHandler(this.FormOk_Click);
		//
		// btnFetch
		//
		this.btnFetch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnFetch.Location = new System.Drawing.Point(489, 176);
		this.btnFetch.Name = "btnFetch";
		this.btnFetch.Size = new System.Drawing.Size(98, 23);
		this.btnFetch.TabIndex = 12;
		this.btnFetch.Text = "Fetch";
		this.btnFetch.UseVisualStyleBackColor = true;
		this.btnFetch.Click += new System.EventHandler(this.FetchButton_Click);
		//
		// cmbAllOrAny
		//
		this.cmbAllOrAny.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.cmbAllOrAny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbAllOrAny.FormattingEnabled = true;
		this.cmbAllOrAny.Items.AddRange(new object[] {
        "All Of The Following Conditions Are met",
        "Any Of The Following Conditions Are Met"});
		this.cmbAllOrAny.Location = new System.Drawing.Point(120, 404);
		this.cmbAllOrAny.Name = "cmbAllOrAny";
		this.cmbAllOrAny.Size = new System.Drawing.Size(130, 21);
		this.cmbAllOrAny.TabIndex = 10;
		this.cmbAllOrAny.SelectedIndexChanged += new System.EventHandler(this.QueryForm_IncludeChange);
		//
		// lblDatabase
		//
		this.lblDatabase.AutoSize = true;
		this.lblDatabase.Location = new System.Drawing.Point(12, 35);
		this.lblDatabase.Name = "lblDatabase";
		this.lblDatabase.Size = new System.Drawing.Size(87, 13);
		this.lblDatabase.TabIndex = 48;
		this.lblDatabase.Text = "Database Name:";
		//
		// IntervalLbl
		//
		this.IntervalLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.IntervalLbl.AutoSize = true;
		this.IntervalLbl.Location = new System.Drawing.Point(201, 178);
		this.IntervalLbl.Name = "IntervalLbl";
		this.IntervalLbl.Size = new System.Drawing.Size(49, 13);
		this.IntervalLbl.TabIndex = 51;
		this.IntervalLbl.Text = "minutes";
		//
		// cmbPriorityOnError
		//
		this.cmbPriorityOnError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.cmbPriorityOnError.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbPriorityOnError.FormattingEnabled = true;
		this.cmbPriorityOnError.Items.AddRange(new object[] {
        "Critical",
        "Warning",
        "Information",
        "Low"});
		this.cmbPriorityOnError.Location = new System.Drawing.Point(324, 431);
		this.cmbPriorityOnError.Name = "cmbPriorityOnError";
		this.cmbPriorityOnError.Size = new System.Drawing.Size(130, 21);
		this.cmbPriorityOnError.TabIndex = 52;
		this.cmbPriorityOnError.SelectedIndexChanged += new System.EventHandler(this.QueryForm_IncludeChange);
		//
		// PriorityOnErrorLbl
		//
		this.PriorityOnErrorLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.PriorityOnErrorLbl.AutoSize = true;
		this.PriorityOnErrorLbl.Location = new System.Drawing.Point(256, 434);
		this.PriorityOnErrorLbl.Name = "PriorityOnErrorLbl";
		this.PriorityOnErrorLbl.Size = new System.Drawing.Size(62, 13);
		this.PriorityOnErrorLbl.TabIndex = 53;
		this.PriorityOnErrorLbl.Text = "Priority:  ";
		//
		// NotifyOnError
		//
		this.NotifyOnError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.NotifyOnError.AutoSize = true;
		this.NotifyOnError.Location = new System.Drawing.Point(12, 434);
		this.NotifyOnError.Name = "NotifyOnError";
		this.NotifyOnError.Size = new System.Drawing.Size(80, 13);
		this.NotifyOnError.TabIndex = 54;
		this.NotifyOnError.Text = "Notify On Error:";
		//
		// cmbNotify
		//
		this.cmbNotify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.cmbNotify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbNotify.FormattingEnabled = true;
		this.cmbNotify.Items.AddRange(new object[] {
        "Yes",
        "No"});
		this.cmbNotify.Location = new System.Drawing.Point(120, 431);
		this.cmbNotify.Name = "cmbNotify";
		this.cmbNotify.Size = new System.Drawing.Size(130, 21);
		this.cmbNotify.TabIndex = 55;
		this.cmbNotify.SelectedIndexChanged += new System.EventHandler(this.CmbNotify_SelectedIndexChanged);
		//
		// cbDatabase
		//
		this.cbDatabase.FormattingEnabled = true;
		this.cbDatabase.Location = new System.Drawing.Point(120, 32);
		this.cbDatabase.Name = "cbDatabase";
		this.cbDatabase.Size = new System.Drawing.Size(467, 21);
		this.cbDatabase.TabIndex = 56;
		this.cbDatabase.DropDown += new System.EventHandler(this.DropDownQueryList_DropDown);
		//
		// frmQueryAdmin
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(599, 517);
		this.ControlBox = false;
		this.Controls.Add(this.cbDatabase);
		this.Controls.Add(this.cmbNotify);
		this.Controls.Add(this.NotifyOnError);
		this.Controls.Add(this.cmbPriorityOnError);
		this.Controls.Add(this.PriorityOnErrorLbl);
		this.Controls.Add(this.IntervalLbl);
		this.Controls.Add(this.lblDatabase);
		this.Controls.Add(this.cmbAllOrAny);
		this.Controls.Add(this.btnFetch);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.AllOrAnyLbl);
		this.Controls.Add(this.btnDelete);
		this.Controls.Add(this.btnEdit);
		this.Controls.Add(this.btnAdd);
		this.Controls.Add(this.lvConditions);
		this.Controls.Add(this.ConditionsLbl);
		this.Controls.Add(this.DataSourceLbl);
		this.Controls.Add(this.dgvPreview);
		this.Controls.Add(this.cmbPriority);
		this.Controls.Add(this.PriorityLbl);
		this.Controls.Add(this.nudIntervalInMinutes);
		this.Controls.Add(this.lblIntervalInMinutes);
		this.Controls.Add(this.tbQuery);
		this.Controls.Add(this.lblQuery);
		this.Controls.Add(this.tbTitle);
		this.Controls.Add(this.lblTitle);
		this.MaximizeBox = false;
		this.MinimumSize = new System.Drawing.Size(466, 450);
		this.Name = "SqlServerQueryBackupSettingsForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Edit Tsql Query";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SqlServerQueryBackupSettingsForm_FormClosing);
		this.VisibleChanged += new System.EventHandler(this.FormBackupSettingsForm_VisibleChanged);
		((System.ComponentModel.ISupportInitialize)(this.nudIntervalInMinutes)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dgvPreview)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private bool DoesQueryAlreadyExist(SqlServerQueryFilter query)
	{
		// Exact, case-sensitive match against the current title, used by ValidityCheck for new
		// filters.
		return query.DisplayName == this.tbTitle.Text;
	}

	#endregion

	#region Class Members

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.TextBox tbTitle;
	private System.Windows.Forms.Label lblTitle;
	private System.Windows.Forms.TextBox tbQuery;
	private System.Windows.Forms.Label lblQuery;
	private System.Windows.Forms.NumericUpDown nudIntervalInMinutes;
	private System.Windows.Forms.Label lblIntervalInMinutes;
	private System.Windows.Forms.ComboBox cmbPriority;
	private System.Windows.Forms.Label PriorityLbl;
	private System.Windows.Forms.DataGridView dgvPreview;
	private System.Windows.Forms.Label DataSourceLbl;
	private System.Windows.Forms.Label ConditionsLbl;
	/// <summary>
	/// Each item's Tag holds its SqlServerQueryFilterCondition; Text, SubItems[1] and SubItems[2]
	/// show the column, sign text and value.
	/// </summary>
	private System.Windows.Forms.ListView lvConditions;
	private System.Windows.Forms.ColumnHeader ColumnName;
	private System.Windows.Forms.ColumnHeader Sign;
	private System.Windows.Forms.ColumnHeader Value;
	private System.Windows.Forms.Button btnAdd;
	private System.Windows.Forms.Button btnEdit;
	private System.Windows.Forms.Button btnDelete;
	private System.Windows.Forms.Label AllOrAnyLbl;
	private System.Windows.Forms.Button btnCancel;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.Button btnFetch;
	private System.Windows.Forms.ComboBox cmbAllOrAny;
	private System.Windows.Forms.Label lblDatabase;
	private System.Windows.Forms.Label IntervalLbl;
	private System.Windows.Forms.ComboBox cmbPriorityOnError;
	private System.Windows.Forms.Label PriorityOnErrorLbl;
	private System.Windows.Forms.Label NotifyOnError;
	private System.Windows.Forms.ComboBox cmbNotify;
	/// <summary>
	/// Its style is left at the default editable drop-down, so a name can be typed as well as
	/// picked from the loaded list.
	/// </summary>
	private System.Windows.Forms.ComboBox cbDatabase;

	#endregion
}
