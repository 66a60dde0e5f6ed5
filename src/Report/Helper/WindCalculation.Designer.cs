namespace WindAnalysis.Report.Helper
{
    using System;

    public class WindCalculation
    {
        public string HeightIntervalString(float height, int interval, int order, string userIntervals)
        {
            float remainder;
            float step;
            float lowerBound = 0.0F;
            float upperBound = 0.0F;
            int count;
            int index;
            int lastIndex;
            string result = string.Empty;
            float[,] intervals = new float[0, 0];
            int[] standardHeights = new int[] { 
                15, 20, 0x19, 30, 40, 50, 60, 70, 80, 90, 100, 120, 140, 160, 180, 200, 
                250, 300, 350, 400, 450, 500, 550, 600, 650, 700, 750, 800, 850, 900, 950, 0x3e8, 
                0x41a, 0x44c, 0x47e, 0x4b0, 0x4e2, 0x514, 0x546, 0x578, 0x5aa, 0x5dc, 0x60e, 0x640, 0x672, 0x6a4, 0x6d6, 0x708, 
                0x73a, 0x76c, 0x79e, 0x7d0
             };
            if (height < 1.0F)
            {
                height = 1.0F;
            }
            if ((interval < 0) || (interval > 5))
            {
                interval = 0;
            }
            if (string.IsNullOrEmpty(userIntervals) & (interval == 5))
            {
                interval = 0;
            }
            switch (interval)
            {
                case 0:
                    for (index = 0; index < standardHeights.Length; index++)
                    {
                        upperBound = standardHeights[index];
                        if (upperBound >= height)
                        {
                            break;
                        }
                    }
                    lastIndex = index;
                    intervals = new float[(lastIndex + 1), 2];
                    for (index = 0; index <= (lastIndex - 1); index++)
                    {
                        upperBound = standardHeights[index];
                        intervals[index, 1] = upperBound;
                        intervals[index, 0] = lowerBound;
                        lowerBound = upperBound + 0.01F;
                    }
                    intervals[lastIndex, 1] = height;
                    intervals[lastIndex, 0] = lowerBound;
                    break;

                case 1:
                case 2:
                case 3:
                case 4:
                {
                    float[] steps = new float[] { 1F, 5F, 10F, 20F };
                    step = WAnalysis.GlobalData._GlobalReport.Choose(interval, steps);
                    if (step > height)
                    {
                        step = height;
                    }
                    float halfStep = step / 2F;
                    count = Convert.ToInt32(height / step);
                    remainder = height - (count * step);
                    if (remainder > halfStep)
                    {
                        count++;
                    }
                    intervals = new float[count, 2];
                    for (index = 0; index <= (count - 2); index++)
                    {
                        intervals[index, 1] = (index + 1) * step;
                        intervals[index, 0] = lowerBound;
                        lowerBound = ((index + 1) * step) + 0.01F;
                    }
                    intervals[count - 1, 1] = height;
                    intervals[count - 1, 0] = lowerBound;
                    break;
                }
                case 5:
                    intervals = HeightIntervalArray(height, interval, userIntervals);
                    break;
            }
            switch (order)
            {
                case 0:
                    for (index = intervals.GetUpperBound(0); index >= 0; index--)
                    {
                        result = string.Concat(new object[] { result, intervals[index, 0], "    ", intervals[index, 1], "," });
                    }
                    break;

                case 1:
                    for (index = 0; index <= intervals.GetUpperBound(0); index++)
                    {
                        result = string.Concat(new object[] { result, intervals[index, 0], "    ", intervals[index, 1], "," });
                    }
                    break;
            }
            if (result.Length > 0)
            {
                result = result.Remove(result.Length - 1);
            }
            return result;
        }

        public float[,] HeightIntervalArray(float height, int interval, string userIntervals)
        {
            float remainder;
            StringFunction stringFunction;
            float[,] result;
            float step;
            Microsoft.VisualBasic.Collection parts = new Microsoft.VisualBasic.Collection();
            float lowerBound = 0.0F;
            float upperBound = 0.0F;
            int count;
            int itemIndex;
            int index;
            int lastIndex;
            float[,] intervals = new float[0, 0];
            int[] standardHeights = new int[] { 
                15, 20, 0x19, 30, 40, 50, 60, 70, 80, 90, 100, 120, 140, 160, 180, 200, 
                250, 300, 350, 400, 450, 500, 550, 600, 650, 700, 750, 800, 850, 900, 950, 0x3e8, 
                0x41a, 0x44c, 0x47e, 0x4b0, 0x4e2, 0x514, 0x546, 0x578, 0x5aa, 0x5dc, 0x60e, 0x640, 0x672, 0x6a4, 0x6d6, 0x708, 
                0x73a, 0x76c, 0x79e, 0x7d0
             };
            try
            {
                if (height < 1.0F)
                {
                    height = 1.0F;
                }
                if ((interval < 0) || (interval > 5))
                {
                    interval = 0;
                }
                if (string.IsNullOrEmpty(userIntervals) & (interval == 5))
                {
                    interval = 0;
                }
                switch (interval)
                {
                    case 0:
                        for (index = 0; index < standardHeights.Length; index++)
                        {
                            upperBound = standardHeights[index];
                            if (upperBound >= height)
                            {
                                break;
                            }
                        }
                        lastIndex = index;
                        intervals = new float[(lastIndex + 1), 2];
                        for (index = 0; index <= (lastIndex - 1); index++)
                        {
                            upperBound = standardHeights[index];
                            intervals[index, 1] = upperBound;
                            intervals[index, 0] = lowerBound;
                            lowerBound = upperBound + 0.01F;
                        }
                        intervals[lastIndex, 1] = height;
                        intervals[lastIndex, 0] = lowerBound;
                        break;

                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    {
                        float[] steps = new float[] { 1F, 5F, 10F, 20F };
                        step = WAnalysis.GlobalData._GlobalReport.Choose(interval, steps);
                        if (step > height)
                        {
                            step = height;
                        }
                        float halfStep = step / 2F;
                        count = Convert.ToInt32(height / step);
                        remainder = height - (count * step);
                        if (remainder > halfStep)
                        {
                            count++;
                        }
                        intervals = new float[count, 2];
                        for (index = 0; index <= (count - 2); index++)
                        {
                            intervals[index, 1] = (index + 1) * step;
                            intervals[index, 0] = lowerBound;
                            lowerBound = ((index + 1) * step) + 0.01F;
                        }
                        intervals[count - 1, 1] = height;
                        intervals[count - 1, 0] = lowerBound;
                        break;
                    }
                    case 5:
                        stringFunction = new StringFunction();
                        parts = stringFunction.Parse2(userIntervals);
                        intervals = new float[parts.Count, 2];
                        upperBound = 0.0F;
                        lowerBound = 0.0F;
                        for (itemIndex = 1; itemIndex <= parts.Count; itemIndex++)
                        {
                            upperBound += Convert.ToSingle(parts[itemIndex]);
                            intervals[itemIndex - 1, 1] = upperBound;
                            intervals[itemIndex - 1, 0] = lowerBound;
                            lowerBound = upperBound + 0.01F;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            result = intervals;
            return result;
        }
    }
}
