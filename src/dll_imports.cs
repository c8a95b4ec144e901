/*
 * Declares the managed entry points into a set of native libraries that live in a relative
 * ProgramFiles/dlls folder. Each static extern method forwards its arguments to a cdecl export of
 * the same name. Two-dimensional int and float arrays are passed as one contiguous row-major
 * block, and ref ints let the native code write counts back to the caller.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Lottery_C_Sharp
{
    class dll_imports
    {
        /// <summary>
        /// Each library is loaded on the first call to one of its methods, not at startup. A
        /// missing file or export then throws DllNotFoundException or EntryPointNotFoundException
        /// at that call.
        /// </summary>
        [DllImport("ProgramFiles/dlls/combos_trim_limit.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int combos_trim_limit(int numbers, int[,] array, int total, int match, int limit, int count);

        [DllImport("ProgramFiles/dlls/combos_matches_lm.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void combos_matches_lm(int numbers, int randomsize, int[,] array, int total, int draws, int[,] array2, int lastBit, int matchesBit, int countBit);


        /// <summary>
        /// The int[,] buffers are pinned and passed by pointer, so the native side fills them in
        /// place. The caller must size them beforehand, because the marshaller passes no bounds.
        /// The ref ints pass addresses, so the per-match draw counts come back in the caller's
        /// variables.
        /// </summary>
        [DllImport("ProgramFiles/dlls/matches.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void matches(int mode, int draws,int[,] nums,int numbers,int gameballs,int[]xball,int[]xball2, 
            ref int lessthan2,ref int iterations,ref int matches_2_draws,ref int matches_3_draws,ref int matches_4_draws,ref int matches_5_draws,
            ref int matches_6_draws,ref int matches_7_draws,ref int matches_8_draws,int[,]matches_2,int[,]matches_3,int[,]matches_4,int[,]matches_5,
        int[,]matches_6,int[,]matches_7,int[,]matches_8);

        /// <summary>
        /// With cdecl no argument check is made across the boundary, so the order and count of
        /// these parameters must match the native signature exactly. A mismatch shifts every later
        /// argument without any error.
        /// </summary>
        [DllImport("ProgramFiles/dlls/matches_lm.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void matches_lm(int begin, int end, int draws, int[,] nums, int numbers, int randomnumsize, int[,] randomnubers, int sortbit,
                        ref int matches_2_draws, ref int matches_3_draws, ref int matches_4_draws, ref int matches_5_draws,
                        ref int matches_6_draws, ref int matches_7_draws, ref int matches_8_draws, ref int matches_9_draws,
                        ref int matches_10_draws, ref int matches_11_draws, ref int matches_12_draws, ref int matches_13_draws,
                        ref int matches_14_draws, ref int matches_15_draws, ref int matches_16_draws, ref int matches_17_draws,
                        ref int matches_18_draws, ref int matches_19_draws, ref int matches_20_draws,
                        int[,] matches_2, int[,] matches_3, int[,] matches_4, int[,] matches_5, int[,] matches_6, int[,] matches_7,
                        int[,] matches_8, int[,] matches_9, int[,] matches_10, int[,] matches_11, int[,] matches_12, int[,] matches_13,
                        int[,] matches_14, int[,] matches_15, int[,] matches_16, int[,] matches_17, int[,] matches_18, int[,] matches_19,
                        int[,] matches_20
            );

        [DllImport("ProgramFiles/dlls/combos_sort.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int combos_sort(int numbers, int[,] array, int total );

        /// <summary>
        /// No EntryPoint is given, so random_check_lm.dll must export a function named
        /// rand_check_lm, matching this method's name rather than the file's name.
        /// </summary>
        [DllImport("ProgramFiles/dlls/random_check_lm.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int rand_check_lm(int nums, int randomsize, int[,] combos, int combos_totals, int[,] numbers, int numbers_total, int[,] max_numbers,float[,]percents);

        [DllImport("ProgramFiles/dlls/check_matches_history_lm.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int check_matches_history_lm(int draws_limit, int nums, int randomsize, int[,] random_numbers, int[,] numbers, int total_numbers, int[,] checkMatchesHistCombos);
    }
}
