using System;
using System.Windows.Forms;

namespace DraveLin
{
    public class StairCase : Form
    {
        public string StairName;
        public double Core;
        public bool RightSS, LeftSS, TwoSides, Continous, OneInterval;

        public StairCase()
        {
            throw new NotImplementedException("StairCase: the staircase railing options (drawing commands)");
        }
    }
}
