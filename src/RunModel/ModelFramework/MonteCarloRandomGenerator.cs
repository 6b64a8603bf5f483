/*
 * Wraps a seeded Random, so the same seed repeats the same sequence of draws.
 */
using System;

namespace ModelFramework
{
    public class MonteCarloRandomGenerator
    {
        private Random random;

        public MonteCarloRandomGenerator(int seed)
        {
            random = new Random(seed);
        }

        public double NextDouble()
        {
            return random.NextDouble();
        }
    }
}
