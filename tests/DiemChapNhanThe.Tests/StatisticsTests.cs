/*
 * Checks Mean and StdDev from brivalin's Statistics to ten decimal places. It confirms that StdDev
 * divides by n and that empty input gives NaN.
 */
using System.Collections.Generic;
using brivalin;
using Xunit;

namespace DiemChapNhanThe.Tests
{
	public class StatisticsTests
	{
		[Fact]
		public void MeanAndStdDevOfTwoValues()
		{
			double mean;
			// For {2, 4} the mean is 3 and the deviations are ±1. (1+1)/2 = 1 gives 1, whereas
			// dividing by n-1 would give about 1.414.
			Assert.Equal(1.0, Statistics.StdDev(new double[] { 2, 4 }, out mean), 10);
			Assert.Equal(3.0, mean, 10);
			Assert.Equal(3.0, Statistics.Mean(new double[] { 2, 4 }), 10);
		}

		[Fact]
		public void StdDevIsThePopulationDeviation()
		{
			List<double> values = new List<double> { 2, 4, 4, 4, 5, 5, 7, 9 };
			Assert.Equal(5.0, Statistics.Mean(values), 10);
			// The mean is 40/8 = 5. The squared deviations sum to 32, and 32/8 = 4 gives 2,
			// whereas 32/7 would give about 2.14.
			Assert.Equal(2.0, Statistics.StdDev(values), 10);
		}

		[Fact]
		public void EmptySequenceGivesNaN()
		{
			Assert.True(double.IsNaN(Statistics.Mean(new double[0])));
			Assert.True(double.IsNaN(Statistics.StdDev(new double[0])));
		}
	}
}
