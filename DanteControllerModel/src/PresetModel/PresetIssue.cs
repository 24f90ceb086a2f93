namespace DanteController.Model.PresetModel
{
    /// <summary>
    /// A problem found when a preset's device is applied to a device, as the load dialog lists it.
    /// </summary>
    public class PresetIssue : ModelBase
    {
        private bool _selected;

        public Device CurrentDevice { get; set; }

        public Device PresetDevice { get; set; }

        public PresetIssueType PresetIssueType { get; set; }

        public string Description { get; set; }

        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; OnPropertyChanged("Selected"); }
        }
    }
}
