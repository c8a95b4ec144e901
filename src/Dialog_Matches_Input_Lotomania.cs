using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    public class Dialog_Matches_Input_Lotomania : Form
    {

        public Dialog_Matches_Input_Lotomania(MatchesMethods_LM owner)
        {
            throw new NotImplementedException();
        }
    }
}
