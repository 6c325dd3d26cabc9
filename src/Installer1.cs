using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using Microsoft.Win32;

namespace TranslatorAddinCustomAction
{
    /// <summary>
    /// RunInstaller(true) lets the setup run this class as a custom action.
    /// </summary>
    [RunInstaller(true)]
    public class Installer1 : System.Configuration.Install.Installer
    {
        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        
        public Installer1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
        }

        #endregion
        
        protected override void OnAfterInstall(IDictionary savedState)
        {
            base.OnAfterInstall(savedState);
            
            // Activate the AddInFeature Registry key (WLM 8.5 is too dumb to perform registry changes with
            // admin privileges, sorry)...
            //
            // Opened writable (second argument true) so SetValue can write; opening it read-only
            // would make SetValue throw. It is under HKEY_CURRENT_USER, so only the installing
            // user's settings change.
            RegistryKey rkMSN = Registry.CurrentUser.OpenSubKey ("Software\\Microsoft\\MSNMessenger", true);
            // OpenSubKey returns null when the key is absent, so nothing is created when the
            // messenger's settings are missing.
            if (rkMSN != null)
            {
                // Set the mysterious bit...
                //
                rkMSN.SetValue ("AddInFeatureEnabled", 1);
                rkMSN.Close ();
            }
        }
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only dispose when called from Dispose(), not from a finalizer.
            if( disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}
