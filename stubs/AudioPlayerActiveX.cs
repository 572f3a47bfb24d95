// Stand-in for the native audio-player ActiveX control (a recording server's client and an audio
// renderer) and for the ActiveX hosting that Mono lacks. It plays nothing and reaches no server: it
// keeps what its calls give it and answers from that, so the wrapper's jobs can run here.
namespace Stubs {
    using System.Reflection;
    using System.Windows.Forms;
    using AxVideoOS.RemoteViewer.AudioPlayerActiveXDotNet;
    using VideoOS.RemoteViewer.AudioPlayerActiveXDotNet;
    
    /// <summary>
    ///    What reached the stand-in control; Reset replaces it with a fresh one.
    /// </summary>
    public class AudioPlayerState {
        public bool Initialised, Connected, Live, PlayingBack, RenderSet, Muted, AutoReconnect;
        public bool AttemptEventOn, LostEventOn;
        public string Username, Password, Hostname, SourceGUID, ConfigurationXml, XmlEncoding;
        public short Port, PlaybackDirection, RenderType;
        public double PlaybackStartTime, PlaybackSpeed, SyncTime, Volume;
        public long RenderParam, AutoReconnectWaitTime;
    }
    
    public class AudioPlayerActiveX : IAudioPlayerActiveXImpl {
        
        public AudioPlayerState State = new AudioPlayerState();
        
        public IAudioPlayerActiveXEvents Sink;
        
        /// <summary>
        ///    Does what COM and AxHost do on Windows: creates the control, attaches it to the
        ///    wrapper and hooks the wrapper's event multicaster to it.
        /// </summary>
        public static AudioPlayerActiveX Host(AxAudioPlayerActiveXImpl control) {
            AudioPlayerActiveX player = new AudioPlayerActiveX();
            typeof(AxHost).GetField("instance", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, player);
            typeof(AxAudioPlayerActiveXImpl).GetMethod("AttachInterfaces", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, null);
            player.Sink = new AxAudioPlayerActiveXImplEventMulticaster(control);
            return player;
        }
        
        /// <summary>
        ///    Plays the server's side: a live connection drops.
        /// </summary>
        public void LoseConnection() {
            // Where a native control would detect a dropped link, this stub raises the event only
            // when a connection existed and the lost-event status is on.
            if (this.Disconnect() && this.State.LostEventOn) {
                this.Sink.OnConnectionLost();
            }
        }
        
        public void Init() {
            this.State.Initialised = true;
        }
        
        public void Reset() {
            this.State = new AudioPlayerState();
        }
        
        public void Close() {
            this.Disconnect();
        }
        
        public bool SetPreferredAudioRender(short nRenderType, long llRenderParam) {
            this.State.RenderType = nRenderType;
            this.State.RenderParam = llRenderParam;
            return this.State.RenderSet = true;
        }
        
        public bool IsCurrentAudioRenderValid() {
            return this.State.RenderSet;
        }
        
        public bool Connect(string bstrUsername, string bstrPassword, string bstrEngineHostname, short nEnginePort, string bstrSourceGUID) {
            this.State.Hostname = bstrEngineHostname;
            this.State.Port = nEnginePort;
            this.State.SourceGUID = bstrSourceGUID;
            return this.Attempt(bstrUsername, bstrPassword, !string.IsNullOrEmpty(bstrEngineHostname) && nEnginePort > 0 && !string.IsNullOrEmpty(bstrSourceGUID));
        }
        
        public bool ConnectUsingConfigurationXml(string bstrUsername, string bstrPassword, string bstrConfigurationXml) {
            return this.Attempt(bstrUsername, bstrPassword, this.SetConfigurationXml(bstrConfigurationXml));
        }
        
        private bool Attempt(string bstrUsername, string bstrPassword, bool valid) {
            this.State.Username = bstrUsername;
            this.State.Password = bstrPassword;
            this.State.Connected = valid && !string.IsNullOrEmpty(bstrUsername);
            if (this.State.AttemptEventOn) {
                this.Sink.OnConnectionAttemptCompleted(this.State.Connected);
            }
            return this.State.Connected;
        }
        
        public bool SetConfigurationXml(string bstrConfigurationXml) {
            this.State.ConfigurationXml = bstrConfigurationXml;
            try {
                new System.Xml.XmlDocument().LoadXml(bstrConfigurationXml);
                return true;
            }
            catch (System.Exception ) {
                return false;
            }
        }
        
        public bool Disconnect() {
            this.State.Live = this.State.PlayingBack = false;
            return End(ref this.State.Connected);
        }
        
        private static bool End(ref bool running) {
            bool wasRunning = running;
            running = false;
            return wasRunning;
        }
        
        public bool PlaybackStart(double dStartTimeInMilliseconds, short nPlaybackDirection, double dPlaybackSpeed) {
            this.State.PlaybackStartTime = dStartTimeInMilliseconds;
            this.State.PlaybackDirection = nPlaybackDirection;
            this.State.PlaybackSpeed = dPlaybackSpeed;
            return this.State.PlayingBack = this.State.Connected;
        }
        
        public bool PlaybackStop() {
            return End(ref this.State.PlayingBack);
        }
        
        public bool PlaybackReSync(double dSyncTimeInMilliseconds) {
            this.State.SyncTime = dSyncTimeInMilliseconds;
            return this.State.PlayingBack;
        }
        
        public bool LiveStart() {
            return this.State.Live = this.State.Connected;
        }
        
        public bool LiveStop() {
            return End(ref this.State.Live);
        }
        
        public void SetMuting(bool bMutingOn) {
            this.State.Muted = bMutingOn;
        }
        
        public bool SetVolume(double dVol) {
            this.State.Volume = dVol;
            return true;
        }
        
        public void SetAutoReconnectStatus(bool bAutoReconnectOn) {
            this.State.AutoReconnect = bAutoReconnectOn;
        }
        
        public void SetOnConnectionAttemptCompletedEventStatus(bool bEnableEvent) {
            this.State.AttemptEventOn = bEnableEvent;
        }
        
        public void SetOnConnectionLostEventStatus(bool bEnableEvent) {
            this.State.LostEventOn = bEnableEvent;
        }
        
        public bool IsConnected() {
            return this.State.Connected;
        }
        
        public void SetXmlEncoding(string bstrXmlEncoding) {
            this.State.XmlEncoding = bstrXmlEncoding;
        }
        
        public void SetAutoReconnectWaitTime(long llWaitTimeMS) {
            this.State.AutoReconnectWaitTime = llWaitTimeMS;
        }
    }
}
