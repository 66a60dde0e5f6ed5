/*
 * Picks one of the class's precomputed two-dimensional roof tables for a given wind speed and
 * height. It walks two ladders of strict less-than thresholds, first choosing a speed band and
 * then a height band inside it. The table chosen is the field named for the top of both bands. If
 * no band matches, the caller gets a freshly allocated 14 by 5 array of zeros instead of a shared
 * table.
 */
namespace WindAnalysis.Report.Sec27_6
{
    public partial class Sec27_6 : IReport
    {
        /// <summary>
        /// Returns the field named for the first speed threshold the input is below and the first
        /// height threshold it is below. For example, WindSpeed 125 fails &lt;111, &lt;116 and
        /// &lt;121 but passes &lt;131. Height 35 then fails &lt;16, &lt;21 and &lt;31 but passes
        /// &lt;41. The result is _arrRoof_V130_H40.
        /// </summary>
        private double[,] GetRoofTable(double RoofAngle, double WindSpeed, double Height)
        {
            // This array is returned unchanged when no branch assigns. That happens for WindSpeed
            // of 201 or more, Height of 161 or more, or NaN in either input, because every
            // comparison with NaN is false. It is allocated anew on each call, so the fallback is
            // never shared between callers. When a band matches, it is simply discarded.
            double[,] result = new double[14, 5];

            // Speed thresholds run 111, 116, 121, 131, 141, 151, 161, 181, 201, each one above the
            // speed in the field names. So a speed equal to a named value, such as 110, reads that
            // table, and 110.5 still reads V110 while 111 moves to V115. Band widths are 5 up to
            // 121, 10 up to 161, then 20. With no lower bound, zero or negative speeds fall into
            // the V110 tables.
            if (WindSpeed < 111)
            {
                // This height ladder repeats unchanged in every speed branch. Below 16 reads H15,
                // 16 to below 21 reads H20, then 10-wide bands follow up to below 161 for H160.
                // Height 20.9 gives H20 and 21 gives H30; zero or negative heights give H15. A
                // height of 161 or more matches nothing here, so the zero array is returned even
                // though a speed band matched.
                if (Height < 16)
                    result = _arrRoof_V110_H15;
                else if (Height < 21)
                    result = _arrRoof_V110_H20;
                else if (Height < 31)
                    result = _arrRoof_V110_H30;
                else if (Height < 41)
                    result = _arrRoof_V110_H40;
                else if (Height < 51)
                    result = _arrRoof_V110_H50;
                else if (Height < 61)
                    result = _arrRoof_V110_H60;
                else if (Height < 71)
                    result = _arrRoof_V110_H70;
                else if (Height < 81)
                    result = _arrRoof_V110_H80;
                else if (Height < 91)
                    result = _arrRoof_V110_H90;
                else if (Height < 101)
                    result = _arrRoof_V110_H100;
                else if (Height < 111)
                    result = _arrRoof_V110_H110;
                else if (Height < 121)
                    result = _arrRoof_V110_H120;
                else if (Height < 131)
                    result = _arrRoof_V110_H130;
                else if (Height < 141)
                    result = _arrRoof_V110_H140;
                else if (Height < 151)
                    result = _arrRoof_V110_H150;
                else if (Height < 161)
                    result = _arrRoof_V110_H160;
            }
            else if (WindSpeed < 116)
            {
                // Speeds from 111 up to but not including 116 read the V115 tables.
                if (Height < 16)
                    result = _arrRoof_V115_H15;
                else if (Height < 21)
                    result = _arrRoof_V115_H20;
                else if (Height < 31)
                    result = _arrRoof_V115_H30;
                else if (Height < 41)
                    result = _arrRoof_V115_H40;
                else if (Height < 51)
                    result = _arrRoof_V115_H50;
                else if (Height < 61)
                    result = _arrRoof_V115_H60;
                else if (Height < 71)
                    result = _arrRoof_V115_H70;
                else if (Height < 81)
                    result = _arrRoof_V115_H80;
                else if (Height < 91)
                    result = _arrRoof_V115_H90;
                else if (Height < 101)
                    result = _arrRoof_V115_H100;
                else if (Height < 111)
                    result = _arrRoof_V115_H110;
                else if (Height < 121)
                    result = _arrRoof_V115_H120;
                else if (Height < 131)
                    result = _arrRoof_V115_H130;
                else if (Height < 141)
                    result = _arrRoof_V115_H140;
                else if (Height < 151)
                    result = _arrRoof_V115_H150;
                else if (Height < 161)
                    result = _arrRoof_V115_H160;
            }
            else if (WindSpeed < 121)
            {
                // Speeds from 116 up to but not including 121 read the V120 tables. This is the
                // last 5-wide speed band; the next ones are 10 wide.
                if (Height < 16)
                    result = _arrRoof_V120_H15;
                else if (Height < 21)
                    result = _arrRoof_V120_H20;
                else if (Height < 31)
                    result = _arrRoof_V120_H30;
                else if (Height < 41)
                    result = _arrRoof_V120_H40;
                else if (Height < 51)
                    result = _arrRoof_V120_H50;
                else if (Height < 61)
                    result = _arrRoof_V120_H60;
                else if (Height < 71)
                    result = _arrRoof_V120_H70;
                else if (Height < 81)
                    result = _arrRoof_V120_H80;
                else if (Height < 91)
                    result = _arrRoof_V120_H90;
                else if (Height < 101)
                    result = _arrRoof_V120_H100;
                else if (Height < 111)
                    result = _arrRoof_V120_H110;
                else if (Height < 121)
                    result = _arrRoof_V120_H120;
                else if (Height < 131)
                    result = _arrRoof_V120_H130;
                else if (Height < 141)
                    result = _arrRoof_V120_H140;
                else if (Height < 151)
                    result = _arrRoof_V120_H150;
                else if (Height < 161)
                    result = _arrRoof_V120_H160;
            }
            else if (WindSpeed < 131)
            {
                // Speeds from 121 up to but not including 131 read the V130 tables, so 125 lands
                // here.
                if (Height < 16)
                    result = _arrRoof_V130_H15;
                else if (Height < 21)
                    result = _arrRoof_V130_H20;
                else if (Height < 31)
                    result = _arrRoof_V130_H30;
                else if (Height < 41)
                    result = _arrRoof_V130_H40;
                else if (Height < 51)
                    result = _arrRoof_V130_H50;
                else if (Height < 61)
                    result = _arrRoof_V130_H60;
                else if (Height < 71)
                    result = _arrRoof_V130_H70;
                else if (Height < 81)
                    result = _arrRoof_V130_H80;
                else if (Height < 91)
                    result = _arrRoof_V130_H90;
                else if (Height < 101)
                    result = _arrRoof_V130_H100;
                else if (Height < 111)
                    result = _arrRoof_V130_H110;
                else if (Height < 121)
                    result = _arrRoof_V130_H120;
                else if (Height < 131)
                    result = _arrRoof_V130_H130;
                else if (Height < 141)
                    result = _arrRoof_V130_H140;
                else if (Height < 151)
                    result = _arrRoof_V130_H150;
                else if (Height < 161)
                    result = _arrRoof_V130_H160;
            }
            else if (WindSpeed < 141)
            {
                // Speeds from 131 up to but not including 141 read the V140 tables.
                if (Height < 16)
                    result = _arrRoof_V140_H15;
                else if (Height < 21)
                    result = _arrRoof_V140_H20;
                else if (Height < 31)
                    result = _arrRoof_V140_H30;
                else if (Height < 41)
                    result = _arrRoof_V140_H40;
                else if (Height < 51)
                    result = _arrRoof_V140_H50;
                else if (Height < 61)
                    result = _arrRoof_V140_H60;
                else if (Height < 71)
                    result = _arrRoof_V140_H70;
                else if (Height < 81)
                    result = _arrRoof_V140_H80;
                else if (Height < 91)
                    result = _arrRoof_V140_H90;
                else if (Height < 101)
                    result = _arrRoof_V140_H100;
                else if (Height < 111)
                    result = _arrRoof_V140_H110;
                else if (Height < 121)
                    result = _arrRoof_V140_H120;
                else if (Height < 131)
                    result = _arrRoof_V140_H130;
                else if (Height < 141)
                    result = _arrRoof_V140_H140;
                else if (Height < 151)
                    result = _arrRoof_V140_H150;
                else if (Height < 161)
                    result = _arrRoof_V140_H160;
            }
            else if (WindSpeed < 151)
            {
                // Speeds from 141 up to but not including 151 read the V150 tables.
                if (Height < 16)
                    result = _arrRoof_V150_H15;
                else if (Height < 21)
                    result = _arrRoof_V150_H20;
                else if (Height < 31)
                    result = _arrRoof_V150_H30;
                else if (Height < 41)
                    result = _arrRoof_V150_H40;
                else if (Height < 51)
                    result = _arrRoof_V150_H50;
                else if (Height < 61)
                    result = _arrRoof_V150_H60;
                else if (Height < 71)
                    result = _arrRoof_V150_H70;
                else if (Height < 81)
                    result = _arrRoof_V150_H80;
                else if (Height < 91)
                    result = _arrRoof_V150_H90;
                else if (Height < 101)
                    result = _arrRoof_V150_H100;
                else if (Height < 111)
                    result = _arrRoof_V150_H110;
                else if (Height < 121)
                    result = _arrRoof_V150_H120;
                else if (Height < 131)
                    result = _arrRoof_V150_H130;
                else if (Height < 141)
                    result = _arrRoof_V150_H140;
                else if (Height < 151)
                    result = _arrRoof_V150_H150;
                else if (Height < 161)
                    result = _arrRoof_V150_H160;
            }
            else if (WindSpeed < 161)
            {
                // Speeds from 151 up to but not including 161 read the V160 tables.
                if (Height < 16)
                    result = _arrRoof_V160_H15;
                else if (Height < 21)
                    result = _arrRoof_V160_H20;
                else if (Height < 31)
                    result = _arrRoof_V160_H30;
                else if (Height < 41)
                    result = _arrRoof_V160_H40;
                else if (Height < 51)
                    result = _arrRoof_V160_H50;
                else if (Height < 61)
                    result = _arrRoof_V160_H60;
                else if (Height < 71)
                    result = _arrRoof_V160_H70;
                else if (Height < 81)
                    result = _arrRoof_V160_H80;
                else if (Height < 91)
                    result = _arrRoof_V160_H90;
                else if (Height < 101)
                    result = _arrRoof_V160_H100;
                else if (Height < 111)
                    result = _arrRoof_V160_H110;
                else if (Height < 121)
                    result = _arrRoof_V160_H120;
                else if (Height < 131)
                    result = _arrRoof_V160_H130;
                else if (Height < 141)
                    result = _arrRoof_V160_H140;
                else if (Height < 151)
                    result = _arrRoof_V160_H150;
                else if (Height < 161)
                    result = _arrRoof_V160_H160;
            }
            else if (WindSpeed < 181)
            {
                // Speeds from 161 up to but not including 181 read the V180 tables. This band is
                // 20 wide, so a speed of 170 also reads the V180 tables.
                if (Height < 16)
                    result = _arrRoof_V180_H15;
                else if (Height < 21)
                    result = _arrRoof_V180_H20;
                else if (Height < 31)
                    result = _arrRoof_V180_H30;
                else if (Height < 41)
                    result = _arrRoof_V180_H40;
                else if (Height < 51)
                    result = _arrRoof_V180_H50;
                else if (Height < 61)
                    result = _arrRoof_V180_H60;
                else if (Height < 71)
                    result = _arrRoof_V180_H70;
                else if (Height < 81)
                    result = _arrRoof_V180_H80;
                else if (Height < 91)
                    result = _arrRoof_V180_H90;
                else if (Height < 101)
                    result = _arrRoof_V180_H100;
                else if (Height < 111)
                    result = _arrRoof_V180_H110;
                else if (Height < 121)
                    result = _arrRoof_V180_H120;
                else if (Height < 131)
                    result = _arrRoof_V180_H130;
                else if (Height < 141)
                    result = _arrRoof_V180_H140;
                else if (Height < 151)
                    result = _arrRoof_V180_H150;
                else if (Height < 161)
                    result = _arrRoof_V180_H160;
            }
            else if (WindSpeed < 201)
            {
                // Speeds from 181 up to but not including 201 read the V200 tables. This is the
                // last branch, so speeds of 201 or more skip every assignment and get the zero
                // array.
                if (Height < 16)
                    result = _arrRoof_V200_H15;
                else if (Height < 21)
                    result = _arrRoof_V200_H20;
                else if (Height < 31)
                    result = _arrRoof_V200_H30;
                else if (Height < 41)
                    result = _arrRoof_V200_H40;
                else if (Height < 51)
                    result = _arrRoof_V200_H50;
                else if (Height < 61)
                    result = _arrRoof_V200_H60;
                else if (Height < 71)
                    result = _arrRoof_V200_H70;
                else if (Height < 81)
                    result = _arrRoof_V200_H80;
                else if (Height < 91)
                    result = _arrRoof_V200_H90;
                else if (Height < 101)
                    result = _arrRoof_V200_H100;
                else if (Height < 111)
                    result = _arrRoof_V200_H110;
                else if (Height < 121)
                    result = _arrRoof_V200_H120;
                else if (Height < 131)
                    result = _arrRoof_V200_H130;
                else if (Height < 141)
                    result = _arrRoof_V200_H140;
                else if (Height < 151)
                    result = _arrRoof_V200_H150;
                else if (Height < 161)
                    result = _arrRoof_V200_H160;
            }
            // When a band matched, this is the field's own array reference, not a copy. Writing
            // into the returned array changes the shared table for every later lookup with the
            // same bands. Only the zero fallback is private to this call.
            return result;
        }
    }
}
