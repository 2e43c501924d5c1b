/*
 * Exposes the camera's ActiveX control as a Windows Forms control with ordinary .NET events. Each
 * callback that carries arguments gets its own delegate type, and parameterless callbacks use
 * System.EventHandler. When AxHost creates the control it calls CreateSink, which connects an
 * AxCamEventMulticaster to the control's __Cam connection point. DetachSink disconnects it again.
 * Between the two, each callback reaches an internal Raise method that invokes the matching public
 * event and does nothing when it has no subscribers.
 */
using System.Windows.Forms;
using AxHost = System.Windows.Forms.AxHost;

namespace AxSC_MenuCam
{
/// <summary>
/// Each delegate receives the AxCam as sender and the matching argument object from the interop
/// file.
/// </summary>
public delegate void __Cam_ConnectionStatusChangedEventHandler(object sender, __Cam_ConnectionStatusChangedEvent e);
public delegate void __Cam_GetSettingsEventHandler(object sender, __Cam_GetSettingsEvent e);
public delegate void __Cam_KeyDownEventHandler(object sender, __Cam_KeyDownEvent e);
public delegate void __Cam_KeyPressEventHandler(object sender, __Cam_KeyPressEvent e);
public delegate void __Cam_KeyUpEventHandler(object sender, __Cam_KeyUpEvent e);
public delegate void __Cam_MouseDownEventHandler(object sender, __Cam_MouseDownEvent e);
public delegate void __Cam_MouseUpEventHandler(object sender, __Cam_MouseUpEvent e);
public delegate void __Cam_NewObjectDetectedEventHandler(object sender, __Cam_NewObjectDetectedEvent e);
public delegate void __Cam_NotifyImageReadyEventHandler(object sender, __Cam_NotifyImageReadyEvent e);
public delegate void __Cam_NotifyImageReadyOnMemoryEventHandler(object sender, __Cam_NotifyImageReadyOnMemoryEvent e);
public delegate void __Cam_ReRegisterUserLicenceEventHandler(object sender, __Cam_ReRegisterUserLicenceEvent e);
public delegate void __Cam_SettingsSelectedEventHandler(object sender, __Cam_SettingsSelectedEvent e);

/// <summary>
/// Hosts the camera's ActiveX control and raises its callbacks, which reach it through an
/// AxCamEventMulticaster, as events. The class id comes from the interop assembly's coclass.
/// </summary>
public class AxCam : AxHost
{
	
	/// <summary>
	/// Created in CreateSink and held for as long as the AxCam lives, so the sink object stays
	/// referenced while it is connected.
	/// </summary>
	private AxCamEventMulticaster eventMulticaster;
	
	/// <summary>
	/// Null until CreateSink runs; the null-conditional call in DetachSink skips Disconnect in that
	/// case.
	/// </summary>
	private AxHost.ConnectionPointCookie cookie;
	
	/// <summary>
	/// Guid.ToString gives the hyphenated form without braces, and AxHost reads that string as the
	/// control's class id.
	/// </summary>
	public AxCam()
		: base(typeof(SC_MenuCam.CamClass).GUID.ToString())
	{
	}
	
	public event __Cam_GetSettingsEventHandler GetSettings;
	public event __Cam_SettingsSelectedEventHandler SettingsSelected;
	public event System.EventHandler CamClosed;
	public event System.EventHandler CamOpen;
	public event System.EventHandler CamError;
	public event __Cam_ConnectionStatusChangedEventHandler ConnectionStatusChanged;
	public event System.EventHandler Initialized;
	public event System.EventHandler LiveStreamOff;
	public event System.EventHandler LiveStreamOn;
	public event __Cam_NewObjectDetectedEventHandler NewObjectDetected;
	public event __Cam_NotifyImageReadyEventHandler NotifyImageReady;
	public event __Cam_NotifyImageReadyOnMemoryEventHandler NotifyImageReadyOnMemory;
	public event __Cam_ReRegisterUserLicenceEventHandler ReRegisterUserLicence;
	/// <summary>
	/// The input events carry an Event suffix because Control, a base of AxHost, already declares
	/// MouseDown, MouseUp, KeyDown, KeyUp and KeyPress.
	/// </summary>
	public event __Cam_MouseDownEventHandler MouseDownEvent;
	public event __Cam_MouseUpEventHandler MouseUpEvent;
	public event __Cam_KeyDownEventHandler KeyDownEvent;
	public event __Cam_KeyUpEventHandler KeyUpEvent;
	public event __Cam_KeyPressEventHandler KeyPressEvent;
	
