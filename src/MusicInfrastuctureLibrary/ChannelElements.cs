using System;
using System.Collections.Generic;
using CollectionUtilitiesEtc;

namespace MusicInfrastuctureLibrary
{
    public class NtPitch
    {
        public PitchNm Name;
        public Accidental Accidental;
        public int Octave;

        public NtPitch(PitchNm name, Accidental accidental, int octave)
        {
            Name = name;
            Accidental = accidental;
            Octave = octave;
        }

        public override string ToString()
        {
            return String.Format("{0}{1}{2}", Name, Accidental == Accidental.SHARP ? "#" : "", Octave);
        }
    }

    // anything that stands in a channel bar
    public class ChannelElement : LNode
    {
        public ulong Duration;
        public ulong MsrOffset;     // ticks from the start of the bar
        public double HzPlace;      // horizontal place in the measure, 0 at its start; set by Measure.FormatChannelSet
    }

    public class Note : ChannelElement
    {
        public int Pitch;           // MIDI note number
        public Accidental Accidental;
        public NDenom Denomination;
        public int Dots;

        public Note(ulong duration, int pitch, Accidental accidental)
        {
            Duration = duration;
            Pitch = pitch;
            Accidental = accidental;
        }

        // the note value that spells Duration; where none does, the longest one that is not longer
        public void NotationFromDuration()
        {
            foreach (KeyValuePair<ulong, NoteLen> entry in Meter.s_NDenomTableReverse)
            {
                if (entry.Key > Duration)
                    break;
                Denomination = entry.Value.Denomination;
                Dots = entry.Value.Dots;
            }
        }

        public override string ToString()
        {
            return String.Format("{0} {1} {2}{3}", Pitch, Accidental, Denomination, new string('.', Dots));
        }
    }
}
