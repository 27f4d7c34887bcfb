using System;
using System.Collections.Generic;
using CollectionUtilitiesEtc;

namespace MusicInfrastuctureLibrary
{
    // one measure: a bar for each master channel of its MeasureList
    public class Measure : LNode
    {
        public List<Meter> m_meters = new List<Meter>();
        public Symbol Barline;
        internal List<KeyValuePair<Symbol, NtPitch>> m_keySigs = new List<KeyValuePair<Symbol, NtPitch>>();
        private List<DiatonicChBar> m_cbars = new List<DiatonicChBar>();

        public Measure(MeasureList msrList)
        {
            for (int i = 0; i < msrList.m_barTypes.Count; ++i)
            {
                DiatonicChBar cbar = (DiatonicChBar)Activator.CreateInstance(msrList.m_barTypes[i]);
                cbar.Clef = msrList.m_clefs[i];
                cbar.m_measure = this;
                m_cbars.Add(cbar);
            }
        }

        // returns the key signature's index in the measure
        public int AddKeySig(Symbol keySig, NtPitch tonic)
        {
            m_keySigs.Add(new KeyValuePair<Symbol, NtPitch>(keySig, tonic));
            return m_keySigs.Count - 1;
        }

        public int GetCBarCount()
        {
            return m_cbars.Count;
        }

        public DiatonicChBar GetCBar(int index)
        {
            return m_cbars[index];
        }

        // places every element of the set's bars by its offset in the measure's meter,
        // so elements that start together in the set's channels share one place
        // (no caller shows what option is for: it is not used)
        public void FormatChannelSet(ChannelSet chSet, bool option)
        {
            double msrDuration = m_meters[0].Duration;
            foreach (int channel in chSet.Channels)
                foreach (ChannelElement ce in m_cbars[channel])
                    ce.HzPlace = ce.MsrOffset / msrDuration;
        }
    }

    public class MeasureList : DblyLinkedList<Measure>
    {
        // the master channels: the type and clef of their bars
        internal List<Type> m_barTypes = new List<Type>();
        internal List<Symbol> m_clefs = new List<Symbol>();

        public void AddNewMasterChannel(Type barType, Symbol clef)
        {
            m_barTypes.Add(barType);
            m_clefs.Add(clef);
        }

        // the set of the master channels with this clef (no caller shows what option is for: it is not used)
        public ChannelSet CreateChannelSet(Symbol clef, string name, bool option)
        {
            ChannelSet chSet = new ChannelSet();
            chSet.Name = name;
            chSet.Clef = clef;
            for (int i = 0; i < m_clefs.Count; ++i)
                if (m_clefs[i] == clef)
                    chSet.Channels.Add(i);
            return chSet;
        }
    }

    public class ChannelSet
    {
        public string Name;
        public Symbol Clef;
        public List<int> Channels = new List<int>();   // master channel indexes
    }
}
