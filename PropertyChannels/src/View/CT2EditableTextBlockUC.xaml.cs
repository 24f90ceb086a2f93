/*
 * A text block that can switch to an editable text box. The bound Text value is copied into
 * InternalText by OnTextChanged, and editing works on InternalText. A left click on an unfocused
 * control gives it focus, and a click while it is focused sets IsInEditMode. Entering edit mode
 * saves InternalText in _OriginalText. Return, Tab and Escape move focus to the nearest focusable
 * ancestor, and Escape first restores the saved text. Losing focus clears IsInEditMode, and edit
 * mode is ignored while IsEditable is false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
namespace PropertyChannels.View
{
	/// <summary>
	/// Interaction logic for CT2EditableTextBlockUC.xaml
	/// </summary>
	public partial class CT2EditableTextBlockUC : UserControl
	{
		/// <summary>
		/// OnTextChanged pushes every change of Text into InternalText; both properties default to
		/// the same placeholder string.
		/// </summary>
		public static readonly DependencyProperty TextProperty =
			DependencyProperty.Register(
			  "Text",
			  typeof(string),
			  typeof(CT2EditableTextBlockUC),
			  new FrameworkPropertyMetadata("EditableTextBlock",
				  new PropertyChangedCallback(OnTextChanged)));

		/// <summary>
		/// Text saved on entering edit mode and put back by Escape.
		/// </summary>
		private string _OriginalText;
		public string Text
		{
			get
			{
				return (string)GetValue(TextProperty);
			}
			set
			{
				SetValue(TextProperty, value);
			}
		}

		private static void OnTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			CT2EditableTextBlockUC source = sender as CT2EditableTextBlockUC;
			if (source != null)
			{
				source.InternalText = (string)e.NewValue;
			}
		}

		public static readonly DependencyProperty InternalTextProperty =
			DependencyProperty.Register(
			  "InternalText",
			  typeof(string),
			  typeof(CT2EditableTextBlockUC),
			  new FrameworkPropertyMetadata("EditableTextBlock",
				  new PropertyChangedCallback(OnInternalTextChanged)));
		public string InternalText
		{
			get
			{
				return (string)GetValue(InternalTextProperty);
			}
			set
			{
				SetValue(InternalTextProperty, value);
			}
		}
		private static void OnInternalTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			var source = sender as CT2EditableTextBlockUC;
			if (source != null)
			{
				string strNewValue = (string)e.NewValue;
			}
		}

		public static readonly DependencyProperty IsEditableProperty =
			DependencyProperty.Register(
			  "IsEditable",
			  typeof(bool),
			  typeof(CT2EditableTextBlockUC),
			  new PropertyMetadata(true));

		public bool IsEditable
		{
			get
			{
				return (bool)GetValue(IsEditableProperty);
			}
			set
			{
				SetValue(IsEditableProperty, value);
			}
		}

		public static readonly DependencyProperty IsInEditModeProperty =
			DependencyProperty.Register(
			  "IsInEditMode",
			  typeof(bool),
			  typeof(CT2EditableTextBlockUC),
			  new FrameworkPropertyMetadata(false,
				new PropertyChangedCallback(OnIsInEditModeChange)));

		/// <summary>
		/// Reads as false whenever IsEditable is false, even if the stored value is true.
		/// </summary>
		public bool IsInEditMode
		{
			get
			{
				return IsEditable ? (bool)GetValue(IsInEditModeProperty) : false;
			}
			set
			{
				SetValue(IsInEditModeProperty, value);
			}
		}

		/// <summary>
		/// Acts only while IsEditable is true. A new value of true saves the current text for
		/// Escape. A new value of false moves focus to the first focusable ancestor, using the same
		/// walk as Defocused.
		/// </summary>
		private static void OnIsInEditModeChange(DependencyObject sender,
			DependencyPropertyChangedEventArgs e)
		{
			CT2EditableTextBlockUC source = sender as CT2EditableTextBlockUC;
			if (source != null)
			{
				bool newValue = (bool)e.NewValue;
				if (source.IsEditable)
				{
					if (newValue)
					{
						source._OriginalText = source.InternalText;
					}
					else
					{
                        FrameworkElement parent = (FrameworkElement)source.Parent;
                        while (parent != null && !parent.Focusable)
                        {
                            parent = (FrameworkElement)parent.Parent;
                        }
                        FocusManager.SetFocusedElement(
                            FocusManager.GetFocusScope(source), parent);
                    }
				}
			}
		}

		public static readonly DependencyProperty TextFormatProperty =
			DependencyProperty.Register(
			"TextFormat",
			typeof(string),
			typeof(CT2EditableTextBlockUC),
			new PropertyMetadata("{0}"));

		/// <summary>
		/// An empty string assigned through this setter becomes "{0}"; values set by SetValue or by
		/// a binding skip this check.
		/// </summary>
		public string TextFormat
		{
			get
			{
				return (string)GetValue(TextFormatProperty);
			}
			set
			{
				if (value == "")
				{
					value = "{0}";
				}
				SetValue(TextFormatProperty, value);
			}
		}

		public static readonly DependencyProperty FormattedTextProperty =
		DependencyProperty.Register(
		  "FormattedText",
		  typeof(string),
		  typeof(CT2EditableTextBlockUC),
		  new FrameworkPropertyMetadata("EditableTextBlock",
			  null));

		public string FormattedText
		{
			get
			{
				return (string)GetValue(FormattedTextProperty);
			}
			set
			{
				SetValue(FormattedTextProperty, value);
			}
		}

		public static readonly DependencyProperty TextBlockAlignmentProperty =
			DependencyProperty.Register(
				"TextBlockAlignment",
				typeof(TextAlignment),
				typeof(CT2EditableTextBlockUC),
				new FrameworkPropertyMetadata(TextAlignment.Left)
			);

		public TextAlignment TextBlockAlignment
		{
			get
			{
				return (TextAlignment)GetValue(TextBlockAlignmentProperty);
			}
			set
			{
				SetValue(TextBlockAlignmentProperty, value);
			}
		}

		/// <summary>
		/// Focusable lets a first click focus the control so that a second click can start editing;
		/// the null style hides the focus rectangle.
		/// </summary>
		public CT2EditableTextBlockUC()
		{
			this.InitializeComponent();

			this.Focusable = true;
			this.FocusVisualStyle = null;
		}

		/// <summary>
		/// Return keeps the typed text, and Escape restores the text saved on entry. Tab is left
		/// unhandled so that normal tab navigation still runs.
		/// </summary>
		private void TextBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			switch (e.Key)
			{
				case Key.Return:
					{
						Defocused();
						e.Handled = true;
						break;
					}
				case Key.Escape:
					{
						InternalText = _OriginalText;
						Defocused();
						e.Handled = true;
						break;
					}
				case Key.Tab:
					{
						Defocused();
						break;
					}
			}
		}

        /// <summary>
        /// Walks up the logical Parent chain to the first focusable element and makes it the
        /// focused element of this control's focus scope; if no ancestor is focusable, null is
        /// passed.
        /// </summary>
        private void Defocused()
        {
            FrameworkElement parent = (FrameworkElement)this.Parent;
            while (parent != null && !parent.Focusable)
            {
                parent = (FrameworkElement)parent.Parent;
            }
            FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), parent);
        }

        /// <summary>
        /// Focusing and selecting all the text means that typing replaces the whole text at once.
        /// </summary>
        private void TextBox_Loaded(object sender, RoutedEventArgs e)
		{
			TextBox tb = sender as TextBox;
			tb.Focus();
			tb.SelectAll();
		}

		/// <summary>
		/// Any loss of focus ends edit mode, whether it comes from a key or from a click elsewhere.
		/// </summary>
		private void TextBox_LostFocus(object sender, RoutedEventArgs e)
		{
			IsInEditMode = false;
		}

		private void TextBlock_Loaded(object sender, RoutedEventArgs e)
		{
		}

		/// <summary>
		/// For example, a first click on an unfocused control only focuses it, and a second click
		/// while it is focused sets IsInEditMode. Marking the event handled keeps the click from
		/// reaching the text block.
		/// </summary>
		private void TextBlock_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			if (this.IsFocused)
			{
				IsInEditMode = true;
			}
			else
			{
				this.Focus();
			}
			e.Handled = true;
		}
	}
}
