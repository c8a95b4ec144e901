using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    public class AboutBox1 : Form
    {

        public AboutBox1()
        {
            throw new NotImplementedException();
        }
    }
}
