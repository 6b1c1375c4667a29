// Part of the AutoCAD stand-in (see Interop.cs): the application, its one document and the
// document's tables (blocks, layers, groups, selection sets), the user's prompts answered from the
// session script named by ACAD_SCRIPT, and the change log written to the file named by ACAD_LOG.
// AutoCAD is a host program: this is a plain stand-in, not a CAD kernel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Interop.Common;

namespace Autodesk.AutoCAD.Interop
{
    /// <summary>The application object the program creates; it holds one document.</summary>
    public class AcadApplicationClass : AcadApplication
    {
        readonly Document doc;
        public AcadApplicationClass() { doc = new Document(); }

        public AcadDocument ActiveDocument => doc;
        public AcadState GetAcadState() => new State();
        /// <summary>
        /// Only AcCmColor ProgIDs give an object in this stub; AutoCAD creates any registered
        /// object named by the ProgID.
        /// </summary>
        public object GetInterfaceObject(string ProgID)
        {
            if (ProgID.StartsWith("AutoCAD.AcCmColor.", StringComparison.OrdinalIgnoreCase)) return new CmColor();
            throw new COMException("Problem in loading application " + ProgID);
        }
        /// <summary>
        /// Update does nothing here, whereas AutoCAD redraws the application on screen.
        /// </summary>
        public void Update() { }
        /// <summary>
        /// This value is fixed in this stub; AutoCAD reports the release actually running.
        /// </summary>
        public string Version => "17.2";
        public bool Visible { get; set; }
        /// <summary>The last zoom asked for; the stand-in draws nothing, so this is state only.</summary>
        public string View { get; private set; } = "extents";
        public void ZoomExtents() { View = "extents"; }
        public void ZoomCenter(object Center, double Magnify) { View = "center"; }
        public void ZoomWindow(object LowerLeft, object UpperRight) { View = "window"; }
    }

    /// <summary>
    /// IsQuiescent is always true here, unlike AutoCAD, which returns false while a command or
    /// other operation is in progress.
    /// </summary>
    class State : AcadState { public bool IsQuiescent => true; }
    class CmColor : AcadAcCmColor
    {
        public int Red, Green, Blue;
        public void SetRGB(int r, int g, int b) { Red = r; Green = g; Blue = b; }
    }
    class Preferences : AcadDatabasePreferences { public bool LineWeightDisplay { get; set; } }
    class Viewport : AcadViewport
    {
        public object Direction { get; set; } = new double[] { 0, 0, 1 };
        public bool SnapOn { get; set; }
    }

    class Document : AcadDocument
    {
        int seq = 0x100;
        public readonly Block Model;
        public readonly LayerTable LayerList;
        public readonly List<Block> BlockList = new List<Block>();
        public readonly GroupTable GroupList;
        public readonly SetTable Sets;
        public readonly Session Script;
        public int UndoDepth;
        public List<Entity> Previous = new List<Entity>();

        public Document()
        {
            LayerList = new LayerTable(this);
            Model = new Block(this, "*Model_Space", new double[3]);
            BlockList.Add(Model);
            GroupList = new GroupTable(this);
            Sets = new SetTable(this);
            Script = new Session(this);
            ActiveLayer = LayerList.Add("0");
        }

        public string NextHandle() => (seq++).ToString("X");

        public AcadModelSpace ModelSpace => Model;
        public AcadLayers Layers => LayerList;
        public AcadLayer ActiveLayer { get; set; }
        public AcadViewport ActiveViewport { get; set; } = new Viewport();
        public AcadBlocks Blocks => new BlockTable(this);
        public AcadGroups Groups => GroupList;
        public AcadSelectionSets SelectionSets => Sets;
        public AcadUtility Utility => new Utility(this);
        public AcadDatabasePreferences Preferences { get; } = new Preferences();

        public IEnumerable<Entity> AllEntities => BlockList.SelectMany(b => b.Items);

        public object HandleToObject(string Handle) =>
            (object)AllEntities.FirstOrDefault(e => e.Handle == Handle) ?? (object)GroupList.All.FirstOrDefault(g => g.Handle == Handle)
            ?? throw new COMException("Invalid handle " + Handle);

