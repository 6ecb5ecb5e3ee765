using System;
using System.Collections;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class ChannelListTests : IDisposable
{
    private readonly MainForm2 main;

    public ChannelListTests()
    {
        UI.ClearDatabase();
        main = new MainForm2();
        UI.Get<Timer>(main, "_timer1").Enabled = false;
    }

    public void Dispose()
    {
        UI.Get<PlayerForm>(main, "playerForm").CloseForm();
        main.Dispose();
    }

    [Fact]
    public void ListShowsTheTitlesOfTheChannelFileAndPickingNamesTheRecording()
    {
        string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AQData.xml");
        string shipped = File.ReadAllText(file);
        File.WriteAllText(file,
            "<EPGData><P><Title>One</Title><Category>CCTV-1</Category><Key>k1</Key><Detail>rtmp://localhost/one</Detail></P>" +
            "<P><Title>Two</Title><Category>AQ广告</Category><Key>k2</Key><Detail>rtmp://localhost/two</Detail></P></EPGData>");

        try
        {
            using (PageRepository list = new PageRepository(main))
            {
                ListBox box = UI.Get<ListBox>(list, "listBox1");
                Assert.Equal(new[] { "One", "Two" }, box.Items.Cast<string>());
                box.SelectedIndex = 1;
                Assert.Equal("Two", main.RecordName);
            }
        }
        finally
        {
            File.WriteAllText(file, shipped);
        }
    }

    [Fact]
    public void LocalAndRemoteListsMatchByKey()
    {
        using (SqlCeConnection connection = new SqlCeConnection(new DatabaseHelper().DatabasePath))
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();
            command.CommandText = "INSERT INTO tvlist (dt, URL) VALUES (@dt, @url)";
            foreach (string[] pair in new[] { new[] { "@dt", "2026-11-01" }, new[] { "@url", "cctv" } })
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = pair[0];
                parameter.Value = pair[1];
                command.Parameters.Add(parameter);
            }
            command.ExecuteNonQuery();
        }

        ArrayList local = (ArrayList)UI.Call(main, "Getlocaltvlist");
        DoWorkEventArgs work = new DoWorkEventArgs(null);
        UI.Call(main, "backgroundWorker1_DoWork", null, work);
        ArrayList remote = (ArrayList)work.Result;

        MainForm2.StationEntry mine = (MainForm2.StationEntry)local[0];
        MainForm2.StationEntry theirs = remote.Cast<MainForm2.StationEntry>().Single(r => r.Name == mine.Name);
        Assert.Equal("cctv", mine.Name);
        Assert.Equal("2026-11-01", mine.Value);
        Assert.Equal("2026-12-01", theirs.Value);
    }
}
