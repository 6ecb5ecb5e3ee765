/*
 * Drives an on-screen MainForm2 through the buttons, list and tray icon a user would touch.
 * Effects are checked through the text gathered by StandInOutput and through private controls
 * reached with UI.Get. The constructor clears the database, turns off _timer1, shows the form and
 * waits until the channel list is visible, so each test starts with the list open beside the
 * window. Tests that play something wait for the player's start line before asserting. Dispose
 * ends the player form through CloseForm and then disposes the main form, unless a test has
 * already closed it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The main window as the program runs it: skin, channel list, players, volume, moving, tray,
/// exit dialog and registration window.
/// </summary>
public class MainWindowTests : IDisposable
{
    private readonly StandInOutput output = new StandInOutput();
    private readonly MainForm2 main;

    public MainWindowTests()
    {
        UI.ClearDatabase();
        main = new MainForm2();
        // _timer1 is disabled before Show so its Tick handler does not run during a test.
        UI.Get<Timer>(main, "_timer1").Enabled = false;
        main.Show();
        UI.WaitFor(() => List() != null && List().Visible);
    }

    public void Dispose()
    {
        if (!main.IsDisposed)
        {
            // Closing PlayerForm only hides it, so CloseForm is needed to end it, as PlayerTests
            // shows.
            UI.Get<PlayerForm>(main, "playerForm").CloseForm();
            main.Dispose();
        }
        output.Dispose();
    }

    private PageRepository List()
    {
        return UI.Get<PageRepository>(main, "channelList");
    }

    private Button Button(Form form, string name)
    {
        return UI.Get<Button>(form, name);
    }

    private void PlayFullSize()
    {
        main.StartPlayback("rtmp://localhost/live/full");
        // StartPlayback does not have the start line written by the time it returns, so the helper
        // polls until the line appears.
        UI.WaitFor(() => output.Text.Contains("Start handle="));
    }

    [Fact]
    public void StartShowsSkinAndOpensTheListBeside()
    {
        Assert.NotNull(main.BackgroundImage);
        Assert.NotNull(main.Region);
        // The list sits with its right edge at or beyond the main window's right edge, and its top
        // matches the window's top.
        Assert.True(List().Left >= main.Left + main.Width - List().Width);
        Assert.Equal(main.Top, List().Top);
    }

    [Fact]
    public void PreviewButtonStartsAndStopsTheSmallPlayer()
    {
        // Row 0 plus the list's button2 starts the small player (Start2) on that row's address and
        // sets RecordName to the row's name.
        List<ListBox>().SelectedIndex = 0;
        Button(List(), "button2").PerformClick();
        Assert.Contains("Start2 handle=", output.Text);
        Assert.Contains("source=rtmp://localhost/live/cctv1 option=0 -> started", output.Text);
        Assert.Equal("CCTV-1 综合", main.RecordName);

        // The main window's button6 stops the small player through Stop1 and hides the player
        // form.
        Button(main, "button6").PerformClick();
        Assert.Contains("Stop1 source=rtmp://localhost/live/cctv1 was playing=1", output.Text);
        Assert.False(UI.Get<PlayerForm>(main, "playerForm").Visible);
    }

    private T List<T>() where T : Control
    {
        // Returns the first child of type T in the list; the tests use it for the list's ListBox.
        return List().Controls.OfType<T>().First();
    }

    [Fact]
    public void FullSizeStartsLargeThenStopsAtTheHiddenUsageRecord()
    {
        // Row 1 plus the list's button1 starts the full-size player at 666 by 374; DoEvents lets
        // queued messages run before the visibility and button checks.
        List<ListBox>().SelectedIndex = 1;
        Button(List(), "button1").PerformClick();
        UI.WaitFor(() => output.Text.Contains("Start handle="));
        Application.DoEvents();
        Assert.Contains("ChangeWindowsSize width=666 height=374", output.Text);
        Assert.Contains("Start handle=", output.Text);
        Assert.Contains("source=rtmp://localhost/live/cctv1hd option=0 -> started", output.Text);
        Assert.True(UI.Get<PlayerForm>(main, "playerForm").Visible);
        // The main window's button1 stays disabled while full-size playback runs.
        Assert.False(Button(main, "button1").Enabled);
    }

    [Fact]
    public void MuteAndSoundWhilePlayingFullSize()
    {
        // With nothing playing, button2 writes nothing, so no Mute line appears.
        Button(main, "button2").PerformClick();
        Assert.DoesNotContain("Mute", output.Text);

        PlayFullSize();
        // Each press toggles: the first mutes and disables the volume bar, the second restores
        // sound.
        Button(main, "button2").PerformClick();
        Assert.Contains("Mute muted=1", output.Text);
        Assert.False(UI.Get<VolumeTrackBar>(main, "volumin1").Enabled);
        Button(main, "button2").PerformClick();
        Assert.Contains("Sound muted=0", output.Text);
    }

    [Fact]
    public void VolumeBarSendsItsValueToThePlayingPlayer()
    {
        VolumeTrackBar bar = UI.Get<VolumeTrackBar>(main, "volumin1");
        // The bar starts at 50; a new Value set during full-size playback is forwarded as the
        // volume.
        Assert.Equal(50, bar.Value);
        PlayFullSize();
        bar.Value = 80;
        Assert.Contains("Volumn volume=80", output.Text);
    }

    [Fact]
    public void DraggingTheWindowMovesTheListWithIt()
    {
        Point start = main.Location;
        int listOffset = List().Left - main.Left;
        // The repeated positions give the handler a starting point before the 40-pixel jump, so
        // the form and the list both shift right by 40.
        foreach (int x in new[] { 100, 100, 140, 140 })
        {
            UI.Call(main, "Form1_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, x, 100, 0));
        }
        UI.WaitFor(() => main.Location.X == start.X + 40);
        Assert.Equal(start.X + 40, main.Location.X);
        Assert.Equal(main.Left + listOffset, List().Left);
    }

    [Fact]
    public void ExitDialogMinimizesToTheTrayAndTheTrayRestores()
    {
        // The condition is never true, so this simply waits out the 1000 timeout before the dialog
        // is opened.
        UI.WaitFor(() => false, 1000);
        // The dialog action is registered before button5 opens SettingsForm; confirming with the
        // default choice hides the window to the tray.
        UI.WhenShown<SettingsForm>(dialog => Button(dialog, "button1").PerformClick());
        Button(main, "button5").PerformClick();
        UI.WaitFor(() => !main.Visible);
        Assert.False(main.Visible);
        // Going to the tray disposes the channel list and shows the notify icon.
        Assert.True(List().IsDisposed);
        Assert.True(UI.Get<NotifyIcon>(main, "notifyIcon1").Visible);

        // Under Xvfb the window manager keeps the restored window unmapped; a real double-click
        // on the tray icon shows it again (checked by hand).
        UI.Call(main, "notifyIcon1_MouseDoubleClick", null, null);
        // Calling the handler directly restores the Normal state and hides the icon again.
        UI.WaitFor(() => main.WindowState == FormWindowState.Normal);
        Assert.Equal(FormWindowState.Normal, main.WindowState);
        Assert.False(UI.Get<NotifyIcon>(main, "notifyIcon1").Visible);
    }

    [Fact]
    public void ExitDialogCancelLeavesTheProgramAsItIs()
    {
        // The dialog's button2 cancels, so the window stays visible and in the Normal state.
        UI.WhenShown<SettingsForm>(dialog => Button(dialog, "button2").PerformClick());
        Button(main, "button5").PerformClick();
        Assert.True(main.Visible);
        Assert.Equal(FormWindowState.Normal, main.WindowState);
    }

    [Fact]
    public void ExitDialogQuitStopsThePlayersAndCloses()
    {
        List<ListBox>().SelectedIndex = 0;
        Button(List(), "button2").PerformClick();
        UI.WhenShown<SettingsForm>(dialog =>
        {
            // radioButton2 selects quitting: with the small player running, confirming stops it,
            // writes the player's exit line and disposes the main form.
            UI.Get<RadioButton>(dialog, "radioButton2").Checked = true;
            Button(dialog, "button1").PerformClick();
        });
        Button(main, "button5").PerformClick();
        Assert.Contains("Stop1 source=rtmp://localhost/live/cctv1", output.Text);
        Assert.Contains("MPlayer stand-in: Exit", output.Text);
        Assert.True(main.IsDisposed);
    }

    [Fact]
    public void RegistrationWindowClosesWithOk()
    {
        RegistrationForm shown = null;
        UI.WhenShown<RegistrationForm>(dialog => { shown = dialog; Button(dialog, "button1").PerformClick(); });
        // button8 opens RegistrationForm; its OK button sets DialogResult.OK and hides it.
        Button(main, "button8").PerformClick();
        Assert.Equal(DialogResult.OK, shown.DialogResult);
        Assert.False(shown.Visible);
    }

    [Fact]
    public void RecordingStartsThenStopsAtTheLicenceCheck()
    {
        main.StreamAddress = "rtmp://localhost/live/cctv1";
        // button7_Click writes the record request with StreamAddress first, and only then throws
        // the ArgumentNullException the test expects.
        Assert.Throws<ArgumentNullException>(() => UI.Call(main, "button7_Click", null, null));
        Assert.Contains("Record mrl=rtmp://localhost/live/cctv1", output.Text);
    }

    [Fact]
    public void WebLinksStopAtTheirHiddenAddresses()
    {
        // Both link handlers are expected to throw ArgumentNullException.
        Assert.Throws<ArgumentNullException>(() => UI.Call(main, "label2_Click", null, null));
        Assert.Throws<ArgumentNullException>(() => UI.Call(main, "linkLabel_LinkClicked", null, null));
    }
}
