/*
 * Holds three static routed UI commands, Edit, Cancel and Commit, so every binding that uses one
 * of them refers to the same instance.
 */
using System.Windows.Input;

namespace Common.Extensions
{
    public static class TransactionCommands
    {
        public static RoutedUICommand Edit = new RoutedUICommand("Edit", "Edit", typeof(TransactionCommands));
        public static RoutedUICommand Cancel = new RoutedUICommand("Cancel", "Cancel", typeof(TransactionCommands));
        public static RoutedUICommand Commit = new RoutedUICommand("Commit", "Commit", typeof(TransactionCommands));
    }
}
