// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), which no package registry here
// serves: the three controls MainForm uses, as plain Windows Forms controls with only the members it calls.
using System.ComponentModel;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    // The Values.Text that InitializeComponent sets is the control's own Text.
    public class ControlValues
    {
        private readonly Control owner;

        public ControlValues(Control owner)
        {
            this.owner = owner;
        }

        public string Text
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            AutoSize = true;
            Values = new ControlValues(this);
        }

        public ControlValues Values { get; }
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ControlValues(this);
        }

        public ControlValues Values { get; }
    }
}
