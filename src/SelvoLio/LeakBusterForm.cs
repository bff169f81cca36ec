using System.Windows.Forms;
using System.Security.AccessControl;
using Npgsql;
using System.Xml.Serialization;



namespace SelvoLio
{
    public partial class LeakBusterForm : Form
    {

    }
}
