/*
 * A component holding one designer-built button; the container overload adds itself to the
 * container before building it.
 */
using System.ComponentModel;

namespace DaldaLin.GuiComponents
{
    public partial class Component1 : Component
    {
        public Component1()
        {
            InitializeComponent();
        }

        public Component1(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }
    }
}
