using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    public class Dialog_Dates : Form
    {
        public Label label1;
        public TextBox textBox1;
        public TextBox textBox2;
        public TextBox textBox167;

        public Dialog_Dates(ProcessNumbers owner)
        {
            throw new NotImplementedException();
        }
    }
}
