using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    public class Dialog_Utilities_DoTask : Form
    {
        public ProgressBar progressBar1;
        public TextBox textBox1;
        public TextBox textBox2;
        public Button button1;
        public Button button2;
        public Button button3;

        public Dialog_Utilities_DoTask(Utilities owner)
        {
            throw new NotImplementedException();
        }
    }
}
