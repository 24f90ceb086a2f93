using System;

namespace DanteController.Model.DeviceModel
{
    /// <summary>
    /// A name with the id it is known by, such as a manufacturer, a product or a Dante model.
    /// </summary>
    [Serializable]
    public class ModelNameId : ModelBase
    {
        private String _id;
        private String _name;

        public String Id
        {
            get { return _id; }
            set { _id = value; OnPropertyChanged("Id"); }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged("Name"); }
        }

        public override string ToString()
        {
            return String.Format("Id: {0}, Name: {1}", this.Id, this.Name);
        }
    }
}
