using System;

namespace DraveLin
{
    /// <summary>
    /// The dimensions of a helical staircase drawn along an arc: its floor height, the riser
    /// that fits it, the flight width and the waist slab.
    /// </summary>
    public class ElementDimensions : ValuesDialog
    {
        public double FloorHeight, ActualRiser, FlightWidth, WaistSlabTh, WaistSlabWidth;

        public ElementDimensions()
        {
            BuildingDBase.DTRow dt = ProESTMDI.ME.dsbuildingDBase.DT[0];
            AddNumber("txtFloorHeight", "Floor height", 0);
            AddNumber("txtRiser", "Riser", 0);
            AddNumber("txtFlightWidth", "Flight width", dt.FW);
            AddNumber("txtWaistSlabTh", "Waist slab thickness", dt.WST);
            AddNumber("txtWaistSlabWidth", "Waist slab width", dt.WSW);
            Finish("ElementDimensions", "Helical Staircase");
        }

        /// <summary>
        /// The arc's length and the storey's levels: the floor height is the rise between the
        /// levels, split into whole risers no higher than the standard riser.
        /// </summary>
        public void Elements(double arcLength, double levelFrom, double levelTo)
        {
            double height = levelTo - levelFrom;
            double standard = ProESTMDI.ME.dsDefaults.Options[0].StdRaiserHt;
            Controls["txtFloorHeight"].Text = height.ToString();
            Controls["txtRiser"].Text = Math.Round(height / Math.Ceiling(height / standard), 5).ToString();
            Text = "Helical Staircase - arc length " + Math.Round(arcLength, 3);
        }

        protected override bool Accept()
        {
            FloorHeight = Number("txtFloorHeight");
            ActualRiser = Number("txtRiser");
            FlightWidth = Number("txtFlightWidth");
            WaistSlabTh = Number("txtWaistSlabTh");
            WaistSlabWidth = Number("txtWaistSlabWidth");
            return true;
        }
    }
}
