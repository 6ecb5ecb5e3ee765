/*
 * Exercises the small helper classes one at a time: DES string round trips, a DatabaseHelper that
 * runs several commands in turn on one connection, registry reads and writes under a GUID-named
 * key in both HKLM and HKCU, a MessageHookWindow that forwards a form's messages to handlers, and
 * ColorMath clamping and blending. The classes are tested independently. The database test relies
 * on UI.ClearDatabase running first, and the registry tests rely on Dispose to delete what they
 * wrote.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

public class DesCipherTests
{
    [Fact]
    public void DecryptsOnlyWithTheKeyItWasEncryptedWith()
    {
        // The wrong key only has to give back something other than the plaintext; no particular
        // output or exception is required.
        string secret = DesCipher.EncryptDes("key12345", "hello, world");
        Assert.NotEqual("hello, world", secret);
        Assert.Equal("hello, world", DesCipher.DecryptDes("key12345", secret));
        Assert.NotEqual("hello, world", DesCipher.DecryptDes("other678", secret));
    }

    [Fact]
    public void DecryptOfNonBase64ReturnsEmpty()
    {
        // Input that is not valid Base64 yields an empty string instead of an exception.
        Assert.Equal(string.Empty, DesCipher.DecryptDes("key12345", "not base64 !"));
    }
}

public class DatabaseHelperTests
{
    [Fact]
    public void QueriesRunInSequenceOnOneHelper()
    {
        // The CREATE's result is not asserted, so only the INSERT and SELECT that follow on the
        // same helper decide the test.
        UI.ClearDatabase();
        DatabaseHelper helper = new DatabaseHelper();
        helper.OpenConnection(string.Empty);
        helper.commandText = "CREATE TABLE scratch (x INTEGER)";
        helper.TryExecute();
        helper.commandText = "INSERT INTO scratch (x) VALUES (1)";
        Assert.True(helper.TryExecute());
        helper.commandText = "SELECT x FROM scratch";
        helper.ExecuteReader();
        Assert.True(helper.Reader.Read());

        // Once the table is dropped, TryExecute must report false instead of throwing.
        helper.DropTable("scratch");
        Assert.False(helper.TryExecute());
        helper.Close();
    }
}

public class RegistryHelperTests : IDisposable
{
    private const string Parent = "Software\\ProgramTests";
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own GUID-named subkey and
    /// cannot see another test's values.
    /// </summary>
    private readonly string path = Parent + "\\" + Guid.NewGuid().ToString("N");
    private readonly RegistryHelper helper = new RegistryHelper();

    public void Dispose()
    {
        // Both hives are cleaned because the tests write to HKLM and HKCU; the false argument
        // tolerates a missing key, and the shared parent is deleted only once it holds no subkeys
        // or values.
        foreach (RegistryKey root in new[] { Registry.LocalMachine, Registry.CurrentUser })
        {
            root.DeleteSubKeyTree(path, false);
            using (RegistryKey parent = root.OpenSubKey(Parent))
                if (parent != null && parent.SubKeyCount == 0 && parent.ValueCount == 0) root.DeleteSubKey(Parent, false);
        }
    }

    [Fact]
    public void LocalMachineValuesReadBackWhatWasWritten()
    {
        string text = null;
        Assert.True(helper.WriteLocalMachineValue(path, "Name", "value1"));
        Assert.True(helper.ReadLocalMachineValue(path, "Name", ref text));
        Assert.Equal("value1", text);

        // The key-level write and the entry read form a second pair that must round-trip on the
        // same path, separately from the named value.
        Assert.True(helper.WriteLocalMachineKey(path, "value2"));
        Assert.True(helper.ReadLocalMachineEntry(path, ref text));
        Assert.Equal("value2", text);
    }

    [Fact]
    public void ReadCurrentUserValueReadsTheValueNamedLikeTheKey()
    {
        // The value's name is the key path itself, which is the name ReadCurrentUserValue reads.
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(path))
            key.SetValue(path, "user value");
        string text = null;
        Assert.True(helper.ReadCurrentUserValue(path, ref text));
        Assert.Equal("user value", text);
    }

    [Fact]
    public void ReadsOfMissingKeysOrValuesReturnFalse()
    {
        // Failed reads must leave the ref argument alone: text stays "unchanged" for a missing
        // key, a missing value, and a key that holds only another value.
        string text = "unchanged";
        Assert.False(helper.ReadLocalMachineValue(path, "Name", ref text));
        Assert.False(helper.ReadLocalMachineEntry(path, ref text));
        Assert.False(helper.ReadCurrentUserValue(path, ref text));
        helper.WriteLocalMachineValue(path, "Other", "x");
        Assert.False(helper.ReadLocalMachineValue(path, "Name", ref text));
        Assert.Equal("unchanged", text);
    }
}

public class MessageHookWindowTests
{
    [Fact]
    public void HandlerSeesMessagesOnlyWhileAddedAndFilterEnabled()
    {
        using (Form form = new Form())
        {
            form.Show();
            MessageHookWindow hook = new MessageHookWindow(form.Handle, false);
            int paints = 0;
            // Counts only WM_PAINT (0x000F) messages.
            MessageHookWindow.MessageHandler handler = (ref Message m) => { if (m.Msg == 0x000F) paints++; return 0; };
            // Invalidate followed by Update forces the paint before the lambda returns, so the
            // count is ready to read.
            Func<int> paint = () => { paints = 0; form.Invalidate(); form.Update(); return paints; };

            hook.AddMessageHandler(handler);
            // A handler that is only added receives nothing until SetFilterEnabled(true).
            Assert.Equal(0, paint());
            hook.SetFilterEnabled(true);
            Assert.True(paint() > 0);
            hook.RemoveMessageHandler(handler);
            Assert.Equal(0, paint());
            hook.ReleaseHandle();
        }
    }

    [Fact]
    public void WordHelpersJoinAndSplit()
    {
        MessageHookWindow hook = new MessageHookWindow(IntPtr.Zero, false);
        // The first argument fills the low 16 bits and the second the high 16 bits: 0x1234 and
        // 0x5678 give 0x56781234.
        int n = hook.MakeLong(0x1234, 0x5678);
        Assert.Equal(0x56781234, n);
        Assert.Equal(0x5678, hook.HiWord(n));
        Assert.Equal(0x1234, hook.LoWord(n));
        Assert.Equal((IntPtr)n, hook.MakeLParam(0x1234, 0x5678));
        // The low word is masked to 16 bits: -1 becomes 0xFFFF, and 1 in the high word gives
        // 0x0001FFFF.
        Assert.Equal(0x0001FFFF, hook.MakeLong(-1, 1));
    }
}

public class ColorMathTests
{
    [Fact]
    public void ClampsAndBlendsByRate()
    {
        // Components outside 0 to 255 are clamped: 300 becomes 255 and -5 becomes 0.
        Assert.Equal(Color.FromArgb(255, 0, 128), ColorMath.FromRgbClamped(300, -5, 128));
        // The rate is the first colour's percentage: 40% of 255 plus 60% of 0 gives 102 per
        // channel.
        Assert.Equal(Color.FromArgb(102, 102, 102), ColorMath.BlendColors(Color.White, Color.Black, 40));
        // A rate of 150 still gives pure white, so the result never goes beyond 255.
        Assert.Equal(Color.FromArgb(255, 255, 255), ColorMath.BlendColors(Color.White, Color.Black, 150));
    }
}
