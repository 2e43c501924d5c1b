/*
 * Checks that each __Cam callback, made on an AxCamEventMulticaster over an AxCam, raises the
 * matching AxCam event with the callback's arguments as fields, and that what handlers write to
 * ref-backed fields comes back to the caller. Each test builds its own AxCam in a using block,
 * subscribes handlers that record what they see, drives the sink, then asserts on the recorded
 * values.
 */
using System.Collections.Generic;
using AxSC_MenuCam;
using Xunit;

public class CallbackTests
{
	// The control's side: it holds the sink only as __Cam.
	private static SC_MenuCam.__Cam SinkFor(AxCam cam)
	{
		// Typed as __Cam so the tests can call only the interface methods the control would call.
		return new AxCamEventMulticaster(cam);
	}
	
	[Fact]
	public void SettingsGoBackAsHandlersLeaveThem()
	{
		using (AxCam cam = new AxCam())
		{
			SC_MenuCam.__Cam sink = SinkFor(cam);
			int bits = 5;
			// With no GetSettings handler attached, bits comes back unchanged as 5.
			sink.GetSettings(ref bits);
			Assert.Equal(5, bits);
			
			object sender = null;
			// The handler ORs in 8, so 5 (0101) becomes 13 (1101); sender is captured to show the
			// event is raised with the AxCam as its sender.
			cam.GetSettings += (s, e) => { sender = s; e.iSettingsBitArray |= 8; };
			sink.GetSettings(ref bits);
			Assert.Equal(13, bits);
			Assert.Same(cam, sender);
			
			int selected = 0;
			cam.SettingsSelected += (s, e) => selected = e.iSelectedBitArray;
			sink.SettingsSelected(6);
			Assert.Equal(6, selected);
		}
	}
	
	[Fact]
	public void CameraStateRaisesItsOwnEvent()
	{
		using (AxCam cam = new AxCam())
		{
			SC_MenuCam.__Cam sink = SinkFor(cam);
			List<string> raised = new List<string>();
			cam.CamOpen += (s, e) => raised.Add("CamOpen");
			cam.CamClosed += (s, e) => raised.Add("CamClosed");
			cam.CamError += (s, e) => raised.Add("CamError");
			cam.Initialized += (s, e) => raised.Add("Initialized");
			cam.LiveStreamOn += (s, e) => raised.Add("LiveStreamOn");
			cam.LiveStreamOff += (s, e) => raised.Add("LiveStreamOff");
			cam.ConnectionStatusChanged += (s, e) => raised.Add(e.oldStatus + "->" + e.newStatus);
			sink.CamOpen();
			sink.CamClosed();
			sink.CamError();
			sink.Initialized();
			sink.LiveStreamOn();
			sink.LiveStreamOff();
			sink.ConnectionStatusChanged(1, 2);
			// The list order follows the call order, and ConnectionStatusChanged's two arguments
			// arrive as oldStatus and newStatus.
			Assert.Equal(new[] { "CamOpen", "CamClosed", "CamError", "Initialized", "LiveStreamOn", "LiveStreamOff", "1->2" }, raised);
		}
	}
	
	[Fact]
	public void CaptureResultsCarryTheirValues()
	{
		using (AxCam cam = new AxCam())
		{
			SC_MenuCam.__Cam sink = SinkFor(cam);
			__Cam_NewObjectDetectedEvent detected = null;
			string filename = null;
			__Cam_NotifyImageReadyOnMemoryEvent image = null;
			cam.NewObjectDetected += (s, e) => detected = e;
			cam.NotifyImageReady += (s, e) => filename = e.filename;
			// The handler overwrites pImg from 7 to 9 and sets handled; the asserts on pImg and
			// handled show that both ref arguments carry those values back.
			cam.NotifyImageReadyOnMemory += (s, e) => { image = e; e.pImg = 9; e.handled = true; };
			sink.NewObjectDetected(1, 2, 3, 4);
			sink.NotifyImageReady("shot1.bmp");
			short pImg = 7;
			bool handled = false;
			sink.NotifyImageReadyOnMemory(ref pImg, 640, 480, 24, ref handled);
			
			Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { detected.status, detected.objCounter, detected.autoBrightnessSteadyState, detected.numValidCorners });
			Assert.Equal("shot1.bmp", filename);
			Assert.Equal(new[] { 640, 480, 24 }, new[] { image.width, image.height, image.bitperpixel });
			Assert.Equal(9, pImg);
			Assert.True(handled);
		}
	}
	
	[Fact]
	public void LicenceNoticePassesItsStatus()
	{
		using (AxCam cam = new AxCam())
		{
			int status = 0;
			cam.ReRegisterUserLicence += (s, e) => status = e.status;
			SinkFor(cam).ReRegisterUserLicence(3);
			Assert.Equal(3, status);
		}
	}
	
	[Fact]
	public void InputReachesTheEventEvents()
	{
		using (AxCam cam = new AxCam())
		{
			SC_MenuCam.__Cam sink = SinkFor(cam);
			List<string> raised = new List<string>();
			// The input events use the Event-suffixed names on AxCam; float arguments such as 3
			// format as "3" in the expected strings.
			cam.MouseDownEvent += (s, e) => raised.Add("down " + e.button + " " + e.shift + " " + e.x + " " + e.y);
			cam.MouseUpEvent += (s, e) => raised.Add("up " + e.button + " " + e.shift + " " + e.x + " " + e.y);
			cam.KeyDownEvent += (s, e) => raised.Add("keydown " + e.keyCode + " " + e.shift);
			cam.KeyUpEvent += (s, e) => raised.Add("keyup " + e.keyCode + " " + e.shift);
			cam.KeyPressEvent += (s, e) => raised.Add("press " + e.keyAscii);
			sink.MouseDown(1, 2, 3, 4);
			sink.MouseUp(2, 1, 5, 6);
			sink.KeyDown(65, 1);
			sink.KeyUp(66, 2);
			sink.KeyPress(97);
			Assert.Equal(new[] { "down 1 2 3 4", "up 2 1 5 6", "keydown 65 1", "keyup 66 2", "press 97" }, raised);
		}
	}
}
