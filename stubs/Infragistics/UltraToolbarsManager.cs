// Stand-in for the Infragistics toolbar control (a commercial library that no registry serves):
// only the members that this program calls. It shows the tools as a ToolStrip docked at the top
// of its DockWithinContainer and raises ToolClick when one is clicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }
}

namespace Infragistics.Win.UltraWinToolbars
{
    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; private set; }
    }

    public class ToolPropsBase
    {
        internal ToolStripButton Button = new ToolStripButton();

        public string Caption
        {
            get { return Button.Text; }
            set { Button.Text = value; }
        }

        public string ToolTipText
        {
            get { return Button.ToolTipText; }
            set { Button.ToolTipText = value; }
        }

        public bool Visible
        {
            get { return Button.Available; }
            set { Button.Available = value; }
        }
    }

    public class ToolBase
    {
        public ToolBase(string key)
        {
            Key = key;
            SharedProps.Button.Name = key;
            SharedProps.Caption = key;
        }

        public string Key { get; private set; }

        public ToolPropsBase SharedProps { get; } = new ToolPropsBase();
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key)
        {
        }
    }

    public class ToolsCollection
    {
        private readonly List<ToolBase> tools = new List<ToolBase>();
        internal Action<ToolBase> Added;

        public ToolBase this[string key]
        {
            get { return tools.Find(t => t.Key == key); }
        }

        public void AddRange(ToolBase[] tools_)
        {
            foreach (ToolBase tool in tools_)
            {
                tools.Add(tool);
                Added(tool);
            }
        }
    }

    public class MenuSettings
    {
        public bool ForceSerialization { get; set; }
    }

    public class ToolbarSettings
    {
        public DefaultableBoolean ShowToolTips { get; set; }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        /// <summary>
        /// A tool strip that keeps the height of its font when the form scales.
        /// </summary>
        private class Strip : ToolStrip
        {
            protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
            {
                base.ScaleControl(new System.Drawing.SizeF(factor.Width, 1f), specified);
            }
        }

        private readonly ToolStrip strip = new Strip();
        private Control container;

        public event ToolClickEventHandler ToolClick;

        public UltraToolbarsManager(IContainer components)
        {
            components.Add(this);
            strip.Dock = DockStyle.Top;
            Tools.Added = tool =>
            {
                strip.Items.Add(tool.SharedProps.Button);
                tool.SharedProps.Button.Click += (sender, e) =>
                {
                    if (ToolClick != null)
                        ToolClick(this, new ToolClickEventArgs(tool));
                };
            };
        }

        public ToolsCollection Tools { get; } = new ToolsCollection();

        public MenuSettings MenuSettings { get; } = new MenuSettings();

        public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();

        public Control DockWithinContainer
        {
            get { return container; }
            set
            {
                container = value;
                container.Controls.Add(strip);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            strip.ShowItemToolTips = ToolbarSettings.ShowToolTips != DefaultableBoolean.False;
        }
    }
}
