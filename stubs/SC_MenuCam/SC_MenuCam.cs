// Stand-in for Interop.SC_MenuCam, the COM interop assembly made from the camera control's type
// library: it can't be had here, and Mono has no COM. It holds only what the wrapper uses: the event
// interface __Cam and the coclass CamClass, whose [Guid] stands for the control's class id.
using System.Runtime.InteropServices;

namespace SC_MenuCam
{
public interface __Cam
{
	void GetSettings(ref int iSettingsBitArray);
	void SettingsSelected(int iSelectedBitArray);
	void CamClosed();
	void CamOpen();
	void CamError();
	void ConnectionStatusChanged(int oldStatus, int newStatus);
	void Initialized();
	void LiveStreamOff();
	void LiveStreamOn();
	void NewObjectDetected(int status, int objCounter, int autoBrightnessSteadyState, int numValidCorners);
	void NotifyImageReady(string filename);
	void NotifyImageReadyOnMemory(ref short pImg, int width, int height, int bitperpixel, ref bool handled);
	void ReRegisterUserLicence(int status);
	void MouseDown(short button, short shift, float x, float y);
	void MouseUp(short button, short shift, float x, float y);
	void KeyDown(short keyCode, short shift);
	void KeyUp(short keyCode, short shift);
	void KeyPress(short keyAscii);
}

[Guid("5b7c1e2a-3f4d-4a6b-9c8e-1d2f3a4b5c6d")]
public class CamClass
{
}
}
