// Small working replacement of the Office-style ribbon control library that MainForm and
// BlackForm are written against (no package of it is served). Written from their calls only,
// on standard Windows Forms controls: a row of tab headers with the orb button, and the
// selected tab's panels with their buttons (large image above the text).
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// An empty Form in this stub; the library's RibbonForm draws the ribbon together with the
    /// window's caption area.
    /// </summary>
    public class RibbonForm : Form
    {
    }

    public enum RibbonButtonStyle { Normal, DropDown, SplitDropDown }

    public enum RibbonArrowDirection { Up, Down, Left, Right }

    /// <summary>Colours the ribbon paints with.</summary>
    public class RibbonProfesionalRendererColorTable
    {
        public Color TabBackground = Color.FromArgb(223, 233, 245);
        public Color PanelBackground = Color.FromArgb(245, 248, 252);
        public Color Text = Color.Black;
    }

    public class RibbonProfesionalRendererColorTableBlack : RibbonProfesionalRendererColorTable
    {
        public RibbonProfesionalRendererColorTableBlack()
        {
            TabBackground = Color.FromArgb(40, 40, 40);
            PanelBackground = Color.FromArgb(70, 70, 70);
            Text = Color.White;
        }
    }

    public class RibbonProfessionalRenderer
    {
        private readonly Ribbon owner;
        private RibbonProfesionalRendererColorTable colorTable = new RibbonProfesionalRendererColorTable();

        internal RibbonProfessionalRenderer(Ribbon owner)
        {
            this.owner = owner;
        }

        public RibbonProfesionalRendererColorTable ColorTable
        {
            get { return colorTable; }
            set { colorTable = value; owner.ApplyColors(); }
        }
    }

    public class RibbonItem
    {
        public string AltKey { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// ToolTip, ToolTipImage and ToolTipTitle are stored but never shown in this stub; the
        /// library shows them in a tooltip when the pointer rests on the item.
        /// </summary>
        public string ToolTip { get; set; }
        public Image ToolTipImage { get; set; }
        public string ToolTipTitle { get; set; }
        public Image SmallImage { get; set; }
        public virtual string Text { get; set; }
        public virtual Image Image { get; set; }
    }

    /// <summary>
    /// Never displayed in this stub; the library draws the quick access toolbar beside the orb.
    /// </summary>
    public class RibbonQuickAccessToolbar : RibbonItem
    {
    }

    public class RibbonButton : RibbonItem
    {
        private readonly Button button = new Button();

        public event EventHandler Click;

        public List<RibbonItem> DropDownItems { get; } = new List<RibbonItem>();
        public RibbonButtonStyle Style { get; set; }
        /// <summary>
        /// The arrow direction and size are stored but ignored in this stub, which draws no
        /// drop-down arrow; the library draws the arrow according to them.
        /// </summary>
        public RibbonArrowDirection DropDownArrowDirection { get; set; }
        public Size DropDownArrowSize { get; set; }

        public RibbonButton()
        {
            button.AutoSize = true;
            button.MinimumSize = new Size(72, 88);
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            button.ImageAlign = ContentAlignment.TopCenter;
            button.TextAlign = ContentAlignment.BottomCenter;
            button.Click += Button_Click;
        }

        internal Button Control { get { return button; } }

        public override string Text
        {
            get { return button.Text; }
            set { button.Text = value; }
        }

        public override Image Image
        {
            get { return button.Image; }
            set { button.Image = value; }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            // In this stub, a SplitDropDown button with items opens its menu and never raises
            // Click. The library's split button raises Click from its main part and opens the menu
            // only from its arrow part.
            if (Style == RibbonButtonStyle.Normal || DropDownItems.Count == 0)
            {
                OnClick(e);
                return;
            }
            //the dropped-down menu stays reachable as the button's ContextMenuStrip
            button.ContextMenuStrip = Ribbon.CreateMenu(DropDownItems);
            button.ContextMenuStrip.Show(button, new Point(0, button.Height));
        }

        internal void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e)
        {
            if (Click != null)
            {
                Click(this, e);
            }
        }
    }

    public class RibbonOrbMenuItem : RibbonButton
    {
    }

    public class RibbonOrbDropDown
    {
        public int BorderRoundness { get; set; }
        public Point Location { get; set; }
        public string Name { get; set; }
        public Size Size { get; set; }
        public int TabIndex { get; set; }
        public List<RibbonItem> MenuItems { get; } = new List<RibbonItem>();
    }

    public class RibbonPanel
    {
        public List<RibbonItem> Items { get; } = new List<RibbonItem>();
        public object Tag { get; set; }
        public string Text { get; set; }
    }

    public class RibbonTab
    {
        public List<RibbonPanel> Panels { get; } = new List<RibbonPanel>();
        public object Tag { get; set; }
        public string Text { get; set; }
    }

    public class Ribbon : Control
    {
        private readonly FlowLayoutPanel header = new FlowLayoutPanel();
        private readonly FlowLayoutPanel body = new FlowLayoutPanel();
        private readonly Button orb = new Button();
        private RibbonTab selected;

        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public RibbonOrbDropDown OrbDropDown { get; } = new RibbonOrbDropDown();
        public RibbonQuickAccessToolbar QuickAcessToolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonProfessionalRenderer Renderer { get; }
        /// <summary>
        /// Stored only, so the ribbon here never collapses. In the library, a minimized ribbon
        /// shows only the tab headers until a tab is clicked.
        /// </summary>
        public bool Minimized { get; set; }
        public int TabSpacing { get; set; }

        public Image OrbImage
        {
            get { return orb.Image; }
            set { orb.Image = value; }
        }

        public Ribbon()
        {
            Renderer = new RibbonProfessionalRenderer(this);
            header.Dock = DockStyle.Top;
            header.Height = 28;
            header.WrapContents = false;
            body.Dock = DockStyle.Fill;
            body.WrapContents = false;
            orb.Text = "☰";
            orb.AutoSize = true;
            orb.Click += Orb_Click;
            Controls.Add(body);
            Controls.Add(header);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            header.Controls.Clear();
            header.Controls.Add(orb);
            foreach (RibbonTab tab in Tabs)
            {
                RibbonTab t = tab;
                Button h = new Button();
                h.Text = t.Text;
                h.AutoSize = true;
                h.FlatStyle = FlatStyle.Flat;
                h.FlatAppearance.BorderSize = 0;
                h.Margin = new Padding(TabSpacing / 2, 2, TabSpacing / 2, 0);
                h.Click += (s, e) => ShowTab(t);
                header.Controls.Add(h);
            }
            ShowTab(selected ?? (Tabs.Count > 0 ? Tabs[0] : null));
        }

        /// <summary>Shows the tab's panels and their buttons.</summary>
        public void ShowTab(RibbonTab tab)
        {
            selected = tab;
            body.SuspendLayout();
            body.Controls.Clear();
            if (tab != null)
            {
                foreach (RibbonPanel panel in tab.Panels)
                {
                    FlowLayoutPanel p = new FlowLayoutPanel();
                    p.AutoSize = true;
                    p.WrapContents = false;
                    p.BorderStyle = BorderStyle.FixedSingle;
                    foreach (RibbonItem item in panel.Items)
                    {
                        RibbonButton b = item as RibbonButton;
                        if (b != null)
                        {
                            p.Controls.Add(b.Control);
                        }
                    }
                    body.Controls.Add(p);
                }
            }
            body.ResumeLayout();
            ApplyColors();
        }

        internal void ApplyColors()
        {
            RibbonProfesionalRendererColorTable c = Renderer.ColorTable;
            header.BackColor = c.TabBackground;
            body.BackColor = c.PanelBackground;
            foreach (Control h in header.Controls)
            {
                h.ForeColor = c.Text;
                h.Font = h.Text == (selected == null ? null : selected.Text) ? new Font(Font, FontStyle.Bold) : Font;
            }
            foreach (Control p in body.Controls)
            {
                p.ForeColor = c.Text;
            }
        }

        private void Orb_Click(object sender, EventArgs e)
        {
            orb.ContextMenuStrip = CreateMenu(OrbDropDown.MenuItems);
            orb.ContextMenuStrip.Show(orb, new Point(0, orb.Height));
        }

        internal static ContextMenuStrip CreateMenu(List<RibbonItem> items)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (RibbonItem item in items)
            {
                RibbonButton b = item as RibbonButton;
                ToolStripMenuItem m = new ToolStripMenuItem(item.Text, item.Image);
                if (b != null)
                {
                    m.Click += (s, e) => b.PerformClick();
                }
                menu.Items.Add(m);
            }
            return menu;
        }
    }
}
