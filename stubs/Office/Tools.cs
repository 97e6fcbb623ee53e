// Stand-in for the Office host and VSTO runtime (Microsoft.Office.Tools, Microsoft.Office.Tools.Ribbon,
// Microsoft.Office.Core), which can't be had here: only the members the add-ins use, plus what a
// host does: Start() raises Startup and builds the add-in's ribbons, PerformClick() is a click on
// a ribbon button. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize { RibbonControlSizeRegular, RibbonControlSizeLarge }
}

namespace Microsoft.Office.Tools
{
    public abstract class AddInBase
    {
        public event EventHandler Startup;
        public event EventHandler Shutdown;

        public RibbonBase[] Ribbons { get; private set; } = new RibbonBase[0];

        protected virtual RibbonBase[] CreateRibbonObjects() => new RibbonBase[0];

        /// <summary>The host loads the add-in: Startup, then its ribbons are made and loaded.</summary>
        public void Start()
        {
            Startup?.Invoke(this, EventArgs.Empty);
            Ribbons = CreateRibbonObjects();
            foreach (RibbonBase ribbon in Ribbons) ribbon.OnLoad();
        }

        /// <summary>
        /// Stop stands for the host unloading the add-in: Shutdown is raised, then each ribbon is
        /// disposed; VSTO gives add-ins no such public method.
        /// </summary>
        public void Stop()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
            foreach (RibbonBase ribbon in Ribbons) ribbon.Dispose();
        }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonControlEventArgs : EventArgs
    {
        public RibbonControl Control { get; internal set; }
    }

    public class RibbonUIEventArgs : EventArgs { }

    public class RibbonFactory
    {
        public RibbonTab CreateRibbonTab() => new RibbonTab();
        public RibbonGroup CreateRibbonGroup() => new RibbonGroup();
        public RibbonButton CreateRibbonButton() => new RibbonButton();
    }

    public abstract class RibbonComponent
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonTab : RibbonComponent
    {
        public IList<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public abstract class RibbonControl : RibbonComponent
    {
        public bool Visible { get; set; } = true;
    }

    public class RibbonButton : RibbonControl
    {
        public Microsoft.Office.Core.RibbonControlSize ControlSize { get; set; }
        public Image Image { get; set; }
        public bool ShowImage { get; set; }
        public event RibbonControlEventHandler Click;

        /// <summary>A click on the button, as the host makes it.</summary>
        public void PerformClick()
        {
            if (!Visible) throw new InvalidOperationException(Label + " is not shown");
            Click?.Invoke(this, new RibbonControlEventArgs { Control = this });
        }
    }

    public abstract class RibbonBase : IDisposable
    {
        protected RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
        }

        public RibbonFactory Factory { get; private set; }
        public string Name { get; set; }
        public string RibbonType { get; set; }
        public IList<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public event RibbonUIEventHandler Load;

        internal void OnLoad() => Load?.Invoke(this, new RibbonUIEventArgs());

        /// <summary>The ribbon's buttons by name, as the host shows them.</summary>
        public RibbonButton Button(string name) => Tabs.SelectMany(t => t.Groups).SelectMany(g => g.Items).OfType<RibbonButton>().Single(b => b.Name == name);

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing) { }
    }

    public abstract class RibbonCollectionBase
    {
        readonly Func<IEnumerable<RibbonBase>> ribbons;

        protected RibbonCollectionBase(Func<IEnumerable<RibbonBase>> ribbons)
        {
            this.ribbons = ribbons;
        }

        protected T GetRibbon<T>() where T : RibbonBase => ribbons().OfType<T>().FirstOrDefault();
    }
}

namespace Microsoft.Office.Tools.Excel
{
    public class ApplicationFactory
    {
        public RibbonFactory GetRibbonFactory() => new RibbonFactory();
    }
}

namespace Microsoft.Office.Tools.Word
{
    public class ApplicationFactory
    {
        public RibbonFactory GetRibbonFactory() => new RibbonFactory();
    }
}
