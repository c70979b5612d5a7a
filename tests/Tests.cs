/*
 * Checks what FunctionHelper returns for bound lines made through the stub API, and that the stub
 * host runs both add-ins of BrineRio.addin.
 */
using Autodesk.Revit.DB;
using BrineRio;
using Xunit;

public class BrineRioTests
{
    static Line L(double x1, double y1, double z1, double x2, double y2, double z2) => Line.CreateBound(new XYZ(x1, y1, z1), new XYZ(x2, y2, z2));

    [Fact]
    public void ClosestPoints()
    {
        // The x axis and a line along y at x=2, z=3 have their closest points at (2,0,0) and
        // (2,0,3).
        var skew = FunctionHelper.RALVOTRA_ComputeClosestPoints(L(0, 0, 0, 1, 0, 0), L(2, -1, 3, 2, 1, 3));
        Assert.Equal(new XYZ(2, 0, 0), Assert.Single(skew).XYZPointOnFirstCurve);
        Assert.Equal(new XYZ(2, 0, 3), skew[0].XYZPointOnSecondCurve);
        // These coplanar lines would meet only at (-30,0,0), beyond both segments, and no pair is
        // expected.
        Assert.Empty(FunctionHelper.RALVOTRA_ComputeClosestPoints(L(0, 0, 0, 1, 0, 0), L(0, 1, 0, 3, 1.1, 0)));
    }

    [Fact]
    public void Parallel()
    {
        // A direction of (10,1,0), about 5.7° off (1,0,0), must pass, while (10,2,0), about 11.3°
        // off, must fail.
        Assert.True(FunctionHelper.isLineParallel(L(0, 0, 0, 1, 0, 0), L(0, 1, 0, 10, 2, 0)));
        Assert.False(FunctionHelper.isLineParallel(L(0, 0, 0, 1, 0, 0), L(0, 1, 0, 10, 3, 0)));
        Assert.True(FunctionHelper.isLineParallel(L(0, 0, 0, 0, 7, 4), L(0, 7, 4, 0, 0, 0)));
    }

    [Fact]
    public void Tangent()
    {
        Assert.Equal(new XYZ(0, 0, 1), FunctionHelper.CurveTangentAtPoint(L(1, 1, 1, 1, 1, 3), new XYZ(7, 3, 2)));
    }

    [Fact]
    public void HostRunsAppAndCommand()
    {
        var output = new System.IO.StringWriter();
        System.Console.SetOut(output);
        Autodesk.Revit.UI.Host.Main(new[] { System.AppContext.BaseDirectory + "BrineRio.addin" });
        Assert.Equal("BrineRio.App Succeeded Succeeded\nBrineRio.Command Succeeded\n", output.ToString());
    }
}
