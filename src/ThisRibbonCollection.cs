namespace TouchshowAddIn
{
    using Microsoft.Office.Tools.Ribbon;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    
    
    /// <summary>
    /// Represents the read-only collection of add-in ribbons.
    /// </summary>
    [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
    [DebuggerNonUserCode()]
    internal sealed class ThisRibbonCollection : RibbonReadOnlyCollection {
        
        /// <summary>
        /// Retrieves the ribbon that is associated with the specified Ribbon Designer.
        /// </summary>
        internal RalneZa Ribbon1 {
            get {
                return this.GetRibbon<RalneZa>();
            }
        }
    }
}
