using System;

namespace Lottery_C_Sharp
{
    public class AnalysisMethods
    {
        public int[] combosRankAvg;
        public int[] combosRankAvgPredict;
        public int[] WindowTotalCombos;
        public int gameballRangesTotal;
        public int[] gameballDrawsToSort;
        public int[] gameballRankAvg;
        public string windowMethod;
        public bool SortResults;
        public bool ranges;
        public int RangesSize;

        public AnalysisMethods(Config cfg)
        {
        }

        public bool numbersAnalysis(bool outputRanks) { throw new NotImplementedException(); }
        public void analysisXball() { throw new NotImplementedException(); }
        public void analysisNumbersRank() { throw new NotImplementedException(); }
        public void analysisNumbersRankAvg() { throw new NotImplementedException(); }
        public void analysisNumbersWindows(bool divideRanges) { throw new NotImplementedException(); }
        public void analysisXballRankAvg() { throw new NotImplementedException(); }
        public void analysisNumbersWindowsGrid(bool grid, string windowMethod, bool SortResults, bool ranges, int RangesSize) { throw new NotImplementedException(); }
    }
}
