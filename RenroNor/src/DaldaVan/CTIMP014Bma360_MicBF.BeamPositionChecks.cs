/*
 * Range checks for beamforming parameters, each a standalone protected predicate that takes one
 * candidate value and returns true only when it lies inside the device limits. The width and
 * talker-height checks take a byte and accept 0 to 2 and 0 to 10 respectively, with twelve of each
 * for indices 1 to 12. The X checks (indices 1 to 12) and Y checks (indices 1 to 9) take a decimal
 * and scale it by 1000 to an Int64. That result must lie between -75000 and 75000 and be a
 * multiple of 10, which allows -75.0 to 75.0 in steps of 0.01. No method reads or writes a field,
 * so they can be called in any order, any number of times.
 */
using System;
using System.ComponentModel;

namespace DaldaVan
{
    public partial class CTIMP014Bma360_MicBF : INotifyPropertyChanged
    {
        #region Methods to check device constraints

        //Check min max range for BF_BEAM_WIDTH_@1
        protected bool IsValidTIMP014Bma360_MicBF_BF_BEAM_WIDTH_1(byte timp014bma360_micbf_bf_beam_width_1)
        {
            // The result starts true and is only ever cleared, so a value that passes the range
            // test reaches the return unchanged.
            bool IsValid = true;

            // A byte argument cannot be negative, so only the upper bound can reject here: 0, 1
            // and 2 pass, and 3 through 255 clear the flag.
            if ((timp014bma360_micbf_bf_beam_width_1 < (byte)0) || (timp014bma360_micbf_bf_beam_width_1 > (byte)2))
            {
                // Reached for any byte above 2, for example 3 or 255.
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_beam_width_1 % (byte)1) != 0) && (timp014bma360_micbf_bf_beam_width_1 != (byte)2))
            {
                IsValid = false;
            }

