/*
 * Saves one typed data set's table to a SQL Server Compact database through a single table
 * adapter. Update picks the connection (the explicit one or the adapter's own), opens it if needed
 * and starts a transaction. It points the adapter at that connection and transaction and turns off
 * AcceptChangesDuringUpdate. It sends updated and inserted rows in the chosen order, then deleted
 * rows, commits, and only then accepts changes on the rows it sent. On failure it rolls back and
 * repairs the data set, and in every case it restores the adapter's connection, transaction and
 * accept setting.
 */
#pragma warning disable 1591

/// <summary>
///Manager for commands and connection settings used when updating and refreshing data.
///</summary>
[global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerDesigner, Microsoft.VSDes" +
    "igner, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
[global::System.ComponentModel.ToolboxItem(true)]
[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapterManager")]
public sealed partial class TableAdapterManager : global::System.ComponentModel.Component {
    
    /// <summary>
    /// Decides whether updated rows go before inserted rows in Update; deleted rows always go last.
    /// </summary>
    private UpdateOrderOption _updateOrder;
    
    /// <summary>
    /// The only adapter managed; when null, Update sends nothing and GetAdapterCount returns 0.
    /// </summary>
    private AppDataTableAdapter _receipt_tableTableAdapter;
    
    /// <summary>
    /// When true, Update copies the data set before saving and restores it from that copy on
    /// failure.
    /// </summary>
    private bool _backupDataSetBeforeUpdate;
    
    private global::System.Data.IDbConnection _connection;

    public UpdateOrderOption GetUpdateOrder() {
        return this._updateOrder;
    }

    public void SetUpdateOrder(UpdateOrderOption value) {
        this._updateOrder = value;
    }

    public AppDataTableAdapter GetTableAdapter() {
        return this._receipt_tableTableAdapter;
    }

    public void SetTableAdapter(AppDataTableAdapter value) {
        this._receipt_tableTableAdapter = value;
    }

    public bool GetUseBackup() {
        return this._backupDataSetBeforeUpdate;
    }

    public void SetUseBackup(bool value) {
        this._backupDataSetBeforeUpdate = value;
    }

    /// <summary>
    /// The explicit connection wins, then the adapter's. A null result makes Update throw.
    /// </summary>
    public System.Data.IDbConnection GetConnection() {
        if ((this._connection != null)) {
            return this._connection;
        }
        if (((this._receipt_tableTableAdapter != null) 
                    && (this._receipt_tableTableAdapter.GetConnection() != null))) {
            return this._receipt_tableTableAdapter.GetConnection();
        }
        return null;
    }

    public void SetConnection(System.Data.IDbConnection value) {
        this._connection = value;
    }

    /// <summary>
    /// Counts adapters that are set, so the result is 0 or 1.
    /// </summary>
    public int GetAdapterCount() {
        int count = 0;
        if ((this._receipt_tableTableAdapter != null)) {
            count = (count + 1);
        }
        return count;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private int UpdateUpdatedRows(global::LanbeLio.AppDatabase1DataSet dataSet, System.Collections.Generic.List<System.Data.DataRow> allChangedRows, System.Collections.Generic.List<System.Data.DataRow> allAddedRows) {
        int result = 0;
        if ((this._receipt_tableTableAdapter != null)) {
            // Picks rows whose current version is modified, then drops any already sent as inserts
            // in this pass.
            System.Data.DataRow[] updatedRows = dataSet.GetTable().Select(null, null, System.Data.DataViewRowState.ModifiedCurrent);
            updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
            if (((updatedRows != null) 
                        && (0 < updatedRows.Length))) {
                // Sent rows are recorded so Update can accept their changes after commit.
                result = (result + this._receipt_tableTableAdapter.UpdateRows(updatedRows));
                allChangedRows.AddRange(updatedRows);
            }
        }
        return result;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private int UpdateInsertedRows(global::LanbeLio.AppDatabase1DataSet dataSet, System.Collections.Generic.List<System.Data.DataRow> allAddedRows) {
        int result = 0;
        if ((this._receipt_tableTableAdapter != null)) {
            // Added rows are recorded separately, so a failed save without a backup can mark them
            // as added again.
            System.Data.DataRow[] addedRows = dataSet.GetTable().Select(null, null, System.Data.DataViewRowState.Added);
            if (((addedRows != null) 
                        && (0 < addedRows.Length))) {
                result = (result + this._receipt_tableTableAdapter.UpdateRows(addedRows));
                allAddedRows.AddRange(addedRows);
            }
        }
        return result;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private int UpdateDeletedRows(global::LanbeLio.AppDatabase1DataSet dataSet, System.Collections.Generic.List<System.Data.DataRow> allChangedRows) {
        int result = 0;
        if ((this._receipt_tableTableAdapter != null)) {
            // Deleted rows are accepted after commit along with the updated rows, which removes
            // them from the table.
            System.Data.DataRow[] deletedRows = dataSet.GetTable().Select(null, null, System.Data.DataViewRowState.Deleted);
            if (((deletedRows != null) 
                        && (0 < deletedRows.Length))) {
                result = (result + this._receipt_tableTableAdapter.UpdateRows(deletedRows));
                allChangedRows.AddRange(deletedRows);
            }
        }
        return result;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    private System.Data.DataRow[] GetRealUpdatedRows(System.Data.DataRow[] updatedRows, System.Collections.Generic.List<System.Data.DataRow> allAddedRows) {
        // Null or empty inputs come back unchanged. When inserts ran first, rows found in
        // allAddedRows are dropped so no row is sent both as an insert and an update. In the
        // UpdateInsertDelete order the list is still empty here, so the input returns as is.
        if (((updatedRows == null) 
                    || (updatedRows.Length < 1))) {
            return updatedRows;
        }
        if (((allAddedRows == null) 
                    || (allAddedRows.Count < 1))) {
            return updatedRows;
        }
        System.Collections.Generic.List<System.Data.DataRow> realUpdatedRows = new System.Collections.Generic.List<System.Data.DataRow>();
        for (int i = 0; (i < updatedRows.Length); i = (i + 1)) {
            System.Data.DataRow row = updatedRows[i];
            if ((allAddedRows.Contains(row) == false)) {
                realUpdatedRows.Add(row);
            }
        }
        return realUpdatedRows.ToArray();
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    public int Update(global::LanbeLio.AppDatabase1DataSet dataSet) {
        if ((dataSet == null)) {
            throw new global::System.ArgumentNullException(StringTable.Resolve(-1550036427));
        }
        // With no pending changes, Update returns 0 without touching the connection.
        if ((dataSet.HasChanges() == false)) {
            return 0;
        }
        if (((this._receipt_tableTableAdapter != null) 
                    && (this.IsConnectionDifferent(this._receipt_tableTableAdapter.GetConnection()) == false))) {
            throw new global::System.ArgumentException("No Connection info");
        }
        
        System.Data.IDbConnection workConnection = this.GetConnection();
        if ((workConnection == null)) {
            throw new global::System.ApplicationException("No Connection");
        }
        bool workConnOpened = false;

		// A broken connection is closed first so the check below reopens it.
		if ((workConnection.State & System.Data.ConnectionState.Broken) == System.Data.ConnectionState.Broken) {
			workConnection.Close();
		}
		
		// The connection is opened only if closed. workConnOpened makes the finally block close
		// only a connection this method opened.
		if ((workConnection.State == System.Data.ConnectionState.Closed)) {
            workConnection.Open();
            workConnOpened = true;
        }
        
        // Every command below runs in this transaction, so a failure rolls back all rows sent in
        // this pass.
        System.Data.IDbTransaction workTransaction = workConnection.BeginTransaction();
        if ((workTransaction == null)) {
            throw new global::System.ApplicationException("Could not begin transaction");
        }
        
        System.Collections.Generic.List<System.Data.DataRow> allChangedRows = new System.Collections.Generic.List<System.Data.DataRow>();
        System.Collections.Generic.List<System.Data.DataRow> allAddedRows = new System.Collections.Generic.List<System.Data.DataRow>();
        System.Collections.Generic.List<System.Data.Common.DataAdapter> adaptersWithAcceptChangesDuringUpdate = new System.Collections.Generic.List<System.Data.Common.DataAdapter>();
        // Keeps the adapter's original connection so the finally block can hand it back.
        System.Collections.Generic.Dictionary<object, System.Data.IDbConnection> revertConnections = new System.Collections.Generic.Dictionary<object, System.Data.IDbConnection>();
        int result = 0;
        global::System.Data.DataSet backupDataSet = null;
        if (this.GetUseBackup()) {
            backupDataSet = new global::System.Data.DataSet();
            // Merge copies the rows and their states into a separate data set, which replaces the
            // contents of dataSet if the save fails.
            backupDataSet.Merge(dataSet);
        }
        try {
            // ---- Prepare for update -----------
            if ((this._receipt_tableTableAdapter != null)) {
                revertConnections.Add(this._receipt_tableTableAdapter, this._receipt_tableTableAdapter.GetConnection());
                this._receipt_tableTableAdapter.SetConnection(((System.Data.SqlServerCe.SqlCeConnection)(workConnection)));
                this._receipt_tableTableAdapter.SetTransaction(((System.Data.SqlServerCe.SqlCeTransaction)(workTransaction)));
                if ((this._receipt_tableTableAdapter.GetAdapter().AcceptChangesDuringUpdate == true)) {
                    // With this off, rows keep their Added, Modified or Deleted state after each
                    // command, so nothing is accepted before commit. The adapter is remembered so
                    // the setting can be restored.
                    this._receipt_tableTableAdapter.GetAdapter().AcceptChangesDuringUpdate = false;
                    adaptersWithAcceptChangesDuringUpdate.Add(this._receipt_tableTableAdapter.GetAdapter());
                }
            }

            // Either order sends updates and inserts before deletes. The result is the sum of the
            // counts the three calls return.
            if ((this.GetUpdateOrder() == UpdateOrderOption.UpdateInsertDelete)) {
                result += this.UpdateUpdatedRows(dataSet, allChangedRows, allAddedRows);
                result += this.UpdateInsertedRows(dataSet, allAddedRows);
            }
            else {
                result += this.UpdateInsertedRows(dataSet, allAddedRows);
                result += this.UpdateUpdatedRows(dataSet, allChangedRows, allAddedRows);
            }
            result += this.UpdateDeletedRows(dataSet, allChangedRows);
            // ---- Commit transaction ----------
            workTransaction.Commit();
            // Rows are accepted only after a successful commit, so a rollback leaves them still
            // pending.
            if ((0 < allAddedRows.Count)) {
                System.Data.DataRow[] rows;
                int rowIndex;
                rows = new System.Data.DataRow[allAddedRows.Count];
                allAddedRows.CopyTo(rows);
                for (rowIndex = 0; (rowIndex < rows.Length); rowIndex = (rowIndex + 1)) {
                    System.Data.DataRow row = rows[rowIndex];
                    row.AcceptChanges();
                }
            }
            if ((0 < allChangedRows.Count)) {
                System.Data.DataRow[] rows;
                int rowIndex;
                rows = new System.Data.DataRow[allChangedRows.Count];
                allChangedRows.CopyTo(rows);
                for (rowIndex = 0; (rowIndex < rows.Length); rowIndex = (rowIndex + 1)) {
                    System.Data.DataRow row = rows[rowIndex];
                    row.AcceptChanges();
                }
            }
        }
        catch (System.Exception ex) {
            workTransaction.Rollback();
            // ---- Restore the dataset -----------
            if (this.GetUseBackup()) {
                // With a backup, the whole data set is replaced by the copy taken before the save.
                dataSet.Clear();
                dataSet.Merge(backupDataSet);
            }
            else {
                if ((0 < allAddedRows.Count)) {
                    System.Data.DataRow[] rows = new System.Data.DataRow[allAddedRows.Count];
                    allAddedRows.CopyTo(rows);
                    for (int i = 0; (i < rows.Length); i = (i + 1)) {
                        System.Data.DataRow row = rows[i];
                        // SetAdded only works on an Unchanged row, so each inserted row is
                        // accepted first and then marked Added again. The next Update then sends
                        // it as an insert.
                        row.AcceptChanges();
                        row.SetAdded();
                    }
                }
            }
            throw ex;
        }
        finally {
            if (workConnOpened) {
                workConnection.Close();
            }
            if ((this._receipt_tableTableAdapter != null)) {
                // The adapter gets back the connection it had before Update and loses the
                // transaction, even when the save failed.
                this._receipt_tableTableAdapter.SetConnection(((System.Data.SqlServerCe.SqlCeConnection)(revertConnections[this._receipt_tableTableAdapter])));
                this._receipt_tableTableAdapter.SetTransaction(null);
            }
            if ((0 < adaptersWithAcceptChangesDuringUpdate.Count)) {
                System.Data.Common.DataAdapter[] adapters = new System.Data.Common.DataAdapter[adaptersWithAcceptChangesDuringUpdate.Count];
                adaptersWithAcceptChangesDuringUpdate.CopyTo(adapters);
                for (int i = 0; (i < adapters.Length); i = (i + 1)) {
                    System.Data.Common.DataAdapter adapter = adapters[i];
                    // AcceptChangesDuringUpdate is turned back on only for adapters where this
                    // method turned it off.
                    adapter.AcceptChangesDuringUpdate = true;
                }
            }
        }
        return result;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    protected void SortRows(System.Data.DataRow[] rows, System.Data.DataRelation relation, bool childFirst) {
        // Sorts in place; childFirst puts deeper rows of the same root first.
        System.Array.Sort(rows, new RowOrderComparer(relation, childFirst));
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    protected bool IsConnectionDifferent(System.Data.IDbConnection inputConnection) {
        // Returns false only when no explicit connection is set, both GetConnection and the input
        // are non-null, and their connection strings differ under ordinal comparison. Every other
        // case returns true.
        if ((this._connection != null)) {
            return true;
        }
        if (((this.GetConnection() == null) 
                    || (inputConnection == null))) {
            return true;
        }
        if (string.Equals(this.GetConnection().ConnectionString, inputConnection.ConnectionString, System.StringComparison.Ordinal)) {
            return true;
        }
        return false;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    private sealed partial class RowOrderComparer : System.Collections.Generic.IComparer<System.Data.DataRow> {
        
        private System.Data.DataRelation _relation;
        
        /// <summary>
        /// -1 when children come first, 1 otherwise; it multiplies the depth comparison to flip its
        /// direction.
        /// </summary>
        private int _childFirst;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal RowOrderComparer(System.Data.DataRelation relation, bool childFirst) {
            this._relation = relation;
            if (childFirst) {
                this._childFirst = -1;
            }
            else {
                this._childFirst = 1;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public int Compare(System.Data.DataRow row1, System.Data.DataRow row2) {
            // Identical rows compare equal, and a null row sorts before any other.
            if (object.ReferenceEquals(row1, row2)) {
                return 0;
            }
            if ((row1 == null)) {
                return -1;
            }
            if ((row2 == null)) {
                return 1;
            }
            int distance1 = 0;
            System.Data.DataRow root1 = GetRoot(row1, out distance1);
            int distance2 = 0;
            System.Data.DataRow root2 = GetRoot(row2, out distance2);
            if (object.ReferenceEquals(root1, root2)) {
                // With the same root, rows are ordered by distance from it. For distances 2 and 1
                // with childFirst set, -1 times 1 gives -1, so the deeper row comes first.
                return (this._childFirst * distance1.CompareTo(distance2));
            }
            // With different roots, the row whose root sits earlier in its table's Rows comes
            // first.
            if ((root1.Table.Rows.IndexOf(root1) < root2.Table.Rows.IndexOf(root2))) {
                return -1;
            }
            return 1;
        }
    }
}

#pragma warning restore 1591
