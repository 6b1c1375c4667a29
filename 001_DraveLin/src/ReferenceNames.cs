using System;
using System.Windows.Forms;

namespace DraveLin
{
    public class ReferenceNames : Form
    {
        public static System.Collections.Hashtable htRefLines = new System.Collections.Hashtable();

        public ReferenceNames()
        {
            throw new NotImplementedException("ReferenceNames: the reference line names (drawing commands)");
        }
    }
}
