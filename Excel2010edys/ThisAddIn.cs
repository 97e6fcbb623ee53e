/*
 * Hosts the Excel add-in. The constructor keeps Excel's Application and registers the instance in
 * Globals, and CreateRibbonObjects supplies a single Ribbon1. Globals then gives that instance, an
 * Excel ApplicationFactory, and a new ribbon collection on each read of Ribbons.
 */
using Microsoft.Office.Tools.Ribbon;

namespace Excel2010edys
{
    /// <summary>
    /// The add-in as Excel loads it: the host hands in its Application and starts it, which makes
    /// the EDYS ribbon.
    /// </summary>
    public partial class ThisAddIn : Microsoft.Office.Tools.AddInBase
    {
        internal Microsoft.Office.Interop.Excel.Application Application;

        public ThisAddIn(Microsoft.Office.Interop.Excel.Application application)
        {
            Application = application;
            // Set here, before Start runs, so code that reaches the add-in through Globals finds
            // this instance.
            Globals.ThisAddIn = this;
        }

        protected override RibbonBase[] CreateRibbonObjects()
        {
            return new RibbonBase[] { new Ribbon1() };
        }
    }

    internal sealed partial class Globals
    {
        internal static ThisAddIn ThisAddIn { get; set; }

        internal static Microsoft.Office.Tools.Excel.ApplicationFactory Factory { get; } = new Microsoft.Office.Tools.Excel.ApplicationFactory();

        internal static ThisRibbonCollection Ribbons => new ThisRibbonCollection();
    }

    internal sealed partial class ThisRibbonCollection : RibbonCollectionBase
    {
        /// <summary>
        /// The lambda reads Globals.ThisAddIn only when it runs, not when the collection is built.
        /// </summary>
        internal ThisRibbonCollection() : base(() => Globals.ThisAddIn.Ribbons)
        {
        }
    }
}
