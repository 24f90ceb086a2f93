/*
 * A user control whose code only builds its layout when constructed.
 */
using System.Windows.Controls;

namespace GRComponentGroupMgr.View
{
    public partial class ComponentGroupEditorView : UserControl
    {
        public ComponentGroupEditorView()
        {
            this.InitializeComponent();
        }
    }
}
