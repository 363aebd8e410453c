// Stand-in for the Touchshow converter, a program of its own that can't be had here. Given a deck, it writes the
// converted file beside it; .wtppt is the converter's own format, so the stand-in writes the deck's bytes into it.
// With no argument it does its installer's part: it records its own folder as Install_Dir.
namespace TouchShowConverter
{
    using System;
    using System.IO;
    using Microsoft.Win32;

    internal static class Converter
    {
        private static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                RegistryKey key = Registry.LocalMachine.CreateSubKey("Software\\Ralneza\\TouchShowConverter");
                key.SetValue("Install_Dir", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
                key.Close();
                return;
            }
            File.WriteAllBytes(Path.ChangeExtension(args[0], ".wtppt"), File.ReadAllBytes(args[0]));
        }
    }
}
