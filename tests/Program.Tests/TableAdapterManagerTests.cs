/*
 * Checks how TableAdapterManager saves AppDatabase1DataSet rows to receipt_table through an
 * AppDataTableAdapter. Each test starts from a cleared database, and Saved reads the table back as
 * id=name pairs in id order. The tests cover the count Update returns, rollback of the whole
 * update when a key clashes with backup enabled, and how the update order decides whether a key
 * that an update frees can be reused.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LanbeLio;
using Xunit;

public class TableAdapterManagerTests
{
    public TableAdapterManagerTests()
    {
        UI.ClearDatabase();
    }

    private static TableAdapterManager NewManager()
    {
        TableAdapterManager manager = new TableAdapterManager();
        manager.SetTableAdapter(new AppDataTableAdapter());
        return manager;
    }

    private static string Saved()
    {
        DatabaseHelper helper = new DatabaseHelper();
        helper.OpenConnection(string.Empty);
        helper.commandText = "SELECT id, name FROM receipt_table ORDER BY id";
        helper.ExecuteReader();
        List<string> rows = new List<string>();
        while (helper.Reader.Read())
            rows.Add(helper.Reader["id"] + "=" + helper.Reader["name"]);
        helper.Close();
        return string.Join(",", rows);
    }

    private static AppDatabase1DataSet DataSetWith(params object[] idsAndNames)
    {
        AppDatabase1DataSet dataSet = new AppDatabase1DataSet();
        // Arguments are read two at a time as an id followed by a name.
        for (int i = 0; i < idsAndNames.Length; i += 2)
            dataSet.GetTable().Rows.Add(idsAndNames[i], idsAndNames[i + 1]);
        return dataSet;
    }

    [Fact]
    public void SavesAddedChangedAndDeletedRows()
    {
        AppDatabase1DataSet dataSet = DataSetWith(1, "a", 2, "b", 3, "c");
        TableAdapterManager manager = NewManager();
        // Update returns the number of rows saved, so three added rows give 3.
        Assert.Equal(3, manager.Update(dataSet));

        dataSet.GetTable().Rows.Find(1)["name"] = "A";
        dataSet.GetTable().Rows.Find(2).Delete();
        dataSet.GetTable().Rows.Add(4, "d");
        // One change, one delete and one insert also count 3, and afterwards the dataset has no
        // pending changes.
        Assert.Equal(3, manager.Update(dataSet));

        Assert.Equal("1=A,3=c,4=d", Saved());
        Assert.False(dataSet.HasChanges());
    }

    [Fact]
    public void FailedRowRollsBackTheWholeUpdateAndTheBackupRestoresTheDataSet()
    {
        NewManager().Update(DataSetWith(1, "a"));

        // Row 3 is new, but row 1 clashes with the saved id 1, so the whole update fails and the
        // table keeps only 1=a.
        AppDatabase1DataSet dataSet = DataSetWith(3, "c", 1, "duplicate");
        TableAdapterManager manager = NewManager();
        // With the backup on, the failed update leaves the dataset as it was: no row errors and
        // both rows still Added.
        manager.SetUseBackup(true);

        Assert.ThrowsAny<Exception>(() => manager.Update(dataSet));
        Assert.Equal("1=a", Saved());
        Assert.False(dataSet.HasErrors);
        Assert.Equal(DataRowState.Added, dataSet.GetTable().Rows[0].RowState);
        Assert.Equal(DataRowState.Added, dataSet.GetTable().Rows[1].RowState);
    }

    [Fact]
    public void UpdateOrderDecidesWhetherAnInsertMayTakeAKeyAnUpdateFrees()
    {
        AppDatabase1DataSet dataSet = DataSetWith(1, "a");
        TableAdapterManager manager = NewManager();
        manager.Update(dataSet);
        // Id 1 moves to 5 and a new row takes id 1; by default the insert runs before the update
        // frees id 1 and fails, while UpdateInsertDelete runs the update first so both succeed.
        dataSet.GetTable().Rows.Find(1)["id"] = 5;
        dataSet.GetTable().Rows.Add(1, "new");

        Assert.ThrowsAny<Exception>(() => manager.Update(dataSet));
        Assert.Equal("1=a", Saved());

        manager.SetUpdateOrder(TableAdapterManager.UpdateOrderOption.UpdateInsertDelete);
        manager.Update(dataSet);
        Assert.Equal("1=new,5=a", Saved());
    }
}
