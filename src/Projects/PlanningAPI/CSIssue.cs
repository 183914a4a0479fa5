/*
 * Wraps a native issue object that is reached through an unmanaged handle. Each property reads or
 * writes the native object on every access, passing m_handle to a matching CDLLFunctions call.
 * Resource links come back as handles that ObjectMapper.createCSObject turns into managed
 * wrappers. Dates cross the boundary as minute counts through the CToCs and CsToC converters.
 * CSIssues wraps a CSCollection and offers a count, lookup by index or name, and an enumerator, so
 * issues can be walked with foreach.
 */
using System;

namespace Mops
{
    public class CSIssue : CSNamedItem
    {
        public CSIssue(UIntPtr handle) : base(handle) { }
        public CSResource Sender
        {
            // The native getter returns a handle, and ObjectMapper maps it to a wrapper; the
            // explicit cast throws if that wrapper is not a CSResource.
            get { return (CSResource)ObjectMapper.createCSObject(CDLLFunctions.getSender_Issue(m_handle)); }
            // value.Handle is dereferenced before the native call, so assigning null throws
            // instead of clearing the sender.
            set { CDLLFunctions.setSender_Issue(m_handle, value.Handle); }
        }

        public CSResource Recipient
        {
            get { return (CSResource)ObjectMapper.createCSObject(CDLLFunctions.getRecipient_Issue(m_handle)); }
            set { CDLLFunctions.setRecipient_Issue(m_handle, value.Handle); }
        }

        public DateTime SendTime
        {
            // The native side stores this as minutes, and CToCs converts that count to a DateTime
            // on every read.
            get { return CToCs.DateTimeFromMinutes(CDLLFunctions.getSendTime_Issue(m_handle)); }
            set { CDLLFunctions.setSendTime_Issue(m_handle, CsToC.MinutesFromDateTime(value)); }
        }

        public DateTime TargetDate
        {
            get { return CToCs.DateTimeFromMinutes(CDLLFunctions.getTargetDate_Issue(m_handle)); }
            set { CDLLFunctions.setTargetDate_Issue(m_handle, CsToC.MinutesFromDateTime(value)); }
        }

        public IssueState State
        {
            // IssueState is uint-backed, so it passes to and from native code without conversion.
            get { return CDLLFunctions.getState_Issue(m_handle); }
            set { CDLLFunctions.setState_Issue(m_handle, value); }
        }

        public DateType DateType
        {
            get { return CDLLFunctions.getDateType_Issue(m_handle); }
            set { CDLLFunctions.setDateType_Issue(m_handle, value); }
        }

        public DateTime TimeOffset
        {
            get { return CToCs.DateTimeFromMinutes(CDLLFunctions.getTimeOffset_Issue(m_handle)); }
            set { CDLLFunctions.setTimeOffset_Issue(m_handle, CsToC.MinutesFromDateTime(value)); }
        }
    }
    public class CSIssues
    {
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new CSIssuesEnumerator(this);
        }
        public int Count { get { return (int)_Issues.getCount(); } }
        internal CSIssues(CSCollection content) { _Issues = content; }
        /// <summary>
        /// The as cast yields null instead of throwing when the element at that index is not a
        /// CSIssue.
        /// </summary>
        public CSIssue this[uint index]
        {
            get { return _Issues.getAt(index) as CSIssue; }
        }
        /// <summary>
        /// Name lookup goes through the collection's find, and any non-issue result becomes null.
        /// </summary>
        public CSIssue this[string name]
        {
            get { return _Issues.find(name) as CSIssue; }
        }

        //--------------------------------
        // CLR Enumerator
        //--------------------------------
        private class CSIssuesEnumerator : System.Collections.IEnumerator
        {
            //--------------------------------
            // CTor
            //--------------------------------
            public CSIssuesEnumerator(CSIssues content) { m_collection = content; m_index = -1; }
            //--------------------------------
            // Reset
            //--------------------------------
            public void Reset() { m_index = -1; }
            //--------------------------------
            // Element Access
            //--------------------------------
            public object Current { get { return m_collection[(uint)m_index]; } }
            //--------------------------------
            // Loop control
            //--------------------------------
            public bool MoveNext() { m_index++; if (m_index >= m_collection.Count) return false; else return true; }
            //--------------------------------
            // Members
            //--------------------------------
            private CSIssues m_collection;
            /// <summary>
            /// Starts at -1, both in the constructor and after Reset, so the first MoveNext moves
            /// to 0. MoveNext re-reads Count on each step and stops once the index reaches it, so a
            /// Count of 3 yields 0, 1 and 2.
            /// </summary>
            private int m_index;
        }

        /// <summary>
        /// Backing native collection; it supplies the count, positional access and name lookup.
        /// </summary>
        private CSCollection _Issues;
    }
}
