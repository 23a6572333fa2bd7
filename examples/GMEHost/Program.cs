// The host's part, so the GME platform can be run: it creates the platform on its STA thread, gives it the GME
// device stand-in, prints its events and property updates and shows it in a PropertyGrid window. A worker
// thread reads standard input and plays the device layer and an automation client, one line each:
//   device Name=Value ...        the device layer reports device property values (one batch)
//   device OnPlatform...         a device layer notification
//   Member [arguments...]        a member of IPmGMEPlatform, else a public member of GMEPlatform, read or called
//   Member.Sub[=value]           read or set a member of what Member returns, through its declared type
namespace GMEHost
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using CmnDSTypesLib;
    using torneTec.PlatformManagement.Automation;
    using torneTec.PlatformObjects;

    /// <summary>
    /// The host program.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main()
        {
            // The worker thread reaches this thread through this context: Context.Send runs a
            // delegate here and waits for it, and that needs the message loop that Application.Run
            // starts further down.
            SynchronizationContext context = new WindowsFormsSynchronizationContext();
            SynchronizationContext.SetSynchronizationContext(context);
            GMEDevice device = new GMEDevice();
            GMEPlatform platform = new GMEPlatform();
            platform.Device = device;

            // Each public event of GMEPlatform whose name begins with "Platform" gets a handler
            // that prints its name, found by reflection. AddEventHandler needs each such event to
            // take an EventHandler<EventArgs>.
            foreach (EventInfo e in typeof(GMEPlatform).GetEvents())
            {
                string name = e.Name;
                if (name.StartsWith("Platform"))
                {
                    e.AddEventHandler(platform, new EventHandler<EventArgs>((sender, args) => Console.WriteLine("event: " + name)));
                }
            }

            PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = platform };
            Form form = new Form { Text = "GME platform", Width = 500, Height = 600 };
            form.Controls.Add(grid);
            // Each property update is printed and the grid is redrawn, so the window shows the
            // values the platform now holds.
            platform.PropertyChanged += (sender, e) =>
            {
                Console.WriteLine("update: " + e.PropertyName);
                grid.Refresh();
            };
            // The input thread starts only once the window is shown, so the message loop is
            // already running when its first Context.Send or form.Invoke comes. As a background
            // thread it does not keep the process alive after the window is closed.
            form.Shown += (sender, e) => new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    Execute(platform, device, context, line.Trim());
                }
                // At the end of input (ReadLine returns null), the window is closed on its own
                // thread, which makes Application.Run return.
                try
                {
                    form.Invoke((MethodInvoker)form.Close);
                }
                catch (InvalidOperationException)
                {
                    // the user closed the window first: it has no handle left and the process is ending
                }
            }) { IsBackground = true }.Start();
            Application.Run(form);
            return 0;
        }

        /// <summary>
        /// Runs one input line and reports the result, or the error, on the console. After that it
        /// prints the flash start page requests the device recorded while the command ran.
        /// </summary>
        private static void Execute(GMEPlatform Platform, GMEDevice Device, SynchronizationContext Context, string Line)
        {
            if (Line.Length == 0)
            {
                return;
            }
            Console.WriteLine("> " + Line);
            // Count of requests before the command; the loop at the end prints only the ones added
            // after it.
            int flashes = Device.FlashRequests.Count;
            // Line is trimmed and not empty, so words[0] always exists.
            string[] words = Line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (words[0] == "device")
                {
                    // Device lines run on the platform's thread, and this worker waits until they
                    // finish.
                    Context.Send(delegate { Report(Platform, words); }, null);
                }
                else
                {
                    Print(Call(Platform, Context, words));
                }
            }
            catch (Exception e)
            {
                // Reflection wraps the member's own exception in TargetInvocationException, so it
                // is unwrapped to print the real message.
                while (e is TargetInvocationException)
                {
                    e = e.InnerException;
                }
                Console.WriteLine("error: " + e.Message);
            }
            for (int i = flashes; i < Device.FlashRequests.Count; i++)
            {
                Console.WriteLine("device: FlashStartPage serial number " + Device.FlashRequests[i].Item1 + ", source page " + Device.FlashRequests[i].Item2);
            }
        }

        /// <summary>
        /// Either calls a named notification method with no arguments, or passes the Name=Value
        /// words to the platform as one batch. For "device ECUState=Operational MEInterfaces=a,b X"
        /// the batch holds GMEState.Operational, the array {"a","b"} and "" for X. When a name
        /// repeats, its last value wins. Splitting at the first '=' only keeps later ones: "X=a=b"
        /// gives "a=b".
        /// </summary>
        private static void Report(GMEPlatform Platform, string[] Words)
        {
            if (Words[1].StartsWith("OnPlatform"))
            {
                typeof(GMEPlatform).GetMethod(Words[1]).Invoke(Platform, null);
                return;
            }
            Dictionary<string, object> values = new Dictionary<string, object>();
            for (int i = 1; i < Words.Length; i++)
            {
                string[] nameValue = Words[i].Split(new[] { '=' }, 2);
                string name = nameValue[0];
                string text = nameValue.Length > 1 ? nameValue[1] : "";
                switch (name)
                {
                    case "ECUState":
                        values[name] = Enum.Parse(typeof(GMEState), text);
                        break;
                    case "MemorySegments":
                    case "MEInterfaces":
                        values[name] = text.Split(',');
                        break;
                    default:
                        values[name] = text;
                        break;
                }
            }
            Platform.ReportDeviceProperties(values);
        }

        /// <summary>
        /// Words[0] is split into a dotted member path and an optional value after the first '='.
        /// Only path[0] decides the route. A member of IPmGMEPlatform is called right here, on the
        /// worker thread. Any other member is looked up on GMEPlatform and called on the platform's
        /// thread.
        /// </summary>
        private static object Call(GMEPlatform Platform, SynchronizationContext Context, string[] Words)
        {
            string[] assignment = Words[0].Split(new[] { '=' }, 2);
            string[] path = assignment[0].Split('.');
            object target = Platform;
            Type type = typeof(IPmGMEPlatform);
            if (type.GetMember(path[0]).Length == 0)
            {
                // not automation: a public member of the platform, called on the host's thread as the host does
                object result = null;
                type = typeof(GMEPlatform);
                Context.Send(delegate { result = Invoke(target, type, path, assignment, Words); }, null);
                return result;
            }
            return Invoke(target, type, path, assignment, Words);
        }

        /// <summary>
        /// Each path step is read as a property, and the step's declared type is used to look up
        /// the next one. For "GeneralSettings.CrossRead=true" it reads GeneralSettings as
        /// IPmGMEGeneralSettings, sets CrossRead to true, then reads it back.
        /// </summary>
        private static object Invoke(object Target, Type Type, string[] Path, string[] Assignment, string[] Words)
        {
            for (int i = 0; i < Path.Length - 1; i++)
            {
                PropertyInfo step = Type.GetProperty(Path[i]);
                Target = step.GetValue(Target);
                Type = step.PropertyType;
            }
            string name = Path[Path.Length - 1];
            PropertyInfo property = Type.GetProperty(name);
            if (property != null && Assignment.Length > 1)
            {
                property.SetValue(Target, Parse(Assignment[1], property.PropertyType));
                return property.GetValue(Target);
            }
            if (property != null)
            {
                return property.GetValue(Target);
            }
            // Method arguments come from the words after the first one, one word per parameter.
            // Extra words are ignored, and too few throw IndexOutOfRangeException, which Execute
            // reports. "FlashStartPage workingPage" passes PageType.workingPage.
            MethodInfo method = Type.GetMethod(name);
            if (method == null)
            {
                throw new MissingMemberException(Type.Name, name);
            }
            ParameterInfo[] parameters = method.GetParameters();
            object[] arguments = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                arguments[i] = Parse(Words[i + 1], parameters[i].ParameterType);
            }
            // A void method returns null, which is printed as "done".
            return method.Invoke(Target, arguments) ?? "done";
        }

        private static object Parse(string Text, Type Type)
        {
            // Enum values are parsed by member name, or as a number. Other types go through
            // Convert.ChangeType, which uses the current culture.
            return Type.IsEnum ? Enum.Parse(Type, Text) : Convert.ChangeType(Text, Type);
        }

        /// <summary>
        /// Each element of an array result is printed on its own indented line; any other value is
        /// printed on a single line.
        /// </summary>
        private static void Print(object Value)
        {
            Array items = Value as Array;
            if (items == null)
            {
                Console.WriteLine(Value);
                return;
            }
            foreach (object item in items)
            {
                Console.WriteLine("  " + item);
            }
        }
    }
}
