/*
 * Table adapter of receipt_table: saves added, changed and deleted rows through a
 * SqlCeDataAdapter whose commands take their values as parameters.
 */
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;


public sealed class AppDataTableAdapter : System.ComponentModel.Component
{
    private SqlCeDataAdapter _adapter = new SqlCeDataAdapter();

    private SqlCeConnection _connection = new SqlCeConnection(new DatabaseHelper().DatabasePath);

    public AppDataTableAdapter()
    {
        _adapter.InsertCommand = NewCommand("INSERT INTO [receipt_table] (id, name) VALUES (@id, @name)", "id", "name");
        _adapter.UpdateCommand = NewCommand("UPDATE [receipt_table] SET id = @id, name = @name WHERE id = @Original_id", "id", "name", "Original_id");
        _adapter.DeleteCommand = NewCommand("DELETE FROM [receipt_table] WHERE id = @Original_id", "Original_id");
        SetConnection(_connection);
    }

    private static SqlCeCommand NewCommand(string text, params string[] parameters)
    {
        SqlCeCommand command = new SqlCeCommand();
        command.CommandText = text;
        command.UpdatedRowSource = UpdateRowSource.None;
        foreach (string name in parameters)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@" + name;
            parameter.SourceColumn = name.Replace("Original_", string.Empty);
            parameter.SourceVersion = name.StartsWith("Original_") ? DataRowVersion.Original : DataRowVersion.Current;
            command.Parameters.Add(parameter);
        }
        return command;
    }

    public SqlCeConnection GetConnection()
    {
        return _connection;
    }

    public void SetConnection(SqlCeConnection value)
    {
        _connection = value;
        _adapter.InsertCommand.Connection = value;
        _adapter.UpdateCommand.Connection = value;
        _adapter.DeleteCommand.Connection = value;
    }

    public void SetTransaction(SqlCeTransaction value)
    {
        _adapter.InsertCommand.Transaction = value;
        _adapter.UpdateCommand.Transaction = value;
        _adapter.DeleteCommand.Transaction = value;
    }

    public SqlCeDataAdapter GetAdapter()
    {
        return _adapter;
    }

    public int UpdateRows(DataRow[] dataRows)
    {
        return _adapter.Update(dataRows);
    }
}
