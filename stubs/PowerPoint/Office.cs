// Stand-in for the Office interop assemblies (Office core and PowerPoint), which are not served here: only the
// members that the add-in uses. A deck keeps no slides, only the bytes of its file as they were read.
namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoFalse = 0
    }

    public enum RibbonControlSize
    {
        RibbonControlSizeLarge = 1
    }
}

namespace Microsoft.Office.Interop.PowerPoint
{
    using System.IO;
    using Microsoft.Office.Core;

    public enum PpSaveAsFileType
    {
        ppSaveAsDefault = 11
    }

    public interface _Application
    {
        Presentation ActivePresentation { get; }
    }

    public class Application : _Application
    {
        public Presentation ActivePresentation { get; set; }
    }

    public class Presentation
    {
        private readonly byte[] content = new byte[0];

        /// <summary>
        /// Opens the deck in the given file, or a new deck, never saved, when there is none.
        /// </summary>
        public Presentation(string file)
        {
            Path = "";
            Name = "Presentation1";
            if (file != null)
            {
                content = File.ReadAllBytes(file);
                Follow(file);
            }
        }

        public string Path { get; private set; }

        public string Name { get; private set; }

        public void Save()
        {
            File.WriteAllBytes(System.IO.Path.Combine(Path, Name), content);
        }

        public void SaveAs(string FileName, PpSaveAsFileType FileFormat, MsoTriState EmbedTrueTypeFonts)
        {
            File.WriteAllBytes(FileName, content);
            Follow(FileName);
        }

        private void Follow(string file)
        {
            string fullPath = System.IO.Path.GetFullPath(file);
            Path = System.IO.Path.GetDirectoryName(fullPath);
            Name = System.IO.Path.GetFileName(fullPath);
        }
    }
}
