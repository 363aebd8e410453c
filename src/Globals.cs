namespace TouchshowAddIn
{
    using Microsoft.Office.Tools;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    
    
    /// <summary>
    /// Contains properties and methods for globally accessing the add-in
    /// and its ribbons.
    /// </summary>
    [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
    [DebuggerNonUserCode()]
    internal sealed class Globals {
        
        private Globals() {
        }
        
        private static ThisAddIn _ThisAddIn;
        
        internal static ThisAddIn ThisAddIn {
            get {
                return _ThisAddIn;
            }
            set {
                if ((_ThisAddIn == null)) {
                    _ThisAddIn = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        private static ThisRibbonCollection _ThisRibbonCollection;
        
        internal static ThisRibbonCollection Ribbons {
            get {
                if ((_ThisRibbonCollection == null)) {
                    _ThisRibbonCollection = new ThisRibbonCollection();
                }
                return _ThisRibbonCollection;
            }
        }
    }
}
