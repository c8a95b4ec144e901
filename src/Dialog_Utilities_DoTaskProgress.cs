using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    public class Dialog_Utilities_DoTaskProgress : Form
    {
        public ProgressBar pBar1;
        public TextBox textBox1;

        public Dialog_Utilities_DoTaskProgress()
        {
            throw new NotImplementedException();
        }
    }
}
