/*
 * Registers a Revit external application whose startup and shutdown hooks both report success and
 * do no other work.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

namespace BrineRio
{
    class App : IExternalApplication
    {
        /// <summary>
        /// Revit calls this once at load, and nothing is registered here.
        /// </summary>
        public Result OnStartup(UIControlledApplication a)
        {
            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication a)
        {
            return Result.Succeeded;
        }
    }
}
