/*
 * Decides whether one toolbar button is shown, as a WPF multi-binding converter. The binding
 * supplies a view-state enum value and a communication manager, and the converter parameter names
 * the button as an EToolBars member. Convert checks these inputs, then picks a row of a
 * state-by-button table. In the None and Project states the row also depends on whether the
 * manager reports a live connection. The Dialer button instead depends on whether a dialer
 * executable is found on disk. Each call stores the supplied manager in CommMgr before the table
 * is read, and conversion back is not supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using EvleRia.Enumerations;
using System.IO;
using RmrProtocol_V10;

namespace EvleRia.Converters
{
    //-------------------------------------------------------------------
    [ValueConversion(typeof(EViewRequiredState), typeof(Visibility))]
    public sealed class ToolBarVisibilityConverter : IMultiValueConverter
    {
        // -------------------------------------------------------------------
        //! Holds the visibility to set when condition is true
        public Visibility TrueValue { get; set; }

        //-------------------------------------------------------------------
        /// <summary>
        /// CommunicationManager instance
        /// </summary>
        public ICommunicationManager CommMgr { get; set; }

        //-------------------------------------------------------------------
        //! Holds the visibility to set when condition is false
        public Visibility FalseValue { get; set; }

        //-------------------------------------------------------------------
        public ToolBarVisibilityConverter()
        {
            // These defaults can be replaced from XAML; Collapsed also frees the button's layout
            // space, unlike Hidden.
            TrueValue  = Visibility.Visible;
            FalseValue = Visibility.Collapsed;
        }

        //-------------------------------------------------------------------
        public object Convert(Object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returning UnsetValue tells the binding engine there is no value, so it uses the
            // FallbackValue or the property default instead of throwing; this also covers bindings
            // whose sources are not ready yet.
            if (values.Length < 2)
            {
                return DependencyProperty.UnsetValue;
            }

            object greaterThanZero = values[0];
            // A null or unrelated object in the second slot gives UnsetValue, so the connection
            // checks below never run on a missing manager.
            if (!(values[1] is ICommunicationManager))
            {
                return DependencyProperty.UnsetValue;
            }
            // The property is overwritten on every conversion, so a manager assigned to CommMgr
            // from outside is replaced by whatever the binding passes in.
            CommMgr = (ICommunicationManager)values[1];
            // Starting from TrueValue means any EToolBars member not named in the selected switch
            // below stays visible.
            Visibility retVis = TrueValue;

            // The button name must come as a string parameter, typically a literal in the XAML
            // binding.
            string toolBarBtn = parameter as string;
            if(toolBarBtn == null)
            {
                return DependencyProperty.UnsetValue;
            }

            // Only an enum value that is a defined member of its own type is accepted; an
            // undefined numeric value cast to the enum gives UnsetValue rather than falling into
            // the default branch.
            if (!(greaterThanZero is Enum) || !Enum.IsDefined(greaterThanZero.GetType(), greaterThanZero))
            {
                return DependencyProperty.UnsetValue;
            }

            // Enum.Parse is case-sensitive here and throws ArgumentException for a name that is
            // not an EToolBars member, so the XAML parameter must match a member name exactly.
            EToolBars toolBarBtnEnum = (EToolBars)Enum.Parse(typeof(EToolBars), toolBarBtn);
            EViewRequiredState currentState = (EViewRequiredState)greaterThanZero;

            switch (currentState)
            {
                // With no required view state, the result depends on the live link. When
                // connected, device tools show and file tools hide. When disconnected, file tools
                // plus FileAudit show and device tools hide. CommitLive hides either way.
                case EViewRequiredState.None:
                    if (CommMgr.IsConnected())
                    {
                        switch (toolBarBtnEnum)
                        {
                            case EToolBars.SafetyMute:
                            case EToolBars.Disconnect:
                            case EToolBars.FileAudit:
                            case EToolBars.SignalGenerator:
                                retVis = TrueValue;
                                break;
                            case EToolBars.Dialer:
                                // Every branch delegates Dialer to the same file check, so its
                                // visibility never depends on the view state or the connection.
                                retVis = IsDialerInstalled();
                                break;
                            case EToolBars.NewOpen:
                            case EToolBars.Save:
                            case EToolBars.SaveAs:
                            case EToolBars.Add:
                            case EToolBars.Close:
                            case EToolBars.ImportNames:
                            case EToolBars.CommitLive:
                                retVis = FalseValue;
                                break;
                        }
                    }
                    else
                    {
                        switch (toolBarBtnEnum)
                        {
                            case EToolBars.NewOpen:
                            case EToolBars.Save:
                            case EToolBars.SaveAs:
                            case EToolBars.Close:
                            case EToolBars.FileAudit:
                                retVis = TrueValue;
                                break;
                            case EToolBars.Dialer:
                                retVis = IsDialerInstalled();
                                break;
                            case EToolBars.SafetyMute:
                            case EToolBars.Disconnect:
                            case EToolBars.Add:
                            case EToolBars.ImportNames:
                            case EToolBars.CommitLive:
                            case EToolBars.SignalGenerator:
                                retVis = FalseValue;
                                break;
                        }
                    }
                    break;
                // Connected and CompatibleFirmware share one table and do not ask the manager
                // about the link. CommitLive is visible here but ImportNames is not.
                case EViewRequiredState.Connected:
                case EViewRequiredState.CompatibleFirmware:
                    switch (toolBarBtnEnum)
                    {
                        case EToolBars.SafetyMute:
                        case EToolBars.Disconnect:
                        case EToolBars.CommitLive:
                        case EToolBars.FileAudit:
                        case EToolBars.SignalGenerator:
                            retVis = TrueValue;
                            break;
                        case EToolBars.Dialer:
                            retVis = IsDialerInstalled();
                            break;
                        case EToolBars.NewOpen:
                        case EToolBars.Save:
                        case EToolBars.SaveAs:
                        case EToolBars.Add:
                        case EToolBars.Close:
                        case EToolBars.ImportNames:
                            retVis = FalseValue;
                            break;
                    }
                    break;
                // Live matches the Connected table except that ImportNames is also shown.
                case EViewRequiredState.Live:
                    switch(toolBarBtnEnum)
                    {
                        case EToolBars.SafetyMute:
                        case EToolBars.Disconnect:
                        case EToolBars.ImportNames:
                        case EToolBars.CommitLive:
                        case EToolBars.FileAudit:
                        case EToolBars.SignalGenerator:
                            retVis = TrueValue;
                            break;
                        case EToolBars.Dialer:
                            retVis = IsDialerInstalled();
                            break;
                        case EToolBars.NewOpen:
                        case EToolBars.Save:
                        case EToolBars.SaveAs:
                        case EToolBars.Add:
                        case EToolBars.Close:
                            retVis = FalseValue;
                            break;
                    }
                    break;
                // Project again splits on the live link. Example: disconnected with parameter
                // "Add" reaches the else branch and returns TrueValue, while connected with
                // "CommitLive" returns FalseValue.
                case EViewRequiredState.Project:
                    if(CommMgr.IsConnected())
                    {
                        switch (toolBarBtnEnum)
                        {
                            case EToolBars.SafetyMute:
                            case EToolBars.Disconnect:
                            case EToolBars.Add:
                            case EToolBars.ImportNames:
                            case EToolBars.FileAudit:
                            case EToolBars.SignalGenerator:
                                retVis = TrueValue;
                                break;
                            case EToolBars.Dialer:
                                retVis = IsDialerInstalled();
                                break;
                            case EToolBars.NewOpen:
                            case EToolBars.Save:
                            case EToolBars.SaveAs:
                            case EToolBars.Close:
                            case EToolBars.CommitLive:
                                retVis = FalseValue;
                                break;
                        }
                    }
                    else
                    {
                        switch(toolBarBtnEnum)
                        {
                            case EToolBars.NewOpen:
                            case EToolBars.Save:
                            case EToolBars.SaveAs:
                            case EToolBars.Add:
                            case EToolBars.Close:
                            case EToolBars.FileAudit:
                                retVis = TrueValue;
                                break;
                            case EToolBars.Dialer:
                                retVis = IsDialerInstalled();
                                break;
                            case EToolBars.SafetyMute:
                            case EToolBars.Disconnect:
                            case EToolBars.ImportNames:
                            case EToolBars.CommitLive:
                            case EToolBars.SignalGenerator:
                                retVis = FalseValue;
                                break;
                        }
                    }
                    break;
                // Any other state value shows only NewOpen, plus Dialer when installed, and hides
                // every other listed button.
                default:
                    switch(toolBarBtnEnum)
                    {
                        case EToolBars.NewOpen:
                            retVis = TrueValue;
                            break;
                        case EToolBars.Dialer:
                            retVis = IsDialerInstalled();
                            break;
                        case EToolBars.SafetyMute:
                        case EToolBars.Disconnect:
                        case EToolBars.Save:
                        case EToolBars.SaveAs:
                        case EToolBars.Add:
                        case EToolBars.Close:
                        case EToolBars.ImportNames:
                        case EToolBars.CommitLive:
                        case EToolBars.FileAudit:
                        case EToolBars.SignalGenerator:
                            retVis = FalseValue;
                            break;
                    }
                    break;
            }
            return retVis;
        }

        //-------------------------------------------------------------------
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Throwing NotSupportedException means this converter only works in one-way bindings.
            throw new NotSupportedException();
        }

        //-------------------------------------------------------------------
        private Visibility IsDialerInstalled()
        {
            // The relative name is resolved against the process's current working directory, not
            // the executable's folder. The file is checked again on every conversion that reaches
            // a Dialer case.
            if(File.Exists("CP2_Dialer.exe"))
            {
                return TrueValue;
            }
            return FalseValue;
        }
    }
}
