using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    public class Dialog_Intro : Form
    {

        public Dialog_Intro()
        {
            throw new NotImplementedException();
        }
    }
}
