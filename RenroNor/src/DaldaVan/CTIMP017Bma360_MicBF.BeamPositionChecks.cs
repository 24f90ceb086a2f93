/*
 * Range and step checks for the beam width, talker height, x and y values of numbered slots, each
 * written as its own protected predicate on the partial class. Every method reads only its
 * argument, keeps no state and writes no field, so the methods can be called in any order and any
 * number of times. Each one starts from true, runs an inclusive bound test, and then runs a step
 * test that the top value is exempt from. The byte checks compare the integer directly. The
 * decimal checks first multiply by 1000 and round to a whole Int64, so their bounds and step are
 * compared in thousandths.
 */
namespace DaldaVan
{
    using System;
    using System.ComponentModel;

    public partial class CTIMP017Bma360_MicBF : INotifyPropertyChanged
    {
        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_beam_width_1'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_BEAM_WIDTH_1(byte timp017bma360_micbf_bf_beam_width_1)
        {
            // The flag starts true and is only ever cleared, so a value is valid unless one of the
            // two tests below rejects it.
            bool result = true;
            // Bounds are inclusive, 0 to 2. A byte cannot be negative, so only the upper side can
            // fail: 3 is rejected, and 2 moves on to the step test.
            if ((timp017bma360_micbf_bf_beam_width_1 < 0) || (timp017bma360_micbf_bf_beam_width_1 > 2))
            {
                // Out of range: any byte from 3 up to 255 ends here, and the step test is skipped.
                result = false;
            }
            else if ((timp017bma360_micbf_bf_beam_width_1 % (double)1 != 0) && timp017bma360_micbf_bf_beam_width_1 != (double)2)
            {
                // Reached only when the value is not a whole multiple of 1 and is not the top
                // value 2. The byte is widened to double for the modulo, and any whole number
                // leaves remainder 0 (for example 1 % 1.0 = 0), so 0, 1 and 2 all stay valid.
                result = false;
            }
            // True exactly for 0, 1 and 2. There is no exception path.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_beam_width_2'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_BEAM_WIDTH_2(byte timp017bma360_micbf_bf_beam_width_2)
        {
            // Same rule as the first beam width slot: the value is accepted unless a test below
            // clears this flag.
            bool result = true;
            // For example, 2 is not above 2, so it passes this inclusive bound, while 200 fails
            // it.
            if ((timp017bma360_micbf_bf_beam_width_2 < 0) || (timp017bma360_micbf_bf_beam_width_2 > 2))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_beam_width_2 % (double)1 != 0) && timp017bma360_micbf_bf_beam_width_2 != (double)2)
            {
                // 2 % 1.0 and 1 % 1.0 both give 0, so neither value reaches this line.
                result = false;
            }
            // Any byte input returns a plain true or false.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_beam_width_3'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_BEAM_WIDTH_3(byte timp017bma360_micbf_bf_beam_width_3)
        {
            // Accepted set for this slot: 0, 1 and 2.
            bool result = true;
            // For example, 255 fails the upper bound and returns false without reaching the step
            // test.
            if ((timp017bma360_micbf_bf_beam_width_3 < 0) || (timp017bma360_micbf_bf_beam_width_3 > 2))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_beam_width_3 % (double)1 != 0) && timp017bma360_micbf_bf_beam_width_3 != (double)2)
            {
                result = false;
            }
            // The flag is returned unchanged when both tests pass.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_beam_width_4'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_BEAM_WIDTH_4(byte timp017bma360_micbf_bf_beam_width_4)
        {
            // The flag starts true, and only the two branches below can make it false.
            bool result = true;
            // For example, 0 passes, since the lower test is never true for a byte.
            if ((timp017bma360_micbf_bf_beam_width_4 < 0) || (timp017bma360_micbf_bf_beam_width_4 > 2))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_beam_width_4 % (double)1 != 0) && timp017bma360_micbf_bf_beam_width_4 != (double)2)
            {
                // For example, 0 % 1.0 = 0, so zero stays valid here as well.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_beam_width_5'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_BEAM_WIDTH_5(byte timp017bma360_micbf_bf_beam_width_5)
        {
            // The rule matches the other beam width slots: the value must lie in 0 to 2 inclusive.
            bool result = true;
            // The first value to fail is 3.
            if ((timp017bma360_micbf_bf_beam_width_5 < 0) || (timp017bma360_micbf_bf_beam_width_5 > 2))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_beam_width_5 % (double)1 != 0) && timp017bma360_micbf_bf_beam_width_5 != (double)2)
            {
                result = false;
            }
            // Returns true for 0 to 2 and false for 3 to 255.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_beam_width_6'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_BEAM_WIDTH_6(byte timp017bma360_micbf_bf_beam_width_6)
        {
            // The flag is cleared only by a failing test.
            bool result = true;
            // For example, 1 is neither below 0 nor above 2, so it goes on to the step test.
            if ((timp017bma360_micbf_bf_beam_width_6 < 0) || (timp017bma360_micbf_bf_beam_width_6 > 2))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_beam_width_6 % (double)1 != 0) && timp017bma360_micbf_bf_beam_width_6 != (double)2)
            {
                // With a step of 1 and byte input, every in-range value passes the remainder test.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_beam_width_7'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_BEAM_WIDTH_7(byte timp017bma360_micbf_bf_beam_width_7)
        {
            // The value is valid unless a test below clears this flag.
            bool result = true;
            // For example, 10 fails here because it is above the top value 2.
            if ((timp017bma360_micbf_bf_beam_width_7 < 0) || (timp017bma360_micbf_bf_beam_width_7 > 2))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_beam_width_7 % (double)1 != 0) && timp017bma360_micbf_bf_beam_width_7 != (double)2)
            {
                result = false;
            }
            // The returned result depends only on the argument.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_beam_width_8'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_BEAM_WIDTH_8(byte timp017bma360_micbf_bf_beam_width_8)
        {
            // Inclusive range 0 to 2 for this slot.
            bool result = true;
            // The upper bound 2 itself passes, because the comparison is strict.
            if ((timp017bma360_micbf_bf_beam_width_8 < 0) || (timp017bma360_micbf_bf_beam_width_8 > 2))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_beam_width_8 % (double)1 != 0) && timp017bma360_micbf_bf_beam_width_8 != (double)2)
            {
                result = false;
            }
            // Returns the flag, and no field is written.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_beam_width_9'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_BEAM_WIDTH_9(byte timp017bma360_micbf_bf_beam_width_9)
        {
            // The flag starts true and is only ever cleared below.
            bool result = true;
            // For example, 128 is above 2 and is rejected.
            if ((timp017bma360_micbf_bf_beam_width_9 < 0) || (timp017bma360_micbf_bf_beam_width_9 > 2))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_beam_width_9 % (double)1 != 0) && timp017bma360_micbf_bf_beam_width_9 != (double)2)
            {
                result = false;
            }
            // True for 0, 1 and 2 only.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_beam_width_10'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_BEAM_WIDTH_10(byte timp017bma360_micbf_bf_beam_width_10)
        {
            // Same inclusive range of 0 to 2.
            bool result = true;
            // Values from 3 upward fail this test.
            if ((timp017bma360_micbf_bf_beam_width_10 < 0) || (timp017bma360_micbf_bf_beam_width_10 > 2))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_beam_width_10 % (double)1 != 0) && timp017bma360_micbf_bf_beam_width_10 != (double)2)
            {
                result = false;
            }
            // Returns without throwing for any byte.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_beam_width_11'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_BEAM_WIDTH_11(byte timp017bma360_micbf_bf_beam_width_11)
        {
            // The value is accepted unless one test below clears the flag.
            bool result = true;
            // For example, 2 passes this test, while 4 fails it.
            if ((timp017bma360_micbf_bf_beam_width_11 < 0) || (timp017bma360_micbf_bf_beam_width_11 > 2))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_beam_width_11 % (double)1 != 0) && timp017bma360_micbf_bf_beam_width_11 != (double)2)
            {
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_beam_width_12'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_BEAM_WIDTH_12(byte timp017bma360_micbf_bf_beam_width_12)
        {
            // Same checks as the other beam width slots: range 0 to 2, step 1.
            bool result = true;
            // For example, 3 fails here and never reaches the step test.
            if ((timp017bma360_micbf_bf_beam_width_12 < 0) || (timp017bma360_micbf_bf_beam_width_12 > 2))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_beam_width_12 % (double)1 != 0) && timp017bma360_micbf_bf_beam_width_12 != (double)2)
            {
                result = false;
            }
            // True for 0, 1 and 2.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_talker_height_1'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_TALKER_HEIGHT_1(byte timp017bma360_micbf_bf_talker_height_1)
        {
            // Valid unless cleared below. The accepted set is 0 through 10 inclusive, which is
            // eleven values.
            bool result = true;
            // Inclusive upper bound of 10: 10 passes and 11 fails. The lower test cannot be true
            // for a byte.
            if ((timp017bma360_micbf_bf_talker_height_1 < 0) || (timp017bma360_micbf_bf_talker_height_1 > 10))
            {
                // Bytes 11 to 255 end here.
                result = false;
            }
            else if ((timp017bma360_micbf_bf_talker_height_1 % (double)1 != 0) && timp017bma360_micbf_bf_talker_height_1 != (double)10)
            {
                // Only a value that is neither whole nor the top value 10 reaches this line.
                // Widening to double and taking % 1 gives 0 for any byte (for example 7 % 1.0 =
                // 0), so all of 0 to 10 stay valid.
                result = false;
            }
            // Returns true for 0 to 10.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_talker_height_2'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_TALKER_HEIGHT_2(byte timp017bma360_micbf_bf_talker_height_2)
        {
            // The flag starts true and is cleared only by a failing test.
            bool result = true;
            // For example, 11 is the smallest value rejected here.
            if ((timp017bma360_micbf_bf_talker_height_2 < 0) || (timp017bma360_micbf_bf_talker_height_2 > 10))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_talker_height_2 % (double)1 != 0) && timp017bma360_micbf_bf_talker_height_2 != (double)10)
            {
                result = false;
            }
            // Returns the flag, and no field is written.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_talker_height_3'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_TALKER_HEIGHT_3(byte timp017bma360_micbf_bf_talker_height_3)
        {
            // Same range as the first talker height slot: 0 to 10 inclusive.
            bool result = true;
            // For example, 5 is inside the range and moves on to the step test.
            if ((timp017bma360_micbf_bf_talker_height_3 < 0) || (timp017bma360_micbf_bf_talker_height_3 > 10))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_talker_height_3 % (double)1 != 0) && timp017bma360_micbf_bf_talker_height_3 != (double)10)
            {
                // 5 % 1.0 = 0, so 5 does not reach this line.
                result = false;
            }
            // True for 0 to 10.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_talker_height_4'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_TALKER_HEIGHT_4(byte timp017bma360_micbf_bf_talker_height_4)
        {
            // The value is accepted unless a test below clears the flag.
            bool result = true;
            // For example, 20 is above 10 and is rejected.
            if ((timp017bma360_micbf_bf_talker_height_4 < 0) || (timp017bma360_micbf_bf_talker_height_4 > 10))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_talker_height_4 % (double)1 != 0) && timp017bma360_micbf_bf_talker_height_4 != (double)10)
            {
                result = false;
            }
            // Returns without throwing for any byte.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_talker_height_5'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_TALKER_HEIGHT_5(byte timp017bma360_micbf_bf_talker_height_5)
        {
            // Inclusive range 0 to 10 with step 1.
            bool result = true;
            // The bound 10 itself passes, because the comparison is strict.
            if ((timp017bma360_micbf_bf_talker_height_5 < 0) || (timp017bma360_micbf_bf_talker_height_5 > 10))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_talker_height_5 % (double)1 != 0) && timp017bma360_micbf_bf_talker_height_5 != (double)10)
            {
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_talker_height_6'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_TALKER_HEIGHT_6(byte timp017bma360_micbf_bf_talker_height_6)
        {
            // The flag starts true and only the two branches below can clear it.
            bool result = true;
            // For example, 0 passes this test and then also passes the step test.
            if ((timp017bma360_micbf_bf_talker_height_6 < 0) || (timp017bma360_micbf_bf_talker_height_6 > 10))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_talker_height_6 % (double)1 != 0) && timp017bma360_micbf_bf_talker_height_6 != (double)10)
            {
                result = false;
            }
            // True for the eleven values 0 to 10.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_talker_height_7'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_TALKER_HEIGHT_7(byte timp017bma360_micbf_bf_talker_height_7)
        {
            // The value is valid unless rejected below.
            bool result = true;
            // For example, 100 fails the upper bound.
            if ((timp017bma360_micbf_bf_talker_height_7 < 0) || (timp017bma360_micbf_bf_talker_height_7 > 10))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_talker_height_7 % (double)1 != 0) && timp017bma360_micbf_bf_talker_height_7 != (double)10)
            {
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_talker_height_8'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_TALKER_HEIGHT_8(byte timp017bma360_micbf_bf_talker_height_8)
        {
            // Same checks as the other talker height slots.
            bool result = true;
            // Bytes 11 to 255 fail here.
            if ((timp017bma360_micbf_bf_talker_height_8 < 0) || (timp017bma360_micbf_bf_talker_height_8 > 10))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_talker_height_8 % (double)1 != 0) && timp017bma360_micbf_bf_talker_height_8 != (double)10)
            {
                result = false;
            }
            // Returns true for 0 to 10.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_talker_height_9'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_TALKER_HEIGHT_9(byte timp017bma360_micbf_bf_talker_height_9)
        {
            // The flag starts true and is only ever cleared.
            bool result = true;
            // For example, 9 passes this test.
            if ((timp017bma360_micbf_bf_talker_height_9 < 0) || (timp017bma360_micbf_bf_talker_height_9 > 10))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_talker_height_9 % (double)1 != 0) && timp017bma360_micbf_bf_talker_height_9 != (double)10)
            {
                result = false;
            }
            // Returns the flag, and no field is written.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_talker_height_10'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_TALKER_HEIGHT_10(byte timp017bma360_micbf_bf_talker_height_10)
        {
            // Inclusive range 0 to 10.
            bool result = true;
            // For example, 12 is rejected here.
            if ((timp017bma360_micbf_bf_talker_height_10 < 0) || (timp017bma360_micbf_bf_talker_height_10 > 10))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_talker_height_10 % (double)1 != 0) && timp017bma360_micbf_bf_talker_height_10 != (double)10)
            {
                result = false;
            }
            // Returns without throwing.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_talker_height_11'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_TALKER_HEIGHT_11(byte timp017bma360_micbf_bf_talker_height_11)
        {
            // The value is accepted unless a test below clears the flag.
            bool result = true;
            // For example, 10 is the largest value that passes.
            if ((timp017bma360_micbf_bf_talker_height_11 < 0) || (timp017bma360_micbf_bf_talker_height_11 > 10))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_talker_height_11 % (double)1 != 0) && timp017bma360_micbf_bf_talker_height_11 != (double)10)
            {
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_talker_height_12'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_TALKER_HEIGHT_12(byte timp017bma360_micbf_bf_talker_height_12)
        {
            // Same range and step as the other talker height slots.
            bool result = true;
            // For example, 255 fails the upper bound.
            if ((timp017bma360_micbf_bf_talker_height_12 < 0) || (timp017bma360_micbf_bf_talker_height_12 > 10))
            {
                result = false;
            }
            else if ((timp017bma360_micbf_bf_talker_height_12 % (double)1 != 0) && timp017bma360_micbf_bf_talker_height_12 != (double)10)
            {
                result = false;
            }
            // True for 0 to 10.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_x_1'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_X_1(decimal timp017bma360_micbf_bf_x_1)
        {
            // Valid unless cleared below. Both tests work on the argument multiplied by 1000 and
            // rounded to a whole Int64, which means they compare in thousandths.
            bool result = true;
            // Convert.ToInt64 rounds to the nearest integer, with ties going to the even one,
            // before the comparison. So 75.000 gives 75000 and passes, 75.001 gives 75001 and
            // fails, and 75.0004 gives 75000.4, which rounds to 75000 and passes. A value whose
            // product leaves the decimal or Int64 range throws OverflowException instead of
            // returning false.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_x_1 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_x_1 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                // Below -75 or above 75 after scaling and rounding. The step test is skipped.
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_x_1 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_x_1 != 75.000m)
            {
                // The scaled value must be a multiple of 10 thousandths, which is a step of 0.01,
                // unless the argument equals 75. For example, 12.34 gives 12340, remainder 0,
                // valid, while 12.345 gives 12345, remainder 5, rejected here. The C# remainder
                // keeps the sign, so -12345 % 10 = -5, which is still nonzero, and negatives
                // follow the same rule.
                result = false;
            }
            // Returns the flag, and no field is written.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_x_2'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_X_2(decimal timp017bma360_micbf_bf_x_2)
        {
            // Same bounds (-75 to 75) and same 0.01 step as the first x slot.
            bool result = true;
            // A tie case: 12.3405 becomes 12340.5 and rounds to the even value 12340, so it passes
            // both tests.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_x_2 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_x_2 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_x_2 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_x_2 != 75.000m)
            {
                // Another tie case: 12.3415 becomes 12341.5 and rounds to 12342, whose remainder 2
                // lands here.
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_x_3'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_X_3(decimal timp017bma360_micbf_bf_x_3)
        {
            // The value is valid unless a test below clears the flag.
            bool result = true;
            // The lower bound is inclusive: -75.000 gives -75000 and passes, while -75.01 gives
            // -75010 and fails.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_x_3 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_x_3 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_x_3 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_x_3 != 75.000m)
            {
                // -75.000 scales to -75000, whose remainder is 0, so it does not reach this line.
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_x_4'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_X_4(decimal timp017bma360_micbf_bf_x_4)
        {
            // The flag starts true and only the two branches below can clear it.
            bool result = true;
            // Zero gives 0, which is inside the bounds.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_x_4 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_x_4 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_x_4 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_x_4 != 75.000m)
            {
                // For example, 0.005 gives 5, and 5 % 10 = 5, so it is rejected here.
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_x_5'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_X_5(decimal timp017bma360_micbf_bf_x_5)
        {
            // Same checks as the other x slots.
            bool result = true;
            // The bounds are compared after scaling, so 75.0 and 75.000 both become 75000.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_x_5 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_x_5 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_x_5 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_x_5 != 75.000m)
            {
                // The exemption compares the unscaled argument with 75.000m. Decimal equality
                // ignores trailing zeros, so 75, 75.0 and 75.000 all match it.
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_x_6'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_X_6(decimal timp017bma360_micbf_bf_x_6)
        {
            // The value is valid unless rejected below.
            bool result = true;
            // For example, 0.01 gives 10, which is well inside the bounds.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_x_6 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_x_6 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_x_6 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_x_6 != 75.000m)
            {
                // 10 % 10 = 0, so 0.01 (the smallest positive step) is valid.
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_x_7'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_X_7(decimal timp017bma360_micbf_bf_x_7)
        {
            // The flag starts true.
            bool result = true;
            // For example, 74.99 gives 74990, which is inside the bounds.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_x_7 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_x_7 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_x_7 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_x_7 != 75.000m)
            {
                // 74.995 gives 74995 with remainder 5 and is rejected here, while 74.99 gives
                // remainder 0 and passes.
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_x_8'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_X_8(decimal timp017bma360_micbf_bf_x_8)
        {
            // Same bounds and step as the other x slots.
            bool result = true;
            // The literal bounds and the step literal are converted with Convert.ToInt64 on each
            // call and become -75000, 75000 and 10.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_x_8 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_x_8 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_x_8 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_x_8 != 75.000m)
            {
                // For example, 1.001 gives 1001, remainder 1, rejected.
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_x_9'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_X_9(decimal timp017bma360_micbf_bf_x_9)
        {
            // The value is valid unless a test below clears the flag.
            bool result = true;
            // For example, -0.0004 gives -0.4, which rounds to 0, so it passes as zero.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_x_9 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_x_9 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_x_9 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_x_9 != 75.000m)
            {
                // After that rounding the remainder is 0, so -0.0004 does not reach this line.
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_x_10'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_X_10(decimal timp017bma360_micbf_bf_x_10)
        {
            // Same checks as the other x slots.
            bool result = true;
            // For example, 50.1 gives 50100, which is inside the bounds.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_x_10 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_x_10 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_x_10 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_x_10 != 75.000m)
            {
                // 50100 % 10 = 0, so 50.1 is valid.
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_x_11'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_X_11(decimal timp017bma360_micbf_bf_x_11)
        {
            // The flag starts true.
            bool result = true;
            // For example, 0.0095 gives 9.5, which rounds to the even value 10.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_x_11 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_x_11 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_x_11 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_x_11 != 75.000m)
            {
                // 10 % 10 = 0, so 0.0095 is accepted and does not reach this line.
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_x_12'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_X_12(decimal timp017bma360_micbf_bf_x_12)
        {
            // The value is valid unless rejected below.
            bool result = true;
            // For example, -33.333 gives -33333, which is inside the bounds.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_x_12 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_x_12 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_x_12 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_x_12 != 75.000m)
            {
                // -33333 % 10 = -3, which is nonzero, so -33.333 is rejected here.
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_y_1'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_Y_1(decimal timp017bma360_micbf_bf_y_1)
        {
            // The y slots use the same rule as the x slots: the value lies between -75 and 75
            // inclusive after scaling by 1000 and rounding, with a 0.01 step.
            bool result = true;
            // Overflow of the product or of the Int64 conversion throws rather than returning
            // false.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_y_1 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_y_1 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_y_1 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_y_1 != 75.000m)
            {
                // For example, 0.123 gives 123, remainder 3, rejected.
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_y_2'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_Y_2(decimal timp017bma360_micbf_bf_y_2)
        {
            // The flag starts true and only the two branches below can clear it.
            bool result = true;
            // For example, -80 gives -80000, which is below -75000 and is rejected.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_y_2 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_y_2 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_y_2 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_y_2 != 75.000m)
            {
                // For example, -0.05 gives -50, remainder 0, valid.
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_y_3'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_Y_3(decimal timp017bma360_micbf_bf_y_3)
        {
            // Same checks as the other y slots.
            bool result = true;
            // For example, 60.25 gives 60250, which is inside the bounds.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_y_3 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_y_3 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_y_3 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_y_3 != 75.000m)
            {
                // 60250 % 10 = 0, so 60.25 is valid.
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_y_4'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_Y_4(decimal timp017bma360_micbf_bf_y_4)
        {
            // The value is valid unless a test below clears the flag.
            bool result = true;
            // For example, 75.0006 gives 75000.6, which rounds to 75001 and fails the upper bound.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_y_4 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_y_4 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_y_4 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_y_4 != 75.000m)
            {
                // For example, 3.1415 gives 3141.5, which rounds to the even value 3142, remainder
                // 2, rejected.
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_y_5'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_Y_5(decimal timp017bma360_micbf_bf_y_5)
        {
            // The flag starts true.
            bool result = true;
            // For example, 75 gives exactly 75000, which sits on the upper bound and passes.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_y_5 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_y_5 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_y_5 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_y_5 != 75.000m)
            {
                // For example, 75 is exempt here by equality, and its remainder is 0 in any case.
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_y_6'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_Y_6(decimal timp017bma360_micbf_bf_y_6)
        {
            // Same bounds and step as the other y slots.
            bool result = true;
            // For example, 10 gives 10000, which is inside the bounds.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_y_6 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_y_6 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_y_6 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_y_6 != 75.000m)
            {
                // For example, 10.007 gives 10007, remainder 7, rejected.
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_y_7'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_Y_7(decimal timp017bma360_micbf_bf_y_7)
        {
            // The value is valid unless rejected below.
            bool result = true;
            // For example, -74.99 gives -74990, which is inside the bounds.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_y_7 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_y_7 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_y_7 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_y_7 != 75.000m)
            {
                // -74990 % 10 = 0, so -74.99 is valid.
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_y_8'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_Y_8(decimal timp017bma360_micbf_bf_y_8)
        {
            // The flag starts true and only the two branches below can clear it.
            bool result = true;
            // For example, 100 gives 100000, which is above 75000 and is rejected.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_y_8 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_y_8 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_y_8 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_y_8 != 75.000m)
            {
                // For example, 0.02 gives 20, remainder 0, valid.
                result = false;
            }
            // Returns the flag.
            return result;
        }

        /// <summary>
        /// Valida 'timp017bma360_micbf_bf_y_9'
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_Y_9(decimal timp017bma360_micbf_bf_y_9)
        {
            // Same checks as the other y slots: bounds of -75 to 75 and a 0.01 step.
            bool result = true;
            // For example, -75.0004 gives -75000.4, which rounds to -75000 and passes the lower
            // bound.
            if ((Convert.ToInt64(timp017bma360_micbf_bf_y_9 * 1000m) < Convert.ToInt64(-75000.000m)) || (Convert.ToInt64(timp017bma360_micbf_bf_y_9 * 1000m) > Convert.ToInt64(75000.000m)))
            {
                result = false;
            }
            else if ((Convert.ToInt64(timp017bma360_micbf_bf_y_9 * 1000m) % Convert.ToInt64(10.000m) != 0) && timp017bma360_micbf_bf_y_9 != 75.000m)
            {
                // -75000 % 10 = 0, so -75.0004 does not reach this line.
                result = false;
            }
            // Returns the flag, and no field is written.
            return result;
        }
    }
}
