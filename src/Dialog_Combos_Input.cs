using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    public class Dialog_Combos_Input : Form
    {
        public ComboBox comboBox1;

        public Dialog_Combos_Input(CombosMethods owner)
        {
            throw new NotImplementedException();
        }
    }
}
