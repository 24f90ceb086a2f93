namespace ModelDialogs.ViewModel
{
	/// <summary>
	/// Viewmodel for the camera pair
	/// </summary>
	public class CameraPair : ViewModelSupport.ViewModelBase
    {
		/// <summary>
		/// Wraps one camera for the selection dialog used when clearing configs.
		/// </summary>
		public CameraPair( CameraPropsVM cameraPropsVM )
		{
			CameraPropsVM = cameraPropsVM;
		}

		/// <summary>
		/// Get/Set whether its selected or not
		/// </summary>
		private bool isSelected;

		/// <summary>
		/// Get/Set whether its selected or not
		/// </summary>
		public bool IsSelected
		{
			get
			{
				return isSelected;
			}
			set
			{
				// Notifies on every set, even when the value does not change.
				isSelected = value;
				RaisePropertyChanged( nameof( IsSelected ) );
			}
		}
		/// <summary>
		/// Camera group
		/// </summary>
		public CameraPropsVM CameraPropsVM { get; }

		/// <summary>
		/// Get camera name
		/// </summary>
		public string Name { get => CameraPropsVM.Name; }
	}
}
