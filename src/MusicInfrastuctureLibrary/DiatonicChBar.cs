/*
 * Holds one channel's elements for one measure and prints them. The key signature is not stored
 * here: it is looked up by index in the owning measure's list.
 */
using System.Collections.Generic;
using System.Text;
using CollectionUtilitiesEtc;

namespace MusicInfrastuctureLibrary
{
    // the elements of one channel in one measure
    public class DiatonicChBar : DblyLinkedList<ChannelElement>
    {
        public Symbol Clef;
        internal Measure m_measure;
        private int m_keySigIndex;

        public void SetKeySigIndex(int index)
        {
            m_keySigIndex = index;
        }

        // clef, key signature, then each element
        public override string ToString()
        {
            // This throws if m_measure is null or if the index does not name a signature the
            // measure holds. An unset index is 0.
            KeyValuePair<Symbol, NtPitch> keySig = m_measure.m_keySigs[m_keySigIndex];
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("{0} {1} {2}:", Clef, keySig.Key, keySig.Value);
            foreach (ChannelElement ce in this)
                builder.AppendFormat(" | {0}", ce);
            return builder.ToString();
        }
    }
}
