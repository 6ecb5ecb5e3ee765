/*
 * Checks PlayerForm's two playback slots separately: the full-size slot started by PlayCnCTVLive
 * and the small preview slot started by PlayCnCTVLive2. Each test sets StreamAddress, drives a
 * slot, and reads the lines gathered by StandInOutput along with StatusText or ClientSize. The
 * timer and volume tests show that each slot's own playing state decides which calls go out. The
 * last test shows that only CloseForm really ends the form.
 */
using System.Windows.Forms;
using Xunit;

public class PlayerTests
{
    [Fact]
    public void FullSizeSlotStartsLargeAndStops()
    {
        using (StandInOutput output = new StandInOutput())
        using (PlayerForm player = new PlayerForm())
        {
            player.StreamAddress = "rtmp://localhost/live/one";
            // The full-size slot resizes the window to 666 by 374 before Start and returns true
            // once started.
            Assert.True(player.PlayCnCTVLive());
            player.StopPlayCnCTVLive();
            Assert.Contains("ChangeWindowsSize width=666 height=374", output.Text);
            Assert.Contains("Start handle=", output.Text);
            Assert.Contains("source=rtmp://localhost/live/one option=0 -> started", output.Text);
            Assert.Contains("Stop source=rtmp://localhost/live/one was playing=1", output.Text);
            Assert.StartsWith("已停止", player.StatusText);
        }
    }

    [Fact]
    public void PreviewSlotStartsSmallAndStops()
    {
        using (StandInOutput output = new StandInOutput())
        using (PlayerForm player = new PlayerForm())
        {
            player.StreamAddress = "rtmp://localhost/live/two";
            Assert.True(player.PlayCnCTVLive2());
            // The preview slot shrinks the client area to 120 wide, matching its 120 by 90 resize
            // line.
            Assert.Equal(120, player.ClientSize.Width);
            player.StopPlayCnCTVLive2();
            Assert.Contains("ChangeWindowsSize width=120 height=90", output.Text);
            Assert.Contains("Start2 handle=", output.Text);
            // Stopping the preview slot writes Stop1, not a second-slot line.
            Assert.Contains("Stop1 source=rtmp://localhost/live/two was playing=1", output.Text);
        }
    }

    [Fact]
    public void EmptyAddressDoesNotStart()
    {
        using (PlayerForm player = new PlayerForm())
        {
            // Without a StreamAddress neither slot starts, and StatusText takes the failure
            // prefix.
            Assert.False(player.PlayCnCTVLive());
            Assert.False(player.PlayCnCTVLive2());
            Assert.StartsWith("播放失败", player.StatusText);
        }
    }

    [Fact]
    public void ReplayTimerPlaysOnlyPlayingSlotsAgainWhileAutoPlay()
    {
        using (StandInOutput output = new StandInOutput())
        using (PlayerForm player = new PlayerForm())
        {
            player.StreamAddress = "rtmp://localhost/live/three";
            player.PlayCnCTVLive2();
            // The tick replays only slots that are playing, here just the preview slot through
            // Change2ToPlay.
            UI.Call(player, "timer1_Tick", null, null);
            Assert.Contains("Change2ToPlay source=rtmp://localhost/live/three playing=1", output.Text);
            Assert.DoesNotContain("ChangeToPlay", output.Text);

            // With AutoPlay false the tick replays nothing, even while the full-size slot plays.
            player.AutoPlay = false;
            player.StopPlayCnCTVLive2();
            player.PlayCnCTVLive();
            UI.Call(player, "timer1_Tick", null, null);
            Assert.DoesNotContain("ChangeToPlay", output.Text);
        }
    }

    [Fact]
    public void VolumeGoesOnlyToPlayingSlots()
    {
        using (StandInOutput output = new StandInOutput())
        using (PlayerForm player = new PlayerForm())
        {
            // A volume set while nothing plays is dropped; once the full-size slot plays, only
            // Volumn is sent, never Volumn2.
            player.ChangeVolume(10);
            player.StreamAddress = "rtmp://localhost/live/four";
            player.PlayCnCTVLive();
            player.ChangeVolume(30);
            Assert.DoesNotContain("volume=10", output.Text);
            Assert.Contains("Volumn volume=30", output.Text);
            Assert.DoesNotContain("Volumn2", output.Text);
        }
    }

    [Fact]
    public void ClosingOnlyHidesUntilCloseFormEndsThePlayer()
    {
        using (StandInOutput output = new StandInOutput())
        {
            PlayerForm player = new PlayerForm();
            player.Show();
            // Close on a shown PlayerForm only hides it; CloseForm disposes it and writes the
            // player's exit line.
            player.Close();
            Assert.False(player.IsDisposed);
            Assert.False(player.Visible);

            player.Show();
            player.CloseForm();
            Assert.True(player.IsDisposed);
            Assert.Contains("MPlayer stand-in: Exit", output.Text);
        }
    }
}
