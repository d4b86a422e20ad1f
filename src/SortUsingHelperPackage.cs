namespace SortUsing
{
    using System;
    using System.Runtime.InteropServices;
    using Microsoft.VisualStudio;
    using Microsoft.VisualStudio.Shell;
    using Microsoft.VisualStudio.Shell.Interop;
    using Microsoft.Win32;

    /// <summary>
    /// These attributes register the package and its menu resource; the Guid must stay equal to
    /// PackageGuidString.
    /// </summary>
    [PackageRegistration(UseManagedResourcesOnly = true)]
    [InstalledProductRegistration("#110", "#112", "1.0", IconResourceID = 400)] // Info on this package for Help/About
    [ProvideMenuResource("Menus.ctmenu", 1)]
    [Guid(SortUsingHelperPackage.PackageGuidString)]
    public sealed class SortUsingHelperPackage : Package
    {
        /// <summary>
        /// SortUsingHelperPackage GUID string.
        /// </summary>
        public const string PackageGuidString = "e372076c-7a82-4663-aead-7c009b09c7e3";

        /// <summary>
        /// Initializes a new instance of the <see cref="SortUsingHelperPackage"/> class.
        /// </summary>
        public SortUsingHelperPackage()
        {
            // Inside this method you can place any initialization code that does not require 
            // any Visual Studio service because at this point the package object is created but 
            // not sited yet inside Visual Studio environment. The place to do all the other 
            // initialization is the Initialize method.
        }

        #region Package Members

        /// <summary>
        /// Initialization of the package; this method is called right after the package is sited, so this is the place
        /// where you can put all the initialization code that rely on services provided by VisualStudio.
        /// </summary>
        protected override void Initialize()
        {
            // Runs after siting, because the command constructor needs the menu command service
            // from this package.
            SortUsingHelper.Initialize(this);
            base.Initialize();
        }

        #endregion
    }
}
