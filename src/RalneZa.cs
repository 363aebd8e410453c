/*
 * Adds a Touchshow tab to PowerPoint's presentation ribbon with two large buttons that hand the
 * active presentation to external programs. Convert makes sure the presentation is saved, asking
 * for a .ppt path if it has never been saved, then starts converter.exe with the file path. Play
 * looks for a .wtppt file beside the saved presentation with the same base name and starts the
 * player with it. Both handlers reach the running PowerPoint through COM and read the install
 * directory from the local machine's Software registry key. Errors in the registry read or process
 * launch are shown in a message box.
 */
namespace TouchshowAddIn
{
    using Microsoft.Office.Tools.Ribbon;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Interop.PowerPoint;
    using Microsoft.Office.Core;
    using Microsoft.Win32;

    public class RalneZa : OfficeRibbon
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose only reaches the base call.
        /// </summary>
        private IContainer components = null;
        internal RibbonTab tabRalneZa;
        internal RibbonGroup group1;
        internal RibbonButton change;
        internal RibbonButton show;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tab, its single group and the two buttons, and wires their Click handlers;
        /// layout stays suspended until all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabRalneZa = new Microsoft.Office.Tools.Ribbon.RibbonTab();
            this.group1 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.change = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.show = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.tabRalneZa.SuspendLayout();
            this.group1.SuspendLayout();
            base.SuspendLayout();
            this.tabRalneZa.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.tabRalneZa.Groups.Add(this.group1);
            this.tabRalneZa.Label = "Touchshow";
            this.tabRalneZa.Name = "tabTouchshow";
            this.group1.Items.Add(this.change);
            this.group1.Items.Add(this.show);
            this.group1.Name = "group1";
            this.change.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.change.Image = Properties.Resources.change;
            this.change.Label = "Convert to wtppt";
            this.change.Name = "change";
            this.change.ShowImage = true;
            this.change.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.change_Click);
            this.show.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.show.Image = Properties.Resources.showpng;
            this.show.Label = "Play";
            this.show.Name = "show";
            this.show.ShowImage = true;
            this.show.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.show_Click);
            base.Name = "Touchshow";
            base.RibbonType = "Microsoft.PowerPoint.Presentation";
            base.Tabs.Add(this.tabRalneZa);
            base.Load += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs>(this.Ribbon1_Load);
            this.tabRalneZa.ResumeLayout(false);
            this.tabRalneZa.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            base.ResumeLayout(false);
        }

        public RalneZa()
        {
            InitializeComponent();
        }

        private void Ribbon1_Load(object sender, RibbonUIEventArgs e)
        {
        }

        private void change_Click(object sender, RibbonControlEventArgs e)
        {
            // Takes the PowerPoint instance that is already running, so the handler acts on
            // whichever presentation is active.
            Microsoft.Office.Interop.PowerPoint._Application app =
                                           Marshal.GetActiveObject("PowerPoint.Application") as Microsoft.Office.Interop.PowerPoint._Application;
            Microsoft.Office.Interop.PowerPoint.Presentation pre = app.ActivePresentation;
            string path = null;
            bool toconvert = true;

            // An empty Path means the presentation has never been written to disk, so there is no
            // file to give the converter yet.
            if (pre.Path == "")
            {
                SaveFileDialog savefile = new SaveFileDialog();
                savefile.Filter = "PowerPoint(*.ppt)|*.ppt";
                if (savefile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    pre.SaveAs(savefile.FileName, Microsoft.Office.Interop.PowerPoint.PpSaveAsFileType.ppSaveAsDefault, MsoTriState.msoFalse);
                    path = savefile.FileName;
                }
                else
                {
                    // Cancelling leaves path null; clearing toconvert keeps the launch below from
                    // running.
                    toconvert = false;
                    MessageBox.Show("Operation canceled");
                }
            }
            else
            {
                // Saves first so the converter reads the current edits; for example a folder
                // C:\Decks and name Talk.pptx give C:\Decks\Talk.pptx.
                pre.Save();
                path = pre.Path + "\\" + pre.Name;
            }

            try
            {
                if (toconvert)
                {
                    // Each key comes from the one before it, so a failure anywhere in the chain
                    // ends up in the catch below.
                    RegistryKey softwareKey = Registry.LocalMachine.OpenSubKey("Software");
                    RegistryKey ralnezaKey = softwareKey.OpenSubKey("Ralneza");
                    RegistryKey touchShowConverterKey = ralnezaKey.OpenSubKey("TouchShowConverter");
                    string path_Install_Dir = touchShowConverterKey.GetValue("Install_Dir").ToString();
                    touchShowConverterKey.Close();
                    ralnezaKey.Close();
                    softwareKey.Close();
                    path_Install_Dir += "/converter.exe";

                    Process process = new Process();
                    process.StartInfo.FileName = path_Install_Dir;
                    // Quotes keep a path containing spaces as one argument.
                    process.StartInfo.Arguments = "\"" + path + "\"";
                    process.Start();
                    // Close only releases this handle; the started program keeps running and is
                    // not waited on.
                    process.Close();
                }   
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        private void show_Click(object sender, RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.PowerPoint._Application app =
                                           Marshal.GetActiveObject("PowerPoint.Application") as Microsoft.Office.Interop.PowerPoint._Application;
            Microsoft.Office.Interop.PowerPoint.Presentation pre = app.ActivePresentation;
            string path = null;
            bool toconvert = true;

            // Play needs a saved presentation because the .wtppt file is found from its folder and
            // name.
            if (pre.Path == "")
            {
                MessageBox.Show("Please click convert to wtppt first");
                return;
            }

            path = pre.Path + "\\" + pre.Name;

            //替换扩展名
            int iPos = path.LastIndexOf('.');
            // Drops everything from the last dot, so C:\Decks\Talk.pptx becomes C:\Decks\Talk and
            // then C:\Decks\Talk.wtppt.
            path = path.Substring(0, iPos);
            path += ".wtppt";

            //判断文件是否存在
            if (!System.IO.File.Exists(path))
            {
                MessageBox.Show("Please click convert to wtppt first");
                return;
            }


            try
            {
                if (toconvert)
                {
                    RegistryKey softwareKey = Registry.LocalMachine.OpenSubKey("Software");
                    RegistryKey ralnezaKey = softwareKey.OpenSubKey("Ralneza");
                    RegistryKey touchShowConverterKey = ralnezaKey.OpenSubKey("TouchShowConverter");
                    string path_Install_Dir = touchShowConverterKey.GetValue("Install_Dir").ToString();
                    touchShowConverterKey.Close();
                    ralnezaKey.Close();
                    softwareKey.Close();
                    // The player sits in a win subfolder of the same install directory the
                    // converter uses.
                    path_Install_Dir += "\\win\\Touchshow_win.exe";

                    Process process = new Process();
                    process.StartInfo.FileName = path_Install_Dir;
                    process.StartInfo.Arguments = "\"" + path + "\"";
                    process.Start();
                    process.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }
    }
}
