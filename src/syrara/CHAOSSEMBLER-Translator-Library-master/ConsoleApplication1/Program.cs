/*
 * Lists the installed MIDI output devices by index, opens the one the user picks, then forever
 * plays a C4 note, holds it with a busy loop, bends pitch, releases it and closes the device.
 */
using System;
using Midi;

namespace ConsoleApplication1
{
    class Program
    {
        
        static void Main(string[] args)
        {
            new Clock(100);

            int i = 0;
            int deviceNumber = 0;
            

            Console.WriteLine("Output Devices:");

            foreach (OutputDevice outDev in OutputDevice.InstalledDevices)
            {
                Console.Write(deviceNumber);                
                Console.WriteLine("  {0}", outDev.Name);
                deviceNumber++;
            }
           
            Console.Write("Please Choose Device");
            
            // Non-numeric input makes Convert.ToInt16 throw.
            int choice = System.Convert.ToInt16(Console.ReadLine());

            OutputDevice device = OutputDevice.InstalledDevices[choice];



            if (device.IsOpen)
                device.Close();

            while (true)
            {
                if (!device.IsOpen)
                    device.Open();
                device.SendNoteOn(Channel.Channel1, Pitch.C4, 80);
                // Counting to one billion sets the note length, so it varies with CPU speed.
                for (; i < 1000000000; i++) { }
                device.SendPitchBend(Channel.Channel1, 6000);
                device.SendNoteOff(Channel.Channel1, Pitch.C4, 80);
                device.Close();

                Console.Write("looped");
                // Reset so the next pass counts again.
                i = 0;
            }
        }
    }
}
