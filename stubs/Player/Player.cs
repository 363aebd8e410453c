// Stand-in for the Touchshow player, a program of its own that can't be had here: where the real player shows the
// slides of a .wtppt file, the stand-in reads the file and writes one line that names it and its size.
namespace TouchshowPlayer
{
    using System;
    using System.IO;

    internal static class Player
    {
        private static void Main(string[] args)
        {
            Console.WriteLine("Playing " + args[0] + " (" + File.ReadAllBytes(args[0]).Length + " bytes)");
        }
    }
}
