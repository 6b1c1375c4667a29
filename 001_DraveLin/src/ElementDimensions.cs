using System;
using System.Windows.Forms;

namespace DraveLin
{
    public class ElementDimensions : Form
    {
        public double FloorHeight, ActualRiser, FlightWidth, WaistSlabTh, WaistSlabWidth;

        public void Elements(double arcLength, double levelFrom, double levelTo)
        {
            throw new NotImplementedException("ElementDimensions: the helical staircase dimensions (drawing commands)");
        }

        public ElementDimensions()
        {
            throw new NotImplementedException("ElementDimensions: the helical staircase dimensions (drawing commands)");
        }
    }
}
