using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    public class Dialog_Update_Numbers : Form
    {
        public TextBox textBox1;
        public TextBox textBox2;

        public Dialog_Update_Numbers(ProcessNumbers owner)
        {
            throw new NotImplementedException();
        }
    }
}
