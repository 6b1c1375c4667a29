// Stand-in for the AutoCAD ActiveX interop surface (Autodesk.AutoCAD.Interop and .Interop.Common).
// AutoCAD is a host program that can't be had here: these are only the types and members that
// DraveLin and TerrainLib call, implemented by the plain in-memory drawing in Drawing.cs.
using System.Collections;

namespace Autodesk.AutoCAD.Interop
{
    using Autodesk.AutoCAD.Interop.Common;

    public interface IAcadApplication
    {
        AcadDocument ActiveDocument { get; }
        AcadState GetAcadState();
        object GetInterfaceObject(string ProgID);
        void Update();
        string Version { get; }
        bool Visible { get; set; }
        void ZoomExtents();
        void ZoomCenter(object Center, double Magnify);
        void ZoomWindow(object LowerLeft, object UpperRight);
    }
    public interface AcadApplication : IAcadApplication { }

    public interface IAcadDocument
    {
        AcadModelSpace ModelSpace { get; }
        AcadLayers Layers { get; }
        AcadLayer ActiveLayer { get; set; }
        AcadViewport ActiveViewport { get; set; }
        AcadBlocks Blocks { get; }
        AcadGroups Groups { get; }
        AcadSelectionSets SelectionSets { get; }
        AcadUtility Utility { get; }
        AcadDatabasePreferences Preferences { get; }
        object HandleToObject(string Handle);
        void Regen(AcRegenType WhichViewports);
        void PurgeAll();
        void StartUndoMark();
        void EndUndoMark();
    }
    public interface AcadDocument : IAcadDocument { }

    public interface IAcadState { bool IsQuiescent { get; } }
    public interface AcadState : IAcadState { }

    public interface IAcadUtility
    {
        object GetPoint(object Point = null, object Prompt = null);
        void GetEntity(out object Object, out object PickedPoint, object Prompt = null);
    }
    public interface AcadUtility : IAcadUtility { }

    public interface IAcadSelectionSet : IEnumerable
    {
        int Count { get; }
        AcadEntity Item(object Index);
        void Select(AcSelect Mode, object Point1 = null, object Point2 = null, object FilterType = null, object FilterData = null);
        void SelectByPolygon(AcSelect Mode, object PointsList, object FilterType = null, object FilterData = null);
        void SelectOnScreen(object FilterType = null, object FilterData = null);
        void Clear();
        void Erase();
        void Delete();
    }
    public interface AcadSelectionSet : IAcadSelectionSet { }

    public interface IAcadSelectionSets
    {
        AcadSelectionSet Add(string Name);
        AcadSelectionSet Item(object Index);
    }
    public interface AcadSelectionSets : IAcadSelectionSets { }
}

namespace Autodesk.AutoCAD.Interop.Common
{
    public enum AcColor { acRed = 1, acYellow = 2, acGreen = 3, acCyan = 4, acBlue = 5, acMagenta = 6, acWhite = 7 }
    /// <summary>
    /// As with AcColor, acByBlock (0) and acByLayer (256) from the AutoCAD enum are absent here.
    /// </summary>
    public enum ACAD_COLOR { acRed = 1, acYellow = 2, acGreen = 3, acCyan = 4, acBlue = 5, acMagenta = 6, acWhite = 7 }
    public enum AcSelect { acSelectionSetWindow = 0, acSelectionSetCrossing = 1, acSelectionSetFence = 2, acSelectionSetPrevious = 3, acSelectionSetLast = 4, acSelectionSetAll = 5, acSelectionSetWindowPolygon = 6, acSelectionSetCrossingPolygon = 7 }
    /// <summary>
    /// AutoCAD also defines acExtendThisEntity (1) and acExtendOtherEntity (2); here only no
    /// extension or extending both entities can be asked for.
    /// </summary>
    public enum AcExtendOption { acExtendNone = 0, acExtendBoth = 3 }
    /// <summary>
    /// The acIntersection value (1) of AutoCAD is absent, so only union and subtraction can be
    /// named.
    /// </summary>
    public enum AcBooleanType { acUnion = 0, acSubtraction = 2 }
    /// <summary>
    /// AutoCAD also has acAllViewports (1); here only the active viewport can be named.
    /// </summary>
    public enum AcRegenType { acActiveViewport = 0 }
    /// <summary>
    /// Only no weight and 0.60 mm are listed, out of the many lineweight values AutoCAD defines.
    /// </summary>
    public enum ACAD_LWEIGHT { acLnWt000 = 0, acLnWt060 = 60 }
    public enum AcDxfCode { acDxfCodeEntityType = 0, acDxfCodeLayerName = 8 }
    /// <summary>
    /// AutoCAD also has acSimple3DPoly (0) and acCubicSpline3DPoly (2); only the quadratic spline
    /// type is offered here.
    /// </summary>
    public enum Ac3DPolylineType { acQuadSpline3DPoly = 1 }

