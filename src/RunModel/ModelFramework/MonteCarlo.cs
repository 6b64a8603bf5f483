/*
 * Picks an index at random according to a list of probabilities.
 */
using System.Collections.Generic;

namespace ModelFramework
{
    public class MonteCarlo
    {
        private MonteCarloRandomGenerator randomGenerator;

        public MonteCarlo(MonteCarloRandomGenerator randomGenerator)
        {
            this.randomGenerator = randomGenerator;
        }

        /// <summary>
        /// For probabilities [0.2, 0.5, 0.3] and a draw of 0.6, step one subtracts 0.2, leaving
        /// 0.4; since 0.4 &lt; 0.5 the result is 1. The last index catches any remainder, and an
        /// empty list gives 0.
        /// </summary>
        public int Draw(IList<double> probabilities)
        {
            double draw = randomGenerator.NextDouble();
            int index = 0;
            while (index < probabilities.Count - 1 && draw >= probabilities[index])
            {
                draw -= probabilities[index++];
            }
            return index;
        }
    }
}
