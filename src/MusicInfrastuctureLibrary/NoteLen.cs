namespace MusicInfrastuctureLibrary
{
    // a note value and its duration in ticks
    public class NoteLen
    {
        public static readonly ulong WHOLENOTE_DURATION = 960431841532800;

        public NDenom Denomination;
        public int Dots;
        public ulong Duration;

        // a whole note over the denomination, each dot adding half of the part before it
        public void DurationFromNotation()
        {
            ulong part = WHOLENOTE_DURATION / (ulong)Denomination;
            Duration = part;
            for (int i = 0; i < Dots; ++i)
            {
                part /= 2;
                Duration += part;
            }
        }
    }
}