	/// <summary>
	/// AxHost calls this once the ActiveX control exists, so that its callbacks reach this AxCam.
	/// </summary>
	protected override void CreateSink()
	{
		this.eventMulticaster = new AxCamEventMulticaster(this);
		// The multicaster must exist before this line, since it is the sink object handed to the
		// connection point for the __Cam interface.
		this.cookie = new AxHost.ConnectionPointCookie(this.GetOcx(), this.eventMulticaster, typeof(SC_MenuCam.__Cam));
	}
	
	protected override void DetachSink()
	{
		// After this, callbacks no longer reach the events. The cookie field is not cleared, so a
		// later call disconnects the same cookie again.
		this.cookie?.Disconnect();
	}
	
	internal void RaiseOnGetSettings(object sender, __Cam_GetSettingsEvent e)
	{
		// The null-conditional invoke reads the delegate once, so an unsubscribed event is skipped
		// without a null check. Handlers run synchronously before the multicaster copies the value
		// back.
		this.GetSettings?.Invoke(sender, e);
	}
	
	internal void RaiseOnSettingsSelected(object sender, __Cam_SettingsSelectedEvent e)
	{
		this.SettingsSelected?.Invoke(sender, e);
	}
	
	internal void RaiseOnCamClosed(object sender, System.EventArgs e)
	{
		this.CamClosed?.Invoke(sender, e);
	}
	
	internal void RaiseOnCamOpen(object sender, System.EventArgs e)
	{
		this.CamOpen?.Invoke(sender, e);
	}
	
	internal void RaiseOnCamError(object sender, System.EventArgs e)
	{
		this.CamError?.Invoke(sender, e);
	}
	
	internal void RaiseOnConnectionStatusChanged(object sender, __Cam_ConnectionStatusChangedEvent e)
	{
		this.ConnectionStatusChanged?.Invoke(sender, e);
	}
	
	internal void RaiseOnInitialized(object sender, System.EventArgs e)
	{
		this.Initialized?.Invoke(sender, e);
	}
	
	internal void RaiseOnLiveStreamOff(object sender, System.EventArgs e)
	{
		this.LiveStreamOff?.Invoke(sender, e);
	}
	
	internal void RaiseOnLiveStreamOn(object sender, System.EventArgs e)
	{
		this.LiveStreamOn?.Invoke(sender, e);
	}
	
	internal void RaiseOnNewObjectDetected(object sender, __Cam_NewObjectDetectedEvent e)
	{
		this.NewObjectDetected?.Invoke(sender, e);
	}
	
	internal void RaiseOnNotifyImageReady(object sender, __Cam_NotifyImageReadyEvent e)
	{
		this.NotifyImageReady?.Invoke(sender, e);
	}
	
	internal void RaiseOnNotifyImageReadyOnMemory(object sender, __Cam_NotifyImageReadyOnMemoryEvent e)
	{
		// Handlers run in subscription order on one shared object, so a later handler sees, and
		// can overwrite, the handled flag set by an earlier one.
		this.NotifyImageReadyOnMemory?.Invoke(sender, e);
	}
	
	internal void RaiseOnReRegisterUserLicence(object sender, __Cam_ReRegisterUserLicenceEvent e)
	{
		this.ReRegisterUserLicence?.Invoke(sender, e);
	}
	
	/// <summary>
	/// The sender is whatever the multicaster passes, which is always the AxCam itself.
	/// </summary>
	internal void RaiseOnMouseDownEvent(object sender, __Cam_MouseDownEvent e)
	{
		this.MouseDownEvent?.Invoke(sender, e);
	}
	
	internal void RaiseOnMouseUpEvent(object sender, __Cam_MouseUpEvent e)
	{
		this.MouseUpEvent?.Invoke(sender, e);
	}
	
	internal void RaiseOnKeyDownEvent(object sender, __Cam_KeyDownEvent e)
	{
		this.KeyDownEvent?.Invoke(sender, e);
	}
	
	internal void RaiseOnKeyUpEvent(object sender, __Cam_KeyUpEvent e)
	{
		this.KeyUpEvent?.Invoke(sender, e);
	}
	
	internal void RaiseOnKeyPressEvent(object sender, __Cam_KeyPressEvent e)
	{
		// This is the last raiser. Adding a callback needs an argument class, a delegate, an
		// event, a raiser here and a sink method in the multicaster.
		this.KeyPressEvent?.Invoke(sender, e);
	}
} // AxCam
}
