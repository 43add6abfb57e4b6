/*
 * Loads an XML timeline file, reads its root duration in seconds and sends the whole document to a
 * playout server as one item, followed by an empty item, then cues the first item. The server name
 * and file path are checked before any network call is made. After that point, any exception
 * prints a single error line.
 */
using System;
using System.IO;
using System.Xml;

namespace AirFilePlayer
{
    class Program
    {
        static void Main(string[] args)
        {
            // Exactly two arguments are required: the server, then the file path.
            if (args.Length != 2)
            {
                Console.WriteLine("Usage: AirFilePlayer <servername\\number> <path to file containing valid Cinegy XML Timeline data>");
                Console.WriteLine("Hit enter to exit");
                Console.ReadLine();
                return;
            }

            if (!File.Exists(args[1]))
            {
                Console.WriteLine("Cannot find file passed as 3rd argument " + args[1]);
                Console.WriteLine("Hit enter to exit");
                Console.ReadLine();
                return;
            }

            try
            {
                
                var doc = new XmlDocument();
                doc.Load(args[1]);

                if (doc.DocumentElement == null) return;
               
                // If the root has no duration attribute, the lookup yields null and throws, which
                // the catch below reports. The invariant culture means "12.5" parses as 12.5 in
                // any locale.
                var durationValue = double.Parse(doc.DocumentElement.Attributes.GetNamedItem("duration").Value, System.Globalization.CultureInfo.InvariantCulture);

                Console.WriteLine($"Duration: {durationValue}");

                var cin = new Cinegy.Air.Control.Control {PrimaryServer = args[0]};

                cin.Connect(false, true);

                cin.ClearAll();
                // Duration is in ticks, so 12.5 seconds becomes 12.5 × 10,000,000 = 125,000,000.
                var item = new Cinegy.Air.Control.Item
                {
                    Duration = (ulong) (durationValue*TimeSpan.TicksPerSecond),
                    Id = Guid.NewGuid(),
                    ActiveAspect = Cinegy.Air.Control.Aspect.Aspect_16_9,
                    Description = "Test Item",
                    FrameAspect = Cinegy.Air.Control.Aspect.Aspect_16_9,
                    Flags = Cinegy.Air.Control.ItemFlags.rcitem2,
                    Xml = doc.InnerXml,
                };
                cin.AddItem(item);

                //add the second empty "roll over" item
                cin.AddItem(new Cinegy.Air.Control.Item());

                // Cueing uses the Guid set above, so the first item must already have been added.
                cin.CueItem(item.Id);

                cin.Disconnect();
                cin.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: " + e.Message);
            }
        }
    }
}