        /// <summary>
        /// Regen does nothing in this stub; AutoCAD regenerates the drawing in the given viewports.
        /// </summary>
        public void Regen(AcRegenType WhichViewports) { }
        /// <summary>Removes blocks that no reference uses and layers that no entity is on.</summary>
        public void PurgeAll()
        {
            // AutoCAD's PurgeAll also removes other unused named objects, such as linetypes and
            // text styles, which this stub does not keep.
            foreach (var b in BlockList.Where(b => b != Model && !b.InUse).ToList()) BlockList.Remove(b);
            LayerList.Purge();
        }
        /// <summary>
        /// The undo marks only count nesting here; in AutoCAD the operations between them form one
        /// undo step.
        /// </summary>
        public void StartUndoMark() { UndoDepth++; }
        public void EndUndoMark() { UndoDepth--; }

        public Layer FindLayer(string name) => LayerList.Find(name) ?? throw new COMException("Key not found: layer " + name);

        /// <summary>One line in the file that ACAD_LOG names, for each entity added, erased or moved to another layer.</summary>
        public void Log(string what, Entity e)
        {
            var path = Environment.GetEnvironmentVariable("ACAD_LOG");
            if (string.IsNullOrEmpty(path) || e.Owner != Model) return;
            File.AppendAllText(path, string.Join(" ", new[] { what, e.DxfName, e.Handle, "layer=" + e.Layer, e.Describe() }.Where(s => s != "")) + Environment.NewLine);
        }

        public static string F(double d) => Math.Round(d, 4).ToString("0.####", CultureInfo.InvariantCulture);
        public static string F(double[] p) => "(" + string.Join(",", p.Select(F)) + ")";
    }

    abstract class AcObject : IAcadObject
    {
        protected Document Doc;
        readonly Dictionary<string, object[]> xdata = new Dictionary<string, object[]>(StringComparer.OrdinalIgnoreCase);
        protected AcObject(Document doc) { Doc = doc; Handle = doc.NextHandle(); }
        public string Handle { get; protected set; }
        public abstract string ObjectName { get; }
        public abstract void Delete();
        public void SetXData(object XDataType, object XDataValue)
        {
            var types = ((IEnumerable)XDataType).Cast<object>().Select(Convert.ToInt16).ToArray();
            var values = ((IEnumerable)XDataValue).Cast<object>().ToArray();
            xdata[(string)values[0]] = new object[] { types, values };
        }
        public void GetXData(string AppName, out object XDataType, out object XDataValue)
        {
            xdata.TryGetValue(AppName, out var d);
            XDataType = d == null ? null : ((short[])d[0]).Clone();
            XDataValue = d == null ? null : ((object[])d[1]).Clone();
        }
        protected void NewHandle() { Handle = Doc.NextHandle(); }
    }

    class Layer : AcObject, AcadLayer
    {
        readonly LayerTable table;
        public Layer(Document doc, LayerTable t, string name) : base(doc) { table = t; Name = name; }
        public override string ObjectName => "AcDbLayerTableRecord";
        public string Name { get; }
        public bool LayerOn { get; set; } = true;
        public AcColor color { get; set; } = AcColor.acWhite;
        public AcadAcCmColor TrueColor { get; set; }
        public string Linetype { get; set; } = "Continuous";
        public ACAD_LWEIGHT Lineweight { get; set; }
        public override void Delete()
        {
            if (Name == "0" || Doc.ActiveLayer == this || Doc.AllEntities.Any(e => e.Layer == Name)) throw new COMException("Object is referenced");
            table.List.Remove(this);
        }
    }

