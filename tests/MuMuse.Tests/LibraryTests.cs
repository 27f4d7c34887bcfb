/*
 * Checks the library pieces the programs build on, without any window: the two-way list and its
 * cursor, the weighted lottery, the conversion between note values and tick durations, and
 * horizontal placing across a channel set. Whole turns a fraction of a whole note into ticks, so
 * expected durations read as fractions.
 */
using System.Collections;
using System.Linq;
using CollectionUtilitiesEtc;
using MusicInfrastuctureLibrary;
using Xunit;

namespace MuMuse.Tests
{
    // the rules that the jobs rest on
    public class LibraryTests
    {
        static ulong Whole(ulong numerator, ulong denominator)
        {
            // Divides before multiplying to keep the product within ulong.
            return NoteLen.WHOLENOTE_DURATION / denominator * numerator;
        }

        [Fact]
        public void List_WalksBothWays_RemoveCurrentRelinks()
        {
            DblyLinkedList<LNode> list = new DblyLinkedList<LNode>();
            LNode a = new LNode(), b = new LNode(), c = new LNode(), d = new LNode();
            list.AddTail(b);
            list.AddTail(c);
            list.AddHead(a);
            // Added out of order, b and c at the tail, a at the head, then d at the tail, which
            // gives a, b, c, d.
            list.AddTail(d);
            Assert.Equal(new[] { a, b, c, d }, list.ToArray());
            Assert.NotEqual(0, a.ID);
            Assert.Equal(4, new[] { a.ID, b.ID, c.ID, d.ID }.Distinct().Count());

            list.PosTail();
            // PosPrevious returns the current node and then steps back: d, then c, leaving b
            // current.
            Assert.Same(d, list.PosPrevious());
            Assert.Same(c, list.PosPrevious());
            list.RemoveCurrent();                   // b, in the middle
            // Removing b makes the node after it, c, current.
            Assert.Same(c, list.Current);
            list.PosHead();
            list.RemoveCurrent();                   // a, the head
            list.PosTail();
            list.RemoveCurrent();                   // d, the tail
            // The tail has no next node, so removing it leaves Current null.
            Assert.Null(list.Current);
            Assert.Equal(new[] { c }, list.ToArray());
            // With one node left, head and tail are both c, and walking either way yields c, then
            // null.
            list.PosTail();
            Assert.Same(c, list.PosPrevious());
            Assert.Null(list.PosPrevious());
            list.PosHead();
            Assert.Same(c, list.PosNext());
            Assert.Null(list.PosNext());
        }

        [Fact]
        public void Lottery_DrawsByWeight_AndKeepsItsValues()
        {
            Lottery<string> ltry = new Lottery<string>();
            // The weights sum to 4: tickets 1 to 3 land on 'three' and ticket 4 on 'one'. Zero
            // weights are never drawn, since a ticket of at least 1 always passes them.
            int[] weights = { 0, 3, 0, 1 };
            ArrayList values = new ArrayList { "never", "three", "none", "one" };
            ltry.Reset(ref weights, ref values);
            int three = 0, one = 0;
            for (int i = 0; i < 8000; ++i)
            {
                string value = ltry.TakeValue();
                if (value == "three") ++three;
                else if (value == "one") ++one;
            }
            // Drawn values stay in, so all 8000 draws land on the two weighted values; 'three'
            // expects 6000, and the range allows 400 either way.
            Assert.Equal(8000, three + one);
            Assert.InRange(three, 5600, 6400);
        }

        [Fact]
        public void NoteValues_FromDurationsAndBack()
        {
            // Fills the reverse table that NotationFromDuration walks; it must run before any Note
            // is converted.
            Meter.InitNDenomTableReverse();
            NoteLen dottedQuarter = new NoteLen();
            dottedQuarter.Denomination = NDenom.QUARTER;
            dottedQuarter.Dots = 1;
            dottedQuarter.DurationFromNotation();
            // A quarter plus half of it: 1/4 + 1/8 = 3/8 of a whole note.
            Assert.Equal(Whole(3, 8), dottedQuarter.Duration);
            Assert.Equal(Whole(1, 1), new Meter(4, NDenom.QUARTER).Duration);

            Note note = new Note(dottedQuarter.Duration, 60, Accidental.SHARP);
            note.NotationFromDuration();
            Assert.Equal(NDenom.QUARTER, note.Denomination);
            Assert.Equal(1, note.Dots);

            note = new Note(Whole(5, 8), 60, Accidental.SHARP);     // no value spells 5/8: the half
            note.NotationFromDuration();
            Assert.Equal(NDenom.HALF, note.Denomination);
            Assert.Equal(0, note.Dots);

            note = new Note(Whole(7, 8), 60, Accidental.SHARP);     // half, dotted twice
            // 1/2 + 1/4 + 1/8 = 7/8, so the table spells it exactly, as a half with two dots.
            note.NotationFromDuration();
            Assert.Equal(NDenom.HALF, note.Denomination);
            Assert.Equal(2, note.Dots);
        }

        [Fact]
        public void FormatChannelSet_GivesElementsThatStartTogetherOnePlace()
        {
            MeasureList msrList = new MeasureList();
            msrList.AddNewMasterChannel(typeof(DiatonicChBar), Symbol.UPPER);
            msrList.AddNewMasterChannel(typeof(DiatonicChBar), Symbol.LOWER);
            msrList.AddNewMasterChannel(typeof(DiatonicChBar), Symbol.UPPER);
            Measure msr = new Measure(msrList);
            msr.m_meters.Add(new Meter(4, NDenom.QUARTER));
            // Channel 0 starts notes at 0 and 1/2, the lower channel 1 at 1/4, and channel 2 at 0,
            // 1/4 and 1/2; an HzPlace of -1 marks a note not yet placed.
            ulong[][] offsets = { new ulong[] { 0, Whole(1, 2) }, new[] { Whole(1, 4) }, new ulong[] { 0, Whole(1, 4), Whole(1, 2) } };
            for (int i = 0; i < 3; ++i)
                foreach (ulong offset in offsets[i])
                    msr.GetCBar(i).AddTail(new Note(Whole(1, 4), 60, Accidental.NATURAL) { MsrOffset = offset, HzPlace = -1 });

            ChannelSet upper = msrList.CreateChannelSet(Symbol.UPPER, "Abstract", true);
            // Channels 0 and 2 share the UPPER clef, so the set lists those indexes in order.
            Assert.Equal(new[] { 0, 2 }, upper.Channels);
            msr.FormatChannelSet(upper, false);

            ChannelElement[] first = msr.GetCBar(0).ToArray(), third = msr.GetCBar(2).ToArray();
            Assert.Equal(first[0].HzPlace, third[0].HzPlace);
            // HzPlace is MsrOffset over the meter's duration, so an offset of 1/2 gives 0.5 in
            // both channels.
            Assert.Equal(first[1].HzPlace, third[2].HzPlace);
            Assert.True(third[0].HzPlace < third[1].HzPlace && third[1].HzPlace < third[2].HzPlace);
            Assert.Equal(-1, msr.GetCBar(1).Single().HzPlace);  // not in the set
        }
    }
}
