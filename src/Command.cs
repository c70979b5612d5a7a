/*
 * A Revit command that writes the name of each wall instance in the active document to the debug
 * output. It then opens and commits a transaction that makes no changes, and reports success.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using System.Diagnostics;

namespace BrineRio
{
    [Transaction(TransactionMode.Manual)]
    public class Command : IExternalCommand
    {
        public Result Execute(
          ExternalCommandData commandData,
          ref string message,
          ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;
            UIDocument uiDoc = uiApp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiApp.Application;
            Document doc = uiDoc.Document;

            Autodesk.Revit.UI.Selection.Selection sel = uiDoc.Selection;


            // WhereElementIsNotElementType drops wall types, so only walls placed in the model are
            // printed.
            FilteredElementCollector collector = new FilteredElementCollector(doc).WhereElementIsNotElementType().OfCategory(BuiltInCategory.OST_Walls).OfClass(typeof(Wall));


            foreach (Element e in collector)
            {
                Debug.Print(e.Name);
            }

            // Manual transaction mode leaves the command to start and commit its own transactions.
            // Here nothing is modified between Start and Commit.
            using (Transaction trans = new Transaction(doc))
            {
                trans.Start("Transaction Name");
                trans.Commit();
            }



            return Result.Succeeded;
        }
    }
}
