using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    public class Dialog_Random_Analyze2 : Form
    {

        public Dialog_Random_Analyze2(RandomMethods owner)
        {
            throw new NotImplementedException();
        }
    }
}
