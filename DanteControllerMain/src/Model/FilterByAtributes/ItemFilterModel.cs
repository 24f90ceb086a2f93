namespace DanteControllerMain.Model.FilterByAtributes
{
    using System;
    using DanteController.Model;

    /// <summary>
    /// Item Filter Model
    /// </summary>
    [System.Serializable]
    public class ItemFilterModel : ModelBase
    {
        #region private members
        /// <summary>
        /// Key of filter item
        /// </summary>
        private string _key;

        /// <summary>
        /// Filter item has checked or not
        /// </summary>
        private bool _isChecked;
        #endregion

        #region property
        /// <summary>
        /// Gets or sets Key
        /// </summary>
        public string Key
        {
            get
            {
                return this._key;
            }

            set
            {
                // Key holds the text shown for the item. The groups fill it with labels such as
                // "48k" or "1 msec".
                this._key = value;
                this.OnPropertyChanged("Key");
            }
        }

        /// <summary>
        /// Gets or sets IsChecked
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return this._isChecked;
            }

            set
            {
                // Each change raises IsChecked, so a bound check box stays in step with the value.
                this._isChecked = value;
                this.OnPropertyChanged("IsChecked");
            }
        }
        #endregion
    }
}
