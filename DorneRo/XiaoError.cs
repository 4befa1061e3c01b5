using System.Windows.Forms;


namespace DorneRo
{
}
