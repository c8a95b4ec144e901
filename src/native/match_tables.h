/*
 * match_tables.h: the tables that matches.c and matches_lm.c fill. A table is one of the C#
 * caller's matches_k arrays ([limit + 1, k + 3], row-major): each row holds a combination of k
 * numbers in columns 1..k and how many comparisons gave exactly it in column k + 1. Rows are
 * found through a hash of their numbers and added while the table has room.
 */
#include <stdlib.h>
#include <string.h>

typedef struct
{
    int *rows;       /* the C# table, row-major, k + 3 columns */
    int k;
    int cols;
    int limit;
    int used;
    int *slots;      /* hash of the rows: row index, 0 when empty */
    unsigned mask;
} table;

static int sort_k, sort_by_total;

/// Hashes the k values of a combination.
static unsigned hash_set(const int *set, int k)
{
    unsigned h = 2166136261u;
    int x;

    for (x = 0; x < k; x++)
    {
        h = (h ^ (unsigned)set[x]) * 16777619u;
    }
    return h;
}

static int table_open(table *t, int *rows, int k, int limit)
{
    unsigned size = 1;

    t->rows = rows;
    t->k = k;
    t->cols = k + 3;
    t->limit = limit;
    t->used = 0;
    while (size < (unsigned)t->limit * 2)
    {
        size <<= 1;
    }
    t->mask = size - 1;
    t->slots = (int *)calloc(size, sizeof(int));
    return t->slots != NULL;
}

/// Counts one comparison for the combination set[0..k-1], adding its row when the table has room.
static void table_add(table *t, const int *set)
{
    unsigned h = hash_set(set, t->k) & t->mask;
    int x;

    while (t->slots[h] != 0)
    {
        int *row = t->rows + t->slots[h] * t->cols;

        if (memcmp(row + 1, set, t->k * sizeof(int)) == 0)
        {
            row[t->k + 1]++;
            return;
        }
        h = (h + 1) & t->mask;
    }
    if (t->used < t->limit)
    {
        int *row;

        t->used++;
        row = t->rows + t->used * t->cols;
        for (x = 0; x < t->k; x++)
        {
            row[x + 1] = set[x];
        }
        row[t->k + 1] = 1;
        t->slots[h] = t->used;
    }
}

/// Orders rows by total, highest first, or by their numbers.
static int compare_rows(const void *a, const void *b)
{
    const int *ra = (const int *)a, *rb = (const int *)b;
    int x;

    if (sort_by_total && ra[sort_k + 1] != rb[sort_k + 1])
    {
        return ra[sort_k + 1] > rb[sort_k + 1] ? -1 : 1;
    }
    for (x = 1; x <= sort_k; x++)
    {
        if (ra[x] != rb[x]) return ra[x] < rb[x] ? -1 : 1;
    }
    return 0;
}

/// Sorts the rows used by total, highest first, or by their numbers.
static void table_sort(table *t, int by_total)
{
    sort_k = t->k;
    sort_by_total = by_total;
    qsort(t->rows + t->cols, t->used, t->cols * sizeof(int), compare_rows);
}
