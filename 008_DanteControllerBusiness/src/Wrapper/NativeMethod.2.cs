using DanteController.Common.Log;
using DanteController.Model.MulticastGroup;
using DanteController.Model.Route;
using DanteController.Storage.Design;
using DanteController.Storage.ViewModel;
using System.Windows;

namespace DanteController.Business.Wrapper
{
    /// <summary>
    /// Desc:DLL interface 
    /// </summary>
    public class NativeMethod
    {
    }
}
