using System;
using System.Windows;
using System.Windows.Controls;
using PropertyChannels.Enumerations;
using PropertyChannels.ViewModel;
using static Common.Utahsystem;

namespace PropertyChannels.Helpers
{
    /// <summary>
    /// Builds the panel that edits a template's channel: the channel kind's view model over a
    /// <see cref="PropertyTemplateVM"/>, shown by the view of the same name (OutputVM by output
    /// and so on), in the layout of a dialog.
    /// </summary>
    public static class ChannelFactory
    {
        public static UIElement CreatePropertyChannel(IWPropertyChannel channel)
        {
            Type vmType = Common.RoutableTypeToChannelVMType(channel.RoutableType);
            if (vmType == null)
                return new ContentControl();
            object vm = Activator.CreateInstance(vmType, new PropertyTemplateVM(channel), channel, EExtendedPropertiesLayoutType.Dialog, EEditMode.Normal, false);
            string viewName = "PropertyChannels.View." + vmType.Name.Substring(0, vmType.Name.Length - 2);
            Type viewType = typeof(ChannelFactory).Assembly.GetType(viewName, false, true);
            FrameworkElement view = viewType != null ? Activator.CreateInstance(viewType) as FrameworkElement : null;
            if (view == null)
                return new ContentControl { Content = vm };
            view.DataContext = vm;
            return view;
        }
    }
}
