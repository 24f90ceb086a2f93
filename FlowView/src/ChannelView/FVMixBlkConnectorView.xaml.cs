using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics;
using FlowView.InternalEnumerations;

namespace FlowView.ChannelView
{
   /// <summary>
   /// Summary description for FVMixBlkConnectorView.
   /// </summary>
   [DebuggerDisplay("{Name,nq}  ID: {Id,nq}")]
   public partial class FVMixBlkConnectorView : ListViewItem
   {
      #region Events
      public event MouseButtonEventHandler Connector_MouseLeftButtonDownEvt;
      public event MouseEventHandler Connector_MouseMoveEvt;
      #endregion Events

      #region Properties
      public uint ID { get; private set; }

      /// <summary>
      /// Group ID gives the source ID, 
      /// where multiple channels fan out from. This will not work,
      /// if a source is not part of a fanout k=n -> 1-*
      /// </summary>
      public uint GroupID { get; private set; }
      #endregion Properties

      #region CTOR

      /// <summary>
      /// Create Connector
      /// </summary>
      /// <param name="id"></param>
      /// <param name="position"></param>
      /// <param name="groupID"></param>
      public FVMixBlkConnectorView(uint id,
         ConnectorPosition position, uint groupID = 0)
      {
         this.InitializeComponent();

         // The position argument is accepted but never stored or used here.
         this.ID = id;
         // A group ID of 0 is the default when no fan-out source is given.
         this.GroupID = groupID;

         this.HorizontalContentAlignment = HorizontalAlignment.Center;
         this.VerticalContentAlignment = VerticalAlignment.Center;
      }
      #endregion CTOR

      #region Event handler
      private void UserControl_MouseEnter(object sender, MouseEventArgs e)
      {
         // The highlight is shown only while the mouse is over the connector and hidden again on
         // leave.
         this.IdentifyLine.Visibility = Visibility.Visible;
      }

      private void UserControl_MouseLeave(object sender, MouseEventArgs e)
      {
         this.IdentifyLine.Visibility = Visibility.Hidden;
      }

      private void ListViewItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
      {
         // Raised from the preview (tunnelling) phase, so owners get the left press before the
         // list item handles it for selection.
         Connector_MouseLeftButtonDownEvt?.Invoke(sender, e);
      }

      private void ListViewItem_MouseMove(object sender, MouseEventArgs e)
      {
         Connector_MouseMoveEvt?.Invoke(sender, e);
      }

      private void ListViewItem_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
      {
         // Marking the press handled stops the right-click in this tunnelling phase, so the list
         // item's own selection handling and any bubbling handlers never see it.
         e.Handled = true;
      }
      #endregion Event handler
   }
}
