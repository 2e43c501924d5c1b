/*
 * Carries the arguments of each camera callback in a small class with public fields, and routes
 * every callback from the control to the owning AxCam. AxCamEventMulticaster implements the
 * SC_MenuCam.__Cam sink interface. Each of its methods packs its arguments into the matching event
 * object, or a new empty EventArgs when there are none, and passes it to the parent's matching
 * Raise method with the parent as sender. For GetSettings and NotifyImageReadyOnMemory, it copies
 * the fields back into the ref parameters after the handlers have returned, so handlers can answer
 * the control.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AxHost = System.Windows.Forms.AxHost;

namespace AxSC_MenuCam
{
public class __Cam_GetSettingsEvent
{
	
	/// <summary>
	/// Public and writable so a GetSettings handler can replace it; the multicaster returns the
	/// final value to the control, e.g. the control passes 5, a handler sets 7, and the control
	/// receives 7.
	/// </summary>
	public int iSettingsBitArray;
	
	public __Cam_GetSettingsEvent(int iSettingsBitArray)
	{
		this.iSettingsBitArray = iSettingsBitArray;
	}
}

public class __Cam_SettingsSelectedEvent
{
	
	public int iSelectedBitArray;
	
	public __Cam_SettingsSelectedEvent(int iSelectedBitArray)
	{
		this.iSelectedBitArray = iSelectedBitArray;
	}
}

public class __Cam_ConnectionStatusChangedEvent
{
	
	public int oldStatus;
	
	public int newStatus;
	
	public __Cam_ConnectionStatusChangedEvent(int oldStatus, int newStatus)
	{
		this.oldStatus = oldStatus;
		this.newStatus = newStatus;
	}
}

public class __Cam_NewObjectDetectedEvent
{
	
	public int status;
	
	public int objCounter;
	
	public int autoBrightnessSteadyState;
	
	public int numValidCorners;
	
	public __Cam_NewObjectDetectedEvent(int status, int objCounter, int autoBrightnessSteadyState, int numValidCorners)
	{
		this.status = status;
		this.objCounter = objCounter;
		this.autoBrightnessSteadyState = autoBrightnessSteadyState;
		this.numValidCorners = numValidCorners;
	}
}

public class __Cam_NotifyImageReadyEvent
{
	
	public string filename;
	
	public __Cam_NotifyImageReadyEvent(string filename)
	{
		this.filename = filename;
	}
}

public class __Cam_NotifyImageReadyOnMemoryEvent
{
	
	/// <summary>
	/// Written back into the ref parameter of NotifyImageReadyOnMemory once the handlers have run.
	/// </summary>
	public short pImg;
	
	public int width;
	
	public int height;
	
	public int bitperpixel;
	
	/// <summary>
	/// A handler may set this; the value left after the last handler is written back into the
	/// control's ref flag.
	/// </summary>
	public bool handled;
	
	public __Cam_NotifyImageReadyOnMemoryEvent(short pImg, int width, int height, int bitperpixel, bool handled)
	{
		this.pImg = pImg;
		this.width = width;
		this.height = height;
		this.bitperpixel = bitperpixel;
		this.handled = handled;
	}
}

public class __Cam_ReRegisterUserLicenceEvent
{
	
	public int status;
	
	public __Cam_ReRegisterUserLicenceEvent(int status)
	{
		this.status = status;
	}
}

public class __Cam_MouseDownEvent
{
	
	public short button;
	
	public short shift;
	
	public float x;
	
	public float y;
	
	public __Cam_MouseDownEvent(short button, short shift, float x, float y)
	{
		this.button = button;
		this.shift = shift;
		this.x = x;
		this.y = y;
	}
}

public class __Cam_MouseUpEvent
{
	
	public short button;
	
	public short shift;
	
	public float x;
	
	public float y;
	
	public __Cam_MouseUpEvent(short button, short shift, float x, float y)
	{
		this.button = button;
		this.shift = shift;
		this.x = x;
		this.y = y;
	}
}

public class __Cam_KeyDownEvent
{
	
	public short keyCode;
	
	public short shift;
	
	public __Cam_KeyDownEvent(short keyCode, short shift)
	{
		this.keyCode = keyCode;
		this.shift = shift;
	}
}

public class __Cam_KeyUpEvent
{
	
	public short keyCode;
	
	public short shift;
	
	public __Cam_KeyUpEvent(short keyCode, short shift)
	{
		this.keyCode = keyCode;
		this.shift = shift;
	}
}

public class __Cam_KeyPressEvent
{
	
	public short keyAscii;
	
	public __Cam_KeyPressEvent(short keyAscii)
	{
		this.keyAscii = keyAscii;
	}
}

/// <summary>
/// With ClassInterfaceType.None, COM sees only the implemented __Cam interface and no class
/// interface is generated for this type.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
public class AxCamEventMulticaster
	: SC_MenuCam.__Cam
{
	
	/// <summary>
	/// Set once in the constructor; every callback is forwarded here, and the same object is also
	/// passed as the sender.
	/// </summary>
	private AxCam parent;
	
	public AxCamEventMulticaster(AxCam parent)
	{
		this.parent = parent;
	}
	
	/// <summary>
	/// The order is construct, raise, then copy back. With no subscribers the Raise call does
	/// nothing, so the control gets back the value it passed in.
	/// </summary>
	public virtual void  GetSettings(ref int iSettingsBitArray)
	{
		__Cam_GetSettingsEvent e = new __Cam_GetSettingsEvent(iSettingsBitArray);
		parent.RaiseOnGetSettings(parent, e);
		iSettingsBitArray = e.iSettingsBitArray;
	}
	
	public virtual void  SettingsSelected(int iSelectedBitArray)
	{
		__Cam_SettingsSelectedEvent e = new __Cam_SettingsSelectedEvent(iSelectedBitArray);
		parent.RaiseOnSettingsSelected(parent, e);
	}

	public virtual void  CamClosed()
	{
		// A fresh empty EventArgs per call, since these callbacks carry no data.
		System.EventArgs e = new System.EventArgs();
		parent.RaiseOnCamClosed(parent, e);
	}
	
	public virtual void  CamOpen()
	{
		System.EventArgs e = new System.EventArgs();
		parent.RaiseOnCamOpen(parent, e);
	}
	
	public virtual void  CamError()
	{
		System.EventArgs e = new System.EventArgs();
		parent.RaiseOnCamError(parent, e);
	}
	
	/// <summary>
	/// The event object is not read back, so changes a handler makes to its fields never reach the
	/// control.
	/// </summary>
	public virtual void  ConnectionStatusChanged(int oldStatus, int newStatus)
	{
		__Cam_ConnectionStatusChangedEvent e = new __Cam_ConnectionStatusChangedEvent(oldStatus, newStatus);
		parent.RaiseOnConnectionStatusChanged(parent, e);
	}
	
	public virtual void  Initialized()
	{
		System.EventArgs e = new System.EventArgs();
		parent.RaiseOnInitialized(parent, e);
	}
	
	public virtual void  LiveStreamOff()
	{
		System.EventArgs e = new System.EventArgs();
		parent.RaiseOnLiveStreamOff(parent, e);
	}
	
	public virtual void  LiveStreamOn()
	{
		System.EventArgs e = new System.EventArgs();
		parent.RaiseOnLiveStreamOn(parent, e);
	}
	
	public virtual void  NewObjectDetected(int status, int objCounter, int autoBrightnessSteadyState, int numValidCorners)
	{
		__Cam_NewObjectDetectedEvent e = new __Cam_NewObjectDetectedEvent(status, objCounter, autoBrightnessSteadyState, numValidCorners);
		parent.RaiseOnNewObjectDetected(parent, e);
	}
	
	public virtual void  NotifyImageReady(string filename)
	{
		__Cam_NotifyImageReadyEvent e = new __Cam_NotifyImageReadyEvent(filename);
		parent.RaiseOnNotifyImageReady(parent, e);
	}
	
	/// <summary>
	/// Only pImg and handled are ref parameters; width, height and bitperpixel are by value, so
	/// handler edits to them are discarded.
	/// </summary>
	public virtual void  NotifyImageReadyOnMemory(ref short pImg, int width, int height, int bitperpixel, ref bool handled)
	{
		__Cam_NotifyImageReadyOnMemoryEvent e = new __Cam_NotifyImageReadyOnMemoryEvent(pImg, width, height, bitperpixel, handled);
		parent.RaiseOnNotifyImageReadyOnMemory(parent, e);
		pImg = e.pImg;
		handled = e.handled;
	}
	
	public virtual void  ReRegisterUserLicence(int status)
	{
		__Cam_ReRegisterUserLicenceEvent e = new __Cam_ReRegisterUserLicenceEvent(status);
		parent.RaiseOnReRegisterUserLicence(parent, e);
	}
	
	public virtual void  MouseDown(short button, short shift, float x, float y)
	{
		__Cam_MouseDownEvent e = new __Cam_MouseDownEvent(button, shift, x, y);
		// Forwarded to the Event-suffixed raiser, which feeds the AxCam event of that name rather
		// than the inherited Control mouse events.
		parent.RaiseOnMouseDownEvent(parent, e);
	}
	
	public virtual void  MouseUp(short button, short shift, float x, float y)
	{
		__Cam_MouseUpEvent e = new __Cam_MouseUpEvent(button, shift, x, y);
		parent.RaiseOnMouseUpEvent(parent, e);
	}
	
	public virtual void  KeyDown(short keyCode, short shift)
	{
		__Cam_KeyDownEvent e = new __Cam_KeyDownEvent(keyCode, shift);
		parent.RaiseOnKeyDownEvent(parent, e);
	}
	
	public virtual void  KeyUp(short keyCode, short shift)
	{
		__Cam_KeyUpEvent e = new __Cam_KeyUpEvent(keyCode, shift);
		parent.RaiseOnKeyUpEvent(parent, e);
	}
	
	/// <summary>
	/// Like the other input callbacks, nothing is returned to the control, so a handler cannot
	/// alter or cancel the key.
	/// </summary>
	public virtual void  KeyPress(short keyAscii)
	{
		__Cam_KeyPressEvent e = new __Cam_KeyPressEvent(keyAscii);
		parent.RaiseOnKeyPressEvent(parent, e);
	}
} // AxCamEventMulticaster
} // AxSC_MenuCam
