using System.Collections;

namespace CollectionUtilitiesEtc
{
    // Draws values by weight: values[i] comes with the chance weights[i] / (sum of the weights).
    // A drawn value stays in the lottery.
    public class Lottery<T>
    {
        private Stochast m_rand = new Stochast();
        private int[] m_weights;
        private ArrayList m_values;
        private int m_weightSum;

        public void Reset(ref int[] weights, ref ArrayList values)
        {
            m_weights = weights;
            m_values = values;
            m_weightSum = 0;
            foreach (int weight in weights)
                m_weightSum += weight;
        }

        public T TakeValue()
        {
            int ticket = m_rand.iRange32(1, m_weightSum);
            int i = 0;
            while (ticket > m_weights[i])
                ticket -= m_weights[i++];
            return (T)m_values[i];
        }
    }
}
