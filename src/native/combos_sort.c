/*
 * combos_sort.dll: sorts columns 1..numbers of rows 1..total of a bestCombos-shaped table
 * ([rows, 53], row 0 and column 0 unused) in ascending order, each row on its own. Returns total.
 */
#define COMBOS_COLS 53   /* CombosMethods.bestCombos / bestCombosSort have 53 columns */

int combos_sort(int numbers, int *array, int total)
{
    int i, j, k;

    for (i = 1; i <= total; i++)
    {
        int *row = array + i * COMBOS_COLS;

        for (j = 2; j <= numbers; j++)
        {
            int v = row[j];

            for (k = j - 1; k >= 1 && row[k] > v; k--)
            {
                row[k + 1] = row[k];
            }
            row[k + 1] = v;
        }
    }
    return total;
}
