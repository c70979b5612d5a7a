// Stands in for Revit and its API; Host.Main is the host, running the add-ins of the manifest it is given.
// Documents hold no elements: collectors yield none, transactions commit nothing. Curves are unbounded lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Manual }
    public class TransactionAttribute : Attribute { public TransactionAttribute(TransactionMode mode) { } }
}

namespace Autodesk.Revit.ApplicationServices
{
    public class Application { }
}

namespace Autodesk.Revit.UI.Selection
{
    public class Selection { }
}

namespace Autodesk.Revit.UI
{
    public enum Result { Succeeded }
    public class UIControlledApplication { }
    public interface IExternalApplication { Result OnStartup(UIControlledApplication application); Result OnShutdown(UIControlledApplication application); }
    public interface IExternalCommand { Result Execute(ExternalCommandData commandData, ref string message, DB.ElementSet elements); }
    public class ExternalCommandData { public UIApplication Application; }
    public class UIApplication { public UIDocument ActiveUIDocument; public ApplicationServices.Application Application; }
    public class UIDocument { public DB.Document Document; public Selection.Selection Selection; }
    public static class Host
    {
        public static void Main(string[] args)
        {
            foreach (XElement addIn in XDocument.Load(args[0]).Root.Elements("AddIn"))
            {
                string name = addIn.Element("FullClassName").Value, message = "";
                object instance = Activator.CreateInstance(Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(args[0]), addIn.Element("Assembly").Value)).GetType(name, true));
                if (instance is IExternalApplication application)
                    Console.WriteLine($"{name} {application.OnStartup(new())} {application.OnShutdown(new())}");
                else
                    Console.WriteLine($"{name} {((IExternalCommand)instance).Execute(new() { Application = new() { ActiveUIDocument = new() { Document = new() } } }, ref message, new())}");
            }
        }
    }
}

namespace Autodesk.Revit.DB
{
    public class Document { }
    public class Element { public string Name; }
    public class Wall : Element { }
    public class ElementSet { }
    public enum BuiltInCategory { OST_Walls }
    public class FilteredElementCollector
    {
        public FilteredElementCollector(Document document) { }
        public FilteredElementCollector WhereElementIsNotElementType() => this;
        public FilteredElementCollector OfCategory(BuiltInCategory category) => this;
        public FilteredElementCollector OfClass(Type type) => this;
        public IEnumerator<Element> GetEnumerator() { yield break; }
    }
    public class Transaction : IDisposable { public Transaction(Document document) { } public void Start(string name) { } public void Commit() { } public void Dispose() { } }
    public record XYZ(double X, double Y, double Z)
    {
        public static XYZ operator +(XYZ a, XYZ b) => new(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static XYZ operator -(XYZ a, XYZ b) => new(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static XYZ operator *(XYZ a, double d) => new(a.X * d, a.Y * d, a.Z * d);
        public double DotProduct(XYZ b) => X * b.X + Y * b.Y + Z * b.Z;
        public XYZ Normalize() => this * (1 / Math.Sqrt(DotProduct(this)));
    }
    public class IntersectionResult { public double Parameter; }
    public class Transform { public XYZ BasisX; }
    public class ClosestPointsPairBetweenTwoCurves { public XYZ XYZPointOnFirstCurve, XYZPointOnSecondCurve; }
    public class Curve
    {
        internal XYZ start, end;
        public XYZ GetEndPoint(int index) => index == 0 ? start : end;
        public IntersectionResult Project(XYZ point) => new() { Parameter = (point - start).DotProduct((end - start).Normalize()) };
        public Transform ComputeDerivatives(double parameter, bool normalized) => new() { BasisX = (end - start).Normalize() };
        /// <summary>
        /// All three flags are ignored and exactly one pair on the infinite lines is always
        /// returned, unlike Revit, where withinFirst and withinSecond keep each point within that
        /// curve's bounds.
        /// </summary>
        public void ComputeClosestPoints(Curve other, bool withinFirst, bool withinSecond, bool allowOverlap, out IList<ClosestPointsPairBetweenTwoCurves> results)
        {
            XYZ u = end - start, v = other.end - other.start, w = start - other.start;
            double uu = u.DotProduct(u), uv = u.DotProduct(v), vv = v.DotProduct(v), uw = u.DotProduct(w), vw = v.DotProduct(w), det = uu * vv - uv * uv;
            double s = det > 1e-9 * uu * vv ? (uv * vw - vv * uw) / det : 0, t = (vw + s * uv) / vv;
            results = new List<ClosestPointsPairBetweenTwoCurves> { new() { XYZPointOnFirstCurve = start + u * s, XYZPointOnSecondCurve = other.start + v * t } };
        }
    }
    /// <summary>
    /// Any two endpoints are accepted here, unlike Revit, which throws when they coincide or lie
    /// closer than its short-curve tolerance.
    /// </summary>
    public class Line : Curve { public static Line CreateBound(XYZ endpoint1, XYZ endpoint2) => new() { start = endpoint1, end = endpoint2 }; }
}