    class LayerTable : AcadLayers
    {
        readonly Document doc;
        public readonly List<Layer> List = new List<Layer>();
        public LayerTable(Document d) { doc = d; }
        public Layer Find(string name) => List.FirstOrDefault(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase));
        public AcadLayer Add(string Name) => Find(Name) ?? AddNew(Name);
        Layer AddNew(string name) { var l = new Layer(doc, this, name); List.Add(l); return l; }
        public AcadLayer Item(object Index) => Index is int i ? List[i] : doc.FindLayer((string)Index);
        public IEnumerator GetEnumerator() => List.ToList().GetEnumerator();
        public void Purge()
        {
            foreach (var l in List.ToList())
                if (l.Name != "0" && doc.ActiveLayer != l && !doc.AllEntities.Any(e => e.Layer == l.Name)) List.Remove(l);
        }
    }

    class BlockTable : AcadBlocks
    {
        readonly Document doc;
        public BlockTable(Document d) { doc = d; }
        public AcadBlock Add(object InsertionPoint, string Name)
        {
            var b = doc.BlockList.FirstOrDefault(x => string.Equals(x.Name, Name, StringComparison.OrdinalIgnoreCase));
            if (b == null) doc.BlockList.Add(b = new Block(doc, Name, Geom.Pt(InsertionPoint)));
            return b;
        }
        public IEnumerator GetEnumerator() => doc.BlockList.ToList().GetEnumerator();
    }

    class Group : AcObject, AcadGroup
    {
        public readonly List<Entity> Items = new List<Entity>();
        public Group(Document doc, string name) : base(doc) { Name = name; }
        public override string ObjectName => "AcDbGroup";
        public string Name { get; }
        public bool Highlighted;
        public int Count => Items.Count(e => !e.Deleted);
        public AcadEntity Item(object Index) => Items.Where(e => !e.Deleted).ElementAt(Convert.ToInt32(Index));
        public void AppendItems(object Objects) { foreach (Entity e in Entity.Many(Objects)) if (!Items.Contains(e)) Items.Add(e); }
        public void RemoveItems(object Objects) { foreach (Entity e in Entity.Many(Objects)) Items.Remove(e); }
        /// <summary>
        /// Only a flag is stored; AutoCAD shows the group's entities highlighted on screen.
        /// </summary>
        public void Highlight(bool HighlightFlag) { Highlighted = HighlightFlag; }
        public string Layer { set { foreach (var e in Items.Where(e => !e.Deleted)) e.Layer = value; } }
        public override void Delete() { Doc.GroupList.All.Remove(this); }
    }

    class GroupTable : AcadGroups
    {
        readonly Document doc;
        public readonly List<Group> All = new List<Group>();
        public GroupTable(Document d) { doc = d; }
        Group Find(string n) => All.FirstOrDefault(g => string.Equals(g.Name, n, StringComparison.OrdinalIgnoreCase));
        public AcadGroup Add(string Name)
        {
            if (Find(Name) != null) throw new COMException("Duplicate record name " + Name);
            var g = new Group(doc, Name); All.Add(g); return g;
        }
        public AcadGroup Item(object Index) => Index is int i ? All[i] : Find((string)Index) ?? throw new COMException("Key not found: group " + Index);
        public IEnumerator GetEnumerator() => All.ToList().GetEnumerator();
    }

    class SetTable : AcadSelectionSets
    {
        readonly Document doc;
        public readonly List<SelectionSet> All = new List<SelectionSet>();
        public SetTable(Document d) { doc = d; }
        SelectionSet Find(string n) => All.FirstOrDefault(s => string.Equals(s.Name, n, StringComparison.OrdinalIgnoreCase));
        public AcadSelectionSet Add(string Name)
        {
            if (Find(Name) != null) throw new COMException("Duplicate record name " + Name);
            var s = new SelectionSet(doc, Name); All.Add(s); return s;
        }
        public AcadSelectionSet Item(object Index) => Index is int i ? All[i] : Find((string)Index) ?? throw new COMException("Key not found: selection set " + Index);
    }

    class SelectionSet : AcadSelectionSet
    {
        readonly Document doc;
        readonly List<Entity> items = new List<Entity>();
        public readonly string Name;
        public SelectionSet(Document d, string name) { doc = d; Name = name; }

        public int Count => items.Count;
        public AcadEntity Item(object Index)
        {
            int i = Convert.ToInt32(Index);
            if (i < 0 || i >= items.Count) throw new COMException("Invalid index " + i);
            return items[i];
        }
        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();
        public void Clear() { items.Clear(); }
        public void Erase() { foreach (var e in items.Where(e => !e.Deleted).ToList()) e.Delete(); items.Clear(); }
        public void Delete() { doc.Sets.All.Remove(this); }

        public void Select(AcSelect Mode, object Point1 = null, object Point2 = null, object FilterType = null, object FilterData = null)
        {
            doc.Script.Draw();
            var keep = Filter.Make(FilterType, FilterData);
            IEnumerable<Entity> found;
            switch (Mode)
            {
                case AcSelect.acSelectionSetAll: found = doc.Model.Items; break;
                case AcSelect.acSelectionSetLast: found = doc.Model.Items.Skip(Math.Max(0, doc.Model.Items.Count - 1)); break;
                case AcSelect.acSelectionSetPrevious: found = doc.Previous.Where(e => !e.Deleted); break;
                default:
                    var a = Geom.Pt(Point1); var b = Geom.Pt(Point2);
                    var rect = new List<double[]> { new[] { Math.Min(a[0], b[0]), Math.Min(a[1], b[1]) }, new[] { Math.Max(a[0], b[0]), Math.Min(a[1], b[1]) },
                                                    new[] { Math.Max(a[0], b[0]), Math.Max(a[1], b[1]) }, new[] { Math.Min(a[0], b[0]), Math.Max(a[1], b[1]) } };
                    found = doc.Model.Items.Where(e => Mode == AcSelect.acSelectionSetWindow ? e.Within(rect) : e.Crosses(rect, true));
                    break;
            }
            Take(found.Where(keep));
        }

        public void SelectByPolygon(AcSelect Mode, object PointsList, object FilterType = null, object FilterData = null)
        {
            doc.Script.Draw();
            var flat = Geom.Flat(PointsList);
            var poly = new List<double[]>();
            for (int i = 0; i + 2 < flat.Length; i += 3) poly.Add(new[] { flat[i], flat[i + 1], flat[i + 2] });
            var keep = Filter.Make(FilterType, FilterData);
            Take(doc.Model.Items.Where(e => keep(e) && (Mode == AcSelect.acSelectionSetWindowPolygon ? e.Within(poly)
                : e.Crosses(poly, Mode != AcSelect.acSelectionSetFence))));
        }

        /// <summary>The user's pick is the next "select" answer of the session script.</summary>
        public void SelectOnScreen(object FilterType = null, object FilterData = null)
        {
            var keep = Filter.Make(FilterType, FilterData);
            Take(doc.Script.Selection().Where(keep));
        }

        void Take(IEnumerable<Entity> found)
        {
            foreach (var e in found.ToList()) if (!items.Contains(e)) items.Add(e);
            doc.Previous = items.ToList();
        }
    }

    /// <summary>DXF selection filters: 0 entity type, 8 layer, 1 text, and -4 "&lt;Or" … "Or&gt;" groups.</summary>
    static class Filter
    {
        public static Func<Entity, bool> Make(object types, object values)
        {
            // Codes other than 0, 8, 1 and -4 add no test in this stub, so they match every
            // entity, unlike AutoCAD, which filters on them.
            if (!(types is IEnumerable) || !(values is IEnumerable)) return e => true;
            var t = ((IEnumerable)types).Cast<object>().Select(Convert.ToInt32).ToList();
            var v = ((IEnumerable)values).Cast<object>().ToList();
            int pos = 0;
            var all = Group(t, v, ref pos, "");
            return e => all.All(f => f(e));
        }

        static List<Func<Entity, bool>> Group(List<int> t, List<object> v, ref int pos, string end)
        {
            var list = new List<Func<Entity, bool>>();
            while (pos < t.Count)
            {
                int code = t[pos]; object val = v[pos++];
                string s = Convert.ToString(val, CultureInfo.InvariantCulture);
                if (code == -4 && s.Equals(end, StringComparison.OrdinalIgnoreCase)) break;
                if (code == -4 && s.StartsWith("<"))
                {
                    var inner = Group(t, v, ref pos, s.Substring(1) + ">");
                    // Every -4 group other than Or, including Not and Xor, requires all of its
                    // tests here, whereas AutoCAD negates a Not group and needs exactly one match
                    // in an Xor group.
                    bool or = s.Equals("<Or", StringComparison.OrdinalIgnoreCase);
                    list.Add(e => or ? inner.Any(f => f(e)) : inner.All(f => f(e)));
                }
                else if (code == 0) list.Add(e => s.Split(',').Any(n => n.Trim().Equals(e.DxfName, StringComparison.OrdinalIgnoreCase)));
                else if (code == 8) list.Add(e => s.Equals(e.Layer, StringComparison.OrdinalIgnoreCase));
                else if (code == 1) list.Add(e => e is TextEnt x && x.TextString == s);
            }
            return list;
        }
    }

    /// <summary>The user's answers to AutoCAD's prompts: GetPoint and GetEntity.</summary>
    class Utility : AcadUtility
    {
        readonly Document doc;
        public Utility(Document d) { doc = d; }
        /// <summary>
        /// The base point and prompt are ignored here; AutoCAD shows the prompt and drags a
        /// rubber-band line from the base point.
        /// </summary>
        public object GetPoint(object Point = null, object Prompt = null) => doc.Script.Point();
        public void GetEntity(out object Object, out object PickedPoint, object Prompt = null)
        {
            var e = doc.Script.Pick();
            Object = e;
            // PickedPoint is the first element of the entity's Points() in this stub, not the spot
            // the user clicked, as AutoCAD returns.
            PickedPoint = e.Points().First().Clone();
        }
    }

    /// <summary>
    /// The session script named by ACAD_SCRIPT stands for the user at the AutoCAD screen. Each line
    /// is a drawing action on the active layer (line, pline, circle, arc, point, text) or the answer
    /// to the next prompt (pick, at, select). Drawing lines up to the next answer are carried out
    /// before any selection, pick or point request; a prompt with no answer left throws, as Esc does.
    /// </summary>
    class Session
    {
        readonly Document doc;
        readonly List<string> lines = new List<string>();
        readonly List<Entity> drawn = new List<Entity>();
        int pos;

        public Session(Document d)
        {
            doc = d;
            var path = Environment.GetEnvironmentVariable("ACAD_SCRIPT");
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
                lines = File.ReadAllLines(path).Select(l => l.Trim()).Where(l => l != "" && !l.StartsWith("#")).ToList();
        }

        static string Verb(string line) => line.Split(' ')[0].ToLowerInvariant();
        static bool IsAnswer(string line) => Verb(line) == "pick" || Verb(line) == "at" || Verb(line) == "select";

        public void Draw()
        {
            while (pos < lines.Count && !IsAnswer(lines[pos])) Run(lines[pos++]);
        }

        string Answer(string verb)
        {
            Draw();
            if (pos >= lines.Count) throw new COMException("*Cancel* (no answer left in the session script)");
            var line = lines[pos++];
            if (Verb(line) != verb) throw new COMException("*Cancel* (expected '" + verb + "', the script has '" + line + "')");
            return line.Substring(verb.Length).Trim();
        }

        public double[] Point() => P(Answer("at"));

        public Entity Pick()
        {
            var what = Answer("pick");
            return what == "last" ? drawn.LastOrDefault(e => !e.Deleted) ?? throw new COMException("*Cancel* (nothing drawn)")
                : doc.AllEntities.FirstOrDefault(e => e.Handle == what) ?? throw new COMException("*Cancel* (no entity " + what + ")");
        }

        public IEnumerable<Entity> Selection()
        {
            var words = Answer("select").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 2 && words[0] == "last")
                return drawn.Where(e => !e.Deleted).Reverse().Take(int.Parse(words[1])).Reverse();
            return words.Select(h => doc.AllEntities.FirstOrDefault(e => e.Handle == h)).Where(e => e != null);
        }

        static double[] P(string s)
        {
            var n = s.Split(',').Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray();
            return new[] { n[0], n[1], n.Length > 2 ? n[2] : 0 };
        }

        void Run(string line)
        {
            var w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            double D(int i) => double.Parse(w[i], CultureInfo.InvariantCulture);
            Entity e;
            switch (w[0].ToLowerInvariant())
            {
                case "line": e = (Entity)doc.Model.AddLine(P(w[1]), P(w[2])); break;
                case "pline":
                    var pts = w.Skip(1).Where(x => x != "closed").SelectMany(x => P(x).Take(2)).ToArray();
                    var pl = (PolyEnt)doc.Model.AddLightWeightPolyline(pts);
                    pl.Closed = w.Last() == "closed";
                    e = pl; break;
                case "circle": e = (Entity)doc.Model.AddCircle(P(w[1]), D(2)); break;
                case "arc": e = (Entity)doc.Model.AddArc(P(w[1]), D(2), D(3) * Math.PI / 180, D(4) * Math.PI / 180); break;
                case "point": e = (Entity)doc.Model.AddPoint(P(w[1])); break;
                case "text": e = (Entity)doc.Model.AddText(string.Join(" ", w.Skip(2)), P(w[1]), 1); break;
                default: throw new FormatException("ACAD_SCRIPT: unknown line '" + line + "'");
            }
            drawn.Add(e);
        }
    }
}
