/*
 * Computes the arithmetic mean and population standard deviation of a sequence of doubles. StdDev
 * enumerates the sequence twice, first through Mean and then for squared differences, so both
 * passes must yield the same values.
 */
using System;
using System.Collections.Generic;

namespace brivalin
{
    public static class Statistics
    {
        public static double Mean(IEnumerable<double> values)
        {
            double runningSum = 0;
            int count = 0;

            foreach (double value in values)
            {
                runningSum += value;
                ++count;
            }

            // An empty sequence gives 0.0 / 0, which is NaN.
            return runningSum / count;
        }

        public static double StdDev(IEnumerable<double> values, out double mean)
        {
            mean = Mean(values);
            double sumSquaredDifferences = 0;
            int count = 0;
            foreach (double value in values)
            {
                double diff = value - mean;
                sumSquaredDifferences += diff*diff;
                ++count;
            }
            // Divides by count, not count minus one: {2, 4} has mean 3, squared differences 1 + 1
            // = 2, and result sqrt(2 / 2) = 1.
            return Math.Sqrt(sumSquaredDifferences / count);
        }

        public static double StdDev(IEnumerable<double> values)
        {
            double mean;
            return StdDev(values, out mean);
        }
    }
}
