/*
 * Runs as an install-time custom action: after the standard install steps finish, it launches the
 * bundled USB serial driver installer from a folder next to the installed assembly. It chooses the
 * 32-bit or the 64-bit build of that installer. The component container exists only so it can be
 * disposed along with the installer.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;

namespace MELLERO
{
    [RunInstaller(true)] public class Installer : System.Configuration.Install.Installer
    {
        private System.ComponentModel.IContainer components;

        public Installer()
        {
            InitializeComponent();
        }

        protected override void OnAfterInstall(IDictionary savedState)
        {
            // The folder comes from the assemblypath installer parameter. The driver build follows
            // the operating system (PROCESSOR_ARCHITEW6432 is set only for a 32-bit process on
            // 64-bit Windows, so it picked x86 for a 64-bit installer), and the install waits for it.
            base.OnAfterInstall(savedState);
            // Get the Silicon Labs driver path
            var driverPath = Path.Combine(
                Path.GetDirectoryName(Context.Parameters["assemblypath"]),
                "CP210x_Universal_Windows_Driver",
                !Environment.Is64BitOperatingSystem
                    ? "CP210xVCPInstaller_x86.exe"
                    : "CP210xVCPInstaller_x64.exe");

            // Start process to install the driver
            Process.Start(driverPath)?.WaitForExit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion Component Designer generated code
    }
}