            // Every byte input ends in a plain true or false; there is no exception path.
            return IsValid;
        }
        //Check min max range for BF_BEAM_WIDTH_@2
        protected bool IsValidTIMP014Bma360_MicBF_BF_BEAM_WIDTH_2(byte timp014bma360_micbf_bf_beam_width_2)
        {
            bool IsValid = true;

            // Same limits as index 1: for example 1 passes, while 200 exceeds the upper bound of 2
            // and the method returns false.
            if ((timp014bma360_micbf_bf_beam_width_2 < (byte)0) || (timp014bma360_micbf_bf_beam_width_2 > (byte)2))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_beam_width_2 % (byte)1) != 0) && (timp014bma360_micbf_bf_beam_width_2 != (byte)2))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_BEAM_WIDTH_@3
        protected bool IsValidTIMP014Bma360_MicBF_BF_BEAM_WIDTH_3(byte timp014bma360_micbf_bf_beam_width_3)
        {
            bool IsValid = true;

            // Accepts 0 to 2 inclusive; 2 sits on the upper edge and passes, 3 is the first
            // rejected value.
            if ((timp014bma360_micbf_bf_beam_width_3 < (byte)0) || (timp014bma360_micbf_bf_beam_width_3 > (byte)2))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_beam_width_3 % (byte)1) != 0) && (timp014bma360_micbf_bf_beam_width_3 != (byte)2))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_BEAM_WIDTH_@4
        protected bool IsValidTIMP014Bma360_MicBF_BF_BEAM_WIDTH_4(byte timp014bma360_micbf_bf_beam_width_4)
        {
            bool IsValid = true;

            // With a byte parameter, the accepted set is exactly {0, 1, 2}, so callers converting
            // from a wider type must range-check before the cast or wrap-around can turn, say, 258
            // into 2.
            if ((timp014bma360_micbf_bf_beam_width_4 < (byte)0) || (timp014bma360_micbf_bf_beam_width_4 > (byte)2))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_beam_width_4 % (byte)1) != 0) && (timp014bma360_micbf_bf_beam_width_4 != (byte)2))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_BEAM_WIDTH_@5
        protected bool IsValidTIMP014Bma360_MicBF_BF_BEAM_WIDTH_5(byte timp014bma360_micbf_bf_beam_width_5)
        {
            bool IsValid = true;

            // Upper bound 2 inclusive: 0 passes, 4 fails.
            if ((timp014bma360_micbf_bf_beam_width_5 < (byte)0) || (timp014bma360_micbf_bf_beam_width_5 > (byte)2))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_beam_width_5 % (byte)1) != 0) && (timp014bma360_micbf_bf_beam_width_5 != (byte)2))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_BEAM_WIDTH_@6
        protected bool IsValidTIMP014Bma360_MicBF_BF_BEAM_WIDTH_6(byte timp014bma360_micbf_bf_beam_width_6)
        {
            bool IsValid = true;

            // Same 0 to 2 window as the other width checks; each index has its own method but
            // identical limits.
            if ((timp014bma360_micbf_bf_beam_width_6 < (byte)0) || (timp014bma360_micbf_bf_beam_width_6 > (byte)2))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_beam_width_6 % (byte)1) != 0) && (timp014bma360_micbf_bf_beam_width_6 != (byte)2))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_BEAM_WIDTH_@7
        protected bool IsValidTIMP014Bma360_MicBF_BF_BEAM_WIDTH_7(byte timp014bma360_micbf_bf_beam_width_7)
        {
            bool IsValid = true;

            // For example 1 passes; 9 fails the upper bound and the result becomes false.
            if ((timp014bma360_micbf_bf_beam_width_7 < (byte)0) || (timp014bma360_micbf_bf_beam_width_7 > (byte)2))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_beam_width_7 % (byte)1) != 0) && (timp014bma360_micbf_bf_beam_width_7 != (byte)2))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_BEAM_WIDTH_@8
        protected bool IsValidTIMP014Bma360_MicBF_BF_BEAM_WIDTH_8(byte timp014bma360_micbf_bf_beam_width_8)
        {
            bool IsValid = true;

            // Accepts 0, 1 and 2 only; anything from 3 upward returns false.
            if ((timp014bma360_micbf_bf_beam_width_8 < (byte)0) || (timp014bma360_micbf_bf_beam_width_8 > (byte)2))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_beam_width_8 % (byte)1) != 0) && (timp014bma360_micbf_bf_beam_width_8 != (byte)2))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_BEAM_WIDTH_@9
        protected bool IsValidTIMP014Bma360_MicBF_BF_BEAM_WIDTH_9(byte timp014bma360_micbf_bf_beam_width_9)
        {
            bool IsValid = true;

            // Upper limit 2 inclusive: 2 returns true, 5 returns false.
            if ((timp014bma360_micbf_bf_beam_width_9 < (byte)0) || (timp014bma360_micbf_bf_beam_width_9 > (byte)2))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_beam_width_9 % (byte)1) != 0) && (timp014bma360_micbf_bf_beam_width_9 != (byte)2))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_BEAM_WIDTH_@10
        protected bool IsValidTIMP014Bma360_MicBF_BF_BEAM_WIDTH_10(byte timp014bma360_micbf_bf_beam_width_10)
        {
            bool IsValid = true;

            // Index 10 uses the same 0 to 2 limits; 0 passes and 250 fails.
            if ((timp014bma360_micbf_bf_beam_width_10 < (byte)0) || (timp014bma360_micbf_bf_beam_width_10 > (byte)2))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_beam_width_10 % (byte)1) != 0) && (timp014bma360_micbf_bf_beam_width_10 != (byte)2))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_BEAM_WIDTH_@11
        protected bool IsValidTIMP014Bma360_MicBF_BF_BEAM_WIDTH_11(byte timp014bma360_micbf_bf_beam_width_11)
        {
            bool IsValid = true;

            // Accepts 0 to 2; a value of 3 clears the flag.
            if ((timp014bma360_micbf_bf_beam_width_11 < (byte)0) || (timp014bma360_micbf_bf_beam_width_11 > (byte)2))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_beam_width_11 % (byte)1) != 0) && (timp014bma360_micbf_bf_beam_width_11 != (byte)2))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_BEAM_WIDTH_@12
        protected bool IsValidTIMP014Bma360_MicBF_BF_BEAM_WIDTH_12(byte timp014bma360_micbf_bf_beam_width_12)
        {
            bool IsValid = true;

            // Last width index, same limits: 2 passes, 3 fails.
            if ((timp014bma360_micbf_bf_beam_width_12 < (byte)0) || (timp014bma360_micbf_bf_beam_width_12 > (byte)2))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_beam_width_12 % (byte)1) != 0) && (timp014bma360_micbf_bf_beam_width_12 != (byte)2))
            {
                IsValid = false;
            }

            // Returns false only when the range test fails above.
            return IsValid;
        }
        //Check min max range for BF_TALKER_HEIGHT_@1
        protected bool IsValidTIMP014Bma360_MicBF_BF_TALKER_HEIGHT_1(byte timp014bma360_micbf_bf_talker_height_1)
        {
            // Starts true so that an in-range value falls through to the return.
            bool IsValid = true;

            // Talker heights allow 0 to 10 inclusive; 10 passes on the upper edge and 11 is the
            // first value rejected.
            if ((timp014bma360_micbf_bf_talker_height_1 < (byte)0) || (timp014bma360_micbf_bf_talker_height_1 > (byte)10))
            {
                // Reached for any byte from 11 to 255.
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_talker_height_1 % (byte)1) != 0) && (timp014bma360_micbf_bf_talker_height_1 != (byte)10))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_TALKER_HEIGHT_@2
        protected bool IsValidTIMP014Bma360_MicBF_BF_TALKER_HEIGHT_2(byte timp014bma360_micbf_bf_talker_height_2)
        {
            bool IsValid = true;

            // Same 0 to 10 window as index 1: 7 passes, 12 fails.
            if ((timp014bma360_micbf_bf_talker_height_2 < (byte)0) || (timp014bma360_micbf_bf_talker_height_2 > (byte)10))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_talker_height_2 % (byte)1) != 0) && (timp014bma360_micbf_bf_talker_height_2 != (byte)10))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_TALKER_HEIGHT_@3
        protected bool IsValidTIMP014Bma360_MicBF_BF_TALKER_HEIGHT_3(byte timp014bma360_micbf_bf_talker_height_3)
        {
            bool IsValid = true;

            // A byte cannot go below 0, so only values above 10 return false; 0 itself passes.
            if ((timp014bma360_micbf_bf_talker_height_3 < (byte)0) || (timp014bma360_micbf_bf_talker_height_3 > (byte)10))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_talker_height_3 % (byte)1) != 0) && (timp014bma360_micbf_bf_talker_height_3 != (byte)10))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_TALKER_HEIGHT_@4
        protected bool IsValidTIMP014Bma360_MicBF_BF_TALKER_HEIGHT_4(byte timp014bma360_micbf_bf_talker_height_4)
        {
            bool IsValid = true;

            // For example 5 passes and 20 fails the upper bound.
            if ((timp014bma360_micbf_bf_talker_height_4 < (byte)0) || (timp014bma360_micbf_bf_talker_height_4 > (byte)10))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_talker_height_4 % (byte)1) != 0) && (timp014bma360_micbf_bf_talker_height_4 != (byte)10))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_TALKER_HEIGHT_@5
        protected bool IsValidTIMP014Bma360_MicBF_BF_TALKER_HEIGHT_5(byte timp014bma360_micbf_bf_talker_height_5)
        {
            bool IsValid = true;

            // Accepts 0 to 10; 10 returns true, 11 returns false.
            if ((timp014bma360_micbf_bf_talker_height_5 < (byte)0) || (timp014bma360_micbf_bf_talker_height_5 > (byte)10))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_talker_height_5 % (byte)1) != 0) && (timp014bma360_micbf_bf_talker_height_5 != (byte)10))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_TALKER_HEIGHT_@6
        protected bool IsValidTIMP014Bma360_MicBF_BF_TALKER_HEIGHT_6(byte timp014bma360_micbf_bf_talker_height_6)
        {
            bool IsValid = true;

            // Same limits for every height index; 3 passes, 100 fails.
            if ((timp014bma360_micbf_bf_talker_height_6 < (byte)0) || (timp014bma360_micbf_bf_talker_height_6 > (byte)10))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_talker_height_6 % (byte)1) != 0) && (timp014bma360_micbf_bf_talker_height_6 != (byte)10))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_TALKER_HEIGHT_@7
        protected bool IsValidTIMP014Bma360_MicBF_BF_TALKER_HEIGHT_7(byte timp014bma360_micbf_bf_talker_height_7)
        {
            bool IsValid = true;

            // Upper bound 10 inclusive: 9 passes, 15 fails.
            if ((timp014bma360_micbf_bf_talker_height_7 < (byte)0) || (timp014bma360_micbf_bf_talker_height_7 > (byte)10))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_talker_height_7 % (byte)1) != 0) && (timp014bma360_micbf_bf_talker_height_7 != (byte)10))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_TALKER_HEIGHT_@8
        protected bool IsValidTIMP014Bma360_MicBF_BF_TALKER_HEIGHT_8(byte timp014bma360_micbf_bf_talker_height_8)
        {
            bool IsValid = true;

            // Accepts 0 through 10; 255 clears the flag.
            if ((timp014bma360_micbf_bf_talker_height_8 < (byte)0) || (timp014bma360_micbf_bf_talker_height_8 > (byte)10))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_talker_height_8 % (byte)1) != 0) && (timp014bma360_micbf_bf_talker_height_8 != (byte)10))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_TALKER_HEIGHT_@9
        protected bool IsValidTIMP014Bma360_MicBF_BF_TALKER_HEIGHT_9(byte timp014bma360_micbf_bf_talker_height_9)
        {
            bool IsValid = true;

            // For example 0 passes and 11 fails.
            if ((timp014bma360_micbf_bf_talker_height_9 < (byte)0) || (timp014bma360_micbf_bf_talker_height_9 > (byte)10))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_talker_height_9 % (byte)1) != 0) && (timp014bma360_micbf_bf_talker_height_9 != (byte)10))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_TALKER_HEIGHT_@10
        protected bool IsValidTIMP014Bma360_MicBF_BF_TALKER_HEIGHT_10(byte timp014bma360_micbf_bf_talker_height_10)
        {
            bool IsValid = true;

            // Same 0 to 10 window; 10 is accepted.
            if ((timp014bma360_micbf_bf_talker_height_10 < (byte)0) || (timp014bma360_micbf_bf_talker_height_10 > (byte)10))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_talker_height_10 % (byte)1) != 0) && (timp014bma360_micbf_bf_talker_height_10 != (byte)10))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_TALKER_HEIGHT_@11
        protected bool IsValidTIMP014Bma360_MicBF_BF_TALKER_HEIGHT_11(byte timp014bma360_micbf_bf_talker_height_11)
        {
            bool IsValid = true;

            // 6 passes; 30 exceeds 10 and returns false.
            if ((timp014bma360_micbf_bf_talker_height_11 < (byte)0) || (timp014bma360_micbf_bf_talker_height_11 > (byte)10))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_talker_height_11 % (byte)1) != 0) && (timp014bma360_micbf_bf_talker_height_11 != (byte)10))
            {
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_TALKER_HEIGHT_@12
        protected bool IsValidTIMP014Bma360_MicBF_BF_TALKER_HEIGHT_12(byte timp014bma360_micbf_bf_talker_height_12)
        {
            bool IsValid = true;

            // Last height index, same limits: 10 passes, 11 fails.
            if ((timp014bma360_micbf_bf_talker_height_12 < (byte)0) || (timp014bma360_micbf_bf_talker_height_12 > (byte)10))
            {
                IsValid = false;
            }
            else if (((timp014bma360_micbf_bf_talker_height_12 % (byte)1) != 0) && (timp014bma360_micbf_bf_talker_height_12 != (byte)10))
            {
                IsValid = false;
            }

            // Only the range test can turn the result false for these byte inputs.
            return IsValid;
        }
        //Check min max range for BF_X_@1
        protected bool IsValidTIMP014Bma360_MicBF_BF_X_1(decimal timp014bma360_micbf_bf_x_1)
        {
            // Starts true and is cleared by either the range test or the step test below.
            bool IsValid = true;

            // Scaling by 1000 and Convert.ToInt64 turns the value into whole thousandths, rounding
            // to the nearest integer with ties to even, so -75.0 becomes -75000 and passes while
            // 75.001 becomes 75001 and fails.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_x_1 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_x_1 * 1000) > Convert.ToInt64(75000.000M)))
            {
                // Reached for anything beyond plus or minus 75.0 after rounding, such as -80 or
                // 75.1.
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_x_1 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_x_1 != 75.0M))
            {
                // Reached when the scaled value is not a multiple of 10, meaning the input is not
                // a whole number of hundredths: 12.34 gives 12340 and passes, 12.345 gives 12345
                // with remainder 5 and fails; exactly 75.0 is exempt from this step test.
                IsValid = false;
            }

            // Very large inputs do not reach here: once the scaled value is outside the Int64
            // range, for example 1e20, Convert.ToInt64 throws OverflowException instead of
            // returning false.
            return IsValid;
        }
        //Check min max range for BF_X_@2
        protected bool IsValidTIMP014Bma360_MicBF_BF_X_2(decimal timp014bma360_micbf_bf_x_2)
        {
            bool IsValid = true;

            // Rounding happens before the comparison: 75.0004 scales to 75000.4, rounds to 75000
            // and passes, while 75.0006 rounds to 75001 and fails.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_x_2 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_x_2 * 1000) > Convert.ToInt64(75000.000M)))
            {
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_x_2 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_x_2 != 75.0M))
            {
                // Negative inputs are handled because C# remainder keeps the dividend's sign:
                // -0.015 gives -15, and -15 % 10 is -5, which is nonzero, so the value is
                // rejected.
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_X_@3
        protected bool IsValidTIMP014Bma360_MicBF_BF_X_3(decimal timp014bma360_micbf_bf_x_3)
        {
            bool IsValid = true;

            // Same plus or minus 75.0 limits as index 1; -74.99 scales to -74990 and passes.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_x_3 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_x_3 * 1000) > Convert.ToInt64(75000.000M)))
            {
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_x_3 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_x_3 != 75.0M))
            {
                // The step test sees the rounded value: 1.2304 scales to 1230.4, rounds to 1230
                // and passes, while 1.2346 rounds to 1235 and fails.
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_X_@4
        protected bool IsValidTIMP014Bma360_MicBF_BF_X_4(decimal timp014bma360_micbf_bf_x_4)
        {
            bool IsValid = true;

            // Bounds are compared as Int64 thousandths, so 75.0 and 75.000 both give 75000 and
            // pass.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_x_4 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_x_4 * 1000) > Convert.ToInt64(75000.000M)))
            {
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_x_4 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_x_4 != 75.0M))
            {
                // Ties round to even before the step test: 0.0005 scales to 0.5 and rounds to 0,
                // so it passes, while 0.0015 scales to 1.5, rounds to 2 and fails.
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_X_@5
        protected bool IsValidTIMP014Bma360_MicBF_BF_X_5(decimal timp014bma360_micbf_bf_x_5)
        {
            bool IsValid = true;

            // For example 0 passes both tests, and -75.01 scales to -75010 and fails the lower
            // bound.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_x_5 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_x_5 * 1000) > Convert.ToInt64(75000.000M)))
            {
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_x_5 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_x_5 != 75.0M))
            {
                // 3.1 gives 3100, a multiple of 10, so it passes; 3.101 gives 3101 and fails.
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_X_@6
        protected bool IsValidTIMP014Bma360_MicBF_BF_X_6(decimal timp014bma360_micbf_bf_x_6)
        {
            bool IsValid = true;

            // The scaling step itself can throw OverflowException for decimals near the type's
            // maximum, since multiplying them by 1000 leaves the decimal range.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_x_6 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_x_6 * 1000) > Convert.ToInt64(75000.000M)))
            {
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_x_6 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_x_6 != 75.0M))
            {
                // -12.34 gives -12340, remainder 0, and passes; -12.345 gives -12345, remainder
                // -5, and fails.
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_X_@7
        protected bool IsValidTIMP014Bma360_MicBF_BF_X_7(decimal timp014bma360_micbf_bf_x_7)
        {
            bool IsValid = true;

            // Same limits for every X index: 50.5 scales to 50500 and passes.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_x_7 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_x_7 * 1000) > Convert.ToInt64(75000.000M)))
            {
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_x_7 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_x_7 != 75.0M))
            {
                // 0.001 scales to 1, which is not a multiple of 10, so it is rejected.
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_X_@8
        protected bool IsValidTIMP014Bma360_MicBF_BF_X_8(decimal timp014bma360_micbf_bf_x_8)
        {
            bool IsValid = true;

            // Both bounds are inclusive: -75.0 and 75.0 pass, -75.001 and 75.001 fail.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_x_8 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_x_8 * 1000) > Convert.ToInt64(75000.000M)))
            {
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_x_8 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_x_8 != 75.0M))
            {
                // 40.25 gives 40250 and passes; 40.255 gives 40255 and fails.
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_X_@9
        protected bool IsValidTIMP014Bma360_MicBF_BF_X_9(decimal timp014bma360_micbf_bf_x_9)
        {
            bool IsValid = true;

            // For example 10 scales to 10000 and passes.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_x_9 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_x_9 * 1000) > Convert.ToInt64(75000.000M)))
            {
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_x_9 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_x_9 != 75.0M))
            {
                // 0.0096 scales to 9.6, rounds to 10 and passes as if it were 0.01.
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_X_@10
        protected bool IsValidTIMP014Bma360_MicBF_BF_X_10(decimal timp014bma360_micbf_bf_x_10)
        {
            bool IsValid = true;

            // Same plus or minus 75.0 window; 76 scales to 76000 and fails.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_x_10 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_x_10 * 1000) > Convert.ToInt64(75000.000M)))
            {
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_x_10 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_x_10 != 75.0M))
            {
                // 7.77 gives 7770 and passes; 7.777 gives 7777 and fails.
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_X_@11
        protected bool IsValidTIMP014Bma360_MicBF_BF_X_11(decimal timp014bma360_micbf_bf_x_11)
        {
            bool IsValid = true;

            // -75.0004 scales to -75000.4, rounds to -75000 and passes the lower bound.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_x_11 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_x_11 * 1000) > Convert.ToInt64(75000.000M)))
            {
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_x_11 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_x_11 != 75.0M))
            {
                // Any whole number of hundredths passes; 0.07 gives 70, remainder 0.
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_X_@12
        protected bool IsValidTIMP014Bma360_MicBF_BF_X_12(decimal timp014bma360_micbf_bf_x_12)
        {
            bool IsValid = true;

            // Last X index, same limits: 74.99 passes, 75.01 fails.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_x_12 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_x_12 * 1000) > Convert.ToInt64(75000.000M)))
            {
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_x_12 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_x_12 != 75.0M))
            {
                // 1.005 gives 1005, remainder 5, so it is rejected.
                IsValid = false;
            }

            // Returns true only when the value is within range and on the 0.01 grid.
            return IsValid;
        }
        //Check min max range for BF_Y_@1
        protected bool IsValidTIMP014Bma360_MicBF_BF_Y_1(decimal timp014bma360_micbf_bf_y_1)
        {
            // Starts true; either test below can clear it.
            bool IsValid = true;

            // Y values use the same scaling and limits as X: multiplied by 1000 and rounded to
            // Int64, they must lie between -75000 and 75000, so 20.5 gives 20500 and passes.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_y_1 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_y_1 * 1000) > Convert.ToInt64(75000.000M)))
            {
                // Reached for values beyond plus or minus 75.0 after rounding, such as 75.1.
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_y_1 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_y_1 != 75.0M))
            {
                // Reached when the value is not a whole number of hundredths; 75.0 is exempt.
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_Y_@2
        protected bool IsValidTIMP014Bma360_MicBF_BF_Y_2(decimal timp014bma360_micbf_bf_y_2)
        {
            bool IsValid = true;

            // For example -30 scales to -30000 and passes; 90 scales to 90000 and fails.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_y_2 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_y_2 * 1000) > Convert.ToInt64(75000.000M)))
            {
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_y_2 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_y_2 != 75.0M))
            {
                // 0.555 gives 555, remainder 5, and fails the step test.
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_Y_@3
        protected bool IsValidTIMP014Bma360_MicBF_BF_Y_3(decimal timp014bma360_micbf_bf_y_3)
        {
            bool IsValid = true;

            // 75.0006 rounds to 75001 after scaling and fails the upper bound.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_y_3 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_y_3 * 1000) > Convert.ToInt64(75000.000M)))
            {
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_y_3 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_y_3 != 75.0M))
            {
                // 2.2204 scales to 2220.4, rounds to 2220 and passes the step test.
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_Y_@4
        protected bool IsValidTIMP014Bma360_MicBF_BF_Y_4(decimal timp014bma360_micbf_bf_y_4)
        {
            bool IsValid = true;

            // Inputs so large that the scaled value leaves the Int64 range throw OverflowException
            // from Convert.ToInt64 rather than returning false.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_y_4 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_y_4 * 1000) > Convert.ToInt64(75000.000M)))
            {
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_y_4 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_y_4 != 75.0M))
            {
                // -0.005 gives -5, a nonzero remainder, so it is rejected.
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_Y_@5
        protected bool IsValidTIMP014Bma360_MicBF_BF_Y_5(decimal timp014bma360_micbf_bf_y_5)
        {
            bool IsValid = true;

            // 0 passes both tests; -75.0 sits on the lower edge and passes.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_y_5 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_y_5 * 1000) > Convert.ToInt64(75000.000M)))
            {
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_y_5 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_y_5 != 75.0M))
            {
                // 0.0025 scales to 2.5, rounds to the even 2 and fails the step test.
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_Y_@6
        protected bool IsValidTIMP014Bma360_MicBF_BF_Y_6(decimal timp014bma360_micbf_bf_y_6)
        {
            bool IsValid = true;

            // For example 60.6 scales to 60600 and passes.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_y_6 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_y_6 * 1000) > Convert.ToInt64(75000.000M)))
            {
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_y_6 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_y_6 != 75.0M))
            {
                // 60.66 gives 60660 and passes; 60.666 gives 60666 and fails.
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_Y_@7
        protected bool IsValidTIMP014Bma360_MicBF_BF_Y_7(decimal timp014bma360_micbf_bf_y_7)
        {
            bool IsValid = true;

            // -75.01 scales to -75010 and fails the lower bound.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_y_7 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_y_7 * 1000) > Convert.ToInt64(75000.000M)))
            {
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_y_7 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_y_7 != 75.0M))
            {
                // 0.01 gives 10, remainder 0, the smallest positive value that passes.
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_Y_@8
        protected bool IsValidTIMP014Bma360_MicBF_BF_Y_8(decimal timp014bma360_micbf_bf_y_8)
        {
            bool IsValid = true;

            // Same limits for every Y index; 74.5 passes.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_y_8 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_y_8 * 1000) > Convert.ToInt64(75000.000M)))
            {
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_y_8 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_y_8 != 75.0M))
            {
                // 11.111 gives 11111, remainder 1, and fails.
                IsValid = false;
            }

            return IsValid;
        }
        //Check min max range for BF_Y_@9
        protected bool IsValidTIMP014Bma360_MicBF_BF_Y_9(decimal timp014bma360_micbf_bf_y_9)
        {
            bool IsValid = true;

            // Last Y index, same limits: 75.0 passes and 75.001 fails.
            if ((Convert.ToInt64(timp014bma360_micbf_bf_y_9 * 1000) < Convert.ToInt64(-75000.000M)) || (Convert.ToInt64(timp014bma360_micbf_bf_y_9 * 1000) > Convert.ToInt64(75000.000M)))
            {
                IsValid = false;
            }
            else if (((Convert.ToInt64(timp014bma360_micbf_bf_y_9 * 1000) % Convert.ToInt64(10.000M)) != 0) && (timp014bma360_micbf_bf_y_9 != 75.0M))
            {
                // 9.99 gives 9990 and passes; 9.995 gives 9995 and fails.
                IsValid = false;
            }

            // Returns true only when the value is within range and on the 0.01 grid.
            return IsValid;
        }


#endregion
    }
}
