/*
 * Wraps an ActiveX audio player in a Windows Forms control by deriving from AxHost with the
 * control's class id, so it can sit on a form and be used from .NET. AxHost calls AttachInterfaces
 * to cast the COM object into ocx. It calls CreateSink and DetachSink to connect and disconnect
 * the event sink. Each public method first checks that ocx is set and then forwards its arguments
 * unchanged to the COM interface. Connection events come back through the two Raise methods into
 * the OnConnectionAttemptCompleted and OnConnectionLost events. The second namespace block
 * declares the argument class and delegate for the connection-attempt event.
 */
namespace AxVideoOS.RemoteViewer.AudioPlayerActiveXDotNet {
    using VideoOS.RemoteViewer.AudioPlayerActiveXDotNet;
    
    /// <summary>
    ///    The wrapper class for the ActiveX control (AudioPlayerDotNet).
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{31b3afb3-462a-4135-80c4-151649ccd0d5}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.ComponentModel.DefaultEvent("OnConnectionAttemptCompleted")]
    public class AxAudioPlayerActiveXImpl : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Stays null until AttachInterfaces casts the hosted object successfully. Every forwarding
        /// method tests it before use, so calls made before the ActiveX instance exists throw
        /// instead of reaching COM.
        /// </summary>
        private IAudioPlayerActiveXImpl ocx;
        
        /// <summary>
        /// Created in CreateSink with a reference back to this control and handed to the connection
        /// point as the sink object. Keeping it in a field keeps it alive for as long as the
        /// connection lasts.
        /// </summary>
        private AxAudioPlayerActiveXImplEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Represents the connection made in CreateSink, and DetachSink disconnects it. If
        /// CreateSink failed, it remains null.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        ///Initializes a new instance of the <see cref="T:AxAudioPlayerActiveXImpl" /> class.
        ///</summary>
        public AxAudioPlayerActiveXImpl() : 
                base("31b3afb3-462a-4135-80c4-151649ccd0d5") {
        }
        
        /// <summary>
        /// Handlers receive the success flag in
        /// IAudioPlayerActiveXEvents_OnConnectionAttemptCompletedEvent.bConnectionSuccessful.
        /// SetOnConnectionAttemptCompletedEventStatus passes a separate enable flag to the control.
        /// </summary>
        public event IAudioPlayerActiveXEvents_OnConnectionAttemptCompletedEventHandler OnConnectionAttemptCompleted;
        
        /// <summary>
        /// Uses plain EventArgs, so handlers get no detail beyond the sender.
        /// SetOnConnectionLostEventStatus passes its own enable flag to the control.
        /// </summary>
        public event System.EventHandler OnConnectionLost;
        
        /// <summary>
        /// Like every method below, this throws AxHost.InvalidActiveXStateException, with its own
        /// name and MethodInvoke, when ocx is null. Otherwise it makes one call on the COM
        /// interface and returns that call's result unchanged.
        /// </summary>
        public virtual void Init() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Init", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Init();
        }
        
        public virtual void Reset() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Reset", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Reset();
        }
        
        public virtual void Close() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Close", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Close();
        }
        
        /// <summary>
        /// The short and long arguments are passed through without checking, so valid values and
        /// the meaning of the bool result come from the control.
        /// </summary>
        public virtual bool SetPreferredAudioRender(short nRenderType, long llRenderParam) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPreferredAudioRender", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetPreferredAudioRender(nRenderType, llRenderParam);
        }
        
        public virtual bool IsCurrentAudioRenderValid() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsCurrentAudioRenderValid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsCurrentAudioRenderValid();
        }
        
        /// <summary>
        /// The port is a short, so it can hold only -32768 to 32767. For example, 8080 passes as
        /// is, while 40000 cast to short becomes -25536.
        /// </summary>
        public virtual bool Connect(string bstrUsername, string bstrPassword, string bstrEngineHostname, short nEnginePort, string bstrSourceGUID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Connect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Connect(bstrUsername, bstrPassword, bstrEngineHostname, nEnginePort, bstrSourceGUID);
        }
        
        /// <summary>
        /// Unlike Connect, this takes the connection details as one XML string along with the
        /// credentials.
        /// </summary>
        public virtual bool ConnectUsingConfigurationXml(string bstrUsername, string bstrPassword, string bstrConfigurationXml) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ConnectUsingConfigurationXml", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ConnectUsingConfigurationXml(bstrUsername, bstrPassword, bstrConfigurationXml);
        }
        
        /// <summary>
        /// Sends XML to the control without credentials, and returns whatever bool the control
        /// reports.
        /// </summary>
        public virtual bool SetConfigurationXml(string bstrConfigurationXml) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetConfigurationXml", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetConfigurationXml(bstrConfigurationXml);
        }
        
        public virtual bool Disconnect() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Disconnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Disconnect();
        }
        
        /// <summary>
        /// The start time, direction code and speed reach the control exactly as given, with no
        /// range checks here.
        /// </summary>
        public virtual bool PlaybackStart(double dStartTimeInMilliseconds, short nPlaybackDirection, double dPlaybackSpeed) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PlaybackStart", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PlaybackStart(dStartTimeInMilliseconds, nPlaybackDirection, dPlaybackSpeed);
        }
        
        public virtual bool PlaybackStop() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PlaybackStop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PlaybackStop();
        }
        
        /// <summary>
        /// The sync time is forwarded as a double with no conversion.
        /// </summary>
        public virtual bool PlaybackReSync(double dSyncTimeInMilliseconds) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PlaybackReSync", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PlaybackReSync(dSyncTimeInMilliseconds);
        }
        
        public virtual bool LiveStart() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LiveStart", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LiveStart();
        }
        
        public virtual bool LiveStop() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LiveStop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LiveStop();
        }
        
        /// <summary>
        /// Returns nothing, so callers get no success flag from the control.
        /// </summary>
        public virtual void SetMuting(bool bMutingOn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMuting", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetMuting(bMutingOn);
        }
        
        /// <summary>
        /// The volume value is forwarded without clamping, so the control decides which range it
        /// accepts.
        /// </summary>
        public virtual bool SetVolume(double dVol) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetVolume", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetVolume(dVol);
        }
        
        public virtual void SetAutoReconnectStatus(bool bAutoReconnectOn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAutoReconnectStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetAutoReconnectStatus(bAutoReconnectOn);
        }
        
        public virtual void SetOnConnectionAttemptCompletedEventStatus(bool bEnableEvent) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetOnConnectionAttemptCompletedEventStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetOnConnectionAttemptCompletedEventStatus(bEnableEvent);
        }
        
        public virtual void SetOnConnectionLostEventStatus(bool bEnableEvent) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetOnConnectionLostEventStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetOnConnectionLostEventStatus(bEnableEvent);
        }
        
        public virtual bool IsConnected() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsConnected", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsConnected();
        }
        
        public virtual void SetXmlEncoding(string bstrXmlEncoding) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetXmlEncoding", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetXmlEncoding(bstrXmlEncoding);
        }
        
        /// <summary>
        /// The wait time is passed as a 64-bit value with no lower or upper bound applied here.
        /// </summary>
        public virtual void SetAutoReconnectWaitTime(long llWaitTimeMS) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAutoReconnectWaitTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetAutoReconnectWaitTime(llWaitTimeMS);
        }
        
        /// <summary>
        /// AxHost calls this to hook up events. The multicaster must be built first because the
        /// cookie's constructor needs it as the sink. If either step throws, the exception is
        /// discarded and the control still works, but no events reach this class.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxAudioPlayerActiveXImplEventMulticaster(this);
                // Connects the sink to the connection point that the ocx object exposes for the
                // IAudioPlayerActiveXEvents interface. This uses the ocx field, so it depends on
                // AttachInterfaces having set it.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(VideoOS.RemoteViewer.AudioPlayerActiveXDotNet.IAudioPlayerActiveXEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// AxHost calls this when the events are unhooked. Any exception from Disconnect is
        /// discarded, including the one raised when cookie was never set.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// GetOcx returns the hosted COM object. If the cast to IAudioPlayerActiveXImpl throws, the
        /// exception is swallowed and ocx stays null, so every forwarding method will then throw
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((VideoOS.RemoteViewer.AudioPlayerActiveXDotNet.IAudioPlayerActiveXImpl)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Invokes the event only when at least one handler is attached, and passes sender and
        /// arguments through unchanged. Being internal, it can be called from other types in the
        /// assembly.
        /// </summary>
        internal void RaiseOnOnConnectionAttemptCompleted(object sender, IAudioPlayerActiveXEvents_OnConnectionAttemptCompletedEvent e) {
            if ((this.OnConnectionAttemptCompleted != null)) {
                this.OnConnectionAttemptCompleted(sender, e);
            }
        }
        
        /// <summary>
        /// Uses the same null check as RaiseOnOnConnectionAttemptCompleted, but with plain
        /// EventArgs.
        /// </summary>
        internal void RaiseOnOnConnectionLost(object sender, System.EventArgs e) {
            if ((this.OnConnectionLost != null)) {
                this.OnConnectionLost(sender, e);
            }
        }
    }
}

#pragma warning disable 1591

namespace AxVideoOS.RemoteViewer.AudioPlayerActiveXDotNet {
    
    
    /// <summary>
    /// IAudioPlayerActiveXEvents_OnConnectionAttemptCompletedEvent
    /// </summary>
    public class IAudioPlayerActiveXEvents_OnConnectionAttemptCompletedEvent {
        
        /// <summary>
        /// This public field is writable, so any handler can change the value that later handlers
        /// of the same event see.
        /// </summary>
        public bool bConnectionSuccessful;
        
        /// <summary>
        /// Copies the flag into the field and does nothing else.
        /// </summary>
        public IAudioPlayerActiveXEvents_OnConnectionAttemptCompletedEvent(bool bConnectionSuccessful) {
            this.bConnectionSuccessful = bConnectionSuccessful;
        }
    }

    /// <summary>
    /// IAudioPlayerActiveXEvents_OnConnectionAttemptCompletedEventHandler delegate
    /// </summary>
    public delegate void IAudioPlayerActiveXEvents_OnConnectionAttemptCompletedEventHandler(object sender, IAudioPlayerActiveXEvents_OnConnectionAttemptCompletedEvent e);
}
#pragma warning restore 1591
