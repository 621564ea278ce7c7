using System;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;

namespace FileSystemData.BusinessObjects
{
    /// <summary>
    /// A named counter kept in the store: one row per sequence name with the last number given.
    /// </summary>
    public class XpoServerId : BaseObject
    {
        static readonly object sync = new object();
        string sequenceName;
        int lastValue;

        public XpoServerId(Session session) : base(session) { }

        [Size(255), Indexed(Unique = true)]
        public string SequenceName
        {
            get { return sequenceName; }
            set { SetPropertyValue("SequenceName", ref sequenceName, value); }
        }

        public int LastValue
        {
            get { return lastValue; }
            set { SetPropertyValue("LastValue", ref lastValue, value); }
        }

        /// <summary>
        /// The next number of the named sequence (1 for a new name), committed at once in its own
        /// unit of work so that every session drawing from the same store gets a different number.
        /// </summary>
        public static int GetNextUniqueValue(IObjectLayer objectLayer, string sequenceName)
        {
            lock (sync)
            {
                using (UnitOfWork uow = new UnitOfWork(objectLayer))
                {
                    XpoServerId counter = uow.FindObject<XpoServerId>(new BinaryOperator("SequenceName", sequenceName));
                    if (counter == null)
                    {
                        counter = new XpoServerId(uow);
                        counter.SequenceName = sequenceName;
                    }
                    counter.LastValue++;
                    uow.CommitChanges();
                    return counter.LastValue;
                }
            }
        }
    }
}
