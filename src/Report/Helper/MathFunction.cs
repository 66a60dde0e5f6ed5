/*
 * Geometry, numeric and validation helpers working on floats, doubles and PointClass points. The
 * line routines build on each other: GeneralForm turns two points into line coefficients, and
 * Intercept solves two such lines with Determinant. Intercept then uses Slope and Swap to test
 * that the crossing lies on both segments, and SliceLine uses Intercept to classify a segment
 * against a band. Qsort sorts the SortArray field, which Sort must set first, while Qsort_2 and
 * QuickSortPointList sort what is passed in. Range checkers report failure either by message box
 * with a false result or by throwing custom exceptions.
 */
using System;
using System.Collections.Generic;
using WindAnalysis.ExceptionHandler;

namespace WindAnalysis.Report.Helper
{
    public class MathFunction
    {
        #region class level variables declaration
        /// <summary>
        /// Set only by CheckSingleRange: true after any failed check, false after a pass.
        /// </summary>
        private bool ValidationErr;
        /// <summary>
        /// Work array shared by Sort and Qsort. Qsort reads it directly, so it must be assigned
        /// before Qsort runs.
        /// </summary>
        float[] SortArray;
        #endregion class level variables declaration

        public MathFunction()
        {
        }

        //{{--------------------------------------------------------------
        // FUNCTIONS
        //--------------------------------------------------------------}}

