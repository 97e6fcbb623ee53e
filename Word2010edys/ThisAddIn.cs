/*
 * Hosts the Word add-in. The constructor keeps Word's Application, registers the instance in
 * Globals and then runs InternalStartup, and CreateRibbonObjects supplies a single Ribbon1.
 * Globals gives that instance, a Word ApplicationFactory, and a new ribbon collection on each read
 * of Ribbons.
 */
using System;
using Microsoft.Office.Tools.Ribbon;

namespace Word2010edys
{
    /// <summary>
    /// The add-in as Word loads it: the host hands in its Application and starts it, which makes
    /// the EDYS ribbon.
    /// </summary>
    public partial class ThisAddIn : Microsoft.Office.Tools.AddInBase
    {
        internal Microsoft.Office.Interop.Word.Application Application;

        public ThisAddIn(Microsoft.Office.Interop.Word.Application application)
        {
            Application = application;
            // Registered before InternalStartup runs, so anything that InternalStartup reaches
            // through Globals.ThisAddIn already finds this instance.
            Globals.ThisAddIn = this;
            InternalStartup();
        }

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
        }

        private void ThisAddIn_Shutdown(object sender, EventArgs e)
        {
        }

        protected override RibbonBase[] CreateRibbonObjects()
        {
            return new RibbonBase[] { new Ribbon1() };
        }
    }

    internal sealed partial class Globals
    {
        internal static ThisAddIn ThisAddIn { get; set; }

        internal static Microsoft.Office.Tools.Word.ApplicationFactory Factory { get; } = new Microsoft.Office.Tools.Word.ApplicationFactory();

        internal static ThisRibbonCollection Ribbons => new ThisRibbonCollection();
    }

    internal sealed partial class ThisRibbonCollection
    {
        /// <summary>
        /// The lambda reads Globals.ThisAddIn only when it is called, not when the collection is
        /// built.
        /// </summary>
        internal ThisRibbonCollection() : base(() => Globals.ThisAddIn.Ribbons)
        {
        }
    }
}
