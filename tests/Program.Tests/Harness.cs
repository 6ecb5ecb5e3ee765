using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Catches what the MPlayer.dll stand-in prints to standard error while it lives.
/// </summary>
internal sealed class StandInOutput : IDisposable
{
    [DllImport("libc")] private static extern int dup(int fd);
    [DllImport("libc")] private static extern int dup2(int fd, int fd2);
    [DllImport("libc")] private static extern int open(string path, int flags, int mode);
    [DllImport("libc")] private static extern int close(int fd);

    private const int WriteOnlyTruncate = 0x001 | 0x200;
    private readonly string path = Path.GetTempFileName();
    private readonly int saved;

    public StandInOutput()
    {
        saved = dup(2);
        int fd = open(path, WriteOnlyTruncate, 0);
        dup2(fd, 2);
        close(fd);
    }

    public string Text
    {
        get { return File.ReadAllText(path); }
    }

    public void Dispose()
    {
        dup2(saved, 2);
        close(saved);
        File.Delete(path);
    }
}

internal static class UI
{
    /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
    public static bool WaitFor(Func<bool> condition, int milliseconds = 3000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (!condition())
        {
            if (DateTime.Now > end) return false;
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return true;
    }

    /// <summary>Acts on the first form of type T that shows, such as a modal dialog.</summary>
    public static void WhenShown<T>(Action<T> action) where T : Form
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (form == null) return;
            timer.Dispose();
            action(form);
        };
        timer.Start();
    }

    public static object Call(object target, string method, params object[] args)
    {
        MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        try { return info.Invoke(target, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    public static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
    }

    /// <summary>Empties the tables of the database the program opens from its folder.</summary>
    public static void ClearDatabase()
    {
        DatabaseHelper helper = new DatabaseHelper();
        helper.OpenConnection(string.Empty);
        helper.commandText = "DELETE FROM tvlist";
        helper.TryExecute();
        helper.commandText = "DELETE FROM receipt_table";
        helper.TryExecute();
        helper.Close();
    }
}
