// Stand-in for Cinegy's Air control library and the Air playout server:
// keeps the server's playlist in memory and prints what the server is told.
using System;
using System.Collections.Generic;

namespace Cinegy.Air.Control
{
    public enum Aspect { Aspect_16_9 = 1 }

    public enum ItemFlags { rcitem2 = 1 }

    public class Item
    {
        public ulong Duration { get; set; }
        public Guid Id { get; set; }
        public Aspect ActiveAspect { get; set; }
        public Aspect FrameAspect { get; set; }
        public string Description { get; set; }
        public string Xml { get; set; }
        public ItemFlags Flags { get; set; }
    }

    public class Control : IDisposable
    {
        private readonly List<Item> _playlist = new List<Item>();

        public string PrimaryServer { get; set; }

        public void Connect(bool first, bool second) => Console.WriteLine($"Connected to {PrimaryServer}");

        public void ClearAll() => _playlist.Clear();

        public void AddItem(Item item) => _playlist.Add(item);

        public void CueItem(Guid id)
        {
            var index = _playlist.FindIndex(item => item.Id == id);
            if (index < 0) throw new ArgumentException("No item with id " + id);
            var cued = _playlist[index];
            Console.WriteLine($"Cued \"{cued.Description}\" ({cued.Duration} ticks) as item {index + 1} of {_playlist.Count}, {cued.Xml.Length} characters of XML");
        }

        public void Disconnect() => Console.WriteLine($"Disconnected from {PrimaryServer}");

        public void Dispose() { }
    }
}
