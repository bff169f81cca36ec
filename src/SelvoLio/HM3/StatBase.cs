using System;

namespace SelvoLio.HM3
{
    /// <summary>
    /// The members every HM3 stat overrides; the rest of StatBase stands in HM3_Stats.cs.
    /// </summary>
    public partial class StatBase
    {
        public virtual string Header
        {
            get { throw new NotImplementedException(); }
        }

        public virtual string HeaderMouseOverText
        {
            get { throw new NotImplementedException(); }
        }

        public virtual string MouseOverText
        {
            get { throw new NotImplementedException(); }
        }

        public virtual object Value
        {
            get { throw new NotImplementedException(); }
        }

        public virtual string NumericalSortKey1
        {
            get { throw new NotImplementedException(); }
        }

        public virtual StatDataTypes DataType
        {
            get { throw new NotImplementedException(); }
        }

        public virtual StatCategories Category
        {
            get { throw new NotImplementedException(); }
        }

        public virtual StatAggregators Aggregator
        {
            get { throw new NotImplementedException(); }
        }

        public virtual void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            throw new NotImplementedException();
        }

        public virtual Object Clone()
        {
            throw new NotImplementedException();
        }
    }
}
