/*
 * Holds the view state of a truth-matrix grid: the cell selection, the nudged cell, row height,
 * header sizes, selection mode and a scroll-reset flag. Setting SelectedCells drives the matrix.
 * In one-to-many and many-to-many modes the selection goes to multi-crosspoint handling; in other
 * modes it runs a copy-and-paste cycle between successive selections. Setting NudgedItem forwards
 * attenuation changes for that cell. Header sizes are stored as GridLength and also exposed as
 * plain doubles, and both notifications are raised together.
 */
using Common;
using Common.Converters;
using Enumerations = Common.Enumerations;
using ModelDialogs.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ViewModelSupport;

namespace ModelDialogs.ViewModel
{
    public class ViewPortVM : ViewModelBase
    {
        #region Constructors

        public ViewPortVM(TruthMatrixVM matrixVM)
        {
            MatrixVM = matrixVM;

            // RowHeaderWidth and ColumnHeaderHeight read the Value of these pixel lengths, so they
            // start at 120 and 88.8.
            columnHeaderHeight = new GridLength(88.8, GridUnitType.Pixel);
            rowHeaderWidth = new GridLength(120, GridUnitType.Pixel);
        }

        #endregion

        #region Fields
        private List<IContent> selectedCells = new List<IContent>();
        private double itemHeight = 24;
        private IContent nudgedItem;
        private GridLength rowHeaderWidth;
        private GridLength columnHeaderHeight;
        private IContent copyBaseCell;
        private Enumerations.ECrosspointSelectionMode crosspointSelectionMode;
        private bool resetScroll;

        #endregion

        #region Properties

        public TruthMatrixVM MatrixVM { get;  }

        public List<IContent> SelectedCells
        {
            get => selectedCells;

            set
            {
                // This is a reference check. Reassigning the same list instance does nothing even
                // if its contents changed, so a new list is needed to trigger handling.
                if (selectedCells != value)
                {
                    selectedCells = value;

                    if (CellSelectionMode == Enumerations.ECrosspointSelectionMode.OneToMany || CellSelectionMode == Enumerations.ECrosspointSelectionMode.ManyToMany)
                    {
                        // Cells that are not TruthConfigVM become null entries in the list passed
                        // to the matrix.
                        MatrixVM.HandleMultiCrosspointManipulation(selectedCells.Select(x => x as TruthConfigVM).ToList());
                    }
                    else
                    {

                        // Copy and paste cycle: the first nonempty selection stores its first cell
                        // as the source. Each later nonempty selection pastes that source onto
                        // every selected cell, and an empty selection clears the source.
                        if (copyBaseCell == null)
                        {
                            if (value.Any()) { copyBaseCell = value.First(); }
                            
                        }
                        else if (value != null && value.Any())
                        {
                            // The source is not cleared after pasting, so later selections keep
                            // pasting from the same cell until an empty selection arrives.
                            MatrixVM.PasteCells(copyBaseCell as TruthConfigVM, value.Select(x => x as TruthConfigVM).ToList());
                        }
                        else
                        {
                            copyBaseCell = null;
                        }
                    }
                    RaisePropertyChanged(nameof(SelectedCells));
                }
            }
        }

        public IContent NudgedItem
        {
            get => nudgedItem;

            set
            {
                // Values that are not TruthConfigVM, including null, are ignored, so once set the
                // nudged item cannot be cleared through this setter.
                if (nudgedItem != value && value is TruthConfigVM)
                {
                    nudgedItem = value;
                    RaisePropertyChanged(nameof(NudgedItem));
                    if (nudgedItem != null) { MatrixVM.HandleAttenuationChanges(nudgedItem as TruthConfigVM); }
                }
            }
        }

        

        public double ItemHeight
        {
            get => itemHeight; set
            {
                if (itemHeight != value)
                {
                    itemHeight = value;
                    RaisePropertyChanged(nameof(ItemHeight));
                }
            }
        }

        public double RowHeaderWidth => RowHeaderGridWidth.Value;

        public double ColumnHeaderHeight => ColumnHeaderGridHeight.Value;

        public GridLength RowHeaderGridWidth { get => rowHeaderWidth; set { rowHeaderWidth = value; RaisePropertyChanged(nameof(RowHeaderGridWidth)); RaisePropertyChanged(nameof(RowHeaderWidth)); } }

        public GridLength ColumnHeaderGridHeight { get => columnHeaderHeight; set { columnHeaderHeight = value;  RaisePropertyChanged(nameof(ColumnHeaderGridHeight)); RaisePropertyChanged(nameof(ColumnHeaderHeight)); } }
        

        public Enumerations.ECrosspointSelectionMode CellSelectionMode
        {
            get => crosspointSelectionMode;

            set
            {
                crosspointSelectionMode = value;

                RaisePropertyChanged(nameof(CellSelectionMode));
            }
        }

        /// <summary>
        /// Converts between the enum and its description text so the view can bind the mode as a
        /// string.
        /// </summary>
        public string SelectedCellSelectionMode { get => CellSelectionMode.GetDescription(); set => CellSelectionMode = value.GetValueFromDescription<Enumerations.ECrosspointSelectionMode>(); }
        
        /// <summary>
        /// Supplies the description strings offered as choices; setting SelectedCellSelectionMode
        /// maps a chosen string back to the enum.
        /// </summary>
        public static List<string> SelectedCellSelectionModeList => typeof(Enumerations.ECrosspointSelectionMode).GetEnumDescriptions();

        /// <summary>
        /// Raises a change on every set, even when the value is unchanged.
        /// </summary>
        public bool ResetScroll { get => resetScroll; set { resetScroll = value; RaisePropertyChanged(nameof(ResetScroll)); } }
        
        #endregion
    }
}
