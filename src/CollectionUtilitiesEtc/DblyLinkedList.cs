using System;
using System.Collections;
using System.Collections.Generic;

namespace CollectionUtilitiesEtc
{
    // A list linked both ways through its nodes, with a current position that callers walk:
    // PosHead() or PosTail(), then PosNext() or PosPrevious() until they return null.
    [Serializable]
    public class DblyLinkedList<T> : IEnumerable<T> where T : LNode
    {
        private T m_head;
        private T m_tail;
        private T m_current;

        public T Current
        {
            get { return m_current; }
        }

        public void PosHead()
        {
            m_current = m_head;
        }

        public void PosTail()
        {
            m_current = m_tail;
        }

        // returns the current node and makes the next one current
        public T PosNext()
        {
            T node = m_current;
            if (node != null)
                m_current = (T)node.m_next;
            return node;
        }

        // returns the current node and makes the previous one current
        public T PosPrevious()
        {
            T node = m_current;
            if (node != null)
                m_current = (T)node.m_prev;
            return node;
        }

        public void AddHead(T node)
        {
            node.m_prev = null;
            node.m_next = m_head;
            if (m_head != null)
                m_head.m_prev = node;
            else
                m_tail = node;
            m_head = node;
        }

        public void AddTail(T node)
        {
            node.m_next = null;
            node.m_prev = m_tail;
            if (m_tail != null)
                m_tail.m_next = node;
            else
                m_head = node;
            m_tail = node;
        }

        // takes the current node out of the list; the node after it becomes current
        public void RemoveCurrent()
        {
            T node = m_current;
            if (node == null)
                return;
            if (node.m_prev != null)
                node.m_prev.m_next = node.m_next;
            else
                m_head = (T)node.m_next;
            if (node.m_next != null)
                node.m_next.m_prev = node.m_prev;
            else
                m_tail = (T)node.m_prev;
            m_current = (T)node.m_next;
            node.m_next = null;
            node.m_prev = null;
        }

        public void Clear()
        {
            m_head = null;
            m_tail = null;
            m_current = null;
        }

        public IEnumerator<T> GetEnumerator()
        {
            for (LNode node = m_head; node != null; node = node.m_next)
                yield return (T)node;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
