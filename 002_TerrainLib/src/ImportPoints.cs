using System;
using System.Windows.Forms;

namespace TerrainLib
{
    public class ImportPoints : Form
    {
        public ImportPoints()
        {
            throw new NotImplementedException("ImportPoints: the terrain point import (drawing wizard)");
        }
    }
}