    public interface AcadAcCmColor { void SetRGB(int Red, int Green, int Blue); }
    public interface AcadDatabasePreferences { bool LineWeightDisplay { get; set; } }

    public interface IAcadObject
    {
        string Handle { get; }
        string ObjectName { get; }
        void Delete();
        void SetXData(object XDataType, object XDataValue);
        void GetXData(string AppName, out object XDataType, out object XDataValue);
    }
    public interface IAcadEntity : IAcadObject
    {
        ACAD_COLOR color { get; set; }
        AcadAcCmColor TrueColor { get; set; }
        string Layer { get; set; }
        ACAD_LWEIGHT Lineweight { get; set; }
        object Copy();
        void Move(object FromPoint, object ToPoint);
        void Rotate(object BasePoint, double RotationAngle);
        void Rotate3D(object Point1, object Point2, double RotationAngle);
        void GetBoundingBox(out object MinPoint, out object MaxPoint);
        object IntersectWith(object IntersectObject, AcExtendOption option);
    }
    public interface AcadEntity : IAcadEntity { }

    public interface IAcadLine : IAcadEntity
    {
        dynamic StartPoint { get; set; }
        dynamic EndPoint { get; set; }
        double Angle { get; }
        double Length { get; }
    }
    public interface AcadLine : IAcadLine, AcadEntity { }

    public interface IAcadLWPolyline : IAcadEntity
    {
        object Coordinates { get; set; }
        double Area { get; }
        double Length { get; }
        bool Closed { get; set; }
        double Elevation { get; set; }
        double ConstantWidth { get; set; }
        double GetBulge(int Index);
        void SetBulge(int Index, double bulge);
        object Explode();
        object Offset(double Distance);
    }
    public interface AcadLWPolyline : IAcadLWPolyline, AcadEntity { }

    public interface IAcadArc : IAcadEntity
    {
        object Center { get; set; }
        /// <summary>
        /// Radius, StartAngle and EndAngle are read-only here, whereas AutoCAD lets all three be
        /// set.
        /// </summary>
        double Radius { get; }
        double StartAngle { get; }
        double EndAngle { get; }
        double TotalAngle { get; }
        double ArcLength { get; }
        object StartPoint { get; }
        object EndPoint { get; }
        object Offset(double Distance);
    }
    public interface AcadArc : IAcadArc, AcadEntity { }

    /// <summary>
    /// Center and Radius can only be read here; in AutoCAD both can also be set.
    /// </summary>
    public interface IAcadCircle : IAcadEntity { object Center { get; } double Radius { get; } }
    public interface AcadCircle : IAcadCircle, AcadEntity { }

    public interface IAcadRegion : IAcadEntity { double Area { get; } object Centroid { get; } }
    public interface AcadRegion : IAcadRegion, AcadEntity { }

    public interface IAcad3DSolid : IAcadEntity { double Volume { get; } void Boolean(AcBooleanType Operation, Acad3DSolid SolidObject); }
    public interface Acad3DSolid : IAcad3DSolid, AcadEntity { }

