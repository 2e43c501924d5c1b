using System.Windows.Forms;
using AxHost = System.Windows.Forms.AxHost;

namespace AxSC_MenuCam
{
/// <summary>
/// Every handler gets the parent control as sender. Changes to e matter only for GetSettings and
/// NotifyImageReadyOnMemory, whose fields are copied back to the control after the handlers run.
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
}
