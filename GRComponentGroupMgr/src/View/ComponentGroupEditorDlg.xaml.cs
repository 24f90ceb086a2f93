/*
 * A window whose code only builds its layout when constructed.
 */
using System.Windows;
using System.Windows.Controls;

namespace GRComponentGroupMgr.View
{
    public partial class ComponentGroupEditorDlg : Window
    {
        public ComponentGroupEditorDlg()
        {
            this.InitializeComponent();
        }
    }
}
