namespace MusicInfrastuctureLibrary
{
    // note values; each is the number of its notes in a whole note
    public enum NDenom { WHOLE = 1, HALF = 2, QUARTER = 4, EIGHTH = 8 }

    public enum Accidental { NATURAL, SHARP }

    public enum PitchNm { C, D, E, F, G, A, B }

    // clefs (UPPER, LOWER), key signatures (CKEY, GFLATKEY) and barlines (SINGLE)
    public enum Symbol { UPPER, LOWER, CKEY, GFLATKEY, SINGLE }

    public enum MetricParseMethod { NUMERIC }
}
