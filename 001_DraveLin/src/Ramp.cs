using System;
using System.Windows.Forms;

namespace DraveLin
{
    public class Ramp : Form
    {

        public Ramp()
        {
            throw new NotImplementedException("Ramp: the Add Ramp dialog (drawing commands)");
        }
    }
}
