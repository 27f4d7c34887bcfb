using System;

namespace CollectionUtilitiesEtc
{
    // random numbers for the program
    public class Stochast
    {
        private Random m_random = new Random();

        // uniform over lo..hi, both included
        public int iRange32(int lo, int hi)
        {
            return m_random.Next(lo, hi + 1);
        }
    }
}
