using System;
using System.Threading;

namespace CollectionUtilitiesEtc
{
    // A node of a DblyLinkedList; each node gets a new ID when it is made.
    [Serializable]
    public class LNode
    {
        /// <summary>
        /// One counter shared by every LNode subtype, so IDs are unique across all of them within a
        /// run.
        /// </summary>
        private static int s_lastID = 0;

        internal LNode m_next;
        internal LNode m_prev;

        public int ID { get; private set; }

        public LNode()
        {
            ID = GetNewID();
        }

        // hands out a new id, never 0: 0 means "no id yet"
        public static int GetNewID()
        {
            // Interlocked, so two threads never receive the same id.
            return Interlocked.Increment(ref s_lastID);
        }

        // an id read back from an earlier run stays taken: GetNewID hands out only ids above it
        public static void KeepID(int id)
        {
            int last;
            // Retries when another thread moved the counter between the read and the swap; an id
            // not above the counter leaves it unchanged.
            do
                last = s_lastID;
            while (id > last && Interlocked.CompareExchange(ref s_lastID, id, last) != last);
        }
    }
}
