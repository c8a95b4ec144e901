using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    public class Dialog_Combos_Check_Matches : Form
    {
        public Label label1;
        public Label label2;
        public Label label3;
        public TextBox textBox1;

        public Dialog_Combos_Check_Matches()
        {
            throw new NotImplementedException();
        }
    }
}