    public interface IAcadText : IAcadEntity { string TextString { get; set; } }
    public interface AcadText : IAcadText, AcadEntity { }

    /// <summary>
    /// Closed and Type can only be written here, while AutoCAD lets both be read as well.
    /// </summary>
    public interface Acad3DPolyline : AcadEntity { object Coordinates { get; } bool Closed { set; } Ac3DPolylineType Type { set; } }
    public interface AcadPolyline : AcadEntity { }
    public interface AcadPoint : AcadEntity { }
    public interface AcadRay : AcadEntity { }
    public interface AcadXline : AcadEntity { }
    public interface Acad3DFace : AcadEntity { }
    public interface AcadBlockReference : AcadEntity { object Explode(); }
    public interface AcadRasterImage : AcadEntity { }

    public interface IAcadBlock : IAcadObject
    {
        string Name { get; }
        int Count { get; }
        AcadEntity Item(object Index);
        AcadLine AddLine(object StartPoint, object EndPoint);
        AcadLWPolyline AddLightWeightPolyline(object VerticesList);
        AcadPolyline AddPolyline(object VerticesList);
        Acad3DPolyline Add3DPoly(object PointsArray);
        AcadArc AddArc(object Center, double Radius, double StartAngle, double EndAngle);
        AcadCircle AddCircle(object Center, double Radius);
        AcadPoint AddPoint(object Point);
        AcadText AddText(string TextString, object InsertionPoint, double Height);
        AcadRay AddRay(object Point1, object Point2);
        AcadXline AddXline(object Point1, object Point2);
        Acad3DFace Add3DFace(object Point1, object Point2, object point3, object Point4);
        object AddRegion(object ObjectList);
        Acad3DSolid AddExtrudedSolid(AcadRegion Profile, double Height, double TaperAngle);
        Acad3DSolid AddExtrudedSolidAlongPath(AcadRegion Profile, object Path);
        Acad3DSolid AddRevolvedSolid(AcadRegion Profile, object AxisPoint, object AxisDir, double Angle);
        Acad3DSolid AddBox(object Origin, double Length, double Width, double Height);
        AcadRasterImage AddRaster(string imageFileName, object InsertionPoint, double ScaleFactor, double RotationAngle);
        AcadBlockReference InsertBlock(object InsertionPoint, string Name, double Xscale, double Yscale, double Zscale, double Rotation, object Password = null);
    }
    public interface AcadBlock : IAcadBlock { }
    public interface IAcadModelSpace : IAcadBlock { }
    public interface AcadModelSpace : IAcadModelSpace { }

    public interface IAcadBlocks : IEnumerable { AcadBlock Add(object InsertionPoint, string Name); }
    public interface AcadBlocks : IAcadBlocks { }

    public interface IAcadLayer : IAcadObject
    {
        string Name { get; }
        bool LayerOn { get; set; }
        AcColor color { get; set; }
        AcadAcCmColor TrueColor { get; set; }
        string Linetype { get; set; }
        ACAD_LWEIGHT Lineweight { get; set; }
    }
    public interface AcadLayer : IAcadLayer { }
    public interface IAcadLayers : IEnumerable { AcadLayer Add(string Name); AcadLayer Item(object Index); }
    public interface AcadLayers : IAcadLayers { }

    public interface IAcadGroup : IAcadObject
    {
        string Name { get; }
        int Count { get; }
        AcadEntity Item(object Index);
        void AppendItems(object Objects);
        void RemoveItems(object Objects);
        void Highlight(bool HighlightFlag);
        string Layer { set; }
    }
    public interface AcadGroup : IAcadGroup { }
    public interface IAcadGroups : IEnumerable { AcadGroup Add(string Name); AcadGroup Item(object Index); }
    public interface AcadGroups : IAcadGroups { }

    public interface IAcadViewport { object Direction { get; set; } bool SnapOn { get; set; } }
    public interface AcadViewport : IAcadViewport { }
}

