using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Common
{
    /// <summary>
    /// A view model whose property-change notifications can be held back while a batch of changes
    /// runs (PerformAndCommitUIUpdates) and are then raised once each, so a bound view updates
    /// once rather than for every intermediate state.
    /// </summary>
    public abstract class ViewModelWithUIUpdateSupress : INotifyPropertyChanged, IDisposable
    {
        private readonly List<string> _heldBackProperties = new List<string>();
        private int _batchDepth;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (_batchDepth > 0)
            {
                if (!_heldBackProperties.Contains(propertyName))
                    _heldBackProperties.Add(propertyName);
                return;
            }

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Runs the updates with notifications held back, then raises each changed property once
        /// (also when the updates throw). Nested batches commit with the outermost.
        /// </summary>
        protected void PerformAndCommitUIUpdates(Action updates)
        {
            _batchDepth++;
            try
            {
                updates();
            }
            finally
            {
                if (--_batchDepth == 0)
                {
                    string[] changed = _heldBackProperties.ToArray();
                    _heldBackProperties.Clear();
                    foreach (string propertyName in changed)
                        RaisePropertyChanged(propertyName);
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