        #region Determinant
        public float Determinant(double a11, double a12, double a21, double a22)
        {
            try
            {
                // This is the 2x2 determinant of rows (a11, a12) and (a21, a22), computed in
                // double and narrowed to float. For rows (2, 1) and (4, 3) it gives 2*3 - 1*4 = 2.
                return Convert.ToSingle(a11 * a22 - a12 * a21);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion Determinant

        #region EqualPoints
        /// <summary>
        /// Points match when both coordinates pass Equal, which compares their printed forms rather
        /// than exact values.
        /// </summary>
        public bool EqualPoints(PointClass Pt1, PointClass Pt2)
        {
            try
            {
                bool blEqual = false;
                if (Equal(Pt1.X, Pt2.X))
                {
                    if (Equal(Pt1.Y, Pt2.Y))
                    {
                        blEqual = true;
                    }
                    else
                    {
                        blEqual = false;
                    }
                }
                else
                {
                    blEqual = false;
                }

                return blEqual;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion EqualPoints

        #region GeneralForm
        /// <summary>
        /// Writes the coefficients of the line through the two points as A*x + B*y + c = 0. A
        /// non-vertical line gets B = -1, with A the slope and c the y intercept: (0, 1) and (2, 5)
        /// give A 2, B -1, c 1, that is y = 2x + 1. A vertical line at x = k gives A 1/k, B 0, c
        /// -1, and the line x = 0 gets A 1, B 0, c 0. The vertical test is exact equality, so
        /// identical points take the vertical branch.
        /// </summary>
        public void GeneralForm(PointClass Pt1, PointClass Pt2, ref double A, ref double B, ref double c)
        {
            try
            {
                if (Pt1.X == Pt2.X)
                {
                    if (Pt1.X == 0)
                    {
                        A = 1;
                        B = 0;
                        c = 0;
                    }
                    else
                    {
                        A = (1 / Pt1.X);
                        B = 0;
                        c = -1;
                    }
                }
                else
                {
                    B = -1;
                    A = (Pt2.Y - Pt1.Y) / (Pt2.X - Pt1.X);
                    c = Pt1.Y - A * Pt1.X;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion GeneralForm

        #region GetRandomNum
        /// <summary>
        /// Randomize reseeds from the system timer on every call. Rnd, in [0, 1), is then scaled by
        /// 1/1000, and the loop repeats on zero, so the result is positive and below about 0.001.
        /// </summary>
        public float GetRandomNum()
        {
            try
            {
                float dbRan;
                dbRan = 0;

                Microsoft.VisualBasic.VBMath.Randomize();
                do
                {
                    dbRan = Convert.ToSingle(Microsoft.VisualBasic.VBMath.Rnd() / 1000);
                } while (dbRan == 0);

                return dbRan;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion GetRandomNum

        #region Intercept
        /// <summary>
        /// Finds the crossing of segments Pt1-Pt2 and Pt3-Pt4. When the lines cross and the
        /// crossing lies within both segments, Result is 1 and the point is returned. Otherwise
        /// Result is 0 and null is returned, which includes parallel or coincident lines where
        /// delta is exactly 0.
        /// </summary>
        public PointClass Intercept(PointClass Pt1, PointClass Pt2, PointClass Pt3, PointClass Pt4, ref int Result)
        {
            try
            {
                PointClass pt = null;
                PointClass p1 = new PointClass();
                PointClass p2 = new PointClass();
                PointClass p3 = new PointClass();
                PointClass p4 = new PointClass();
                PointClass pti = new PointClass();
                PointClass pt2 = new PointClass();
                PointClass pt3 = new PointClass();
                double dx = 0;
                double dy = 0;
                double slp1 = 0;
                double xl = 0;
                double xr = 0;
                double x0 = 0;
                double A = 0;
                double B = 0;
                double c = 0;
                double A1 = 0;
                double B1 = 0;
                double c1 = 0;
                double delta = 0;
                double delx2 = 0;
                double dely1 = 0;

                p1.Copy(Pt1);
                p2.Copy(Pt2);
                p3.Copy(Pt3);
                p4.Copy(Pt4);

                GeneralForm(Pt1, Pt2, ref A, ref B, ref c);
                GeneralForm(Pt3, Pt4, ref A1, ref B1, ref c1);
                delta = Determinant(A, B, A1, B1);
                if (delta == 0)
                {
                    Result = 0;
                    return pt;
                }
                else
                {
                    // Cramer's rule on A*x + B*y = -c. For y = x and y = -x + 2, the rows are (1,
                    // -1 | 0) and (-1, -1 | -2). Delta is -2, delx2 and dely1 are both -2, and the
                    // crossing is (1, 1).
                    delx2 = Determinant(-c, B, -c1, B1);
                    dx = delx2 / delta;
                    dely1 = Determinant(A, -c, A1, -c1);
                    dy = dely1 / delta;
                    // Three separate objects hold the crossing. pti is returned unrotated, while
                    // pt2 and pt3 are rotated in place for the two segment tests.
                    pti.SetPointXY(Convert.ToSingle(dx), Convert.ToSingle(dy));
                    pt2.SetPointXY(Convert.ToSingle(dx), Convert.ToSingle(dy));
                    pt3.SetPointXY(Convert.ToSingle(dx), Convert.ToSingle(dy));
                    //--------------------------------------------------------------
                    slp1 = Slope(p1, p2);
                    // The end points and the crossing are passed through RotateXY with minus the
                    // angle from Slope. Swap then orders the end X values, so the crossing's X is
                    // tested against [xl, xr] inclusively, and a crossing exactly at an end point
                    // counts as on the segment.
                    p1.RotateXY(-slp1);
                    p2.RotateXY(-slp1);
                    pt2.RotateXY(-slp1);
                    xl = p1.X;
                    xr = p2.X;
                    x0 = pt2.X;
                    Swap(ref xl, ref xr);
                    //--------------------------------------------------------------
                    if (x0 < xl || x0 > xr)
                    {
                        Result = 0;
                        return pt;
                    }

                    // The second segment is tested with its own angle, on p3, p4 and pt3, since
                    // p1, p2 and pt2 have already been rotated.
                    slp1 = Slope(p3, p4);
                    p3.RotateXY(-slp1);
                    p4.RotateXY(-slp1);
                    pt3.RotateXY(-slp1);
                    xl = p3.X;
                    xr = p4.X;
                    x0 = pt3.X;
                    Swap(ref xl, ref xr);
                    //--------------------------------------------------------------
                    if (x0 < xl || x0 > xr)
                    {
                        Result = 0;
                        return pt;
                    }
                    //--------------------------------------------------------------
                    Result = 1;
                    pt = pti;
                    return pt;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion Intercept

        #region Inbetween (float)
        /// <summary>
        /// Strict test on Y only: a point exactly on Ybot or Ytop is not between, and X is ignored.
        /// </summary>
        public bool Inbetween(PointClass Pt1, float Ybot, float Ytop)
        {
            try
            {
                bool between = false;
                if ((Pt1.Y < Ytop) && (Pt1.Y > Ybot))
                {
                    between = true;
                }
                else
                {
                    between = false;
                }

                return between;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion Inbetween

        #region Distance
        /// <summary>
        /// Euclidean distance, computed in double and narrowed to float; (0, 0) to (3, 4) gives 5.
        /// The ref parameters are only read.
        /// </summary>
        public float Distance(ref PointClass Pt1, ref PointClass Pt2)
        {
            try
            {
                float t1 = 0;
                float t2 = 0;

                t1 = Pt2.X - Pt1.X;
                t2 = Pt2.Y - Pt1.Y;

                return Convert.ToSingle(Math.Sqrt(Math.Pow(t1, 2) + Math.Pow(t2, 2)));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Distance

        #region PurgeNumberFromArray
        /// <summary>
        /// Replaces the caller's array with a new array of the elements that differ from Number,
        /// keeping their order, with one resize for each element kept.
        /// </summary>
        public void PurgeNumberFromArray(ref double[] Array1, ref double Number)
        {
            try
            {
                double[] Array2;
                int Ibuff;
                int I;

                Array2 = new double[0];
                Ibuff = 0;
                for (I = 0; I <= Array1.GetUpperBound(0); I++)
                {
                    // The comparison is exact. NaN elements never equal Number, so they are always
                    // kept, and a Number of NaN keeps every element.
                    if (Number != (Array1[I]))
                    {
                        Array.Resize(ref Array2, Ibuff + 1);
                        Array2[Ibuff] = Array1[I];
                        Ibuff++;
                    }
                }
                Array1 = Array2;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion PurgeNumberFromArray

        #region SetBit
        public void SetBit(int Flag, int Mask)
        {

        }

        #endregion SetBit

        #region ClearBit
        public void ClearBit(int Flag, int Mask)
        {

        }

        #endregion ClearBit

        #region CheckSingleRange
        /// <summary>
        /// Checks run in order: non-empty and IsNumeric, then every character a digit or period,
        /// then the value within limit1..limit2 inclusive. Each failure shows its own message box,
        /// sets ValidationErr and returns false; a pass clears ValidationErr and returns true. A
        /// null Value throws at Trim.
        /// </summary>
        public bool CheckSingleRange(int limit1, int limit2, string Value)
        {
            try
            {
                bool blcheck;
                double dbl;
                string strmsg;
                int asciv;
                int Lengthx;
                int Ictr;

                blcheck = false;
                dbl = 0;
                strmsg = string.Empty;
                asciv = 0;
                Lengthx = 0;
                Ictr = 0;
                ValidationErr = false;
                Value = Value.Trim();
                ValidationErr |= string.IsNullOrEmpty(Value);
                ValidationErr |= !(Microsoft.VisualBasic.Information.IsNumeric(Value));

                if (ValidationErr)
                {
                    blcheck = false;
                    System.Windows.MessageBox.Show("  Numeric format error  ", "Error Message", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    return blcheck;
                }

                Lengthx = Value.Length;
                // Mid is 1-based, hence Ictr runs from 1 to Lengthx. Codes 46 and 48 to 57 are the
                // ASCII period and digits, so text that IsNumeric accepts, such as "-1" or "1E3",
                // is still rejected here.
                for (Ictr = 1; Ictr <= Lengthx; Ictr++)
                {
                    asciv = Microsoft.VisualBasic.Strings.Asc(Microsoft.VisualBasic.Strings.Mid(Value, Ictr, 1));
                    switch (asciv)
                    {
                        case 46:
                        case 48:
                        case 49:
                        case 50:
                        case 51:
                        case 52:
                        case 53:
                        case 54:
                        case 55:
                        case 56:
                        case 57:
                            {
                                break;
                            }
                        default:
                            {
                                System.Windows.MessageBox.Show("  Numeric format error  ", "Error Message", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                                blcheck = false;
                                ValidationErr = true;
                                return blcheck;
                            }
                    }
                }

                // Only digits and periods remain at this point, so Val reads "12.5" as 12.5. The
                // comparison below is inclusive, so a value equal to either limit passes.
                dbl = Microsoft.VisualBasic.Conversion.Val(Value);

                if ((dbl < limit1 || dbl > limit2))
                {
                    strmsg = "      Value   : " + string.Format(Convert.ToString(dbl), "0.00") + "\r" + "\r";
                    strmsg = strmsg + "      Limit1   : " + string.Format(Convert.ToString(limit1), "0.000") + "\r";
                    strmsg = strmsg + "      Limit2   : " + string.Format(Convert.ToString(limit2), "0.000");

                    System.Windows.MessageBox.Show(strmsg, "     Range Error    ", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);

                    blcheck = false;
                    ValidationErr = true;
                    return blcheck;
                }

                blcheck = true;
                ValidationErr = false;
                return blcheck;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion CheckSingleRange

        #region CheckRange
        /// <summary>
        /// Validates Value against the rules parsed by StringFunction.Parse2, each an operator
        /// followed by a number, and all rules must hold. It returns normally on success and throws
        /// RangeErrorCustomException on failure. An unknown operator throws ErrorCustomException,
        /// and a non-numeric Value or bound throws from the conversion.
        /// </summary>
        public void CheckRange(string Rules, string Value)
        {
            try
            {
                double[] dbValue = new double[2];
                Microsoft.VisualBasic.Collection rules = new Microsoft.VisualBasic.Collection();

                string Item = string.Empty;
                string op = string.Empty;
                string displayOp = string.Empty;

                double l1 = 0;
                double dbNbr = 0;

                string errMsg = string.Empty;

                int i = 0;
                bool BoolRange = false;
                StringFunction func = new StringFunction();

                rules = func.Parse2(Rules);
                dbNbr = Convert.ToDouble(Value);
                BoolRange = true;

                try
                {
                    //--------------------------------------------------------------
                    //  Parse the rule:
                    //  It defines at least a value and an operator can be < or >
                    //--------------------------------------------------------------
                    for (i = 1; i <= rules.Count; i++)
                    {
                        // rules is a VB Collection and therefore 1-based. dbValue has only two
                        // slots, so a third rule ends with an index exception.
                        Item = rules[i].ToString();
                        op = func.GetOperator(Item);
                        // The operator is replaced by a space and the rest is trimmed to read the
                        // bound. The one-rule message later shows this untrimmed Item.
                        Item = Item.Replace(op, " ");
                        l1 = Convert.ToDouble(Item.Trim());
                        dbValue[i - 1] = l1;

                        switch (op)
                        {
                            case "<":
                                BoolRange &= (dbNbr < l1);
                                displayOp = "less than ";
                                break;
                            case ">":
                                BoolRange &= (dbNbr > l1);
                                displayOp = "greater than ";
                                break;
                            case "=":
                                BoolRange &= (dbNbr == l1);
                                displayOp = "equal to ";
                                break;
                            case ">=":
                                BoolRange &= (dbNbr >= l1);
                                displayOp = "greater or equal to ";
                                break;
                            case "<=":
                                BoolRange &= (dbNbr <= l1);
                                displayOp = "less or equal to ";
                                break;
                            case "<>":
                                BoolRange &= (dbNbr != l1);
                                displayOp = "different than ";
                                break;
                            default:
                                errMsg = "Unable to process rule.";
                                throw new ErrorCustomException(errMsg);
                        }
                    }

                    // The message depends on the rule count. Two rules are reported as a span
                    // using both bounds: with bounds 0 and 10 and Value 12 it reads "Valid values
                    // are numbers from 0.000 to 10.000" in a culture using a period. One rule is
                    // reported with its operator wording. With zero rules, BoolRange stays true
                    // and nothing is thrown.
                    switch (rules.Count)
                    {
                        case 2:
                            {
                                if (!BoolRange)
                                {
                                    errMsg = "Valid values are numbers from ";
                                    errMsg += dbValue[0].ToString("N3") + " to ";
                                    errMsg += dbValue[1].ToString("N3");

                                    throw new RangeErrorCustomException(errMsg);
                                }
                                break;
                            }
                        case 1:
                            {
                                if (!BoolRange)
                                {
                                    errMsg = "Valid value must be " + displayOp + Item;
                                    throw new RangeErrorCustomException(errMsg);
                                }
                                break;
                            }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion CheckRange

        #region CheckIntegerRange
        /// <summary>
        /// Unlike CheckSingleRange, this has no try block and never touches ValidationErr. Only
        /// digits pass the character loop, so signs and periods fail. An empty string passes the
        /// loop but fails IsNumeric. Limits are inclusive, and a digit string too long for int
        /// makes Convert.ToInt32 throw OverflowException.
        /// </summary>
        public bool CheckIntegerRange(int limit1, int limit2, string Value)
        {
            //Return true if value is between limit1 and limit2
            bool blcheck;
            int l;
            string strmsg;
            int asciv;
            int Lengthx;
            int Ictr;

            blcheck = false;
            l = 0;
            strmsg = string.Empty;
            asciv = 0;
            Lengthx = 0;
            Ictr = 0;

            //--------------------------------------------------------------
            //  Check for numeric characters only:
            //--------------------------------------------------------------
            Value = Value.Trim();
            Lengthx = Value.Length;
            for (Ictr = 1; Ictr <= Lengthx; Ictr++)
            {
                asciv = Microsoft.VisualBasic.Strings.Asc(Microsoft.VisualBasic.Strings.Mid(Value, Ictr, 1));
                switch (asciv)
                {
                    case 48:
                    case 49:
                    case 50:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                    case 56:
                    case 57:
                        {
                            break;
                        }
                    default:
                        {
                            System.Windows.MessageBox.Show("  Numeric format error  ", "Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                            blcheck = false;
                            return blcheck;
                        }
                }
            }

            //--------------------------------------------------------------
            //  Check for Limits:
            //--------------------------------------------------------------
            if (!Microsoft.VisualBasic.Information.IsNumeric(Value))
            {
                System.Windows.MessageBox.Show("  Numeric format error  ", "Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                blcheck = false;
                return blcheck;
            }

            l = Convert.ToInt32(Value);

            if ((l < limit1 || l > limit2))
            {
                strmsg = "      Value   : " + l + "\r" + "\r";
                strmsg = strmsg + "      Limit1   : " + limit1 + "\r";
                strmsg = strmsg + "      Limit2   : " + limit2;

                System.Windows.MessageBox.Show(strmsg, "     Range Error    ", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                blcheck = false;
                return blcheck;
            }

            blcheck = true;

            return blcheck;
        }

        #endregion CheckIntegerRange

        #region Interpolate
        /// <summary>
        /// Straight-line value at X3 through (X1, Y1) and (X2, Y2). Equal Y values return Y1 before
        /// X is checked, and equal X values with different Y return 1E+38 as a marker. For example,
        /// Y1 2, Y2 6, X1 1, X2 3 and X3 2 give slope 2, intercept 0 and result 4.
        /// </summary>
        public float Interpolate(float Y1, float Y2, float X1, float X2, float X3)
        {
            try
            {
                float y4 = 0;
                float B = 0;
                float dy = 0;

                if (Equal(Y2, Y1))
                {
                    y4 = Y1;
                    return y4;
                }
                if (Equal(X2, X1))
                {
                    y4 = 1E+38f;
                    return y4;
                }

                dy = (Y2 - Y1) / (X2 - X1);
                B = Y1 - dy * X1;
                y4 = dy * X3 + B;

                return y4;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Interpolate

        #region Log10
        /// <summary>
        /// Change of base through natural logs. Math.Log does not throw, so an X of 0 gives
        /// negative infinity and a negative X gives NaN.
        /// </summary>
        public double Log10(double X)
        {
            try
            {
                return Math.Log(X) / Math.Log(10);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Log10

        #region Equal (float)
        /// <summary>
        /// Compares the default string forms, so floats that print the same under the current
        /// culture count as equal even if they differ in unprinted digits, and NaN equals NaN.
        /// </summary>
        public bool Equal(float A, float B)
        {
            try
            {
                bool areEqual = false;
                if (Convert.ToString(A) == Convert.ToString(B))
                {
                    areEqual = true;
                }
                else
                {
                    areEqual = false;
                }

                return areEqual;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Equal

        #region Inc
        public void Inc(ref int I)
        {
            try
            {
                I = I + 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Inc

        #region Dec
        public void Dec(ref int I)
        {
            try
            {
                I = I - 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Dec

        #region IsRangeOk
        /// <summary>
        /// Inclusive test of c against the range of A and B in either order. SwapSingle puts the
        /// smaller value first, so A 5, B 1, c 3 returns true.
        /// </summary>
        public bool IsRangeOk(float A, float B, float c)
        {
            try
            {
                float disAB = 0;
                float disAB2 = 0;
                float disc = 0;

                disAB = A;
                disAB2 = B;
                disc = c;

                SwapSingle(ref disAB, ref disAB2);

                return (disAB <= disc && disc <= disAB2);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion IsRangeOk

        #region MaxInt
        /// <summary>
        /// Starts from -32768, so that value is returned when no arguments are given.
        /// </summary>
        public int MaxInt(params int[] IntNums)
        {
            try
            {
                int MaxNum = -32768;

                foreach (int a in IntNums)
                    if (a > MaxNum)
                        MaxNum = a;

                return MaxNum;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion MaxInt

        #region MinSingle
        /// <summary>
        /// Sort_2 sorts the passed array itself, so the caller's array is left in ascending order
        /// and its first element is the minimum. An empty array throws IndexOutOfRangeException.
        /// </summary>
        public float MinSingle(float[] BigArray)
        {
            try
            {
                float[] smallArray = null;
                smallArray = Sort_2(BigArray);
                return smallArray[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same in-place sort as MinSingle; the last element after sorting is the maximum.
        /// </summary>
        public float MaxSingle(float[] BigArray)
        {
            try
            {
                float[] smallArray = null;
                smallArray = Sort_2(BigArray);
                return smallArray[smallArray.GetUpperBound(0)];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion MinSingle



        #region MinInt
        /// <summary>
        /// Starts from 32767, which is returned unchanged when no arguments are given.
        /// </summary>
        public int MinInt(params int[] IntNums)
        {
            try
            {
                int MinNum = 32767;

                foreach (int a in IntNums)
                    if (a < MinNum)
                        MinNum = a;

                return MinNum;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion MinInt

        #region MinLong
        /// <summary>
        /// Same scan and starting value as MinInt.
        /// </summary>
        public int MinLong(params int[] IntNums)
        {
            try
            {
                int MinNum = 32767;

                foreach (int a in IntNums)
                    if (a < MinNum)
                        MinNum = a;

                return MinNum;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion MinLong

        #region MaxLong
        /// <summary>
        /// Starts from -32767, which is returned when no arguments are given.
        /// </summary>
        public int MaxLong(params int[] IntNums)
        {
            try
            {
                int MaxNum = -32767;

                foreach (int a in IntNums)
                    if (a > MaxNum)
                        MaxNum = a;

                return MaxNum;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion MaxLong

        #region Odd
        public bool Odd(int Value)
        {
            try
            {
                // The C# remainder keeps the sign, so -3 % 2 is -1. Testing against zero rather
                // than 1 keeps negative odd numbers odd.
                return (!((Value % 2) == 0));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Odd

        #region Even
        public bool Even(int Value)
        {
            try
            {
                return ((Value % 2) == 0);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Even

        #region Qsort
        /// <summary>
        /// Hoare-partition quicksort of SortArray between the inclusive indices L and r, in
        /// ascending order. The middle element's value is the pivot. i and j move inward past
        /// elements already on the correct side, swap out-of-place pairs, and stop when they cross,
        /// then each part recurses. Elements equal to the pivot stop both scans, which keeps i and
        /// j within bounds.
        /// </summary>
        public void Qsort(int L, int r)
        {
            try
            {
                int i;
                int j;
                float x;
                float y;

                i = L;
                j = r;
                x = (SortArray[(L + r) / 2]);
                do
                {
                    while ((SortArray[i] < x))
                        i = i + 1;

                    while ((x < (SortArray[j])))
                        j = j - 1;

                    if (i <= j)
                    {
                        y = SortArray[i];
                        SortArray[i] = SortArray[j];
                        SortArray[j] = y;
                        i = i + 1;
                        j = j - 1;
                    }
                } while (i <= j);

                if (L < j) Qsort(L, j);
                if (i < r) Qsort(i, r);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion Qsort

        #region Qsort_2
        /// <summary>
        /// Same partition scheme as Qsort, applied in place to the array passed in instead of the
        /// field.
        /// </summary>
        public void Qsort_2(ref float[] SortedArray, int L, int r)
        {
            try
            {
                int i;
                int j;
                float x;
                float y;

                i = L;
                j = r;
                x = (SortedArray[(L + r) / 2]);
                do
                {
                    while ((SortedArray[i] < x))
                        i = i + 1;

                    while ((x < (SortedArray[j])))
                        j = j - 1;

                    if (i <= j)
                    {
                        y = SortedArray[i];
                        SortedArray[i] = SortedArray[j];
                        SortedArray[j] = y;
                        i = i + 1;
                        j = j - 1;
                    }
                } while (i <= j);

                if (L < j) Qsort_2(ref SortedArray, L, j);
                if (i < r) Qsort_2(ref SortedArray, i, r);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion Qsort_2

        #region QuickSortPointList
        /// <param name="Code">0-SortX; 1-SortY</param>
        public void QuickSortPointList(ref List<PointClass> List, int L, int r, int Code)
        {
            //--------------------------------------------------------------
            //  Sort Code:
            //  SortX = 0
            //  SortY = 1
            //--------------------------------------------------------------

            int i = 0;
            int j = 0;
            // L and r are 1-based positions, hence every access uses index - 1, and SortPointList
            // passes 1 and Count. The swaps exchange the X and Y values of the two PointClass
            // objects, so each list slot keeps the same object reference.
            i = L;
            j = r;

            float x, dummyX, dummyY;
            x = 0.0f;
            dummyX = 0.0f;
            dummyY = 0.0f;

            try
            {
                switch (Code)
                {
                    //--------------------------------------------------------------
                    //  Sort X:
                    //--------------------------------------------------------------
                    case 0:
                        // The pivot X is read once into x, so later swaps do not change it.
                        x = (List[((L + r) / 2) - 1]).X;
                        do
                        {
                            while (((List[i - 1]).X < x))
                                i = i + 1;

                            while ((x < (List[j - 1]).X))
                                j = j - 1;

                            if (i <= j)
                            {
                                dummyX = List[i - 1].X;
                                List[i - 1].X = List[j - 1].X;
                                List[j - 1].X = dummyX;

                                dummyY = List[i - 1].Y;
                                List[i - 1].Y = List[j - 1].Y;
                                List[j - 1].Y = dummyY;

                                i = i + 1;
                                j = j - 1;

                            }
                        } while (i <= j);
                        break;
                    //--------------------------------------------------------------
                    //  Sort Y:
                    //--------------------------------------------------------------
                    case 1:
                        x = (List[((L + r) / 2) - 1]).Y;
                        do
                        {
                            while (((List[i - 1]).Y < x))
                                i = i + 1;

                            while ((x < (List[j - 1]).Y))
                                j = j - 1;

                            if (i <= j)
                            {
                                dummyY = List[i - 1].Y;
                                List[i - 1].Y = List[j - 1].Y;
                                List[j - 1].Y = dummyY;

                                dummyX = List[i - 1].X;
                                List[i - 1].X = List[j - 1].X;
                                List[j - 1].X = dummyX;
                                i = i + 1;
                                j = j - 1;
                            }
                        } while (i <= j);
                        break;
                }

                if (L < j)
                    QuickSortPointList(ref List, L, j, Code);

                if (i < r)
                    QuickSortPointList(ref List, i, r, Code);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion QuickSortPointList

        #region DegToRad
        public double DegToRad(double Angle)
        {
            try
            {
                // With this value of pi, 180 degrees gives 3.14159265358979.
                return Angle * 3.14159265358979 / 180;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion DegToRad

        #region Slope
        /// <summary>
        /// Returns the line's angle in radians, not dy/dx. Atan keeps it within (-pi/2, pi/2). A
        /// vertical line gives pi/2 when going up or for identical points, and -pi/2 when going
        /// down. (0, 0) to (1, 1) gives pi/4, and (1, 1) to (0, 0) gives the same value.
        /// </summary>
        public double Slope(PointClass p1, PointClass p2)
        {
            try
            {
                double slp = 0;
                double dely = 0;

                dely = p2.Y - p1.Y;
                slp = p2.X - p1.X;

                if (slp == 0)
                {
                    if (dely >= 0) return (3.14159265358979 / 2);
                    if (dely < 0) return (-3.14159265358979 / 2);
                }

                return Math.Atan(dely / slp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Slope

        #region RadToDeg
        public double RadToDeg(double Angle)
        {
            try
            {
                return Angle * 180 / 3.14159265358979;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion RadToDeg

        #region SumArray
        /// <summary>
        /// The sum is accumulated in float, and an empty array returns 0.
        /// </summary>
        public float SumArray(float[] A)
        {
            try
            {
                int i = 0;
                float sum = 0;

                for (i = 0; i <= A.GetUpperBound(0); i++)
                {
                    sum = sum + A[i];
                }

                return sum;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion SumArray

        #region SliceLine
        /// <summary>
        /// Classifies segment Pt1-Pt2 against the band between the bottom edge p1-p2 and the top
        /// edge p3-p4, whose heights are taken from p1.Y and p3.Y. Code 0 means both ends are above
        /// the top or both below the bottom, and 1 means both are strictly inside. Code 2 means the
        /// segment crosses both edges. Codes 3 or 4 mean it crosses only the bottom, and 5 or 6
        /// only the top, with the lower number when Pt1 is strictly inside. Code 7 covers every
        /// other case.
        /// </summary>
        public int SliceLine(PointClass p1, PointClass p2, PointClass p3, PointClass p4, PointClass Pt1, PointClass Pt2)
        {
            try
            {
                int type = 0;
                float yt = 0;
                float yb = 0;

                PointClass ptinter1 = new PointClass();
                PointClass ptinter2 = new PointClass();
                int i = 0;
                int j = 0;

                yt = p3.Y;
                yb = p1.Y;

                if (Pt1.Y > yt && Pt2.Y > yt)
                {
                    type = 0;
                    return type;
                }
                if (Pt1.Y < yb && Pt2.Y < yb)
                {
                    type = 0;
                    return type;
                }
                if (Pt1.Y > yb && Pt2.Y > yb && Pt1.Y < yt && Pt2.Y < yt)
                {
                    type = 1;
                    return type;
                }
                // Only the Result flags are used; the returned crossing points are discarded.
                Intercept(p1, p2, Pt1, Pt2, ref i);
                Intercept(p3, p4, Pt1, Pt2, ref j);

                //--------------------------------------------------------------
                //  Find the nature of the streamline intersections
                //  along the section:
                //--------------------------------------------------------------

                if (i == 1 && j == 1)
                {
                    type = 2;
                    return type;
                }
                if (i == 1 && j == 0)
                {
                    if (Inbetween(Pt1, yb, yt))
                        type = 3;
                    else
                        type = 4;
                    return type;
                }
                if (i == 0 && j == 1)
                {
                    if (Inbetween(Pt1, yb, yt))
                        type = 5;
                    else
                        type = 6;
                    return type;
                }

                type = 7;

                return type;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion SliceLine

        #region Sort
        /// <summary>
        /// Sorts ArrayToSort in place through the SortArray field, then resets the field to an
        /// empty array so it no longer refers to the caller's array.
        /// </summary>
        public void Sort(float[] ArrayToSort, float[] SortedArray)
        {
            try
            {
                SortedArray = new float[0];

                SortArray = ArrayToSort;
                Qsort(SortArray.GetLowerBound(0), SortArray.GetUpperBound(0));

                SortedArray = SortArray;
                SortArray = new float[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Sort

        #region Sort_2
        public float[] Sort_2(float[] ArrayToSort)
        {
            try
            {
                // The same array is returned after being sorted in place.
                float[] SortedArray = ArrayToSort;  //Rename ArrayToSort to SortedArray

                Qsort_2(ref SortedArray, SortedArray.GetLowerBound(0), SortedArray.GetUpperBound(0));

                return SortedArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion Sort_2

        #region SortPointList
        public void SortPointList(ref List<PointClass> list, int Code)
        {
            try
            {
                // Converts the 0-based list to the 1-based bounds that QuickSortPointList expects,
                // and an empty list is left unchanged. Code 0 sorts by X and Code 1 by Y.
                if (list.Count >= 1)
                    QuickSortPointList(ref list, 1, list.Count, Code);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion SortPointList

        #region Round
        public float Round(float Number, int Precision)
        {
            try
            {
                int lngTemp;
                int lngInt;
                float dblDec;
                float dblInt;
                float dblTemp;

                // Rounds to Precision decimals, with halves going toward positive infinity.
                // Convert.ToInt32 rounds halves to even, so the code compares the distances to
                // lngTemp and lngTemp + 1 and takes the upper one on a tie. With Precision 1, 1.25
                // scales to 12.5: Convert gives 12, both distances are 0.5, so 13 is chosen and
                // 1.3 returned. 1.26 scales to about 12.6: Convert gives 13, the distances are
                // -0.4 and 1.4, so 13 stays. A scaled value outside int range throws
                // OverflowException.
                dblTemp = Convert.ToSingle(Number * Math.Pow(10, Precision));
                lngTemp = Convert.ToInt32(dblTemp);
                lngInt = lngTemp + 1;
                dblDec = dblTemp - (float)lngTemp;
                dblInt = (float)lngInt - dblTemp;
                dblTemp = (dblDec >= dblInt) ? Convert.ToInt32(lngInt) : Convert.ToInt32(lngTemp);

                return Convert.ToSingle(dblTemp / Math.Pow(10, Precision));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Round

        #region SwapSingle
        public void SwapSingle(ref float A, ref float B)
        {
            try
            {
                float temp = 0;

                // Exchanges only when A > B, so afterwards A <= B. Comparisons with NaN are false,
                // so NaN leaves both values unchanged.
                if (A > B)
                {
                    temp = A;
                    A = B;
                    B = temp;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion SwapSingle

        #region Swap (Double)
        public void Swap(ref double A, ref double B)
        {
            try
            {
                double temp = 0;

                // Same ordering rule as SwapSingle; Intercept relies on it to get xl <= xr before
                // its range test.
                if (A > B)
                {
                    temp = A;
                    A = B;
                    B = temp;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion Swap

    }
}
