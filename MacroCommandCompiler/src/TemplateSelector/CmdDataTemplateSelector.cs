using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using MacroCommandCompiler.CommandComponents;
using MacroCommandCompiler.ViewModel;

namespace MacroCommandCompiler.TemplateSelector
{
    /// <summary>
    /// This DataTemplateSelector object is used to select the WPF DataTemplate that will be used to create 
	/// the UI element that will display and allow editing of a command property.
    /// </summary>
    /// <remarks>
    /// Based on the type of value that we will be interacting with, this class will be called to determine
	/// which XAML resource should be used to create the UI element. The actual logic that is used to make
	/// this selection is found in the overriden SelectTemplate method.
    /// </remarks>
    public class CmdDataTemplateSelector : DataTemplateSelector
    {
        public CmdDataTemplateSelector()
        {
        }

        /// <summary>
        /// The default template to use if no matching templates are found.
        /// </summary>
        public DataTemplate DefaultDataTemplate { get; set; }

        /// <summary>
        /// Used when the command property value is a byte, which typically will
        /// cause a combo box grid to be presneted. 
        /// </summary>
        public DataTemplate ByteDataTemplate { get; set; }

        /// <summary>
        /// Used when the command property value is a boolean, which typically will
        /// cause a radio button pair to be presneted. 
        /// </summary>
        public DataTemplate BooleanDataTemplate { get; set; }


        /// <summary>
        /// Used when the command property value is an enumeration (or value based on it), 
        /// which typically will cause a combo box to be presneted. 
        /// </summary>
        public DataTemplate EnumDataTemplate { get; set; }

        /// <summary>
        /// Used when the target property value is represented by a CmdComposite, which is a list
		/// of string values (index -> string value).  In this case the value selected is one 
		/// of the string values in the list, which typically will cause a combo box to be presneted. 
        /// </summary>
        public DataTemplate StringListDataTemplate { get; set; }

        /// <summary>
        /// Used when the command property value is an integer (or value based on it), 
        /// which typically will cause a numeric spin control to be presneted. 
        /// </summary>
        public DataTemplate IntegerDataTemplate { get; set; }

        /// <summary>
        /// Used when the command property value is a float (or value based on it), 
        /// which typically will cause a numeric spin control to be presneted. 
        /// </summary>
        public DataTemplate FloatDataTemplate { get; set; }

        /// <summary>
        /// Used when the command property value is a MessageLeaf, which typically will
        /// cause a large text box to be presneted. The difference between a regular
        /// value and a message value is that a MessageLeaf will not be gathered from
        /// a WPF control, but will instead be set ahead of time (i.e., it is a read-only value).
        /// </summary>
        public DataTemplate MessageDataTemplate { get; set; }

        /// <summary>
        /// Returns the DataTemplate that should be used to display the property value based on
        /// the type of the item parameter that is passed in.
        /// </summary>

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The type that drives the choice is the type of the value being edited, not of the
            // wrapper holding it.
            Type valueType = null;

            // Items implementing ISetPropertyValue report the type of the value they hold; any
            // other item is matched on its own runtime type.
            ISetPropertyValue valueStore = item as ISetPropertyValue;

			if (valueStore != null)
			{
				valueType = valueStore.ValueType;
			}
			else
			{
				// A null item would throw here, so the binding must always supply an item.
				valueType = item.GetType();
			}

            // Enum types and EnumerationValueLeaf are tested first, so an enum never falls through
            // to the integer template even though it has an integral underlying type.
            if (valueType.IsEnum || valueType == typeof(EnumerationValueLeaf))
			{
                return EnumDataTemplate;
			}
			else if (valueType == typeof(System.Boolean))
			{
                return BooleanDataTemplate;
			}
			else if (valueType == typeof(System.String) ||
					valueType == typeof(CmdComposite) ||
					valueType == typeof(ObjectLeaf) ||
					valueType == typeof(GroupLeaf) ||
					valueType == typeof(AudioConfigLeaf) ||
					valueType == typeof(CmdMultiSelectData) || 
                    valueType == typeof(IdLeaf))
			{
                // Strings and every leaf type naming something from a list share the list
                // template, so a new leaf type of that kind must be added to this group.
                return StringListDataTemplate;
			}
			else if (valueType == typeof(System.UInt32) ||
					valueType == typeof(System.Int32) ||
					valueType == typeof(System.UInt16) ||
					valueType == typeof(System.Int16) ||
					valueType == typeof(System.Byte) ||
					valueType == typeof(System.SByte))
			{
                // Only these six integer types use the spin template; Int64 and UInt64 are not
                // listed and fall through to the default template.
                return IntegerDataTemplate;
			}
			else if (valueType == typeof(System.Double) ||
					valueType == typeof(System.Single) ||
					valueType == typeof(System.Decimal))
			{
                return FloatDataTemplate;
			}
			else if (valueType == typeof(ValueLeaf))
            {
                // ValueLeaf gets the default template explicitly, which gives the same result as
                // falling through to the end.
                return DefaultDataTemplate;
            }
            else if (valueType == typeof(MessageLeaf))
			{
				// MessageLeaf values are set ahead of time rather than read from a control, so
				// they get their own template.
				return MessageDataTemplate;
			}

			// Any type not matched above, including a template property left unset in XAML, ends
			// up here or returns null, which leaves the item without a template.
			return DefaultDataTemplate;
        }
    }
}
