using System.Collections.Generic;
using System.Linq;

namespace ModelDialogs.ViewModel
{
    /// <summary>
    /// The cameras the clear dialog offers, each to be ticked.
    /// </summary>
    public class CameraPairCollection
    {
        public CameraPairCollection(IEnumerable<CameraPropsVM> cameras)
        {
            CameraPairs = cameras.Select(x => new CameraPair(x)).ToList();
        }

        public List<CameraPair> CameraPairs { get; }

        public IEnumerable<CameraPair> SelectedCameraPairs => CameraPairs.Where(x => x.IsSelected);
    }
}
