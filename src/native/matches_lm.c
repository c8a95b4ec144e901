/*
 * matches_lm.dll: the tables behind MatchesMethods_LM.matchesLM for the 20-number games. Each
 * draw i is compared with the random rows j < i (columns 1..randomnumsize); the draw's numbers
 * found in the row form one combination, in ascending order (0 is a real number in the 0-99
 * game). Only sizes begin..end are kept: a combination of size k is a row of table k
 * ([limit + 1, k + 3]): columns 1..k the numbers, column k + 1 how many comparisons gave exactly
 * it; the rows used are in matches_k_draws, never past the table's limit. sortbit 1 sorts each
 * table by total, highest first; otherwise by the numbers. When randomnubers is the draws array
 * itself (Brazilian Quina, USA New York Take 5) its rows are 21 wide, else 51.
 */
#include "match_tables.h"

#define NUMS_COLS 21     /* Config.nums is [DRAWS_LIMIT + 1, 21] */
#define RANDOM_COLS 51   /* MatchesMethods_LM.randomNumbers is [RANDOM_LIMIT, 51] */

typedef unsigned long long u64;

/* MatchesMethods_LM.MATCHES_2_LIMIT .. MATCHES_20_LIMIT */
static const int limits[21] = { 0, 0, 30000, 86000, 30000, 500, 1000000, 150000, 20000, 1000, 50,
    500000, 350000, 200000, 100000, 30000, 10000, 2000, 200, 50, 50 };

void matches_lm(int begin, int end, int draws, int *nums, int numbers, int randomnumsize, int *randomnubers, int sortbit,
    int *matches_2_draws, int *matches_3_draws, int *matches_4_draws, int *matches_5_draws,
    int *matches_6_draws, int *matches_7_draws, int *matches_8_draws, int *matches_9_draws,
    int *matches_10_draws, int *matches_11_draws, int *matches_12_draws, int *matches_13_draws,
    int *matches_14_draws, int *matches_15_draws, int *matches_16_draws, int *matches_17_draws,
    int *matches_18_draws, int *matches_19_draws, int *matches_20_draws,
    int *matches_2, int *matches_3, int *matches_4, int *matches_5, int *matches_6, int *matches_7,
    int *matches_8, int *matches_9, int *matches_10, int *matches_11, int *matches_12, int *matches_13,
    int *matches_14, int *matches_15, int *matches_16, int *matches_17, int *matches_18, int *matches_19,
    int *matches_20)
{
    int *counts[21] = { 0, 0, matches_2_draws, matches_3_draws, matches_4_draws, matches_5_draws,
        matches_6_draws, matches_7_draws, matches_8_draws, matches_9_draws, matches_10_draws,
        matches_11_draws, matches_12_draws, matches_13_draws, matches_14_draws, matches_15_draws,
        matches_16_draws, matches_17_draws, matches_18_draws, matches_19_draws, matches_20_draws };
    int *rows[21] = { 0, 0, matches_2, matches_3, matches_4, matches_5, matches_6, matches_7, matches_8,
        matches_9, matches_10, matches_11, matches_12, matches_13, matches_14, matches_15, matches_16,
        matches_17, matches_18, matches_19, matches_20 };
    table tables[21];
    int open[21];
    int sorted[NUMS_COLS + 1];
    int set[NUMS_COLS + 1];
    int rcols = (randomnubers == nums) ? NUMS_COLS : RANDOM_COLS;
    int i, j, k, x, y, w, maxv = 0, ok = 1;
    u64 *rbits;

    for (k = 2; k <= 20; k++)
    {
        *counts[k] = 0;
        open[k] = 0;
    }
    for (k = 2; k <= 20; k++)
    {
        if (k >= begin && k <= end)
        {
            if (!table_open(&tables[k], rows[k], k, limits[k]))
            {
                ok = 0;
                break;
            }
            open[k] = 1;
        }
    }

    for (i = 1; i <= draws; i++)
    {
        for (x = 1; x <= numbers; x++)
        {
            if (nums[i * NUMS_COLS + x] > maxv) maxv = nums[i * NUMS_COLS + x];
        }
        // only the rows before the last draw are compared (the random table ends there)
        for (x = 1; i < draws && x <= randomnumsize; x++)
        {
            if (randomnubers[i * rcols + x] > maxv) maxv = randomnubers[i * rcols + x];
        }
    }
    w = maxv / 64 + 1;
    rbits = (u64 *)calloc((size_t)(draws + 1) * w, sizeof(u64));
    if (rbits == NULL)
    {
        ok = 0;
    }

    for (j = 1; ok && j < draws; j++)
    {
        u64 *b = rbits + (size_t)j * w;

        for (x = 1; x <= randomnumsize; x++)
        {
            int v = randomnubers[j * rcols + x];

            b[v >> 6] |= 1ULL << (v & 63);
        }
    }

    for (i = 2; ok && i <= draws; i++)
    {
        // draw i's numbers in ascending order, so the shared ones come out in order
        for (x = 1; x <= numbers; x++)
        {
            int v = nums[i * NUMS_COLS + x];

            for (y = x - 1; y > 0 && sorted[y - 1] > v; y--)
            {
                sorted[y] = sorted[y - 1];
            }
            sorted[y] = v;
        }

        for (j = 1; j < i; j++)
        {
            const u64 *b = rbits + (size_t)j * w;
            int counter = 0;

            for (x = 0; x < numbers; x++)
            {
                if ((b[sorted[x] >> 6] >> (sorted[x] & 63)) & 1ULL)
                {
                    set[counter++] = sorted[x];
                }
            }
            if (counter >= 2 && counter <= 20 && open[counter])
            {
                table_add(&tables[counter], set);
            }
        }
    }

    for (k = 2; k <= 20; k++)
    {
        if (open[k])
        {
            table_sort(&tables[k], sortbit == 1);
            *counts[k] = ok ? tables[k].used : 0;
            free(tables[k].slots);
        }
    }
    free(rbits);
}
