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
            int e = 0;
            

            Console.WriteLine("Output Devices:");

            foreach (OutputDevice outDev in OutputDevice.InstalledDevices)
            {
                Console.Write(e);                
                Console.WriteLine("  {0}", outDev.Name);
                e++;
            }
           
            Console.Write("Please Choose Device");
            
            int input1 = System.Convert.ToInt16(Console.ReadLine());

            OutputDevice outDev2 = OutputDevice.InstalledDevices[input1];



            if (outDev2.IsOpen)
                outDev2.Close();

            while (true)
            {
                if (!outDev2.IsOpen)
                    outDev2.Open();
                outDev2.SendNoteOn(Channel.Channel1, Pitch.C4, 80);
                for (; i < 1000000000; i++) { }
                outDev2.SendPitchBend(Channel.Channel1, 6000);
                outDev2.SendNoteOff(Channel.Channel1, Pitch.C4, 80);
                outDev2.Close();

                Console.Write("looped");
                i = 0;
            }
        }
    }
}
