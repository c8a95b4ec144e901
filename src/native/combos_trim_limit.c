/*
 * combos_trim_limit.dll: the trim behind CombosMethods.combosTrim and combosTrim2. Rows 1..total
 * of a bestCombos-shaped table ([rows, 53], row 0 and column 0 unused, numbers in columns
 * 1..numbers) are taken in order; a row is kept only when it shares no more than match numbers
 * with every row already kept and, when limit > 0, holds no more than count numbers above limit.
 * The kept rows move to 1..n, all their columns with them, and n is returned.
 */
#include <stdlib.h>
#include <string.h>

#define COMBOS_COLS 53   /* CombosMethods.bestCombos is [BEST_COMBOS_LIMIT + 1, 53] */

typedef unsigned long long u64;

int combos_trim_limit(int numbers, int *array, int total, int match, int limit, int count)
{
    int i, j, k, x, w, kept = 0, maxv = 0;
    u64 *bits;

    for (i = 1; i <= total; i++)
    {
        for (k = 1; k <= numbers; k++)
        {
            if (array[i * COMBOS_COLS + k] > maxv) maxv = array[i * COMBOS_COLS + k];
        }
    }
    w = maxv / 64 + 1;

    // bits of the kept rows, kept row n at n * w
    bits = (u64 *)calloc((size_t)(total + 1) * w, sizeof(u64));
    if (bits == NULL)
    {
        return total;
    }

    for (i = 1; i <= total; i++)
    {
        int *row = array + i * COMBOS_COLS;
        u64 *b = bits + (size_t)(kept + 1) * w;
        int keep = 1;

        if (limit > 0)
        {
            int above = 0;

            for (k = 1; k <= numbers; k++)
            {
                if (row[k] > limit) above++;
            }
            if (above > count)
            {
                continue;
            }
        }

        memset(b, 0, w * sizeof(u64));
        for (k = 1; k <= numbers; k++)
        {
            b[row[k] >> 6] |= 1ULL << (row[k] & 63);
        }

        // two rows never share more than numbers values, so a match that high keeps everything
        if (match < numbers)
        {
            for (j = 1; j <= kept && keep; j++)
            {
                const u64 *o = bits + (size_t)j * w;
                int c = 0;

                for (x = 0; x < w; x++)
                {
                    c += __builtin_popcountll(b[x] & o[x]);
                }
                if (c > match)
                {
                    keep = 0;
                }
            }
        }

        if (keep)
        {
            kept++;
            if (kept != i)
            {
                memcpy(array + kept * COMBOS_COLS, row, COMBOS_COLS * sizeof(int));
            }
        }
    }

    free(bits);
    return kept;
}
