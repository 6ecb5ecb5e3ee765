/*
 * Runs ad hoc SQL against one SQL Server Compact connection. A caller opens the connection, sets
 * commandText (or lets a helper build it) and runs it through TryExecute or ExecuteReader, whose
 * result stays in the public Reader field. Each helper overwrites commandText and replaces the
 * previous reader. FindMatchingRow applies loose prefix and suffix matching to student numbers.
 * Close releases the reader and then the connection.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;

#region DatabaseHelper
// DatabaseHelper class
internal sealed class DatabaseHelper
{
    #region Instance Fields
    /// <summary>
    /// Holds the full connection string including the Data Source= prefix; OpenConnection
    /// overwrites it when given a non-empty string.
    /// </summary>
    public string DatabasePath;

    /// <summary>
    /// Result of the latest ExecuteReader call; callers read rows from it directly, and the next
    /// query closes it.
    /// </summary>
    public SqlCeDataReader Reader = null;

    private SqlCeConnection Conn = null;
    
    public string commandText = string.Empty;
    #endregion
    #region Constructors

    public DatabaseHelper()
    {
        // With a base directory of C:\App\ this yields Data
        // Source=C:\App\Databases\AppDatabase1.sdf. GetAppPath strips the trailing separator, so
        // the separator added here is not doubled.
        DatabasePath = "Data Source=" + GetAppPath() + Path.DirectorySeparatorChar + @"Databases\AppDatabase1.sdf";
    }

    /// <summary>
    /// Use this method to retrieve the current application path.
    /// </summary>
    /// <returns> path value</returns>

    private string GetAppPath()
    {
        return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
    }

    /// <summary>
    /// Destructor
    /// </summary>
    ~DatabaseHelper()
    {

    }

    #endregion


    /// <summary>
    /// Opens the connection to the database.
    /// </summary>
    /// <param name="connectString">Connection String path</param>
    public void OpenConnection(string connectString)
    {
        try
        {
            // Any earlier connection is disposed before a new one replaces it.
            if (Conn != null)
            {
                Conn.Dispose();
            }
            // An empty argument reuses DatabasePath. A non-empty one also becomes the stored
            // DatabasePath for later calls.
            if (connectString != string.Empty)
            {
                this.DatabasePath = connectString;
                Conn = new SqlCeConnection(this.DatabasePath);
            }
            else
            {
                Conn = new SqlCeConnection(this.DatabasePath);
            }
            Conn.Open();
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// To use this method for any Insert, Update and Delete operation
    /// Remember to validate the protion of non-zero before concluding that the
    /// commands are successful carried out.
    /// </summary>
    /// <returns>True for successful execution false otherwise</returns>
    public bool TryExecute()
    {
        bool soResponse = false;
        SqlCeCommand mySqlCeCmd = new SqlCeCommand();

        try
        {
            // Conn must already be open through OpenConnection. Otherwise the call throws, and the
            // catch turns that into false.
            mySqlCeCmd = Conn.CreateCommand();
            mySqlCeCmd.CommandText = commandText;


            // Zero affected rows still counts as true. Only a negative count, such as the -1
            // ADO.NET reports for statements other than insert, update and delete, gives false.
            if (mySqlCeCmd.ExecuteNonQuery() < 0)
            {
                soResponse = false;
            }
            else
            {
                soResponse = true;
            }

        }
        catch
        {
            soResponse = false;
        }
        finally
        {
            mySqlCeCmd.Dispose();
        }
        return soResponse;

    }
    /// <summary>
    /// Prepare the command and execute the reader (read returns true data).
    /// </summary>
    public void ExecuteReader()
    {
        if (Reader != null)
        {
            Reader.Close();
        }
        SqlCeCommand mySqlCeCmd = new SqlCeCommand();

        mySqlCeCmd = Conn.CreateCommand();
        mySqlCeCmd.CommandText = commandText;

        Reader = mySqlCeCmd.ExecuteReader();



    }

    /// <summary>
    /// To return the total # records (int value); i.e. Count(roomNo)
    /// </summary>
    /// <param name="targetCol"></param>
    /// <param name="tableName"></param>
    /// <returns></returns>
    public int QueryIntValue(string targetCol, string tableName)
    {
        int count = 0;

        // For targetCol roomNo and tableName Rooms this is SELECT Count(roomNo) AS targetCol from
        // Rooms. The fixed alias is what the reader looks up below, and no row leaves count at 0.
        commandText = "SELECT Count(" + targetCol + ") AS targetCol from " + tableName;
        ExecuteReader();
        if (Reader.Read())
        {
            count = (int)Reader["targetCol"];
        }
        return count;
    }

    public int QueryIntByName(string countClause)
    {
        int count = 0;

        // Only the opening of the call is built here. countClause must close the parenthesis and
        // alias the result as targetCol, as in roomNo) AS targetCol from Rooms.
        commandText = "SELECT Count(" + countClause;
        ExecuteReader();
        if (Reader.Read())
        {
            count = (int)Reader["targetCol"];
        }
        return count;
    }
    /// <summary>
    /// To DDelete Tables from the database
    /// </summary>
    /// <param name="tableName"></param>
    public void DropTable(string tableName)
    {
        commandText = "DROP TABLE " + tableName;
        ExecuteReader();
    }


    //judging whether an array value is contained or not               
    public bool ContainsRow(string targetField, string tableName, string studentNo)
    {
        bool soIsMember = false;
        

        // Only studentNo passes through QuoteLiteral and is wrapped in quotes; targetField and
        // tableName go in as given.
        commandText = "SELECT * from " + tableName + " WHERE " + targetField + StringTable.Resolve(-1550035870) + tableName + StringTable.Resolve(-1550035852) + QuoteLiteral(studentNo) + "'";
        ExecuteReader();

        int i = 0;
        // Rows are only counted; any count above zero makes the result true.
        while (Reader.Read())
        {
            i++;
        }
        if (i > 0)
        {
            soIsMember = true;
        }

        return soIsMember;
    }


    private static string QuoteLiteral(string value)
    {
        // Doubling each single quote lets the value sit inside a quoted SQL literal, so O'Neil
        // becomes O''Neil. Null comes back unchanged.
        return value == null ? value : value.Replace("'", "''");
    }

    public bool FindMatchingRow(string targetField, string tableName, string studentNo)
    {
        bool soIsMember = false; ;

        // targetField is placed straight after WHERE, so the caller supplies the whole condition.
        commandText = "SELECT * from " + tableName + " WHERE " + targetField;
        ExecuteReader();

        string matchString = string.Empty;

        while (Reader.Read())
        {
            // Each row's studentNo value is tried with the suffix match and then the prefix match.
            // The first row that passes ends the scan with true.
            if (Reader["studentNo"] != null)
            {
                matchString = Reader["studentNo"].ToString();
                if (isSuffixMatch(matchString, studentNo))
                {
                    soIsMember = true;
                    return soIsMember;
                }
                if (isPrefixMatch(matchString, studentNo))
                {
                    soIsMember = true;
                    return soIsMember;
                }
            }
        }

        return soIsMember;
    }

    /// <summary>
    /// Drops the first character of the trimmed stored value, then requires the other string to be
    /// longer and end with the rest. Stored A1234 gives 1234, which matches B1234 but not 1234. A
    /// one-character stored value leaves an empty tail, and that tail matches any non-empty string.
    /// </summary>
    private bool isSuffixMatch(string stdNo, string matchStrB)
    {
        bool soIsMatched = false;
        string tempStr = string.Empty;

        tempStr = stdNo.Trim();
        string endCharsMatch = string.Empty;


        if ((tempStr != string.Empty) && (tempStr != null))
        {
            //trim any first letter
            tempStr = tempStr.Substring(1, (tempStr.Length - 1));
            if (matchStrB.Length > tempStr.Length)
            {
                endCharsMatch = matchStrB.Substring(matchStrB.Length - tempStr.Length);
                if (string.Compare(tempStr, endCharsMatch) == 0)
                {
                    soIsMatched = true;
                }
            }
        }

        return soIsMatched;
    }
    /// <summary>
    /// Mirror of isSuffixMatch: drops the last character, then requires the other string to be
    /// longer and start with the rest. Stored 1234X matches 12345.
    /// </summary>
    private bool isPrefixMatch(string matchStrA, string matchStrB)
    {
        bool soIsMatched = false;
        string tempStr = string.Empty;

        tempStr = matchStrA.Trim();
        string endCharsMatch = string.Empty;


        if ((tempStr != string.Empty) && (tempStr != null))
        {
            //trim any last letter
            tempStr = tempStr.Substring(0, tempStr.Length - 1);
            if (matchStrB.Length > tempStr.Length)
            {
                endCharsMatch = matchStrB.Substring(0, tempStr.Length);
                if (string.Compare(tempStr, endCharsMatch) == 0)
                {
                    soIsMatched = true;
                }
            }
        }

        return soIsMatched;
    }


    /// <summary>
    /// Closing connection
    /// </summary>
    public void Close()
    {
        if (Reader != null)
        {
            this.Reader.Close();
            this.Reader.Dispose();
        }

        if (Conn != null)
        {
            this.Conn.Close();
            this.Conn.Dispose();
        }

    }

}
#endregion
