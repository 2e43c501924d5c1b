// Plays the camera control's part: each line of standard input is a __Cam callback and its arguments
// ("GetSettings 5"), sent to the AxCamEventMulticaster that CreateSink hands the control on Windows.
// Every AxCam event prints its name and fields; what the ref parameters carry back is printed after.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using AxSC_MenuCam;

public class Program
{
	private string name;
	
	public void Print(object sender, object e)
	{
		Console.WriteLine(this.name + string.Concat(e.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => " " + f.Name + "=" + f.GetValue(e))));
	}
	
	public static void Main(string[] args)
	{
		AxCam cam = new AxCam();
		foreach (EventInfo ev in typeof(AxCam).GetEvents(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			ev.AddEventHandler(cam, Delegate.CreateDelegate(ev.EventHandlerType, new Program { name = ev.Name }, typeof(Program).GetMethod("Print")));
		}
		int bits = args.Length > 0 ? int.Parse(args[0]) : 0;
		cam.GetSettings += (s, e) => e.iSettingsBitArray |= bits;
		cam.NotifyImageReadyOnMemory += (s, e) => e.handled = true;
		
		SC_MenuCam.__Cam sink = new AxCamEventMulticaster(cam);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			MethodInfo method = words.Length > 0 ? typeof(SC_MenuCam.__Cam).GetMethod(words[0]) : null;
			ParameterInfo[] parameters = method?.GetParameters();
			try
			{
				if (method == null || parameters.Length != words.Length - 1)
				{
					throw new FormatException();
				}
				object[] values = parameters.Select((p, i) => Convert.ChangeType(words[i + 1], p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
				method.Invoke(sink, values);
				foreach (ParameterInfo p in parameters.Where(p => p.ParameterType.IsByRef))
				{
					Console.WriteLine("  back to the control: " + p.Name + "=" + values[p.Position]);
				}
			}
			catch (Exception ex) when (ex is FormatException || ex is OverflowException)
			{
				Console.WriteLine("cannot read: " + line);
			}
		}
	}
}
