// Stand-in for the COM licence engine AKSFactory: tells which key models can hold a licence
// collection. The models and what each offers (set here, in this stand-in): hardware keys hold
// Classic licences, only the software key SL holds licences exported to virtual machines or
// detachable; Time/NetTime and SL have a clock for timer and trial licences; Net/NetTime and SL serve
// network seats up to their number (250+ and SL: any); each memory area (read-only, read-write) must
// fit the model's memory size. Only the members that LicensePlugins' LicenseValidator calls.
using System;
using System.Collections.Generic;
using System.Text;

namespace AKSFactory
{
    public class LicenseFactory
    {
        class Model
        {
            public string Name; public bool Hardware; public bool Clock; public int Seats; public long Memory;
            public Model(string name, bool hardware, bool clock, int seats, long memory)
            {
                Name = name; Hardware = hardware; Clock = clock; Seats = seats; Memory = memory;
            }
        }

        static readonly Model[] Models =
        {
            new Model("Pro", true, false, 0, 256),
            new Model("Drive", true, false, 0, 65536),
            new Model("Max", true, false, 0, 4096),
            new Model("Time", true, true, 0, 4096),
            new Model("Net10", true, false, 10, 4096),
            new Model("Net50", true, false, 50, 4096),
            new Model("Net250+", true, false, int.MaxValue, 4096),
            new Model("NetTime10", true, true, 10, 4096),
            new Model("NetTime50", true, true, 50, 4096),
            new Model("NetTime250+", true, true, int.MaxValue, 4096),
            new Model("SL", false, true, int.MaxValue, 65536),
        };

        // <Models><Model Name=".."/>..</Models> for every model (whose name contains filter, if one is
        // given) that holds all the licences; an empty string when none does or a licence is invalid.
        public string Names(LicenseCollection licenses, string filter)
        {
            var xml = new StringBuilder();
            foreach (var model in Models)
                if (string.IsNullOrEmpty(filter) || model.Name.Contains(filter))
                    if (Holds(model, licenses.Items)) xml.AppendFormat("<Model Name=\"{0}\"/>", model.Name);
            return xml.Length == 0 ? string.Empty : "<Models>" + xml + "</Models>";
        }

        static bool Holds(Model model, List<License> licenses)
        {
            var memory = new Dictionary<string, long>();
            foreach (var l in licenses)
            {
                if (!l.IsValid) return false;
                if (l.Type == "SecureMemory")
                {
                    long end;
                    memory.TryGetValue(l.MemoryArea, out end);
                    memory[l.MemoryArea] = Math.Max(end, l.MemoryEnd);
                    continue;
                }
                if (l.IsClassic && !model.Hardware) return false;
                if (l.NeedsSoftwareKey && model.Hardware) return false;
                if (l.NeedsClock && !model.Clock) return false;
                if (l.NetworkSeats > model.Seats) return false;
            }
            foreach (long end in memory.Values)
                if (end > model.Memory) return false;
            return true;
        }
    }
}
