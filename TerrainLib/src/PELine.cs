/*
 * Models a line segment between two PEPoint values, holding both points, a flat list of their
 * coordinates and a used flag. The constructor fills that list with six numbers: start X, Y, Z,
 * then end X, Y, Z.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
namespace TerrainLib
{
   public  class PELine
    {
       PEPoint _StartPoint;
       PEPoint _EndPoint;
       /// <summary>
       /// Flat coordinate list; points (0,0,0) and (1,2,3) give 0,0,0,1,2,3 after construction.
       /// </summary>
       List<double> _Coords;

       bool _IsUsed;
       public PELine(PEPoint StartPoint, PEPoint EndPoint)
       {
           _Coords = new List<double>();
           _StartPoint = StartPoint;
           _EndPoint = EndPoint;
           _Coords.Add(StartPoint.X);
           _Coords.Add(StartPoint.Y);
           _Coords.Add(StartPoint.Z);
           _Coords.Add(EndPoint.X);
           _Coords.Add(EndPoint.Y);
           _Coords.Add(EndPoint.Z);
       }
        //属性：返回或设置线的起点。
       public PEPoint StartPoint
       {
           get { return _StartPoint; }
           set { _StartPoint = value;
           // Inserted as Z, Y, X at index 0 so the new point reads X, Y, Z at the front; earlier
           // values stay.
           _Coords.Insert(0, value.Z);
           _Coords.Insert(0, value.Y);
           _Coords.Insert(0, value.X);
           }
       }
        //属性：返回或设置线的终点。
       public PEPoint EndPoint
       {
           get { return _EndPoint; }
           set 
           { 
               _EndPoint = value;
               _Coords.Add(value.X);
               _Coords.Add(value.Y);
               _Coords.Add(value.Z);
           }
       }
       public List<double> Coords
       {
           get { return _Coords;}
           set { _Coords = value; }
       }

       public bool ISUsed
       {
           get { return _IsUsed; }
           set { _IsUsed = value; }
       }


    }
}
