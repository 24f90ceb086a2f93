/*
 * Computes and draws the combined magnitude and phase response of one channel's filter chain on a
 * logarithmic frequency graph. The constructor wraps each CFilter of the channel in a FilterVM and
 * gives it its own 3×4 coefficient matrix. UpdateMatrix dispatches on the filter type and fills
 * that matrix with second- or first-order section coefficients, worked out from frequency, gain,
 * bandwidth, slope and sub-type. FilterPath and PhasePath are built lazily: for each pixel column
 * the graph supplies a frequency, ComplexGain evaluates every enabled filter there, and the
 * product becomes a dB or scaled-phase point. A parameter, graph or visibility change sets the
 * cached geometry to null, and the change notification that follows makes bound views read the
 * geometry again, which rebuilds it.
 */
namespace PropertyChannels.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Media;
    using PropertyChannels.Helpers;
    using PropertyChannels.Interfaces;
    using RmrProtocol_V10;
    using RoomRWrappers.Enumerations;
    using ViewModelSupport;
    using EEditMode = RoomRWrappers.Interfaces.EEditMode;

    /// <summary>
    /// Derives from ViewModelBase and relies on its RaisePropertyChanged for all notifications and
    /// on its Dispose(bool) for teardown. The IsSelected flag drives the curve's thickness, colour
    /// and stacking order.
    /// </summary>
    public class FilterGroupVM : ViewModelBase
    {
        #region private fields

        /// <summary>
        /// Supplies the pixel-to-frequency mapping (GetFrequency), the value-to-Y mapping (GetY)
        /// and the chart size. Any PropertyChanged event it raises invalidates both cached curves.
        /// </summary>
        private LogGraphVM _graph;
        /// <summary>
        /// Coefficient table per FilterVM. Row 0 is the constant term, row 1 the term ComplexGain
        /// multiplies by cos ω / sin ω, and row 2 the term multiplied by cos 2ω / sin 2ω. Even
        /// columns hold numerators and odd columns denominators, so columns 0–1 form the first
        /// section and columns 2–3 the second. ComplexGain reads columns 2–3 only for crossover
        /// types.
        /// </summary>
        private Dictionary<FilterVM, FilterMatrix> Matrices;
        /// <summary>
        /// The channel whose Filters seed the FilterVMs. ToString reads its name when it also
        /// implements IRChannel.
        /// </summary>
        internal RmrProtocol_V10.IHaveRFilters _refChannel;
        /// <summary>
        /// ComplexGain and UpdateCDHornMatrix divide by this rate. Omega and UpdatePEQMatrix write
        /// the literal 48000 instead, so the curve's frequency scale and the coefficients agree
        /// only while the two values match.
        /// </summary>
        private const double SampleRate = 48000;
        /// <summary>
        /// Used only by UpdateCDHornMatrix, which divides it by SampleRate in its wB term at the
        /// point where UpdatePEQMatrix divides the filter frequency.
        /// </summary>
        private const double CDHornSampleRate = 23000;
        private readonly IPropertyBase _propertyBase;
        private ObservableCollection<FilterVM> _filters;
        /// <summary>
        /// Cached magnitude geometry. Null means FilterPath rebuilds it on the next read while the
        /// curve is visible. Read and written only under FilterPathLock.
        /// </summary>
        private PathGeometry path;
        /// <summary>
        /// Cached phase geometry, with the same null-means-rebuild rule as path. Guarded by
        /// PhasePathLock.
        /// </summary>
        private PathGeometry _phasePath;
        private FilterVM _selectedFilter;
        private bool _isSelected;
        /// <summary>
        /// Starts hidden, so no phase geometry is computed until something sets PhasePathVisibility
        /// to Visible.
        /// </summary>
        private Visibility _phasePathVisibility = Visibility.Hidden;
        /// <summary>
        /// Serialises the lazy build and the reset of path. A reset waits for a build in progress,
        /// and two readers cannot build at the same time.
        /// </summary>
        private object FilterPathLock = new object();
        private object PhasePathLock = new object();
        /// <summary>
        /// Left at its default, which for the WPF Visibility enum is Visible. The magnitude curve
        /// can therefore be built from the start, unlike the phase curve.
        /// </summary>
        private Visibility _filterPathVisibility;
        #endregion

        #region public methods

        /// <summary>
        /// Creates one FilterVM per CFilter, in the channel's order, and fills each filter's matrix
        /// immediately. It then selects the first filter if there is one. isAutoSync and editMode
        /// are only passed on to each FilterVM. The graph subscription made here is removed again
        /// in Dispose.
        /// </summary>
        public FilterGroupVM(IPropertyBase propertyBase, IHaveRFilters refChannel, LogGraphVM graph, bool isAutoSync, EEditMode editMode)
        {
            _propertyBase = propertyBase;
            _graph = graph;
            _graph.PropertyChanged += this.graph_PropertyChanged;
            _refChannel = refChannel;
            _filters = new ObservableCollection<FilterVM>();
            Matrices = new Dictionary<FilterVM, FilterMatrix>();


            foreach (CFilter filter in refChannel.Filters)
            {
                FilterVM filterVM = new FilterVM(this, filter, _graph, isAutoSync, editMode);
                _filters.Add(filterVM);
                filterVM.PropertyChanged += this.filterVM_PropertyChanged;


                // The matrix must be in Matrices before UpdateMatrix runs, because every
                // Update*Matrix method writes through Matrices[filterVM] and the dictionary
                // indexer throws KeyNotFoundException for a missing key.
                Matrices.Add(filterVM, new FilterMatrix(3, 4));
                UpdateMatrix(filterVM);
            }

            // For a channel with no filters nothing is selected, and SelectedFilter stays null.
            if (Filters.Count > 0)
                SelectedFilter = Filters[0];

            // Going through the setter rather than the field also resets PhasePath to null and
            // raises both the visibility and the PhasePath notifications.
            PhasePathVisibility = Visibility.Hidden;
        }


        /// <summary>
        /// Calls the base first. It then detaches its handlers from the channel's CFilter nodes,
        /// the graph and each FilterVM, and disposes the FilterVMs, so the graph's event no longer
        /// reaches this object afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            foreach (CFilter filter in _refChannel.Filters)
            {
                filter.PropertyChanged -= node_PropertyChanged;
            }

            _graph.PropertyChanged -= this.graph_PropertyChanged;

            // Each FilterVM is unsubscribed before it is disposed. The _filters collection itself
            // keeps its entries.
            foreach (FilterVM filterVM in _filters)
            {
                filterVM.PropertyChanged -= this.filterVM_PropertyChanged;
                filterVM.Dispose();
            }
        }


        #endregion

        #region private methods

        /// <summary>
        /// Routes FilterVM notifications. Edits to frequency, bandwidth, enable, gain, type, slope
        /// or sub-type recompute that filter's coefficients and drop both cached curves. Selection
        /// requests move SelectedFilter. Any other property name is ignored.
        /// </summary>
        private void filterVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Frequency":
                case "Bandwidth":
                case "Enable":
                case "FilterGain":
                case "FilterType":
                case "FilterSlope":
                case "FilterSubType":
                    {
                        // The matrix is refreshed before the paths are cleared. Clearing raises
                        // notifications, and a listener that re-reads FilterPath straight away
                        // would otherwise draw with the old coefficients.
                        UpdateMatrix((FilterVM)sender);
                        FilterPath = null;
                        PhasePath = null;

                        break;
                    }
                case "NodeSelected":
                    SelectedFilter = (FilterVM)sender;
                    break;
                case "MakeSameOnFilter":
                    SelectedFilter = (FilterVM)sender;
                    // IndexOf gives the sender's position in Filters, or -1 if it is absent. That
                    // number is raised as a property name, for example "2" for the third filter.
                    // No matrix is recomputed on this branch.
                    int index = this.Filters.IndexOf((FilterVM)sender);

                    base.RaisePropertyChanged(index.ToString());
                    FilterPath = null;
                    PhasePath = null;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Any graph property change re-raises ClippingRect and clears both curves, because the
        /// chart size, GetFrequency and GetY all come from the graph.
        /// </summary>
        private void graph_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.RaisePropertyChanged("ClippingRect");
            FilterPath = null;
            PhasePath = null;
        }


        /// <summary>
        /// Handler for CFilter node changes. On the same seven property names it clears both curves
        /// but, unlike filterVM_PropertyChanged, leaves the matrices untouched.
        /// </summary>
        private void node_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Frequency":
                case "Bandwidth":
                case "Enable":
                case "FilterGain":
                case "FilterType":
                case "FilterSlope":
                case "FilterSubType":
                    FilterPath = null;
                    PhasePath = null;
                    break;
            }
        }


        /// <summary>
        /// Evaluates one filter at a frequency in Hz as numerator divided by denominator, with ω =
        /// 2π·f/48000. The numerator is b0 + b1·e^{jω} + b2·e^{j2ω} and the denominator is 1 +
        /// a1·e^{jω} + a2·e^{j2ω}, both taken from the matrix columns. Crossover types have two
        /// sections whose results are multiplied; every other type uses columns 0 and 1 only.
        /// </summary>
        private Complex ComplexGain(double frequency, FilterVM filterVM)
        {
            Complex zero = new Complex(0, 0);
            Complex numerator = new Complex(0, 0);
            Complex denominator = new Complex(0, 0);
            Complex result = new Complex(0, 0);
            // Holds the result of each section. Index 1 is written only in the two-section case.
            Complex[] firstGain = { new Complex(0, 0), new Complex(0, 0) };

            // For positive input, raising 10 to the base-10 log gives the frequency back, so z is
            // the frequency as a fraction of 48000. For example, 12000 Hz gives z = 0.25 and ω =
            // π/2, where cos ω = 0, cos 2ω = −1, sin ω = 1 and sin 2ω = 0. The numerator then
            // becomes b0 − b2 + j·b1.
            double z = Math.Pow(10, Math.Log10(frequency)) / SampleRate;
            double cosOmega = Math.Cos(2.0 * Math.PI * z);
            double cosOmega2 = Math.Cos(4.0 * Math.PI * z);
            double sinOmega = Math.Sin(2.0 * Math.PI * z);
            double sinOmega2 = Math.Sin(4.0 * Math.PI * z);
            int numStages = 0;

            // Only the three crossover types use the second section in columns 2 and 3. numStages
            // is the index of the last section evaluated.
            if ((filterVM.FilterType == EFilterType.BesselCrossover) ||
                (filterVM.FilterType == EFilterType.ButterworthCrossover) ||
                (filterVM.FilterType == EFilterType.LinkwitzRileyCrossover))
            {
                numStages = 1;
            }
            else
            {
                numStages = 0;
            }
            for (int i = 0; i <= numStages; i++)
            {
                // The numerator and denominator are rebuilt from scratch for each section. zero
                // only carries the imaginary part that is added in.
                numerator.im = 0;
                numerator.re = Matrices[filterVM][0, i * 2] + Matrices[filterVM][1, i * 2] * cosOmega + Matrices[filterVM][2, i * 2] * cosOmega2;

                zero.im = Matrices[filterVM][1, i * 2] * sinOmega + Matrices[filterVM][2, i * 2] * sinOmega2;
                zero.re = 0;
                numerator = numerator + zero;


                denominator.im = 0;
                // The denominator's constant term is the literal 1, not row 0 of the odd column.
                // The setters here leave that entry at 1, for example (1 + alpha) * nc = 1.
                denominator.re = 1 + Matrices[filterVM][1, (i * 2) + 1] * cosOmega + Matrices[filterVM][2, (i * 2) + 1] * cosOmega2;

                zero.im = Matrices[filterVM][1, (i * 2) + 1] * sinOmega + Matrices[filterVM][2, (i * 2) + 1] * sinOmega2;
                denominator = denominator + zero;
                firstGain[i] = numerator / denominator;
            }
            // For a 12 dB crossover the second section is b = (1,0,0), a = (1,0,0). firstGain[1]
            // is then 1, and the product equals the first section.
            if (numStages == 1)
            {
                return (firstGain[0] * firstGain[1]);
            }
            else
            {
                return (firstGain[0]);
            }

        }


        /// <summary>
        /// Returns the angle of C in radians within [0, 2π). Values on an axis are handled
        /// directly; for example, a purely negative imaginary value gives 3π/2. Any other value
        /// takes ESBArcTan's result, which is negative only when the imaginary part is negative and
        /// then gets 2π added. For C = 1 − j, Atan2 gives −π/4, which becomes 7π/4.
        /// </summary>
        private double ComplexAmp(Complex C)
        {
            double phase = 0;
            if (C.re == 0)
            {
                if (C.im > 0)
                    phase = Math.PI / 2.0;
                else if (C.im < 0)
                    phase = 3.0 * Math.PI / 2.0;
                else
                    phase = 0;
            }
            else if (C.im == 0)
            {
                if (C.re > 0)
                    phase = 0;
                else
                    phase = Math.PI;
            }

            else
            {
                phase = ESBArcTan(C.re, C.im);
                if (phase < 0)
                {
                    if (C.im < 0)
                        phase += 2.0 * Math.PI;
                    else
                        phase += Math.PI;
                }
                else
                {
                    if (C.im < 0)
                        phase += Math.PI;
                    else
                    {
                        phase += 0;
                    }
                }
            }

            return phase;

        }

        /// <summary>
        /// Arctangent with its arguments in (x, y) order. Exact zeros on either axis get fixed
        /// angles (0, ±π/2, 0 or π), and both zero gives 0. Every other pair goes to Math.Atan2(y,
        /// x), whose range is −π to π.
        /// </summary>
        private double ESBArcTan(double x, double y)
        {
            double ret;

            if (FloatIsZero(x))
            {
                if (FloatIsZero(y))
                {
                    ret = 0;
                }
                else if (y > 0)
                {
                    ret = Math.PI / 2.0;
                }
                else
                {
                    ret = -Math.PI / 2.0;
                }
            }
            else
            {
                if (FloatIsZero(y))
                {
                    if (x > 0)
                    {
                        ret = 0;
                    }
                    else
                    {
                        ret = Math.PI;
                    }
                }
                else
                {
                    ret = Math.Atan2(y, x);
                }
            }

            return ret;
        }

        /// <summary>
        /// double.Epsilon is the smallest positive double, so Math.Abs(x) &lt; double.Epsilon holds
        /// only for positive or negative zero. This is an exact zero test, not a tolerance, and NaN
        /// fails it.
        /// </summary>
        private bool FloatIsZero(double x)
        {
            return Math.Abs(x) < double.Epsilon;
        }

        /// <summary>
        /// Logarithm whose base is e written as a literal, i.e. the natural log. Ln(2.0) ≈
        /// 0.693147, the factor used by BandwidthToQ and QToBandwidth.
        /// </summary>
        private double Ln(double x)
        {
            return Math.Log(x, 2.718281828459045);
        }
        /// <summary>
        /// Inverse hyperbolic sine computed as ln(x + √(x² + 1)). For example, ArcSinh(0.35355) ≈
        /// 0.34657.
        /// </summary>
        private double ArcSinh(double x)
        {
            return Ln(x + (Math.Sqrt(x * x + 1)));
        }

        private double Square(double x)
        {
            return x * x;
        }

        /// <summary>
        /// Converts a bandwidth to Q as 1 / (2·sinh(ln 2 / 2 · BW)). A bandwidth of 1 gives
        /// sinh(0.34657) ≈ 0.35355 and Q ≈ 1.414. A bandwidth of 0 makes the divisor 0 and yields
        /// positive infinity, which then makes Alpha 0.
        /// </summary>
        public double BandwidthToQ(double bandwidth)
        {
            return 1.0 / (2.0 * Math.Sinh(Ln(2.0) / 2.0 * bandwidth));
        }

        /// <summary>
        /// Inverse of BandwidthToQ: 2·asinh(1/(2Q)) / ln 2. Q = 1.414 gives asinh(0.35355) ≈
        /// 0.34657 and so a bandwidth of 1.0.
        /// </summary>
        public double QToBandwidth(double q)
        {
            return 2.0 * ArcSinh(1.0 / (2.0 * q)) * (1 / Ln(2));
        }


        /// <summary>
        /// Angular frequency of a node at 48000 samples per second, 2π·f/48000. For example, 1000
        /// Hz gives 0.1309 rad. CDHorn nodes ignore their frequency here and get a fixed angle.
        /// </summary>
        private double Omega(CFilter filter)
        {
            if (filter.FilterType == (int)EFilterType.CDHorn)
            {
                return 3.0106929596902186;
            }
            else
            {
                return (2.0 * Math.PI * ((double)filter.Frequency / 48000));
            }
        }
        /// <summary>
        /// sin(ω0)/(2Q), the damping term shared by the second-order setters. With Q = √2/2 ≈
        /// 0.7071 at 1000 Hz it is 0.1305 / 1.4142 ≈ 0.0923.
        /// </summary>
        private double Alpha(double q, CFilter filter)
        {
            return ((Math.Sin(Omega(filter)) / (2.0 * q)));
        }

        /// <summary>
        /// Linear amplitude 10^(dB/20) of the node's gain; for example, 6 dB gives 1.995. For
        /// CDHorn the stored gain is replaced by −19.827·log10(f) + 84.535, so 1000 Hz gives about
        /// 25.05 dB and a factor near 17.9.
        /// </summary>
        private double dBToL(CFilter filter)
        {
            double gain = (double)filter.FilterGain;
            if (filter.FilterType == (int)EFilterType.CDHorn)
            {
                gain = ((-19.827 * Math.Log10((double)filter.Frequency)) + 84.535);
            }
            return (Math.Pow(10.0, gain / 20.0));
        }


        /// <summary>
        /// Square root of the linear gain, i.e. 10^(dB/40): about 1.4125 at 6 dB and 1 at 0 dB.
        /// Unlike dBToL it has no CDHorn branch.
        /// </summary>
        private double GetA(CFilter filter)
        {
            return (Math.Sqrt(Math.Pow(10, (double)filter.FilterGain / 20.0)));
        }

        /// <summary>
        /// (A² + 1) − (A − 1)² reduces to 2A, so the result is √(2A): 1.414 at 0 dB and about 1.681
        /// at 6 dB.
        /// </summary>
        private double Beta(CFilter filter)
        {
            double A = GetA(filter);
            return (Math.Sqrt(((Square(A) + 1.0) / 1.0) - (Square(A - 1.0))));
        }

        #endregion

        #region private methods
        #region matrixes
        /// <summary>
        /// Second-order all-pass at a fixed Q of √2/2. The numerator (1−α, −2cos ω0, 1+α)·nc is the
        /// denominator (1+α, −2cos ω0, 1−α)·nc reversed, so in ComplexGain the magnitude stays 1
        /// and only the phase changes. Bandwidth and gain are not read.
        /// </summary>
        private void UpdateAllPassMatrix(FilterVM filterVM)
        {
            double resQ = Math.Sqrt(2.0) / 2.0;
            double alpha = Alpha(resQ, filterVM.Node);
            double cosOmega = Math.Cos(Omega(filterVM.Node));
            double nc = 1.0 / (1.0 + alpha);

            Matrices[filterVM][0, 0] = (1.0 - alpha) * nc;
            Matrices[filterVM][1, 0] = -2.0 * cosOmega * nc;
            Matrices[filterVM][2, 0] = (1.0 + alpha) * nc;

            Matrices[filterVM][0, 1] = (1.0 + alpha) * nc;
            Matrices[filterVM][1, 1] = -2.0 * cosOmega * nc;
            Matrices[filterVM][2, 1] = (1.0 - alpha) * nc;

        }
        /// <summary>
        /// Second-order low-pass at Q √2/2, scaled by nc = 1/(1+α) so that a0 = 1. At ω = 0 the
        /// numerator sum 2(1−cos ω0)·nc equals the denominator sum 1 − 2cos ω0·nc + (1−α)·nc, so
        /// the gain there is 1. At 1000 Hz, b0 = b2 ≈ 0.00392.
        /// </summary>
        private void UpdateLowPassMatrix(FilterVM filterVM)
        {
            double resQ = Math.Sqrt(2.0) / 2.0;
            double alpha = Alpha(resQ, filterVM.Node);
            double cosOmega = Math.Cos(Omega(filterVM.Node));
            double nc = 1.0 / (1.0 + alpha);

            Matrices[filterVM][0, 0] = ((1.0 - cosOmega) / 2.0) * nc;
            Matrices[filterVM][1, 0] = (1.0 - cosOmega) * nc;
            Matrices[filterVM][2, 0] = ((1.0 - cosOmega) / 2.0) * nc;

            Matrices[filterVM][0, 1] = (1.0 + alpha) * nc;
            Matrices[filterVM][1, 1] = -2.0 * cosOmega * nc;
            Matrices[filterVM][2, 1] = (1.0 - alpha) * nc;

        }
        /// <summary>
        /// Uses the low-pass denominator with the numerator (1+cos ω0)/2, −(1+cos ω0), (1+cos
        /// ω0)/2, all scaled by nc. These terms sum to zero, so at ω = 0 the gain is 0.
        /// </summary>
        private void UpdateHighPassMatrix(FilterVM filterVM)
        {
            double resQ = Math.Sqrt(2.0) / 2.0;
            double alpha = Alpha(resQ, filterVM.Node);
            double cosOmega = Math.Cos(Omega(filterVM.Node));
            double nc = 1.0 / (1.0 + alpha);

            Matrices[filterVM][0, 0] = ((1.0 + cosOmega) / 2.0) * nc;
            Matrices[filterVM][1, 0] = -(1.0 + cosOmega) * nc;
            Matrices[filterVM][2, 0] = ((1.0 + cosOmega) / 2.0) * nc;

            Matrices[filterVM][0, 1] = (1.0 + alpha) * nc;
            Matrices[filterVM][1, 1] = -2.0 * cosOmega * nc;
            Matrices[filterVM][2, 1] = (1.0 - alpha) * nc;
        }
        /// <summary>
        /// Peaking section built from the node's linear gain gL, a band-edge gain gB, a width term
        /// wB, and gS derived from all three. With gS = 0 both halves become (1, −2cos ω0, 1) and
        /// the section passes everything unchanged.
        /// </summary>
        private void UpdatePEQMatrix(FilterVM filterVM)
        {
            double gL = dBToL(filterVM.Node);
            double cosOmega = Math.Cos(Omega(filterVM.Node));
            double gB = 0, gS = 0, wB = 0;


            // gB is chosen by gain range. For gL from 0.5 up to (but not including) 2, gB² = (1 +
            // gL²)/2, which makes (gB² − 1)/(gL² − gB²) exactly 1, so gS = wB. From 2 upwards gB =
            // gL/√2, and below 0.5 gB = √2·gL.
            if (gL > 1)
            {
                if (gL < 2)
                {
                    gB = Math.Sqrt((1 + Math.Pow(gL, 2)) / 2);
                }
                else
                {
                    gB = Math.Sqrt((Math.Pow(gL, 2)) / 2);
                }
            }
            else
            {
                if (gL < 0.5)
                {
                    gB = Math.Sqrt(2 * Math.Pow(gL, 2));
                }
                else
                {
                    gB = Math.Sqrt((1 + Math.Pow(gL, 2)) / 2);
                }
            }

            double BW;

            BW = (double)filterVM.Bandwidth;

            // wB depends on the ratio f/(48000·Q). Above 0.10 a sine-based form is used; otherwise
            // wB = tan(π·f/(48000·Q)). With Q ≈ 1.414, 1000 Hz gives a ratio of 0.0147 and wB ≈
            // 0.0463. At 10000 Hz the ratio is 0.147, so wB ≈ 0.5303·sin(0.9163) ≈ 0.421.
            if (((double)filterVM.Frequency / (48000 * BandwidthToQ(BW))) > 0.10)
            {
                wB = 3.0 / 2.0 / (2.0 * BandwidthToQ(BW)) * Math.Sin(2.0 * Math.PI * (double)filterVM.Frequency * 0.7 / 48000);
            }
            else
            {
                wB = Math.Tan(Math.PI * (double)filterVM.Frequency / (48000 * BandwidthToQ(BW)));
            }

            // At 0 dB, gL = 1 and gB = 1, so both gB² − 1 and gL² − gB² are 0 and the square root
            // would be taken of 0/0. gS is set to 0 instead.
            if (filterVM.FilterGain == 0)
            {
                gS = 0;
            }
            else
            {
                gS = (Math.Sqrt((Math.Pow(gB, 2) - 1) / (Math.Pow(gL, 2) - Math.Pow(gB, 2))) * wB);
            }

            // Every coefficient is divided by 1 + gS except a0, which is stored directly as 1.
            Matrices[filterVM][0, 0] = ((1 + gL * gS) / (1 + gS));
            Matrices[filterVM][1, 0] = -2 * (cosOmega / (1 + gS));
            Matrices[filterVM][2, 0] = ((1 - gL * gS) / (1 + gS));

            Matrices[filterVM][0, 1] = 1;
            Matrices[filterVM][1, 1] = -2 * (cosOmega / (1 + gS));
            Matrices[filterVM][2, 1] = ((1 - gS) / (1 + gS));

        }
        /// <summary>
        /// Shelving section built from A = 10^(dB/40) and β = √(2A), scaled by nc so that a0 = 1.
        /// At 0 dB, A = 1 and β = √2, and each numerator entry equals its denominator entry (b1 =
        /// a1 = −4cos ω0·nc), so the section passes everything unchanged.
        /// </summary>
        private void UpdateHighShelvingMatrix(FilterVM filterVM)
        {
            double A = GetA(filterVM.Node);
            double cosOmega = Math.Cos(Omega(filterVM.Node));
            double beta = Beta(filterVM.Node);
            double sinOmega = Math.Sin(Omega(filterVM.Node));
            double nc = 1.0 / (A + 1.0 - (A - 1.0) * cosOmega + beta * sinOmega);

            Matrices[filterVM][0, 0] = A * (A + 1.0 + (A - 1.0) * cosOmega + beta * sinOmega) * nc;
            Matrices[filterVM][1, 0] = -2.0 * A * ((A - 1.0) + (A + 1.0) * cosOmega) * nc;
            Matrices[filterVM][2, 0] = A * ((A + 1.0) + (A - 1.0) * cosOmega - beta * sinOmega) * nc;

            Matrices[filterVM][0, 1] = (A + 1.0 - (A - 1.0) * cosOmega + beta * sinOmega) * nc;
            Matrices[filterVM][1, 1] = 2.0 * ((A - 1.0) - (A + 1.0) * cosOmega) * nc;
            Matrices[filterVM][2, 1] = (A + 1.0 - (A - 1.0) * cosOmega - beta * sinOmega) * nc;

        }
        /// <summary>
        /// Uses the same terms as the high shelf with the signs of the (A − 1)·cos ω0 parts
        /// swapped. At ω = 0 the numerator sums to 4A²(1 − cos ω0)·nc and the denominator to 4(1 −
        /// cos ω0)·nc. The low-frequency gain is therefore A², which is the stored dB gain.
        /// </summary>
        private void UpdateLowShelvingMatrix(FilterVM filterVM)
        {
            double A = GetA(filterVM.Node);
            double cosOmega = Math.Cos(Omega(filterVM.Node));
            double beta = Beta(filterVM.Node);
            double sinOmega = Math.Sin(Omega(filterVM.Node));
            double nc = 1.0 / (A + 1.0 + (A - 1.0) * cosOmega + beta * sinOmega);

            Matrices[filterVM][0, 0] = A * (A + 1.0 - (A - 1.0) * cosOmega + beta * sinOmega) * nc;
            Matrices[filterVM][1, 0] = 2.0 * A * ((A - 1.0) - (A + 1.0) * cosOmega) * nc;
            Matrices[filterVM][2, 0] = A * (A + 1.0 - (A - 1.0) * cosOmega - beta * sinOmega) * nc;

            Matrices[filterVM][0, 1] = (A + 1.0 + (A - 1.0) * cosOmega + beta * sinOmega) * nc;
            Matrices[filterVM][1, 1] = -2.0 * ((A - 1.0) + (A + 1.0) * cosOmega) * nc;
            Matrices[filterVM][2, 1] = (A + 1.0 + (A - 1.0) * cosOmega - beta * sinOmega) * nc;

        }
        /// <summary>
        /// Fills both sections of a Butterworth crossover according to slope and sub-type. 12 dB
        /// uses one second-order section at Q √2/2 followed by a unity section. 18 dB uses a
        /// second-order section at Q 1 followed by a first-order section. 24 dB uses two
        /// second-order sections with different Q. Any other slope or sub-type leaves the matrix as
        /// it was.
        /// </summary>
        private void UpdateButterworthMatrix(FilterVM filterVM)
        {
            double cosOmega = Math.Cos(Omega(filterVM.Node));
            // √2 / 2.6131259298 ≈ 0.5412, passed as Q for the second section in the 24 dB branch.
            // It is computed for every slope but read only there.
            double valueRoot = Math.Sqrt(2.0) / 2.6131259298;
            double alpha = 0, nc = 0;
            if (filterVM.FilterSlope == ENode_Slope.dB12)
            {
                alpha = Alpha(Math.Sqrt(2.0) / 2.0, filterVM.Node);
                nc = 1.0 / (1.0 + alpha);
                if (filterVM.FilterSubType == EHighOrLowPassType.LowPass)
                {
                    Matrices[filterVM][0, 0] = ((1 - cosOmega) / 2.0) * nc;
                    Matrices[filterVM][1, 0] = (1 - cosOmega) * nc;
                    Matrices[filterVM][2, 0] = ((1 - cosOmega) / 2.0) * nc;

                    Matrices[filterVM][0, 1] = (1 + alpha) * nc;
                    Matrices[filterVM][1, 1] = -2.0 * cosOmega * nc;
                    Matrices[filterVM][2, 1] = (1 - alpha) * nc;

                    // A section with numerator (1, 0, 0) and denominator (1, 0, 0) evaluates to
                    // exactly 1 in ComplexGain, so the cascade reduces to the first section.
                    Matrices[filterVM][0, 2] = 1;
                    Matrices[filterVM][1, 2] = 0;
                    Matrices[filterVM][2, 2] = 0;

                    Matrices[filterVM][0, 3] = 1;
                    Matrices[filterVM][1, 3] = 0;
                    Matrices[filterVM][2, 3] = 0;

                }
                else if (filterVM.FilterSubType == EHighOrLowPassType.HighPass)
                {
                    Matrices[filterVM][0, 0] = ((1 + cosOmega) / 2.0) * nc;
                    Matrices[filterVM][1, 0] = -(1 + cosOmega) * nc;
                    Matrices[filterVM][2, 0] = ((1 + cosOmega) / 2.0) * nc;

                    Matrices[filterVM][0, 1] = (1 + alpha) * nc;
                    Matrices[filterVM][1, 1] = -2.0 * cosOmega * nc;
                    Matrices[filterVM][2, 1] = (1 - alpha) * nc;

                    Matrices[filterVM][0, 2] = 1;
                    Matrices[filterVM][1, 2] = 0;
                    Matrices[filterVM][2, 2] = 0;

                    Matrices[filterVM][0, 3] = 1;
                    Matrices[filterVM][1, 3] = 0;
                    Matrices[filterVM][2, 3] = 0;

                }

            }
            else if (filterVM.FilterSlope == ENode_Slope.dB18)
            {
                alpha = Alpha(1.0, filterVM.Node);
                nc = 1.0 / (1.0 + alpha);

                // tanPI holds K = cot(ω0/2). The first-order low-pass below has b0 = b1 = 1/(1 +
                // K) and a1 = (1 − K)/(1 + K). At ω = 0 both sums are 2/(1 + K), giving a gain of
                // 1. At 1000 Hz, K ≈ 15.26.
                double tanPI = 1 / Math.Tan(Omega(filterVM.Node) / 2.0);
                if (filterVM.FilterSubType == EHighOrLowPassType.LowPass)
                {
                    Matrices[filterVM][0, 0] = ((1 - cosOmega) / 2.0) * nc;
                    Matrices[filterVM][1, 0] = (1 - cosOmega) * nc;
                    Matrices[filterVM][2, 0] = ((1 - cosOmega) / 2.0) * nc;

                    Matrices[filterVM][0, 1] = (1 + alpha) * nc;
                    Matrices[filterVM][1, 1] = -2.0 * cosOmega * nc;
                    Matrices[filterVM][2, 1] = (1 - alpha) * nc;

                    Matrices[filterVM][0, 2] = 1 / (1 + tanPI);
                    Matrices[filterVM][1, 2] = 1 / (1 + tanPI);
                    Matrices[filterVM][2, 2] = 0;

                    Matrices[filterVM][0, 3] = 1;
                    Matrices[filterVM][1, 3] = ((1 - tanPI) / (1 + tanPI));
                    Matrices[filterVM][2, 3] = 0;
                }
                else if (filterVM.FilterSubType == EHighOrLowPassType.HighPass)
                {
                    Matrices[filterVM][0, 0] = ((1 + cosOmega) / 2.0) * nc;
                    Matrices[filterVM][1, 0] = -(1 + cosOmega) * nc;
                    Matrices[filterVM][2, 0] = ((1 + cosOmega) / 2.0) * nc;

                    Matrices[filterVM][0, 1] = (1 + alpha) * nc;
                    Matrices[filterVM][1, 1] = -2.0 * cosOmega * nc;
                    Matrices[filterVM][2, 1] = (1 - alpha) * nc;

                    // First-order high-pass: b0 = K/(1 + K) and b1 = −K/(1 + K). The numerator
                    // terms cancel at ω = 0, so the gain there is 0.
                    Matrices[filterVM][0, 2] = tanPI /
                    (1 + tanPI);
                    Matrices[filterVM][1, 2] = -tanPI / (1 + tanPI);
                    Matrices[filterVM][2, 2] = 0;

                    Matrices[filterVM][0, 3] = 1;
                    Matrices[filterVM][1, 3] = ((1 - tanPI) / (1 + tanPI));
                    Matrices[filterVM][2, 3] = 0;
                }

            }
            else if (filterVM.FilterSlope == ENode_Slope.dB24)
            {
                // Two cascaded second-order sections, one with Q 1.3065629649 and one with Q ≈
                // 0.5412. alpha and nc are recomputed between them.
                if (filterVM.FilterSubType == EHighOrLowPassType.LowPass)
                {
                    alpha = Alpha(1.3065629649, filterVM.Node);
                    nc = 1.0 / (1.0 + alpha);

                    Matrices[filterVM][0, 0] = ((1 - cosOmega) / 2.0) * nc;
                    Matrices[filterVM][1, 0] = (1 - cosOmega) * nc;
                    Matrices[filterVM][2, 0] = ((1 - cosOmega) / 2.0) * nc;

                    Matrices[filterVM][0, 1] = (1 + alpha) * nc;
                    Matrices[filterVM][1, 1] = -2.0 * cosOmega * nc;
                    Matrices[filterVM][2, 1] = (1 - alpha) * nc;

                    alpha = Alpha(valueRoot, filterVM.Node);
                    nc = 1.0 / (1.0 + alpha);

                    Matrices[filterVM][0, 2] = ((1 - cosOmega) / 2.0) * nc;
                    Matrices[filterVM][1, 2] = (1 - cosOmega) * nc;
                    Matrices[filterVM][2, 2] = ((1 - cosOmega) / 2.0) * nc;

                    Matrices[filterVM][0, 3] = (1 + alpha) * nc;
                    Matrices[filterVM][1, 3] = -2.0 * cosOmega * nc;
                    Matrices[filterVM][2, 3] = (1 - alpha) * nc;



                }
                else if (filterVM.FilterSubType == EHighOrLowPassType.HighPass)
                {
                    alpha = Alpha(1.3065629649, filterVM.Node);
                    nc = 1.0 / (1.0 + alpha);
                    Matrices[filterVM][0, 0] = ((1 + cosOmega) / 2.0) * nc;
                    Matrices[filterVM][1, 0] = -(1 + cosOmega) * nc;
                    Matrices[filterVM][2, 0] = ((1 + cosOmega) / 2.0) * nc;

                    Matrices[filterVM][0, 1] = (1 + alpha) * nc;
                    Matrices[filterVM][1, 1] = -2.0 * cosOmega * nc;
                    Matrices[filterVM][2, 1] = (1 - alpha) * nc;

                    alpha = Alpha(valueRoot, filterVM.Node);
                    nc = 1.0 / (1.0 + alpha);
                    Matrices[filterVM][0, 2] = ((1 + cosOmega) / 2.0) * nc;
                    Matrices[filterVM][1, 2] = -(1 + cosOmega) * nc;
                    Matrices[filterVM][2, 2] = ((1 + cosOmega) / 2.0) * nc;

                    Matrices[filterVM][0, 3] = (1 + alpha) * nc;
                    Matrices[filterVM][1, 3] = -2.0 * cosOmega * nc;
                    Matrices[filterVM][2, 3] = (1 - alpha) * nc;
                }

            }
        }



        /// <summary>
        /// Both slopes cascade two identical sections. At 12 dB these are two copies of the
        /// first-order section built from K = cot(ω0/2); at 24 dB, two copies of the second-order
        /// section at Q √2/2. Each single section is −3.01 dB at the set frequency, so the cascade
        /// gives about −6.02 dB there.
        /// </summary>
        private void UpdateLinkwitzMatrix(FilterVM filterVM)
        {
            double alpha = 0, nc = 0;
            double cosOmega = Math.Cos(Omega(filterVM.Node));
            // Holds 1/tan(ω0/2), i.e. cot(ω0/2). It is computed before the slope is known and read
            // only by the 12 dB branch.
            double tanPI = 1 / Math.Tan(Omega(filterVM.Node) / 2.0);
            if (filterVM.FilterSlope == ENode_Slope.dB12)
            {
                if (filterVM.FilterSubType == EHighOrLowPassType.LowPass)
                {
                    Matrices[filterVM][0, 0] = 1 / (1 + tanPI);
                    Matrices[filterVM][1, 0] = 1 / (1 + tanPI);
                    Matrices[filterVM][2, 0] = 0;
                    Matrices[filterVM][0, 1] = 1;
                    Matrices[filterVM][1, 1] = ((1 - tanPI) / (1 + tanPI));
                    Matrices[filterVM][2, 1] = 0;

                    Matrices[filterVM][0, 2] = 1 / (1 + tanPI);
                    Matrices[filterVM][1, 2] = 1 / (1 + tanPI);
                    Matrices[filterVM][2, 2] = 0;
                    Matrices[filterVM][0, 3] = 1;
                    Matrices[filterVM][1, 3] = ((1 - tanPI) / (1 + tanPI));
                    Matrices[filterVM][2, 3] = 0;
                }
                else if (filterVM.FilterSubType == EHighOrLowPassType.HighPass)
                {
                    Matrices[filterVM][0, 0] = tanPI /
                    (1 + tanPI);
                    Matrices[filterVM][1, 0] = -tanPI / (1 + tanPI);
                    Matrices[filterVM][2, 0] = 0;
                    Matrices[filterVM][0, 1] = 1;
                    Matrices[filterVM][1, 1] = ((1 - tanPI) / (1 + tanPI));
                    Matrices[filterVM][2, 1] = 0;

                    Matrices[filterVM][0, 2] = tanPI /
                    (1 + tanPI);
                    Matrices[filterVM][1, 2] = -tanPI / (1 + tanPI);
                    Matrices[filterVM][2, 2] = 0;
                    Matrices[filterVM][0, 3] = 1;
                    Matrices[filterVM][1, 3] = ((1 - tanPI) / (1 + tanPI));
                    Matrices[filterVM][2, 3] = 0;
                }
            }
            else if (filterVM.FilterSlope == ENode_Slope.dB24)
            {
                // A single alpha and nc serve all four columns because the two sections are
                // identical.
                double valueRoot = Math.Sqrt(2.0) / 2.0;
                alpha = Alpha(valueRoot, filterVM.Node);
                nc = 1.0 / (1.0 + alpha);
                if (filterVM.FilterSubType == EHighOrLowPassType.LowPass)
                {
                    Matrices[filterVM][0, 0] = ((1 - cosOmega) / 2.0) * nc;
                    Matrices[filterVM][1, 0] = (1 - cosOmega) * nc;
                    Matrices[filterVM][2, 0] = ((1 - cosOmega) / 2.0) * nc;

                    Matrices[filterVM][0, 1] = (1 + alpha) * nc;
                    Matrices[filterVM][1, 1] = -2.0 * cosOmega * nc;
                    Matrices[filterVM][2, 1] = (1 - alpha) * nc;

                    Matrices[filterVM][0, 2] = ((1 - cosOmega) / 2.0) * nc;
                    Matrices[filterVM][1, 2] = (1 - cosOmega) * nc;
                    Matrices[filterVM][2, 2] = ((1 - cosOmega) / 2.0) * nc;

                    Matrices[filterVM][0, 3] = (1 + alpha) * nc;
                    Matrices[filterVM][1, 3] = -2.0 * cosOmega * nc;
                    Matrices[filterVM][2, 3] = (1 - alpha) * nc;


                }
                else if (filterVM.FilterSubType == EHighOrLowPassType.HighPass)
                {
                    Matrices[filterVM][0, 0] = ((1 + cosOmega) / 2.0) * nc;
                    Matrices[filterVM][1, 0] = -(1 + cosOmega) * nc;
                    Matrices[filterVM][2, 0] = ((1 + cosOmega) / 2.0) * nc;

                    Matrices[filterVM][0, 1] = (1 + alpha) * nc;
                    Matrices[filterVM][1, 1] = -2.0 * cosOmega * nc;
                    Matrices[filterVM][2, 1] = (1 - alpha) * nc;

                    Matrices[filterVM][0, 2] = ((1 + cosOmega) / 2.0) * nc;
                    Matrices[filterVM][1, 2] = -(1 + cosOmega) * nc;
                    Matrices[filterVM][2, 2] = ((1 + cosOmega) / 2.0) * nc;

                    Matrices[filterVM][0, 3] = (1 + alpha) * nc;
                    Matrices[filterVM][1, 3] = -2.0 * cosOmega * nc;
                    Matrices[filterVM][2, 3] = (1 - alpha) * nc;
                }
            }
        }



        /// <summary>
        /// Follows the Butterworth layout, with two differences. Each section's angle is Omega
        /// scaled by a per-section factor, multiplied for low-pass and divided for high-pass. Each
        /// section's sine is divided by a per-section constant at the point where Alpha divides by
        /// 2Q. Low-pass angles are clamped to a fixed ceiling; high-pass angles, being Omega
        /// divided by a factor above 1, are not clamped.
        /// </summary>
        private void UpdateBesselMatrix(FilterVM filterVM)
        {
            double OMEGA = 0;
            double recsin = 0;
            double n = 0;

            if (filterVM.FilterSlope == ENode_Slope.dB12)
            {
                if (filterVM.FilterSubType == EHighOrLowPassType.LowPass)
                {
                    // For example, 1000 Hz gives 0.1309 × 1.274 ≈ 0.1668 rad. Multiplying can push
                    // the angle for a high set frequency past the ceiling, in which case it is
                    // clamped before its sine and cosine are taken.
                    OMEGA = Omega(filterVM.Node) * 1.274;
                    if (OMEGA > 3.11017672705389537)
                    {
                        OMEGA = 3.11017672705389537;
                    }
                    recsin = Math.Sin(OMEGA);

                    n = 1.0 / (1.0 + recsin / 1.15473441108545035);

                    Matrices[filterVM][0, 0] = ((1 - Math.Cos(OMEGA)) / 2.0) * n;
                    Matrices[filterVM][1, 0] = (1 - Math.Cos(OMEGA)) * n;
                    Matrices[filterVM][2, 0] = ((1 - Math.Cos(OMEGA)) / 2.0) * n;

                    Matrices[filterVM][0, 1] = (1 + recsin / 1.15473441108545035) * n;
                    Matrices[filterVM][1, 1] = -2.0 * Math.Cos(OMEGA) * n;
                    Matrices[filterVM][2, 1] = (1 - recsin / 1.15473441108545035) * n;

                    // Unity second section, as in the 12 dB Butterworth case, so only columns 0–1
                    // shape the response.
                    Matrices[filterVM][0, 2] = 1;
                    Matrices[filterVM][1, 2] = 0;
                    Matrices[filterVM][2, 2] = 0;
                    Matrices[filterVM][0, 3] = 1;
                    Matrices[filterVM][1, 3] = 0;
                    Matrices[filterVM][2, 3] = 0;

                }
                else if (filterVM.FilterSubType == EHighOrLowPassType.HighPass)
                {
                    // The high-pass repeats Omega(...)/1.274 in every expression instead of
                    // holding it in OMEGA; every occurrence evaluates to the same angle.
                    n = 1.0 / (1.0 + (Math.Sin(Omega(filterVM.Node) / 1.274) / 1.15473441108545035));

                    Matrices[filterVM][0, 0] = ((1 + Math.Cos(Omega(filterVM.Node) / 1.274)) / 2.0) * n;
                    Matrices[filterVM][1, 0] = -(1 + Math.Cos(Omega(filterVM.Node) / 1.274)) * n;
                    Matrices[filterVM][2, 0] = ((1 + Math.Cos(Omega(filterVM.Node) / 1.274)) / 2.0) * n;

                    Matrices[filterVM][0, 1] = (1 + (Math.Sin(Omega(filterVM.Node) / 1.274) / 1.15473441108545035)) * n;
                    Matrices[filterVM][1, 1] = -2.0 * Math.Cos(Omega(filterVM.Node) / 1.274) * n;
                    Matrices[filterVM][2, 1] = (1 - (Math.Sin(Omega(filterVM.Node) / 1.274) / 1.15473441108545035)) * n;

                    Matrices[filterVM][0, 2] = 1;
                    Matrices[filterVM][1, 2] = 0;
                    Matrices[filterVM][2, 2] = 0;
                    Matrices[filterVM][0, 3] = 1;
                    Matrices[filterVM][1, 3] = 0;
                    Matrices[filterVM][2, 3] = 0;
                }

            }
            else if (filterVM.FilterSlope == ENode_Slope.dB18)
            {
                double tanPI = 0;
                if (filterVM.FilterSubType == EHighOrLowPassType.LowPass)
                {
                    OMEGA = Omega(filterVM.Node) * 1.454;
                    if (OMEGA > 3.11017672705389537)
                    {
                        OMEGA = 3.11017672705389537;
                    }
                    recsin = Math.Sin(OMEGA);
                    n = 1.0 / (1.0 + recsin / 1.38217000691084991);

                    Matrices[filterVM][0, 0] = ((1 - Math.Cos(OMEGA)) / 2.0) * n;
                    Matrices[filterVM][1, 0] = (1 - Math.Cos(OMEGA)) * n;
                    Matrices[filterVM][2, 0] = ((1 - Math.Cos(OMEGA)) / 2.0) * n;

                    Matrices[filterVM][0, 1] = (1 + recsin / 1.38217000691084991) * n;
                    Matrices[filterVM][1, 1] = -2.0 * Math.Cos(OMEGA) * n;
                    Matrices[filterVM][2, 1] = (1 - recsin / 1.38217000691084991) * n;


                    // The first-order section uses its own factor and the same ceiling. K =
                    // cot(OMEGA/2) then builds it exactly as in the Butterworth first-order
                    // low-pass.
                    OMEGA = Omega(filterVM.Node) * 1.328;
                    if (OMEGA > 3.11017672705389537)
                    {
                        OMEGA = 3.11017672705389537;
                    }
                    tanPI = 1 / Math.Tan(OMEGA / 2.0);

                    Matrices[filterVM][0, 2] = 1 / (1 + tanPI);
                    Matrices[filterVM][1, 2] = 1 / (1 + tanPI);
                    Matrices[filterVM][2, 2] = 0;

                    Matrices[filterVM][0, 3] = 1;
                    Matrices[filterVM][1, 3] = ((1 - tanPI) / (1 + tanPI));
                    Matrices[filterVM][2, 3] = 0;

                }
                else if (filterVM.FilterSubType == EHighOrLowPassType.HighPass)
                {
                    recsin = Math.Sin(Omega(filterVM.Node) / 1.454);
                    n = 1.0 / (1.0 + recsin / 1.38217000691084991);

                    Matrices[filterVM][0, 0] = ((1 + Math.Cos(Omega(filterVM.Node) / 1.454)) / 2.0) * n;
                    Matrices[filterVM][1, 0] = -(1 + Math.Cos(Omega(filterVM.Node) / 1.454)) * n;
                    Matrices[filterVM][2, 0] = ((1 + Math.Cos(Omega(filterVM.Node) / 1.454)) / 2.0) * n;

                    Matrices[filterVM][0, 1] = (1 + recsin / 1.38217000691084991) * n;
                    Matrices[filterVM][1, 1] = -2.0 * Math.Cos(Omega(filterVM.Node) / 1.454) * n;
                    Matrices[filterVM][2, 1] = (1 - recsin / 1.38217000691084991) * n;

                    tanPI = 1 / Math.Tan(Omega(filterVM.Node) / 1.328 / 2.0);
                    Matrices[filterVM][0, 2] = (tanPI) / (1 + tanPI);
                    Matrices[filterVM][1, 2] = -tanPI / (1 + tanPI);
                    Matrices[filterVM][2, 2] = 0;

                    Matrices[filterVM][0, 3] = 1;
                    Matrices[filterVM][1, 3] = ((1 - tanPI) / (1 + tanPI));
                    Matrices[filterVM][2, 3] = 0;
                }

            }
            else if (filterVM.FilterSlope == ENode_Slope.dB24)
            {
                if (filterVM.FilterSubType == EHighOrLowPassType.LowPass)
                {

                    OMEGA = Omega(filterVM.Node) * 1.436;
                    if (OMEGA > 3.11017672705389537)
                    {
                        OMEGA = 3.11017672705389537;
                    }
                    recsin = Math.Sin(OMEGA);

                    n = 1.0 / (1.0 + recsin / 1.0438413361169103);

                    Matrices[filterVM][0, 0] = ((1 - Math.Cos(OMEGA)) / 2.0) * n;
                    Matrices[filterVM][1, 0] = (1 - Math.Cos(OMEGA)) * n;
                    Matrices[filterVM][2, 0] = ((1 - Math.Cos(OMEGA)) / 2.0) * n;

                    Matrices[filterVM][0, 1] = (1 + recsin / 1.0438413361169103) * n;
                    Matrices[filterVM][1, 1] = -2.0 * Math.Cos(OMEGA) * n;
                    Matrices[filterVM][2, 1] = (1 - recsin / 1.0438413361169103) * n;
                    // The second low-pass section gets a scale factor and divisor of its own, so
                    // the two sections differ in both angle and damping, unlike the identical
                    // Linkwitz sections.
                    OMEGA = Omega(filterVM.Node) * 1.61;
                    if (OMEGA > 3.11017672705389537)
                    {
                        OMEGA = 3.11017672705389537;
                    }
                    recsin = Math.Sin(OMEGA);

                    n = 1.0 / (1.0 + recsin / 1.6116035455278);

                    Matrices[filterVM][0, 2] = ((1 - Math.Cos(OMEGA)) / 2.0) * n;
                    Matrices[filterVM][1, 2] = (1 - Math.Cos(OMEGA)) * n;
                    Matrices[filterVM][2, 2] = ((1 - Math.Cos(OMEGA)) / 2.0) * n;

                    Matrices[filterVM][0, 3] = (1 + recsin / 1.6116035455278) * n;
                    Matrices[filterVM][1, 3] = -2.0 * Math.Cos(OMEGA) * n;
                    Matrices[filterVM][2, 3] = (1 - recsin / 1.6116035455278) * n;

                }
                else if (filterVM.FilterSubType == EHighOrLowPassType.HighPass)
                {
                    n = 1.0 / (1.0 + (Math.Sin(Omega(filterVM.Node) / 1.436) / 1.0438413361169103));

                    Matrices[filterVM][0, 0] = ((1 + Math.Cos(Omega(filterVM.Node) / 1.436)) / 2.0) * n;
                    Matrices[filterVM][1, 0] = -(1 + Math.Cos(Omega(filterVM.Node) / 1.436)) * n;
                    Matrices[filterVM][2, 0] = ((1 + Math.Cos(Omega(filterVM.Node) / 1.436)) / 2.0) * n;

                    Matrices[filterVM][0, 1] = (1 + (Math.Sin(Omega(filterVM.Node) / 1.436) / 1.0438413361169103)) * n;
                    Matrices[filterVM][1, 1] = -2.0 * Math.Cos(Omega(filterVM.Node) / 1.436) * n;
                    Matrices[filterVM][2, 1] = (1 - (Math.Sin(Omega(filterVM.Node) / 1.436) / 1.0438413361169103)) * n;

                    n = 1.0 / (1.0 + (Math.Sin(Omega(filterVM.Node) / 1.61) / 1.6116035455278));

                    Matrices[filterVM][0, 2] = ((1 + Math.Cos(Omega(filterVM.Node) / 1.61)) / 2.0) * n;
                    Matrices[filterVM][1, 2] = -(1 + Math.Cos(Omega(filterVM.Node) / 1.61)) * n;
                    Matrices[filterVM][2, 2] = ((1 + Math.Cos(Omega(filterVM.Node) / 1.61)) / 2.0) * n;

                    Matrices[filterVM][0, 3] = (1 + (Math.Sin(Omega(filterVM.Node) / 1.61) / 1.6116035455278)) * n;
                    Matrices[filterVM][1, 3] = -2.0 * Math.Cos(Omega(filterVM.Node) / 1.61) * n;
                    Matrices[filterVM][2, 3] = (1 - (Math.Sin(Omega(filterVM.Node) / 1.61) / 1.6116035455278)) * n;
                }

            }


        }

        /// <summary>
        /// Second-order notch whose Q, and so alpha, comes from the bandwidth. The numerator (1,
        /// −2cos ω0, 1)·nc vanishes at ω = ω0 in ComplexGain: it equals nc·e^{jω0}·(2cos ω0 − 2cos
        /// ω0) = 0.
        /// </summary>
        private void UpdateNotchMatrix(FilterVM filterVM)
        {
            double Q = BandwidthToQ((double)filterVM.Bandwidth);
            double alpha = Alpha(Q, filterVM.Node);
            double cosOmega = Math.Cos(Omega(filterVM.Node));
            double nc = 1.0 / (1.0 + alpha);

            Matrices[filterVM][0, 0] = 1.0 * nc;
            Matrices[filterVM][1, 0] = -2.0 * cosOmega * nc;
            Matrices[filterVM][2, 0] = 1.0 * nc;

            Matrices[filterVM][0, 1] = (1.0 + alpha) * nc;
            Matrices[filterVM][1, 1] = -2.0 * cosOmega * nc;
            Matrices[filterVM][2, 1] = (1.0 - alpha) * nc;

        }

        /// <summary>
        /// Reuses the PEQ construction with inputs other than the node's gain and bandwidth. gL
        /// comes from the frequency-derived gain in dBToL, the angle is Omega's fixed CDHorn value,
        /// Q is fixed at √2/2, and CDHornSampleRate appears where PEQ has the frequency. The node's
        /// frequency therefore affects only the gain.
        /// </summary>
        private void UpdateCDHornMatrix(FilterVM filterVM)
        {
            double sampleRate = CDHornSampleRate;
            double gL = dBToL(filterVM.Node);
            double cosOmega = Math.Cos(Omega(filterVM.Node));
            double gB = 0, gS = 0, wB = 0;
            double valueRoot = Math.Sqrt(2.0) / 2.0;
            if (gL > 1)
            {
                if (gL < 2)
                {
                    gB = Math.Sqrt((1 + Math.Pow(gL, 2)) / 2);
                }
                else
                {
                    gB = Math.Sqrt((Math.Pow(gL, 2)) / 2);
                }
            }
            else
            {
                if (gL < 0.5)
                {
                    gB = Math.Sqrt(2 * Math.Pow(gL, 2));
                }
                else
                {
                    gB = Math.Sqrt((1 + Math.Pow(gL, 2)) / 2);
                }
            }

            // With the constants as they stand, the ratio is 23000 / (48000 × 0.7071) ≈ 0.678. The
            // sine branch therefore runs and wB ≈ 1.0607 × sin(2.1075) ≈ 0.912 for every node.
            if ((sampleRate) / (SampleRate * valueRoot) > 0.10)
            {
                wB = 3.0 / 2.0 / (2.0 * valueRoot) * Math.Sin(2.0 * Math.PI * sampleRate * 0.7 / SampleRate);
            }
            else
            {
                wB = Math.Tan(Math.PI * sampleRate / (SampleRate * valueRoot));
            }

            // The zero test uses the frequency-derived gain, matching dBToL, rather than the
            // node's FilterGain. When that gain is 0 dB, gL is 1 and the 0/0 case described in
            // UpdatePEQMatrix is avoided in the same way.
            if (((-19.827 * Math.Log10((double)filterVM.Frequency)) + 84.535) == 0)
            {
                gS = 0;
            }
            else
            {
                gS = (Math.Sqrt((Math.Pow(gB, 2) - 1) / (Math.Pow(gL, 2) - Math.Pow(gB, 2))) * wB);
            }

            Matrices[filterVM][0, 0] = ((1 + gL * gS) / (1 + gS));
            Matrices[filterVM][1, 0] = -2 * (cosOmega / (1 + gS));
            Matrices[filterVM][2, 0] = ((1 - gL * gS) / (1 + gS));

            Matrices[filterVM][0, 1] = 1;
            Matrices[filterVM][1, 1] = -2 * (cosOmega / (1 + gS));
            Matrices[filterVM][2, 1] = ((1 - gS) / (1 + gS));

        }
        #endregion
        /// <summary>
        /// Dispatches on FilterType to the setter for that type. Types without a case, such as
        /// None, leave the matrix as it is; both path getters skip None filters.
        /// </summary>
        private void UpdateMatrix(FilterVM filterVM)
        {
            switch (filterVM.FilterType)
            {
                case EFilterType.AllPass:
                    UpdateAllPassMatrix(filterVM);
                    break;
                case EFilterType.BesselCrossover:
                    UpdateBesselMatrix(filterVM);
                    break;
                case EFilterType.ButterworthCrossover:
                    UpdateButterworthMatrix(filterVM);
                    break;
                case EFilterType.CDHorn:
                    UpdateCDHornMatrix(filterVM);
                    break;
                case EFilterType.HighPass:
                    UpdateHighPassMatrix(filterVM);
                    break;
                case EFilterType.HighShelving:
                    UpdateHighShelvingMatrix(filterVM);
                    break;
                case EFilterType.LinkwitzRileyCrossover:
                    UpdateLinkwitzMatrix(filterVM);
                    break;
                case EFilterType.LowPass:
                    UpdateLowPassMatrix(filterVM);
                    break;
                case EFilterType.LowShelving:
                    UpdateLowShelvingMatrix(filterVM);
                    break;
                case EFilterType.Notch:
                    UpdateNotchMatrix(filterVM);
                    break;
                case EFilterType.PEQ:
                    UpdatePEQMatrix(filterVM);
                    break;
                default:
                    break;
            }
        }

        #endregion

        public IPropertyBase PropertyBase
        {
            get { return _propertyBase; }
        }

        public ObservableCollection<FilterVM> Filters
        {
            get { return _filters; }
        }


        /// <summary>
        /// Built lazily while visible. For each whole pixel x from 0 to chartWidth, it multiplies
        /// the ComplexGain of every enabled, non-None filter at the graph's frequency for x, then
        /// plots 20·log10|c| through GetY; for example, |c| = 2 gives 6.02 dB. While hidden and not
        /// yet built, it returns null.
        /// </summary>
        public PathGeometry FilterPath
        {
            get
            {
                lock (FilterPathLock)
                {
                    if (path == null && FilterPathVisibility == Visibility.Visible)
                    {
                        // clean stays true only when every filter's type is None. Below, it
                        // decides whether a flat line is drawn.
                        bool clean = true;
                        path = new PathGeometry();
                        // The start point defaults to the 0 dB level. The x = 0 sample overwrites
                        // it instead of adding a segment.
                        PathFigure pathFigure = new PathFigure() { StartPoint = new Point(0, _graph.GetY(0)) };

                        for (double x = 0; x <= _graph.chartWidth; ++x)
                        {
                            Complex c = null;
                            for (int i = 0; i < Filters.Count; ++i)
                                if (Filters[i].FilterType != EFilterType.None)
                                {
                                    clean = false;
                                    if (Filters[i].Enable)
                                    {
                                        // c stays null until the first enabled filter. A column
                                        // with no enabled filter therefore plots nothing rather
                                        // than 0 dB.
                                        if (c == null)
                                        {
                                            c = ComplexGain(_graph.GetFrequency(x), Filters[i]);
                                        }
                                        else
                                        {
                                            c *= ComplexGain(_graph.GetFrequency(x), Filters[i]);
                                        }
                                    }
                                }

                            if (c != null)
                            {
                                double d = (Math.Log10(c.Abs()) * 20);
                                double yy = _graph.GetY(d);
                                // Points whose mapped Y is positive or negative infinity are left
                                // out of the figure.
                                if (yy != double.PositiveInfinity && yy != double.NegativeInfinity)
                                {
                                    if (x == 0)
                                        pathFigure.StartPoint = new Point(x, yy);
                                    else
                                        pathFigure.Segments.Add(new LineSegment(new Point(x, yy), true));
                                }
                            }
                        }
                        // If there are non-None filters but no point was plotted, for instance
                        // because all are disabled, a flat 0 dB line is drawn across the chart. If
                        // every filter is None, the figure holds only its start point.
                        if (pathFigure.Segments.Count == 0 && !clean)
                            pathFigure.Segments.Add(new LineSegment(new Point(_graph.chartWidth, _graph.GetY(0)), true));
                        path.Figures.Add(pathFigure);
                    }
                    return path;
                }

            }
            // Every invalidation in this class assigns null here, which forces a rebuild on the
            // next read. The notification is raised inside the lock; Monitor locks are re-entrant,
            // so a handler on the same thread that reads FilterPath rebuilds immediately.
            set
            {
                lock (FilterPathLock)
                {
                    path = value;
                    RaisePropertyChanged("FilterPath");
                }
            }

        }

        /// <summary>
        /// Uses the same lazy build as FilterPath, but plots the product's angle from ComplexAmp.
        /// The angle is folded into (−π, π], negated and scaled so that π maps to −18. For example,
        /// 3π/2 becomes −π/2 and then +9 before GetY. Disabled and None filters are skipped alike.
        /// </summary>
        public PathGeometry PhasePath
        {
            get
            {
                lock (PhasePathLock)
                {
                    if (_phasePath == null && PhasePathVisibility == Visibility.Visible)
                    {
                        _phasePath = new PathGeometry();
                        PathFigure pathFigure = new PathFigure() { StartPoint = new Point(0, _graph.GetY(0)) };

                        for (double x = 0; x <= _graph.chartWidth; ++x)
                        {
                            Complex c = null;
                            for (int i = 0; i < Filters.Count; ++i)
                                if (Filters[i].FilterType != EFilterType.None && Filters[i].Enable)
                                {
                                    if (c == null)
                                    {
                                        c = ComplexGain(_graph.GetFrequency(x), Filters[i]);
                                    }
                                    else
                                    {
                                        c *= ComplexGain(_graph.GetFrequency(x), Filters[i]);
                                    }
                                }
                            if (c != null)
                            {
                                double angle = ComplexAmp(c);

                                if (angle > Math.PI)
                                {
                                    angle -= (2 * Math.PI);
                                }
                                // −(angle/π)·18 maps π to −18 and −π/2 to +9, so the plotted value
                                // runs opposite to the angle.
                                angle = -1 * ((angle / Math.PI) * 18);

                                angle = _graph.GetY(angle);
                                if (angle != double.PositiveInfinity && angle != double.NegativeInfinity)
                                {
                                    if (x == 0)
                                        pathFigure.StartPoint = new Point(x, angle);
                                    else
                                        pathFigure.Segments.Add(new LineSegment(new Point(x, angle), true));
                                }
                            }

                        }

                        // There is no all-None exception here, unlike FilterPath: any figure
                        // without segments gets the line at the 0 level.
                        if (pathFigure.Segments.Count == 0)
                            pathFigure.Segments.Add(new LineSegment(new Point(_graph.chartWidth, _graph.GetY(0)), true));
                        _phasePath.Figures.Add(pathFigure);
                    }
                    return _phasePath;
                }
            }
            // Assigning null clears the cache. The PhasePath notification then makes bound views
            // read the property, which rebuilds the curve.
            set
            {
                lock (PhasePathLock)
                {
                    _phasePath = value;
                    RaisePropertyChanged("PhasePath");
                }
            }
        }

        /// <summary>
        /// Moves the Selected flag. The previous filter is cleared before the new one is set, so
        /// assigning the same filter again clears its flag and then restores it. Assigning null
        /// only clears the previous filter.
        /// </summary>
        public FilterVM SelectedFilter
        {
            get { return _selectedFilter; }
            set
            {
                if (_selectedFilter != null)
                    _selectedFilter.Selected = false;
                _selectedFilter = value;
                if (_selectedFilter != null)
                    _selectedFilter.Selected = true;
                RaisePropertyChanged("SelectedFilter");
            }
        }

        /// <summary>
        /// Raises the dependent appearance properties before IsSelected itself.
        /// FilterPathThickness, FilterPathColor and ZIndex have no setters and are computed from
        /// this flag on every read.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                RaisePropertyChanged("FilterPathThickness");
                RaisePropertyChanged("FilterPathColor");
                RaisePropertyChanged("ZIndex");
                RaisePropertyChanged("IsSelected");
            }
        }

        public double FilterPathThickness
        {
            get
            {
                if (IsSelected)
                {
                    return 2;
                }

                return 1;
            }
        }

        /// <summary>
        /// Red marks the selected group and black every other one. Both are the shared static WPF
        /// brushes, so no new brush is allocated per read.
        /// </summary>
        public Brush FilterPathColor
        {
            get
            {
                if (IsSelected)
                {
                    return Brushes.Red;
                }

                return Brushes.Black;
            }
        }

        public int ZIndex
        {
            get
            {
                // 99 lifts a selected group's curve above unselected ones, which report 1.
                if (IsSelected)
                    return 99;
                return 1;
            }
        }

        /// <summary>
        /// Returns a new Rect of the chart's current size on each read. graph_PropertyChanged
        /// re-raises this property whenever the graph reports a change.
        /// </summary>
        public Rect ClippingRect
        {
            get { return new Rect(0, 0, _graph.chartWidth, _graph.chartHeight); }
        }


        /// <summary>
        /// Returns the channel name when _refChannel also implements IRChannel, and null otherwise.
        /// </summary>
        public override string ToString()
        {
            return (_refChannel as IRChannel)?.ChannelName;
        }

        /// <summary>
        /// Besides notifying, the setter drops the cached phase curve. Showing the curve then
        /// builds a fresh one, and hiding it makes the getter return null.
        /// </summary>
        public Visibility PhasePathVisibility
        {
            get { return _phasePathVisibility; }
            set
            {
                _phasePathVisibility = value;
                RaisePropertyChanged("PhasePathVisibility");
                PhasePath = null;
            }
        }

        /// <summary>
        /// Notifies only; the cached FilterPath is kept. Hiding the curve and showing it again
        /// reuses the last one built until something else sets FilterPath to null.
        /// </summary>
        public Visibility FilterPathVisibility
        {
            get { return _filterPathVisibility; }
            set
            {
                _filterPathVisibility = value;
                RaisePropertyChanged("FilterPathVisibility");
            }
        }
    }
}
