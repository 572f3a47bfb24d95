using System;
using System.Windows.Forms;
using AxVideoOS.RemoteViewer.AudioPlayerActiveXDotNet;
using Stubs;

// The library's example: hosts the stand-in control in the wrapper and drives each job once.
// Usage: Example.exe USER PASSWORD HOST PORT SOURCE-GUID
class Program {
    
    static void Main(string[] args) {
        short port = unchecked((short)int.Parse(args[3]));
        AxAudioPlayerActiveXImpl player = new AxAudioPlayerActiveXImpl();
        // No native control is attached yet, so the wrapper throws InvalidActiveXStateException
        // here, as the tests also expect.
        try {
            player.Init();
        }
        catch (AxHost.InvalidActiveXStateException e) {
            Console.WriteLine("Init before hosting: " + e.GetType().Name + ": " + e.Message);
        }
        AudioPlayerActiveX native = AudioPlayerActiveX.Host(player);
        player.OnConnectionAttemptCompleted += (sender, e) => Console.WriteLine("OnConnectionAttemptCompleted: success " + e.bConnectionSuccessful + ", sender is the control: " + (sender == player));
        player.OnConnectionLost += (sender, e) => Console.WriteLine("OnConnectionLost: sender is the control: " + (sender == player));
        player.SetOnConnectionAttemptCompletedEventStatus(true);
        player.SetOnConnectionLostEventStatus(true);
        
        player.Init();
        Console.WriteLine("Init: initialised " + native.State.Initialised);
        Console.WriteLine("Connect to " + args[2] + ":" + port + ": " + player.Connect(args[0], args[1], args[2], port, args[4]));
        Console.WriteLine("IsConnected: " + player.IsConnected());
        Console.WriteLine("LiveStart: " + player.LiveStart());
        Console.WriteLine("LiveStop: " + player.LiveStop());
        // Playback starts only while connected, and the start time is kept as a double, so 1500.25
        // ms arrives unrounded.
        Console.WriteLine("PlaybackStart at 1500.25 ms: " + player.PlaybackStart(1500.25, 1, 2.0) + ", start time " + native.State.PlaybackStartTime);
        // ReSync reports whether playback is running, so it is true here because it sits between
        // Start and Stop.
        Console.WriteLine("PlaybackReSync: " + player.PlaybackReSync(3000.5));
        Console.WriteLine("PlaybackStop: " + player.PlaybackStop());
        Console.WriteLine("SetPreferredAudioRender: " + player.SetPreferredAudioRender(1, 0L));
        Console.WriteLine("IsCurrentAudioRenderValid: " + player.IsCurrentAudioRenderValid());
        Console.WriteLine("SetVolume 0.75: " + player.SetVolume(0.75));
        player.SetMuting(true);
        Console.WriteLine("SetMuting: muted " + native.State.Muted);
        player.SetAutoReconnectStatus(true);
        player.SetAutoReconnectWaitTime(5000L);
        Console.WriteLine("SetAutoReconnectStatus, SetAutoReconnectWaitTime: " + native.State.AutoReconnect + ", " + native.State.AutoReconnectWaitTime + " ms");
        player.SetXmlEncoding("UTF-8");
        Console.WriteLine("SetXmlEncoding: " + native.State.XmlEncoding);
        string xml = "<configuration><server host=\"" + args[2] + "\" port=\"" + port + "\" source=\"" + args[4] + "\"/></configuration>";
        Console.WriteLine("SetConfigurationXml: " + player.SetConfigurationXml(xml));
        // This stores and parses the XML, then connects only if parsing succeeded and the username
        // is non-empty.
        Console.WriteLine("ConnectUsingConfigurationXml: " + player.ConnectUsingConfigurationXml(args[0], args[1], xml));
        // This drops the connection and raises OnConnectionLost, so the following Disconnect
        // returns false.
        native.LoseConnection();
        Console.WriteLine("Disconnect: " + player.Disconnect());
        player.Reset();
        Console.WriteLine("Reset: initialised " + native.State.Initialised);
        player.Close();
        Console.WriteLine("Close: connected " + player.IsConnected());
    }
}
