// Stand-in for DevExpress.XtraEditors, which no package registry serves: the two controls that
// FrmInfo uses, on the plain Windows Forms controls, with only the members it sets.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder
    }
}

namespace DevExpress.XtraEditors
{
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
    }

    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();

        internal void ApplyTo(Control control)
        {
            if (Options.UseFont) { control.Font = Font; }
            if (Options.UseBackColor) { control.BackColor = BackColor; }
            if (Options.UseForeColor) { control.ForeColor = ForeColor; }
        }
    }

    public class LookAndFeelSettings
    {
        /// <summary>
        /// Nothing reads this flag in this stub; in DevExpress, turning it off lets a control's own
        /// style settings replace the default skin.
        /// </summary>
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }

    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeelSettings LookAndFeel { get; } = new LookAndFeelSettings();

        protected override void OnCreateControl()
        {
            // The appearance is copied onto the button once, when the control is created, so later
            // changes to it do nothing in this stub; DevExpress applies appearance changes as they
            // are made.
            Appearance.ApplyTo(this);
            base.OnCreateControl();
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D; }
        }

        /// <summary>
        /// Ascending keeps the items sorted; any other order leaves them as added.
        /// </summary>
        public SortOrder SortOrder
        {
            get { return Sorted ? SortOrder.Ascending : SortOrder.None; }
            set { Sorted = value == SortOrder.Ascending; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Appearance.ApplyTo(this);
        }
    }
}
