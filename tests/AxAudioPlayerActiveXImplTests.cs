using System;
using System.Windows.Forms;
using AxVideoOS.RemoteViewer.AudioPlayerActiveXDotNet;
using Stubs;
using Xunit;

public class AxAudioPlayerActiveXImplTests {
    
    private readonly TestPlayer player = new TestPlayer();
    
    private readonly AudioPlayerActiveX native;
    
    public AxAudioPlayerActiveXImplTests() {
        this.native = AudioPlayerActiveX.Host(this.player);
    }
    
    /// <summary>
    /// Subclassing gives the tests access to the protected DetachSink.
    /// </summary>
    private class TestPlayer : AxAudioPlayerActiveXImpl {
        public void CallDetachSink() {
            this.DetachSink();
        }
    }
    
    [Fact]
    public void EveryCallThrowsWhileNoNativeControlIsAttached() {
        // This wrapper is never passed to Host, so it has no native control.
        AxAudioPlayerActiveXImpl bare = new AxAudioPlayerActiveXImpl();
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => bare.Init());
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => bare.Connect("user", "pw", "localhost", 7563, "guid"));
    }
    
    [Fact]
    public void LifecycleReachesTheNativeControl() {
        this.player.Init();
        Assert.True(this.native.State.Initialised);
        Assert.True(this.player.Connect("user", "pw", "localhost", 7563, "guid"));
        this.player.Close();
        Assert.False(this.player.IsConnected());
        this.player.Reset();
        // Reset swaps in a new State object, and native.State is read afterwards, so this sees the
        // fresh one.
        Assert.False(this.native.State.Initialised);
    }
    
    [Fact]
    public void ConnectPassesAllArgumentsAndReturnsFailureAsFalse() {
        Assert.True(this.player.Connect("user", "pw", "localhost", 7563, "guid"));
        Assert.Equal(new object[] { "user", "pw", "localhost", (short)7563, "guid" }, new object[] { this.native.State.Username, this.native.State.Password, this.native.State.Hostname, this.native.State.Port, this.native.State.SourceGUID });
        Assert.True(this.player.IsConnected());
        Assert.False(this.player.Connect("user", "pw", "localhost", unchecked((short)50000), "guid"));
        Assert.Equal(-15536, this.native.State.Port);
        Assert.False(this.player.IsConnected());
    }
    
    [Fact]
    public void ConfigurationXmlReachesTheNativeControl() {
        this.player.SetXmlEncoding("UTF-8");
        Assert.Equal("UTF-8", this.native.State.XmlEncoding);
        // The element is left unclosed, so LoadXml throws and the call reports false.
        Assert.False(this.player.SetConfigurationXml("<configuration>"));
        Assert.True(this.player.ConnectUsingConfigurationXml("user", "pw", "<configuration/>"));
        Assert.Equal("<configuration/>", this.native.State.ConfigurationXml);
        Assert.Equal("pw", this.native.State.Password);
    }
    
    [Fact]
    public void LiveRunsOnlyWhileConnected() {
        // Not connected yet, so live mode cannot start.
        Assert.False(this.player.LiveStart());
        this.player.Connect("user", "pw", "localhost", 7563, "guid");
        Assert.True(this.player.LiveStart());
        Assert.True(this.player.LiveStop());
        // LiveStop returns whether live mode was running, so a second stop gives false.
        Assert.False(this.player.LiveStop());
    }
    
    [Fact]
    public void PlaybackPassesFractionalTimesUnchanged() {
        this.player.Connect("user", "pw", "localhost", 7563, "guid");
        Assert.True(this.player.PlaybackStart(1500.25, -1, 0.5));
        // The short direction -1 is widened to double for the comparison.
        Assert.Equal(new double[] { 1500.25, -1, 0.5 }, new double[] { this.native.State.PlaybackStartTime, this.native.State.PlaybackDirection, this.native.State.PlaybackSpeed });
        Assert.True(this.player.PlaybackReSync(3000.5));
        Assert.Equal(3000.5, this.native.State.SyncTime);
        Assert.True(this.player.PlaybackStop());
        // After PlaybackStop, ReSync returns false because playback is no longer running.
        Assert.False(this.player.PlaybackReSync(0));
    }
    
    [Fact]
    public void AudioOutputSettingsReachTheNativeControl() {
        Assert.False(this.player.IsCurrentAudioRenderValid());
        // 1L << 40 does not fit in 32 bits, so this checks that the full 64-bit parameter arrives.
        Assert.True(this.player.SetPreferredAudioRender(2, 1L << 40));
        Assert.Equal(1L << 40, this.native.State.RenderParam);
        Assert.True(this.player.IsCurrentAudioRenderValid());
        Assert.True(this.player.SetVolume(1.5));
        Assert.Equal(1.5, this.native.State.Volume);
        this.player.SetMuting(true);
        Assert.True(this.native.State.Muted);
    }
    
    [Fact]
    public void AutoReconnectSettingsReachTheNativeControl() {
        this.player.SetAutoReconnectStatus(true);
        this.player.SetAutoReconnectWaitTime(-1);
        Assert.True(this.native.State.AutoReconnect);
        Assert.Equal(-1, this.native.State.AutoReconnectWaitTime);
    }
    
    [Fact]
    public void EventsReachSubscribersWithTheControlAsSender() {
        this.player.SetOnConnectionAttemptCompletedEventStatus(true);
        this.player.SetOnConnectionLostEventStatus(true);
        // These events fire before any handler is subscribed, so they run with no subscribers and
        // must not throw.
        this.player.Connect("user", "pw", "localhost", 7563, "guid");
        this.native.LoseConnection();
        object attemptSender = null, lostSender = null;
        bool? success = null;
        this.player.OnConnectionAttemptCompleted += (sender, e) => { attemptSender = sender; success = e.bConnectionSuccessful; };
        this.player.OnConnectionLost += (sender, e) => lostSender = sender;
        // An empty username makes the attempt fail, so the handler sees false.
        this.player.Connect("", "pw", "localhost", 7563, "guid");
        Assert.Equal(false, success);
        this.player.Connect("user", "pw", "localhost", 7563, "guid");
        Assert.Equal(true, success);
        // A connection exists again, so the loss raises OnConnectionLost with the wrapper as
        // sender.
        this.native.LoseConnection();
        Assert.Same(this.player, attemptSender);
        Assert.Same(this.player, lostSender);
    }
    
    [Fact]
    public void DetachSinkWithoutASinkThrowsNothing() {
        // Host only calls AttachInterfaces and never sets up the wrapper's own sink, so DetachSink
        // has nothing to detach; the test passes if it does not throw.
        this.player.CallDetachSink();
    }
}
