using System;
using System.Windows.Forms;

namespace DraveLin
{
    public class RailingLevels : Form
    {

        public RailingLevels()
        {
            throw new NotImplementedException("RailingLevels: the railing levels (quantity manager)");
        }
    }
}
