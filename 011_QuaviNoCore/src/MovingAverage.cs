/*
 * Keeps a fixed-size window of doubles that the caller owns and passes in by reference, along with
 * a count of filled slots. InitializeMovingAverage allocates the window. UpdateMovingAverage then
 * appends values to it. GetAverage and GetStandardDeviation read the window. The class itself
 * holds no state.
 */
using System;

namespace QuaviNo.Core
{
    public class MovingAverage
    {
		#region May 11 2015 - New method
		public MovingAverage()
        {

        }

        public void InitializeMovingAverage(ref double[] d_values, ref int i_currsize, int i_totsize)
        {
            d_values = new double[i_totsize];
            i_currsize = 0;
        }

        public void UpdateMovingAverage(ref double[] d_values, ref int i_currsize, double d_newvalue, int i_totsize)
        {
            // Until the window is full, each new value goes into the next free slot and the count
            // grows.
            if (i_currsize < i_totsize)
            {
                d_values[i_currsize] = d_newvalue;
                i_currsize++;
            }
            else
            {
                // Once the window is full, every value moves one slot left so the oldest is
                // dropped and the newest lands last.
                for (int i = 0; i < i_totsize - 1; i++)
                {
                    d_values[i] = d_values[i + 1];
                }
                d_values[i_totsize - 1] = d_newvalue;
            }
        }

        public double GetAverage(double[] d_values, int i_totsize)
        {
            double d_result = 0;
            // Every slot is divided by i_totsize, including slots not yet filled, which still hold
            // 0. With size 4 holding only 2 and 4, the result is 1.5.
            for (int i = 0; i < i_totsize; i++)
            {
                d_result = d_result + d_values[i] / i_totsize;
            }


            return d_result;
        }

        public double GetStandardDeviation(double[] d_values, int i_totsize)
        {
            double d_mean = GetAverage(d_values, i_totsize);
            double d_sum = 0;

            for (int i = 0; i < i_totsize; i++)
            {
                d_sum = d_sum + Math.Pow((d_values[i] - d_mean), 2);
            }
            // The sum is divided by n - 1, giving the sample deviation.
            double d_results = Math.Sqrt(d_sum / ((double)(i_totsize - 1)));
            return d_results;

        }
	    #endregion
    }

}
