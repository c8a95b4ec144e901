/*
 * check_matches_history_lm.dll: the native form of CheckMatchesMethods.checkMatchesHistory_lm.
 * For each draw i from 2 on, every random row j < i is compared with the draw; the best count
 * of shared numbers goes in column 1 of row i and how many rows reached it in column 2 (0 and 0
 * when no row shares a number). Row 0 and column 0 of every array are never used.
 */
#include "bit_sets.h"

#define NUMS_COLS 21     /* Config.nums is [DRAWS_LIMIT + 1, 21] */
#define RANDOM_COLS 51   /* CheckMatchesMethods.randomNumbers is [RANDOM_LIMIT, 50 + 1] */
#define COMBOS_COLS 3    /* CheckMatchesMethods.checkMatchesHistCombos is [DRAWS_LIMIT + 1, 3] */

int check_matches_history_lm(int draws_limit, int nums, int randomsize, int *random_numbers, int *numbers, int total_numbers, int *checkMatchesHistCombos)
{
    int i, j, k, w, maxv = 0;
    int last = total_numbers;
    u64 *rbits, *dbits;

    // rows 1..draws_limit are reset, so draws with no earlier row keep 0 and 0
    for (i = 1; i <= draws_limit; i++)
    {
        checkMatchesHistCombos[i * COMBOS_COLS + 1] = 0;
        checkMatchesHistCombos[i * COMBOS_COLS + 2] = 0;
    }

    // random_numbers holds draws_limit rows, so a draw past that has no rows of its own
    if (last > draws_limit)
    {
        last = draws_limit;
    }
    if (last < 2)
    {
        return total_numbers;
    }

    for (i = 1; i <= last; i++)
    {
        for (k = 1; k <= nums; k++)
        {
            if (numbers[i * NUMS_COLS + k] > maxv) maxv = numbers[i * NUMS_COLS + k];
        }
        // only the rows before the last draw are compared (the random table ends there)
        for (k = 1; i < last && k <= randomsize; k++)
        {
            if (random_numbers[i * RANDOM_COLS + k] > maxv) maxv = random_numbers[i * RANDOM_COLS + k];
        }
    }
    w = maxv / 64 + 1;

    rbits = (u64 *)calloc((size_t)(last + 1) * w, sizeof(u64));
    dbits = (u64 *)calloc(w, sizeof(u64));
    if (rbits == NULL || dbits == NULL)
    {
        free(rbits);
        free(dbits);
        return 0;
    }

    for (j = 1; j < last; j++)
    {
        to_bits(rbits + (size_t)j * w, w, random_numbers + j * RANDOM_COLS, randomsize);
    }

    for (i = 2; i <= last; i++)
    {
        int best = 0, count = 0;

        to_bits(dbits, w, numbers + i * NUMS_COLS, nums);
        for (j = 1; j < i; j++)
        {
            int c = shared(dbits, rbits + (size_t)j * w, w);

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
        checkMatchesHistCombos[i * COMBOS_COLS + 1] = best;
        checkMatchesHistCombos[i * COMBOS_COLS + 2] = count;
    }

    free(rbits);
    free(dbits);
    return total_numbers;
}
