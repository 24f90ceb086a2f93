/*
 * Decides whether one toolbar button is shown, based on the view's required state and the current
 * connection. A WPF multi-binding passes the state as the first value and the communication
 * manager as the second. The converter parameter names the button as an EToolBars member. Convert
 * picks TrueValue or FalseValue from a table keyed by state, connection and button. The Dialer
 * button instead depends on whether the dialer executable exists on disk, checked on every
 * conversion. ConvertBack throws, so only one-way bindings work.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Data;

using SyteVel.Enumerations;

using RmrProtocol_V10;

namespace SyteVel.Converters
{
    /// <summary>
    /// One instance may serve many bindings, and every Convert call overwrites CommMgr, so that
    /// property holds the manager from the most recent conversion.
    /// </summary>
    [ValueConversion(typeof(EViewRequiredState), typeof(Visibility))]
    public sealed class ToolBarVisibilityConverter : IMultiValueConverter
    {
        /// <summary>
        /// Возвращаемое значение при совпадении условия. По умолчанию Visibility.Visible
        /// </summary>
        public Visibility TrueValue { get; set; }
        /// <summary>
        /// Возвращаемое значение при несовпадении условия. По умолчанию Visibility.Collapsed
        /// </summary>
        public Visibility FalseValue { get; set; }
        /// <summary>
        /// Объект коммуникаций
        /// </summary>
        public ICommunicationManager CommMgr { get; set; }

        public ToolBarVisibilityConverter()
        {
            // These defaults apply when XAML leaves the properties unset; setting FalseValue to
            // Hidden instead keeps the hidden button's layout space.
            TrueValue = Visibility.Visible;
            FalseValue = Visibility.Collapsed;
        }
        /// <param name="values">
        /// 0) Состояние подтверждения разрешения об отображении инструментов
        /// 1) Состояние коммуникации</param>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Fewer than two values returns UnsetValue, which makes the binding use its fallback
            // value.
            if (values.Length < 2)
                return DependencyProperty.UnsetValue;

            // While a binding is not yet resolved its slot holds UnsetValue, so returning early
            // avoids casting that marker to the manager.
            if (values[0] == DependencyProperty.UnsetValue ||
               values[1] == DependencyProperty.UnsetValue )
                return DependencyProperty.UnsetValue;
            
            Object enumerationValue = values[0];
            // The cast throws if the second value is not an ICommunicationManager.
            CommMgr = (ICommunicationManager)values[1];

            // Starting from TrueValue means any button not listed in the chosen branch stays
            // visible.
            Visibility resultValue = this.TrueValue;
            
            string enumerationType = parameter as string;

            // Without a string parameter there is no button to decide for.
            if (enumerationType == null)
                return DependencyProperty.UnsetValue;

            // Rejects numbers that name no member, for example an enum cast from 7, before they
            // reach the switch.
            if (Enum.IsDefined(enumerationValue.GetType(), enumerationValue) == false)
                return DependencyProperty.UnsetValue;

            // The parameter must be a member name such as "Save"; an unknown name makes Enum.Parse
            // throw rather than return UnsetValue.
            EToolBars tbID = (EToolBars)Enum.Parse(typeof(EToolBars), enumerationType);

            switch ((EViewRequiredState)enumerationValue)
            {
                // With no required state the live connection decides: connected gives the same
                // table as the Connected state, and disconnected shows only NewOpen and possibly
                // Dialer.
                case EViewRequiredState.None:
                    if (CommMgr.IsConnected() == true)
                    {
                        switch(tbID)
                        {
                            case EToolBars.Disconnect:
                            case EToolBars.SafetyMute:
                            case EToolBars.SignalGenerator:
                                resultValue = TrueValue;
                                break;
                            case EToolBars.Dialer:
                                resultValue = IsDialerInstalled();
                                break;
                            case EToolBars.NewOpen:
                            case EToolBars.Commit:
                            case EToolBars.Save:
                            case EToolBars.SaveAs:
                            case EToolBars.Close:
                                resultValue = FalseValue;
                                break;
                            // Buttons with no case here keep the initial TrueValue.
                            default:
                                break;
                        }
                        
                    }
                    else
                    {
                        // All nine EToolBars members are listed here, so no button keeps the
                        // default by omission.
                        switch(tbID)
                        {
                            case EToolBars.NewOpen:
                                resultValue = TrueValue;
                                break;
                            case EToolBars.Dialer:
                                resultValue = IsDialerInstalled();
                                break;
                            case EToolBars.Disconnect:
                            case EToolBars.SafetyMute:
                            case EToolBars.Commit:
                            case EToolBars.Save:
                            case EToolBars.SaveAs:
                            case EToolBars.Close:
                            case EToolBars.SignalGenerator:
                                resultValue = FalseValue;
                                break;
                        }
                    }
                        
                    break;

                // Connected and Live never ask the manager; they trust the state and share the
                // connected None table.
                case EViewRequiredState.Connected:
                    switch(tbID)
                    {
                        case EToolBars.Disconnect:
                        case EToolBars.SafetyMute:
                        case EToolBars.SignalGenerator:
                            resultValue = TrueValue;
                            break;
                        case EToolBars.Dialer:
                            resultValue= IsDialerInstalled();
                            break;
                        case EToolBars.NewOpen:
                        case EToolBars.Commit:
                        case EToolBars.Save:
                        case EToolBars.SaveAs:
                        case EToolBars.Close:
                            resultValue = FalseValue;
                            break;
                    }
                    break;

                case EViewRequiredState.Live:
                    switch(tbID)
                    {
                        case EToolBars.Disconnect:
                        case EToolBars.SafetyMute:
                        case EToolBars.SignalGenerator:
                            resultValue = TrueValue;
                            break;
                        case EToolBars.Dialer:
                            resultValue= IsDialerInstalled();
                            break;
                        case EToolBars.NewOpen:
                        case EToolBars.Commit:
                        case EToolBars.Save:
                        case EToolBars.SaveAs:
                        case EToolBars.Close:
                            resultValue = FalseValue;
                            break;
                    }
                
                    break;

                // A project view swaps sets on connection: with parameter "Save", disconnected
                // gives TrueValue and connected gives FalseValue, while "Commit" flips the other
                // way.
                case EViewRequiredState.Project:
                    if(CommMgr.IsConnected() == true)
                    {
                        switch(tbID)
                        {
                            case EToolBars.Disconnect:
                            case EToolBars.SafetyMute:
                            case EToolBars.Commit:
                            case EToolBars.SignalGenerator:
                                resultValue = TrueValue;
                                break;
                            case EToolBars.Dialer:
                                resultValue= IsDialerInstalled();
                                break;
                            case EToolBars.NewOpen:
                            case EToolBars.Save:
                            case EToolBars.SaveAs:
                            case EToolBars.Close:
                                resultValue = FalseValue;
                                break;
                        }
                    }
                    else
                    {
                        switch(tbID)
                        {
                            case EToolBars.NewOpen:
                            case EToolBars.Save:
                            case EToolBars.SaveAs:
                            case EToolBars.Close:
                                resultValue = TrueValue;
                                break;
                            case EToolBars.Dialer:
                                resultValue= IsDialerInstalled();
                                break;
                            case EToolBars.Disconnect:
                            case EToolBars.SafetyMute:
                            case EToolBars.Commit:
                            case EToolBars.SignalGenerator:
                                resultValue = FalseValue;
                                break;
                        }
                    }
                        
                    break;

                // This branch handles any state value with no case of its own; the four current
                // members all have cases. It shows only NewOpen and possibly Dialer.
                default:
                    switch(tbID)
                    {
                        case EToolBars.NewOpen:
                            resultValue = TrueValue;
                            break;
                        case EToolBars.Dialer:
                            resultValue = IsDialerInstalled();
                            break;
                        case EToolBars.Disconnect:
                        case EToolBars.SafetyMute:
                        case EToolBars.Commit:
                        case EToolBars.Save:
                        case EToolBars.SaveAs:
                        case EToolBars.Close:                        
                        case EToolBars.SignalGenerator:
                            resultValue = FalseValue;
                            break;

                    }
                    
                    break;
            }

            // The result is returned boxed as Visibility, or whatever values were assigned to
            // TrueValue and FalseValue.
            return resultValue;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Mapping visibility back to a state and a manager is not supported.
            throw new NotImplementedException();
        }
        /// <summary>
        /// Проверить наличие установленной программы Diller
        /// </summary>
        private Visibility IsDialerInstalled()
        {
            //Проверить наличие установленной программы Diller
            string dialerPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\LorneDex\\CP2_Dialer\\";
            string dialerFile = "CP2_Dialer.exe";
            // Environment.SpecialFolder.ProgramFiles follows the process bitness, so a 32-bit
            // process looks under the x86 Program Files folder for this fixed vendor subfolder.
            string pathDialer = Path.Combine(dialerPath, dialerFile);

            // This disk check runs on every Dialer conversion, so installing or removing the
            // program shows up on the next binding update.
            return (File.Exists(pathDialer) == true) ? TrueValue : FalseValue;            
        }
    }
}
