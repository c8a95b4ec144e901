/*
 * bit_sets.h: the draws and random rows as bit sets, one bit per number, for the libraries that
 * count how many numbers two rows share (check_matches_history_lm.c, random_check_lm.c).
 */
#include <stdlib.h>
#include <string.h>

typedef unsigned long long u64;

/// Sets one bit per value of row[1..n] in bits (w words). 0 is a real number here.
static void to_bits(u64 *bits, int w, const int *row, int n)
{
    int k;

    memset(bits, 0, w * sizeof(u64));
    for (k = 1; k <= n; k++)
    {
        bits[row[k] >> 6] |= 1ULL << (row[k] & 63);
    }
}

/// Counts the values two bit sets share.
static int shared(const u64 *a, const u64 *b, int w)
{
    int x, c = 0;

    for (x = 0; x < w; x++)
    {
        c += __builtin_popcountll(a[x] & b[x]);
    }
    return c;
}
