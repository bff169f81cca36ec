/*
 * Holds a table's numeric ID and name as plain settable properties. A new instance has ID 0 and a
 * null name until both are assigned.
 */
using System.Windows.Forms;
using LeakBuster;

namespace SelvoLio.HM2
    {
    public class PokerTable : IPokerTable
        {
        public int Table_ID {
            get {
                return _Table_ID;
                }
            set {
                _Table_ID = value;
                }
            }


        public string TableName {
            get {
                return _TableName;
                }
            set {
                _TableName = value;
                }
            }

        public PokerTable()
            {
            }

        #region Fields

        int _Table_ID;
        string _TableName;

        #endregion
        }
    }
