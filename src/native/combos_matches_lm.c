/*
 * combos_matches_lm.dll: the match pass behind CombosMethods.combosMatches. Each candidate row
 * 1..total of a bestCombos-shaped table ([rows, 53], row 0 and column 0 unused, numbers in
 * columns 1..randomsize) is compared with every draw (columns 1..numbers of Config.nums); the
 * best count of shared numbers goes in column matchesBit and how many draws reached it in column
 * countBit (0 and 0 when no draw shares a number). The rows are then sorted by matches and count,
 * lowest first, keeping their order on ties. lastBit is never written: in a 7-number game it is
 * the 7th number's column, and the 50-pick rows of the 20-number game use it for their 50th.
 */
#include <stdlib.h>
#include <string.h>

#define COMBOS_COLS 53   /* CombosMethods.bestCombos is [BEST_COMBOS_LIMIT + 1, 53] */
#define NUMS_COLS 21     /* Config.nums is [DRAWS_LIMIT + 1, 21] */

typedef unsigned long long u64;

static const int *sort_rows;
static int sort_matches, sort_count;

/// Orders row indexes by matches, then count, then their first position.
static int compare_rows(const void *a, const void *b)
{
    int i = *(const int *)a, j = *(const int *)b;
    const int *ri = sort_rows + i * COMBOS_COLS, *rj = sort_rows + j * COMBOS_COLS;

    if (ri[sort_matches] != rj[sort_matches]) return ri[sort_matches] < rj[sort_matches] ? -1 : 1;
    if (ri[sort_count] != rj[sort_count]) return ri[sort_count] < rj[sort_count] ? -1 : 1;
    return i < j ? -1 : (i > j ? 1 : 0);
}

void combos_matches_lm(int numbers, int randomsize, int *array, int total, int draws, int *array2, int lastBit, int matchesBit, int countBit)
{
    int i, k, x, w, maxv = 0;
    u64 *dbits, *rbits;
    int *order, *copy;

    (void)lastBit;

    if (total < 1)
    {
        return;
    }

    for (i = 1; i <= total; i++)
    {
        for (k = 1; k <= randomsize; k++)
        {
            if (array[i * COMBOS_COLS + k] > maxv) maxv = array[i * COMBOS_COLS + k];
        }
    }
    for (i = 1; i <= draws; i++)
    {
        for (k = 1; k <= numbers; k++)
        {
            if (array2[i * NUMS_COLS + k] > maxv) maxv = array2[i * NUMS_COLS + k];
        }
    }
    w = maxv / 64 + 1;

    dbits = (u64 *)calloc((size_t)(draws + 1) * w, sizeof(u64));
    rbits = (u64 *)calloc(w, sizeof(u64));
    order = (int *)malloc((size_t)(total + 1) * sizeof(int));
    copy = (int *)malloc((size_t)(total + 1) * COMBOS_COLS * sizeof(int));
    if (dbits == NULL || rbits == NULL || order == NULL || copy == NULL)
    {
        free(dbits);
        free(rbits);
        free(order);
        free(copy);
        return;
    }

    for (i = 1; i <= draws; i++)
    {
        u64 *b = dbits + (size_t)i * w;

        for (k = 1; k <= numbers; k++)
        {
            b[array2[i * NUMS_COLS + k] >> 6] |= 1ULL << (array2[i * NUMS_COLS + k] & 63);
        }
    }

    for (i = 1; i <= total; i++)
    {
        int *row = array + i * COMBOS_COLS;
        int d, best = 0, count = 0;

        memset(rbits, 0, w * sizeof(u64));
        for (k = 1; k <= randomsize; k++)
        {
            rbits[row[k] >> 6] |= 1ULL << (row[k] & 63);
        }

        for (d = 1; d <= draws; d++)
        {
            const u64 *b = dbits + (size_t)d * w;
            int c = 0;

            for (x = 0; x < w; x++)
            {
                c += __builtin_popcountll(rbits[x] & b[x]);
            }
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
        row[matchesBit] = best;
        row[countBit] = count;
    }

    // sort rows 1..total, whole rows moving together
    for (i = 1; i <= total; i++)
    {
        order[i] = i;
    }
    sort_rows = array;
    sort_matches = matchesBit;
    sort_count = countBit;
    qsort(order + 1, total, sizeof(int), compare_rows);

    memcpy(copy + COMBOS_COLS, array + COMBOS_COLS, (size_t)total * COMBOS_COLS * sizeof(int));
    for (i = 1; i <= total; i++)
    {
        memcpy(array + i * COMBOS_COLS, copy + order[i] * COMBOS_COLS, COMBOS_COLS * sizeof(int));
    }

    free(dbits);
    free(rbits);
    free(order);
    free(copy);
}
