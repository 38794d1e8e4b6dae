/*
 * Holds a float wait range. The parameterless constructor sets both ends to 0.1, and the other
 * constructor stores its arguments without checking that min is at most max.
 */
namespace T.Packet
{
    public sealed class LocalWaitTimeRange
    {
        public float MinTime;
        public float MaxTime;

        public LocalWaitTimeRange()
        {
            MinTime = 0.1f;
            MaxTime = 0.1f;
        }

        public LocalWaitTimeRange(float minTime, float maxTime)
        {
            MinTime = minTime;
            MaxTime = maxTime;
        }
    }
}
