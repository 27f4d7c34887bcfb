/*
 * Linked list of dialog controllers that is saved and loaded as a single object.
 */
using System;
using CollectionUtilitiesEtc;

namespace MuMuseApplication
{
    [Serializable]
    public class InteractiveDlgList : DblyLinkedList<InteractiveDlgController>
    {
        public InteractiveDlgList()
        {
        }
    }
}
