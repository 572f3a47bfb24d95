/*
 * Declares the two COM-style interfaces between the wrapper and the native control. The wrapper
 * calls the control through IAudioPlayerActiveXImpl. The control reports back through
 * IAudioPlayerActiveXEvents, which the wrapper's event multicaster implements.
 */
namespace VideoOS.RemoteViewer.AudioPlayerActiveXDotNet {
    
    /// <summary>
    ///    The native audio-player control's interface, as AxAudioPlayerActiveXImpl calls it.
    /// </summary>
    public interface IAudioPlayerActiveXImpl {
        
        void Init();
        
        void Reset();
        
        void Close();
        
        bool SetPreferredAudioRender(short nRenderType, long llRenderParam);
        
        bool IsCurrentAudioRenderValid();
        
        /// <summary>
        /// The port is a short, so values above 32767 must be passed already wrapped, e.g. 50000 as
        /// -15536.
        /// </summary>
        bool Connect(string bstrUsername, string bstrPassword, string bstrEngineHostname, short nEnginePort, string bstrSourceGUID);
        
        bool ConnectUsingConfigurationXml(string bstrUsername, string bstrPassword, string bstrConfigurationXml);
        
        bool SetConfigurationXml(string bstrConfigurationXml);
        
        bool Disconnect();
        
        /// <summary>
        /// Times are double milliseconds, so fractional values such as 1500.25 pass unchanged, and
        /// the direction is a short; the tests send -1.
        /// </summary>
        bool PlaybackStart(double dStartTimeInMilliseconds, short nPlaybackDirection, double dPlaybackSpeed);
        
        bool PlaybackStop();
        
        bool PlaybackReSync(double dSyncTimeInMilliseconds);
        
        bool LiveStart();
        
        bool LiveStop();
        
        void SetMuting(bool bMutingOn);
        
        bool SetVolume(double dVol);
        
        void SetAutoReconnectStatus(bool bAutoReconnectOn);
        
        void SetOnConnectionAttemptCompletedEventStatus(bool bEnableEvent);
        
        void SetOnConnectionLostEventStatus(bool bEnableEvent);
        
        bool IsConnected();
        
        void SetXmlEncoding(string bstrXmlEncoding);
        
        /// <summary>
        /// The wait time is a 64-bit millisecond count; -1 is passed through unchanged.
        /// </summary>
        void SetAutoReconnectWaitTime(long llWaitTimeMS);
    }
    
    /// <summary>
    ///    The native audio-player control's event interface.
    /// </summary>
    public interface IAudioPlayerActiveXEvents {
        
        /// <summary>
        /// This reports the outcome of each Connect or ConnectUsingConfigurationXml attempt.
        /// </summary>
        void OnConnectionAttemptCompleted(bool bConnectionSuccessful);
        
        void OnConnectionLost();
    }
}
