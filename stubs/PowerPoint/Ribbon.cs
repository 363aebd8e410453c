// Stand-in for the ribbon types of the Office add-in runtime, which is not served here: the designer's model of a
// ribbon, which the stand-in PowerPoint shows as tab pages and buttons.
namespace Microsoft.Office.Tools.Ribbon
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using Microsoft.Office.Core;

    public enum RibbonControlIdType
    {
        Custom,
        Office
    }

    public class RibbonControlEventArgs : EventArgs
    {
    }

    public class RibbonUIEventArgs : EventArgs
    {
    }

    public class OfficeRibbon : Component
    {
        public string Name { get; set; }

        /// <summary>
        /// The kind of window the ribbon belongs to, such as "Microsoft.PowerPoint.Presentation".
        /// </summary>
        public string RibbonType { get; set; }

        public IList<RibbonTab> Tabs { get; } = new List<RibbonTab>();

        public event EventHandler<RibbonUIEventArgs> Load;

        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }

        internal void OnLoad()
        {
            Load?.Invoke(this, new RibbonUIEventArgs());
        }
    }

    public class RibbonComponent
    {
        public string Label { get; set; }

        public string Name { get; set; }

        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }

        public void PerformLayout()
        {
        }
    }

    public class RibbonControlId
    {
        public RibbonControlIdType ControlIdType { get; set; }
    }

    public class RibbonTab : RibbonComponent
    {
        public RibbonControlId ControlId { get; } = new RibbonControlId();

        public IList<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public IList<RibbonButton> Items { get; } = new List<RibbonButton>();
    }

    public class RibbonButton : RibbonComponent
    {
        public RibbonControlSize ControlSize { get; set; }

        public Image Image { get; set; }

        public bool ShowImage { get; set; }

        public event EventHandler<RibbonControlEventArgs> Click;

        internal void OnClick()
        {
            Click?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonReadOnlyCollection
    {
        /// <summary>
        /// The ribbons that the host has loaded.
        /// </summary>
        internal static readonly List<OfficeRibbon> Loaded = new List<OfficeRibbon>();

        public T GetRibbon<T>() where T : OfficeRibbon
        {
            return Loaded.OfType<T>().FirstOrDefault();
        }
    }
}
