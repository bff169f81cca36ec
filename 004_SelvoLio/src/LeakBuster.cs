using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security.AccessControl;
using Npgsql;
using LeakBuster2NL;
using System.Xml.Serialization;



namespace SelvoLio
{
    public partial class LeakBuster : Form
    {

    }
}
