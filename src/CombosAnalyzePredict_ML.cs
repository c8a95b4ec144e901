using System;

namespace Lottery_C_Sharp
{
    public class CombosAnalyzePredict_ML
    {
        public CombosAnalyzePredict_ML(string outputFolderGame)
        {
        }

        public void MainMethod(string[] args)
        {
            throw new NotImplementedException();
        }
    }
}
