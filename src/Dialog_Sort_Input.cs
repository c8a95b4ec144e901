using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    public class Dialog_Sort_Input : Form
    {

        public Dialog_Sort_Input(SortMethods owner)
        {
            throw new NotImplementedException();
        }
    }
}
