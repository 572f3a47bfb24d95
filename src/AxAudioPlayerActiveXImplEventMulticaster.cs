/*
 * Receives audio player event callbacks through IAudioPlayerActiveXEvents and forwards each one to
 * the owning AxAudioPlayerActiveXImpl, which raises it with that parent as sender.
 */
using System.Runtime.InteropServices;

namespace AxVideoOS.RemoteViewer.AudioPlayerActiveXDotNet{
	
	/// <summary>
	///Multi-cast event helper for AudioPlayerActiveXImpl
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxAudioPlayerActiveXImplEventMulticaster : VideoOS.RemoteViewer.AudioPlayerActiveXDotNet.IAudioPlayerActiveXEvents
	{
		/// <summary>
		/// Set only by the constructor; a null parent makes the first callback throw
		/// NullReferenceException.
		/// </summary>
		AxAudioPlayerActiveXImpl parent;
		public AxAudioPlayerActiveXImplEventMulticaster(AxAudioPlayerActiveXImpl parent)
		{
			this.parent = parent;
		}

		
/// <summary>
		///Multicast event for IAudioPlayerActiveXEvents_Event.OnConnectionAttemptCompleted 
		/// </summary>
		public virtual void OnConnectionAttemptCompleted(bool bConnectionSuccessful)
		{
   			// The success flag travels inside the event-args object.
   			parent.RaiseOnOnConnectionAttemptCompleted(parent, new IAudioPlayerActiveXEvents_OnConnectionAttemptCompletedEvent(bConnectionSuccessful));
		}
		
		
/// <summary>
		///Multicast event for IAudioPlayerActiveXEvents_Event.OnConnectionLost 
		/// </summary>
		public virtual void OnConnectionLost()
		{
   			// This event has no payload, so plain EventArgs are passed.
   			parent.RaiseOnOnConnectionLost(parent, new System.EventArgs());
		}
		
	}
}
