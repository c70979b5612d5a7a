using System;
using System.Collections.Generic;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace BrineRio
{
    public class FunctionHelper
    {
        public static IList<ClosestPointsPairBetweenTwoCurves> RALVOTRA_ComputeClosestPoints(Curve curve1, Curve curve2)
        {
            IList<ClosestPointsPairBetweenTwoCurves> results = new List<ClosestPointsPairBetweenTwoCurves>();
            // Non-line curves and parallel lines skip the computation and get an empty list.
            if (curve1 is Line && curve2 is Line && !isLineParallel(curve1 as Line,curve2 as Line))
            {
                // Passing false for both bounds flags treats the lines as infinite.
                curve1.ComputeClosestPoints(curve2, false, false, false, out results);
            }
            return results;
        }
        public static bool isLineParallel(Line line,Line line2,double tolerance=0.99)
        {
            XYZ pS1 = line.GetEndPoint(0);
            XYZ pE1 = line.GetEndPoint(1);

            XYZ pS2 = line2.GetEndPoint(0);
            XYZ pE2 = line2.GetEndPoint(1);

            XYZ vec1 = (pE1 - pS1).Normalize();
            XYZ vec2 = (pE2 - pS2).Normalize();

            // Both vectors are unit length, so this is the cosine of the angle between the lines.
            double cosine = Math.Abs(vec1.DotProduct(vec2));

            // The 0.99 default allows about 8 degrees; 1e-9 allows for rounding above 1.
            if (tolerance <= cosine && cosine <= 1.0 + 1e-9)
                return true;
            else
                return false;
        }
        public static XYZ CurveTangentAtPoint(Curve curve, XYZ point)
        {
            double parameter1 = curve.Project(point).Parameter;
            // BasisX is the first derivative at the projected point and is not normalized.
            XYZ basisX = curve.ComputeDerivatives(parameter1, false).BasisX;
            return basisX;
        }
    }
}
