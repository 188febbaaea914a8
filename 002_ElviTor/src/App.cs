using System.Windows.Forms;
using System.Security.Principal;
using QUADATIA.UI.Emcom;
using QUADATIA.ProjectModel;
using QUADATIA.LandXMLFile.Schema;
    
namespace ElviTor
{
}
