using System.Windows.Forms;
using System.Security.Principal;
    
namespace ElviTor
{
}
