using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    public class Dialog_Select_Draws : Form
    {
        public bool done;

        public Dialog_Select_Draws(ProcessNumbers owner)
        {
            throw new NotImplementedException();
        }
    }
}
