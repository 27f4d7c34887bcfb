/*
 * Turns meters into measure lengths in ticks and fills the shared table that maps durations back
 * to note values. InitNDenomTableReverse must run before Note.NotationFromDuration reads the
 * table; otherwise the table is empty and the note is left unchanged.
 */
using System;
using System.Collections.Generic;

namespace MusicInfrastuctureLibrary
{
    public class Meter
    {
        public static readonly int MAXDOTS = 2;

        // durations back to the note values that spell them, shortest first; read by Note.NotationFromDuration
        internal static SortedList<ulong, NoteLen> s_NDenomTableReverse = new SortedList<ulong, NoteLen>();

        // how long a measure in this meter lasts
        public ulong Duration;

        public Meter(int count, NDenom unit, MetricParseMethod method = MetricParseMethod.NUMERIC)
        {
            NoteLen nl = new NoteLen();
            nl.Denomination = unit;
            nl.DurationFromNotation();
            // A measure is count units long, so a meter of three quarters gives 3 *
            // WHOLENOTE_DURATION / 4.
            Duration = (ulong)count * nl.Duration;
        }

        public static void InitNDenomTableReverse()
        {
            s_NDenomTableReverse.Clear();
            foreach (NDenom denom in Enum.GetValues(typeof(NDenom)))
            {
                for (int dots = 0; dots <= MAXDOTS; ++dots)
                {
                    NoteLen nl = new NoteLen();
                    nl.Denomination = denom;
                    nl.Dots = dots;
                    nl.DurationFromNotation();
                    // The indexer keeps the last note value written for a duration already
                    // present, where Add would throw.
                    s_NDenomTableReverse[nl.Duration] = nl;
                }
            }
        }
    }
}
