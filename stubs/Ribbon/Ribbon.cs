// Stand-in for the ribbon control library the main window's designer builds. It shows each
// ribbon tab as a tab page, each panel as a row of its items, and each button as a push button
// with its text and image; clicking a button raises the button's Click.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms
{
    public enum RibbonOrbStyle
    {
        Office_2007,
        Office_2010,
        Office_2013
    }

    public enum RibbonTheme
    {
        Normal,
        Blue,
        Green,
        Purple,
        Black
    }

    /// <summary>The drop-down of the ribbon's orb; it is never shown by this stand-in.</summary>
    public class RibbonOrbDropDown : Control
    {
        public int BorderRoundness { get; set; }
    }

    public class Ribbon : TabControl
    {
        public Ribbon()
        {
            Dock = DockStyle.Top;
            OrbDropDown = new RibbonOrbDropDown();
            Tabs = new RibbonItemCollection<RibbonTab>(tab => TabPages.Add(tab));
        }

        public bool CaptionBarVisible { get; set; }
        public bool Minimized { get; set; }
        public RibbonOrbDropDown OrbDropDown { get; private set; }
        public Image OrbImage { get; set; }
        public RibbonOrbStyle OrbStyle { get; set; }
        public bool OrbVisible { get; set; }
        public Font RibbonTabFont { get; set; }
        public Padding TabsMargin { get; set; }
        public RibbonTheme ThemeColor { get; set; }
        public RibbonItemCollection<RibbonTab> Tabs { get; private set; }
    }

    /// <summary>A list that also places each added item on screen.</summary>
    public class RibbonItemCollection<T> : Collection<T>
    {
        private readonly Action<T> place;

        public RibbonItemCollection(Action<T> place)
        {
            this.place = place;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            place(item);
        }
    }

    public class RibbonTab : TabPage
    {
        private readonly FlowLayoutPanel row = new FlowLayoutPanel();

        public RibbonTab()
        {
            row.Dock = DockStyle.Fill;
            row.WrapContents = false;
            Controls.Add(row);
            Panels = new RibbonItemCollection<RibbonPanel>(panel => row.Controls.Add(panel));
        }

        public RibbonItemCollection<RibbonPanel> Panels { get; private set; }
    }

    public class RibbonPanel : FlowLayoutPanel
    {
        public RibbonPanel()
        {
            AutoSize = true;
            WrapContents = false;
            BorderStyle = BorderStyle.FixedSingle;
            Items = new RibbonItemCollection<Control>(item => Controls.Add(item));
        }

        public bool ButtonMoreEnabled { get; set; }
        public bool ButtonMoreVisible { get; set; }
        public RibbonItemCollection<Control> Items { get; private set; }
    }

    public class RibbonButton : Button
    {
        public RibbonButton()
        {
            Size = new Size(90, 66);
            TextImageRelation = TextImageRelation.ImageAboveText;
        }

        public Image SmallImage { get; set; }
    }

    public class RibbonSeparator : Label
    {
        public RibbonSeparator()
        {
            Size = new Size(2, 60);
            BorderStyle = BorderStyle.Fixed3D;
        }
    }
}
