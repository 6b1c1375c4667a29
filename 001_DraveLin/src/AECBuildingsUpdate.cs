using System;
using System.Windows.Forms;

namespace DraveLin
{
    public class AECBuildingsUpdate : Form
    {

        public AECBuildingsUpdate()
        {
            throw new NotImplementedException("AECBuildingsUpdate: the update check (main window jobs)");
        }
    }
}
