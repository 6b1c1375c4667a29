using System;
using System.Windows.Forms;

namespace DraveLin
{
    public class FoundationLevelManager : Form
    {

        public FoundationLevelManager()
        {
            throw new NotImplementedException("FoundationLevelManager: the foundation levels (drawing commands)");
        }
    }
}
