/*
 * Collects a ramp's name, width, thickness and levels through the dialog's fields, then on
 * acceptance asks the user to pick a line or arc in the active AutoCAD drawing. The picked entity
 * is stored as a LINE or ARC row and moved onto the cyan ProEST_Ramp layer. A Ramp row for the
 * current storey is then added and linked to that row. Accept reads the controls the constructor
 * creates by name, so the two must keep the same names.
 */
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.Interop.Common;

namespace DraveLin
{
    /// <summary>
    /// Adds a ramp to the active storey: its name, width, thickness and levels, then the line or
    /// arc drawn along its centre, which becomes the LINE or ARC row the 3D ramp is swept along.
    /// </summary>
    public class Ramp : ValuesDialog
    {
        public Ramp()
        {
            // The storey is found by the current floor's ID, and its CLF and CLT values become the
            // default levels.
            BuildingDBase.FDRow storey = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Program.CurrentFloor));
            // The default name is numbered one past the existing Ramp rows, so with two ramps
            // stored it reads "Ramp3".
            AddBox("txtName", "Name", "Ramp" + (ProESTMDI.ME.dsbuildingDBase.Ramp.Count + 1), false);
            AddNumber("txtWidth", "Width", 1.5);
            // The default thickness comes from ST in the first DT row, so that table must hold at
            // least one row.
            AddNumber("txtThickness", "Thickness", ProESTMDI.ME.dsbuildingDBase.DT[0].ST);
            AddNumber("txtLF", "Level from", storey.CLF);
            AddNumber("txtLT", "Level to", storey.CLT);
            Finish("Ramp", "Add Ramp");
        }

        protected override bool Accept()
        {
            BuildingDBase.FDRow storey = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Program.CurrentFloor));
            BuildingDBase.LINERow line = null;
            BuildingDBase.ARCRow arc = null;
            // Layers.Add makes sure the layer exists before the picked entity is moved onto it
            // further down.
            Program.objACAD.ActiveDocument.Layers.Add("ProEST_Ramp").color = AcColor.acCyan;
            // The loop runs until a LINE or ARC row exists. Any exception, such as a failed cast,
            // leads to the prompt in the catch, where Cancel returns false and no Ramp row is
            // added.
            while (line == null && arc == null)
            {
                try
                {
                    object picked, point;
                    PEWizard.iMsgBox("Select the line or arc along the centre of the ramp.");
                    Program.objACAD.ActiveDocument.Utility.GetEntity(out picked, out point, "Select the centre line or arc of the ramp");
                    AcadEntity entity = (AcadEntity)picked;
                    // Anything that is not AcDbLine is cast to AcadArc, so other entity types
                    // throw and end up in the catch.
                    if (entity.ObjectName == "AcDbLine")
                    {
                        AcadLine acadLine = (AcadLine)entity;
                        // Start and end points are returned as x, y, z arrays.
                        double[] s = (double[])acadLine.StartPoint, e = (double[])acadLine.EndPoint;
                        line = ProESTMDI.ME.dsbuildingDBase.LINE.AddLINERow("Ramp", s[0], s[1], s[2], e[0], e[1], e[2], "", Controls["txtName"].Text, acadLine.Handle, acadLine.Length, 0, 0, 0, "", "", "", "", "", acadLine.Angle, 0, 0, 0, 0, false, false, true);
                    }
                    else
                    {
                        AcadArc acadArc = (AcadArc)entity;
                        double[] c = (double[])acadArc.Center;
                        arc = ProESTMDI.ME.dsbuildingDBase.ARC.AddARCRow("Ramp", acadArc.StartAngle, acadArc.EndAngle, acadArc.Radius, c[0], c[1], c[2], "", Controls["txtName"].Text, acadArc.Handle, acadArc.ArcLength, 0, 0, 0, "", "", "", "", "", 0, 0, 0, acadArc.TotalAngle, 0, false, false, true);
                    }
                    entity.Layer = "ProEST_Ramp";
                }
                catch
                {
                    if (PEWizard.ariMsgBox("Selected object is not a line or arc.") == DialogResult.Cancel) return false;
                }
            }
            // Only one of line and arc is non-null, and that one ties the ramp to its swept path.
            ProESTMDI.ME.dsbuildingDBase.Ramp.AddRampRow(storey, Controls["txtName"].Text, Number("txtLF"), Number("txtLT"), Number("txtWidth"), Number("txtThickness"), ProESTMDI.ME.dsDefaults.Options[0].RFSlab, true, 0, line, arc);
            return true;
        }
    }
}
