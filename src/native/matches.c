/*
 * matches.dll: the tables behind MatchesMethods.matches_DLL and matchesOutput. Every pair of draws
 * (i, j < i) is compared; the numbers they share (zeros, empty places, are ignored, as in
 * CheckMatchesMethods.checkMatchesHistory) form one combination, in ascending order. When all
 * the draw's numbers are shared the game balls add their tier, as checkMatchesHistory does with
 * checkXballs: a shared ball goes after the numbers (5 numbers and 2 balls: the first ball gives
 * 6, the second 6, both in place 7, both swapped no tier; one ball: an equal ball gives
 * numbers + 1). A pair sharing fewer than 2 counts in lessthan2. A combination of size k is a row
 * of table k ([limit + 1, k + 3]): columns 1..k the numbers, column k + 1 how many pairs shared
 * exactly it; the rows used are in matches_k_draws, never past the table's limit. iterations is
 * the number of pairs. Mode 1 sorts each table by total, highest first; mode 2 by the numbers.
 */
#include "match_tables.h"

#define NUMS_COLS 21   /* Config.nums is [DRAWS_LIMIT + 1, 21] */

/* MatchesMethods.MATCHES_2_LIMIT .. MATCHES_8_LIMIT */
static const int limits[9] = { 0, 0, 30000, 86000, 30000, 500, 500, 500, 100 };

static void table_close(table *t, int mode, int *draws_out)
{
    table_sort(t, mode == 1);
    *draws_out = t->used;
    free(t->slots);
}

void matches(int mode, int draws, int *nums, int numbers, int gameballs, int *xball, int *xball2,
    int *lessthan2, int *iterations, int *matches_2_draws, int *matches_3_draws, int *matches_4_draws, int *matches_5_draws,
    int *matches_6_draws, int *matches_7_draws, int *matches_8_draws, int *matches_2, int *matches_3, int *matches_4, int *matches_5,
    int *matches_6, int *matches_7, int *matches_8)
{
    int *rows[9] = { 0, 0, matches_2, matches_3, matches_4, matches_5, matches_6, matches_7, matches_8 };
    int *counts[9] = { 0, 0, matches_2_draws, matches_3_draws, matches_4_draws, matches_5_draws, matches_6_draws, matches_7_draws, matches_8_draws };
    table tables[9];
    int sorted[NUMS_COLS + 2];
    int set[NUMS_COLS + 2];
    int i, j, k, x, y, opened = 0, ok = 1;

    *lessthan2 = 0;
    *iterations = 0;
    for (k = 2; k <= 8; k++)
    {
        *counts[k] = 0;
    }
    for (k = 2; k <= 8; k++)
    {
        if (!table_open(&tables[k], rows[k], k, limits[k]))
        {
            ok = 0;
            break;
        }
        opened = k;
    }

    for (i = 2; ok && i <= draws; i++)
    {
        // draw i's numbers in ascending order, so the shared ones come out in order
        int n = 0;

        for (x = 1; x <= numbers; x++)
        {
            int v = nums[i * NUMS_COLS + x];

            if (v == 0) continue;
            for (y = n; y > 0 && sorted[y - 1] > v; y--)
            {
                sorted[y] = sorted[y - 1];
            }
            sorted[y] = v;
            n++;
        }

        for (j = 1; j < i; j++)
        {
            int counter = 0, size;

            (*iterations)++;
            for (x = 0; x < n; x++)
            {
                for (y = 1; y <= numbers; y++)
                {
                    if (sorted[x] == nums[j * NUMS_COLS + y])
                    {
                        set[counter++] = sorted[x];
                        break;
                    }
                }
            }

            if (counter < 2)
            {
                (*lessthan2)++;
                continue;
            }

            size = counter;
            if (counter == numbers && gameballs > 0)
            {
                if (numbers == 5 && gameballs == 2)
                {
                    int first = xball[i] == xball[j] || xball[i] == xball2[j];
                    int second = xball2[i] == xball[j] || xball2[i] == xball2[j];

                    if (first && !second)
                    {
                        set[size++] = xball[i];
                    }
                    else if (!first && second)
                    {
                        set[size++] = xball2[i];
                    }
                    else if (first && second)
                    {
                        if (xball[i] != xball[j] || xball2[i] != xball2[j])
                        {
                            continue;   // both balls shared but swapped: checkXballs gives -1, no tier
                        }
                        set[size++] = xball[i];
                        set[size++] = xball2[i];
                    }
                }
                else if (xball[i] == xball[j])
                {
                    set[size++] = xball[i];
                }
            }

            if (size <= 8)
            {
                table_add(&tables[size], set);
            }
        }
    }

    for (k = 2; k <= opened; k++)
    {
        table_close(&tables[k], mode, counts[k]);
    }
    if (!ok)
    {
        for (k = 2; k <= 8; k++)
        {
            *counts[k] = 0;
        }
    }
}
