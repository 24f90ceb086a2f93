/*
 * Declares selection contracts for view models that also raise property change notifications, with
 * an extended form that accepts any object.
 */
using System.ComponentModel;

namespace MacroCommandCompiler.CommandComponents
{
    public interface ICmdViewModel : INotifyPropertyChanged
    {
        void SetSelected( AbstractCmdComponent comp );
        void SetSelected( string compName );
        bool HasSelection();
    }
    
    public interface ICmdViewModelII : ICmdViewModel
    {
        void SetSelected(object comp);
        string ToString();
        
    }
}
