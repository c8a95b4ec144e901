/*
 * random_check_lm.dll: the check behind RandomMethods.progress (Random Numbers Analysis 2).
 * For each draw i, every random set k (columns 1..randomsize of combos) is compared with the
 * draw's nums numbers; the largest count of shared values goes in max_numbers[i, 1] and how
 * many sets reached it in max_numbers[i, 2] (0 and 0 when nothing is shared). 0 is a real
 * number in the 0-99 game. Row 0 and column 0 are never used; percents is left as it is.
 */
#include "bit_sets.h"

#define COMBOS_COLS 51   /* RandomMethods.bestCombos is [50001, 51] */
#define NUMS_COLS 21     /* Config.nums is [DRAWS_LIMIT + 1, 21] */
#define MAX_COLS 3       /* RandomMethods.max_nums is [20001, 3] */

int rand_check_lm(int nums, int randomsize, int *combos, int combos_totals, int *numbers, int numbers_total, int *max_numbers, float *percents)
{
    int i, k, w, maxv = 0;
    u64 *cbits, *dbits;

    (void)percents;

    for (i = 1; i <= numbers_total; i++)
    {
        for (k = 1; k <= nums; k++)
        {
            if (numbers[i * NUMS_COLS + k] > maxv) maxv = numbers[i * NUMS_COLS + k];
        }
    }
    for (i = 1; i <= combos_totals; i++)
    {
        for (k = 1; k <= randomsize; k++)
        {
            if (combos[i * COMBOS_COLS + k] > maxv) maxv = combos[i * COMBOS_COLS + k];
        }
    }
    w = maxv / 64 + 1;

    cbits = (u64 *)calloc((size_t)(combos_totals + 1) * w, sizeof(u64));
    dbits = (u64 *)calloc(w, sizeof(u64));
    if (cbits == NULL || dbits == NULL)
    {
        free(cbits);
        free(dbits);
        return 0;
    }

    for (k = 1; k <= combos_totals; k++)
    {
        to_bits(cbits + (size_t)k * w, w, combos + k * COMBOS_COLS, randomsize);
    }

    for (i = 1; i <= numbers_total; i++)
    {
        int best = 0, count = 0;

        to_bits(dbits, w, numbers + i * NUMS_COLS, nums);
        for (k = 1; k <= combos_totals; k++)
        {
            int c = shared(dbits, cbits + (size_t)k * w, w);

            if (c > best)
            {
                best = c;
                count = 1;
            }
            else if (c == best && c > 0)
            {
                count++;
            }
        }
        max_numbers[i * MAX_COLS + 1] = best;
        max_numbers[i * MAX_COLS + 2] = count;
    }

    free(cbits);
    free(dbits);
    return numbers_total;
}
