using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    public class Dialog_Matches_Input : Form
    {

        public Dialog_Matches_Input(MatchesMethods owner)
        {
            throw new NotImplementedException();
        }
    }
}
