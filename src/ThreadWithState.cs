
using Microsoft.VisualBasic.FileIO;
using System.Windows.Forms;


using ComboBox = System.Windows.Forms.ComboBox;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Carries the arguments into a thread, because a ThreadStart delegate takes no parameters.
    /// </summary>
    class ThreadWithState
    {
        // State information used in the task.
        public string path;
        public MatchesMethods_LM mm;

        // The constructor obtains the state information.
        public ThreadWithState(MatchesMethods_LM matchesMethods, string outputPath)
        {
            mm = matchesMethods;
            path = outputPath;
        }

        // The thread procedure writes the matches output to the given path.
        public void ThreadProc()
        {
            mm.matchesOutput2(path);
        }
    }
}
