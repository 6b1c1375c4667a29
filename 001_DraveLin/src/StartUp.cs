using System;
using System.Windows.Forms;

namespace DraveLin
{
    public class StartUp : Form
    {

        public StartUp()
        {
            throw new NotImplementedException("StartUp: the start page (main window jobs)");
        }
    }
}
