using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    public class Dialog_BoldMessageBox : Form
    {

        public Dialog_BoldMessageBox()
        {
            throw new NotImplementedException();
        }
    }
}
