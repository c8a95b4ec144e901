using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    public class Dialog_Combos_Gameballs_Input : Form
    {

        public Dialog_Combos_Gameballs_Input(CombosMethods owner)
        {
            throw new NotImplementedException();
        }
    }
}
