// Stand-in for PowerPoint itself: a window with one deck open and the add-in's ribbon tabs. As Office does, it loads
// the add-in, creates its [StartupObject] class and drives it through IEntryPoint, and it registers its application
// as the running "PowerPoint.Application".
namespace PowerPoint
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using HarmonyLib;
    using Microsoft.Office.Interop.PowerPoint;
    using Microsoft.Office.Tools.Ribbon;
    using Microsoft.VisualStudio.Tools.Applications.Runtime;

    public class PowerPointWindow : Form, IServiceProvider
    {
        private static _Application running;

        /// <summary>
        /// Opens the deck (a new one when it is null) and loads the add-in assembly into the window.
        /// </summary>
        public PowerPointWindow(string addInFile, string deck)
        {
            Application = new Microsoft.Office.Interop.PowerPoint.Application();
            Application.ActivePresentation = new Presentation(deck);
            Text = Application.ActivePresentation.Name + " - PowerPoint";
            if (running == null)
            {
                // There is no COM here, so Marshal.GetActiveObject is taught the running PowerPoint.
                new Harmony("PowerPoint.Application").Patch(typeof(Marshal).GetMethod("GetActiveObject"),
                    new HarmonyMethod(typeof(PowerPointWindow).GetMethod("GetActiveObject", BindingFlags.NonPublic | BindingFlags.Static)));
            }
            running = Application;

            Type[] types = Assembly.LoadFrom(addInFile).GetTypes();
            IEntryPoint addIn = (IEntryPoint)Activator.CreateInstance(types.First(t => t.IsDefined(typeof(StartupObjectAttribute), false)));
            addIn.Initialize(this);
            addIn.InitializeDataBindings();
            addIn.FinishInitialization();
            FormClosed += (sender, e) => addIn.OnShutdown();

            TabControl ribbon = new TabControl { Dock = DockStyle.Top, Height = 120 };
            foreach (Type type in types.Where(t => typeof(OfficeRibbon).IsAssignableFrom(t)))
            {
                OfficeRibbon officeRibbon = (OfficeRibbon)Activator.CreateInstance(type);
                if (officeRibbon.RibbonType != "Microsoft.PowerPoint.Presentation")
                {
                    continue;
                }
                RibbonReadOnlyCollection.Loaded.Add(officeRibbon);
                officeRibbon.OnLoad();
                foreach (RibbonTab tab in officeRibbon.Tabs)
                {
                    FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
                    foreach (RibbonButton button in tab.Groups.SelectMany(group => group.Items))
                    {
                        Button control = new Button { Text = button.Label, AutoSize = true, TextImageRelation = TextImageRelation.ImageAboveText };
                        control.Image = button.ShowImage ? button.Image : null;
                        control.Click += (sender, e) => button.OnClick();
                        panel.Controls.Add(control);
                    }
                    TabPage page = new TabPage(tab.Label);
                    page.Controls.Add(panel);
                    ribbon.TabPages.Add(page);
                }
            }
            Controls.Add(ribbon);
        }

        public Microsoft.Office.Interop.PowerPoint.Application Application { get; private set; }

        object IServiceProvider.GetService(Type serviceType)
        {
            return serviceType.IsInstanceOfType(Application) ? Application : null;
        }

        private static bool GetActiveObject(string progID, ref object __result)
        {
            if (progID != "PowerPoint.Application")
            {
                return true;
            }
            __result = running;
            return false;
        }

        /// <summary>
        /// PowerPoint.exe &lt;add-in dll&gt; [deck]
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            System.Windows.Forms.Application.Run(new PowerPointWindow(args[0], args.Length > 1 ? args[1] : null));
        }
    }
}
