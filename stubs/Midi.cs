// Stand-in for the midi-dot-net library: drives Linux raw MIDI ports, which are files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Midi
{
    public enum Channel { Channel1 = 0 }

    public enum Pitch { C4 = 60 }

    public class Clock
    {
        /// <summary>
        /// The tempo is dropped in this stub, whereas the library's Clock keeps it as its
        /// beats-per-minute setting.
        /// </summary>
        public Clock(float beatsPerMinute) { }
    }

    public class OutputDevice
    {
        private FileStream stream;

        public static IList<OutputDevice> InstalledDevices =>
            Directory.GetFiles(Environment.GetEnvironmentVariable("MIDI_DEVICES") ?? "/dev/snd", "midi*")
                .Order(StringComparer.Ordinal).Select(f => new OutputDevice { Name = f }).ToList();

        public string Name { get; private set; }

        public bool IsOpen => stream != null;

        public void Open() => stream = new FileStream(Name, FileMode.Open, FileAccess.Write);

        public void Close()
        {
            stream.Dispose();
            stream = null;
        }

        public void SendNoteOn(Channel channel, Pitch pitch, int velocity) => Send(0x90 | (int)channel, (int)pitch, velocity);

        public void SendNoteOff(Channel channel, Pitch pitch, int velocity) => Send(0x80 | (int)channel, (int)pitch, velocity);

        public void SendPitchBend(Channel channel, int value) => Send(0xE0 | (int)channel, value & 0x7F, value >> 7);

        private void Send(int status, int data1, int data2)
        {
            stream.Write(new[] { (byte)status, (byte)data1, (byte)data2 });
            stream.Flush();
        }
    }
}
