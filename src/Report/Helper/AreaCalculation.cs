/*
 * Splits a structure outline, read as X-Y pairs from the geometry grid, into horizontal height
 * bands up to the mean roof height, and works out the outline area in each band; it also computes
 * the net area of the whole outline. CalculateHeight fills the shared pHeight array first. Both
 * band routines then cut every outline segment against each band's lower and upper lines with
 * MathFunction.SliceLine, collecting whole segments and crossing points. Points are held in
 * 1-based Visual Basic Collections where each two consecutive points form one segment;
 * ExtractLines chains these, ClosedLoop and CountLoops test the chains, and PolygonArea measures
 * each closed chain with the shoelace formula. Results come back as a float array or a
 * space-separated string, and warnings appear in message boxes along the way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Microsoft.VisualBasic;
using System.Data;

namespace WindAnalysis.Report.Helper
{
  public class AreaCalculation
  {
 /// <summary>
 /// One height band, with LowerHt as its bottom and UpperHt as its top elevation. CalculateHeight
 /// starts each band 0.01 above the previous band's top, so neighbours never share an elevation,
 /// e.g. 0 to 15 then 15.01 to 20.
 /// </summary>
 private struct RecHeights
    {
        public Single LowerHt, UpperHt;
    }

    /// <summary>
    /// Band table that every CalculateHeight call replaces and that both band routines read from
    /// the lowest band up. Its length fixes how many areas they return; a height option outside 0
    /// to 5 leaves it empty.
    /// </summary>
    private RecHeights[] pHeight;

    /// <summary>
    /// Returns one area per pHeight band, with index 0 the lowest band. It reads the roof height
    /// and options from GlobalData, rebuilds the bands, validates the grid coordinates, then cuts
    /// the outline between two horizontal lines per band and measures what lies between them. A
    /// check that stops the work (too few points, unequal counts, Y-max under 1, open outline) only
    /// shows a warning and leaves the array at its default zeros. With the ignore-area box checked,
    /// every band gets 1 and the geometry is never read.
    /// </summary>
    public Single[] CalculateAreas()
    {
        String sMsg = string.Empty;
        int iCount;
        int iXArrayLen;
        int iYArrayLen;
        int iUBdInterval;

        float[] fTemp1;
        float[] fSortArray = null;  //  Sorted copy of a coordinate array
        float[] XCoordArray;        //  X array with Coordinates
        float[] YCoordArray;        //  Y array with Coordinates

        float fMinX, fMaxX;
        float fMinY, fMaxY;
        // Per band, fTempMaxY holds the area of the cut outline and fTempMinY the negated area of
        // loops lying wholly inside the band; their sum is the band's area.
        float fTempMaxY = 0;
        float fTempMinY = 0;
        float fStructHeight;
        float fBase;
        float fRight;
        double oRoundUpDouble;


        // ptList1 gathers segments wholly inside the current band and ptList3 the pieces touching
        // a cut line. ptList2 is scratch space for chains. AddPtList1 and AddPtList2 hold copies
        // of the upper-line and lower-line crossings.
        Collection ptList1 = new Collection();
        Collection ptList2 = new Collection();
        Collection ptList3 = new Collection();
        List<PointClass> AddPtList1 = new List<PointClass>();
        List<PointClass> AddPtList2 = new List<PointClass>();

        PointClass PtLineStart = new PointClass();
        PointClass PtLineEnd = new PointClass();
        PointClass PtUpperStart = new PointClass();
        PointClass PtUpperEnd = new PointClass();
        PointClass PtXYStart = new PointClass();
        PointClass PtXYEnd = new PointClass();
        PointClass PtTempStart = new PointClass();
        PointClass PtTempEnd = new PointClass();
        PointClass PtIntercept = new PointClass();
        PointClass PtIntBk = new PointClass();
        PointClass NewPt = new PointClass();
        PointClass NewPtBk = new PointClass();
        PointClass PrevPt = new PointClass();
       

        int iRtn;
        int Int1 = 0;
        int Int2 = 0;
        // Ends up holding the area of the last band visited by the order switch below, and only
        // that value is tested for a negative result.
        Double SaveXcd = 0;

        MathFunction vFun = new MathFunction();

            try
            {
                // The roof height caps the geometry checks. iUBdInterval is the selected index of
                // the order radio group, and its values 0 and 1 choose the walk direction at the
                // end.
                fStructHeight = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                iUBdInterval = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optOrders);
                // CalculateHeight must run before fTemp1 is sized because it replaces pHeight;
                // fTemp1 gets one slot per band, each starting at 0.
                CalculateHeight();
                fTemp1 = new float[pHeight.GetUpperBound(0) + 1];

                if (WindAnalysis.WAnalysis.GlobalData.AP_GM_Geometry_chkIgnoreArea.IsChecked.Value == false)
                {
                    // Both readers pick the same grid rows, so each index pairs an X with the Y
                    // from the same row.
                    XCoordArray = GetXCoordArray();
                    YCoordArray = GetYCoordArray();

                    // GetUpperBound gives the last index, one less than the count. Sorting a copy
                    // yields the extents without reordering the outline, e.g. X values 0,0,50,50,0
                    // sort to 0,0,0,50,50, giving fMinX 0 and fMaxX 50.
                    iXArrayLen = XCoordArray.GetUpperBound(0);
                    fSortArray = new float[iXArrayLen + 1];
                    Array.Copy(XCoordArray, fSortArray, iXArrayLen + 1);
                    Array.Sort(fSortArray);
                    fMinX = fSortArray[0];
                    fMaxX = fSortArray[fSortArray.GetUpperBound(0)];

                    iYArrayLen = YCoordArray.GetUpperBound(0);
                    fSortArray = new float[iYArrayLen + 1];
                    Array.Copy(YCoordArray, fSortArray, iYArrayLen + 1);
                    Array.Sort(fSortArray);
                    fMinY = fSortArray[0];
                    fMaxY = fSortArray[fSortArray.GetUpperBound(0)];

                    // Upper bounds below 3 mean fewer than four points; even a triangle needs four
                    // because its last point repeats the first.
                    if (iYArrayLen < 3 || iXArrayLen < 3)
                    {
                        sMsg = sMsg + "At least four (4) X-Y coordinates pairs are" + Constants.vbCrLf;
                        sMsg = sMsg + "required to define a structure geometry." + Constants.vbCrLf + Constants.vbCrLf;
                        sMsg = sMsg + "Interval areas will be set to 0.0 sq. ft.";
                        MessageBox.Show(sMsg, "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    else if (iYArrayLen != iXArrayLen)
                    {
                        sMsg = sMsg + "Number of X-Y coordinates DO NOT match." + Constants.vbCrLf + Constants.vbCrLf;
                        sMsg = sMsg + "Interval areas will be set to 0.0 sq. ft.";
                        MessageBox.Show(sMsg, "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    else
                    {
                        // Clamping fMaxY only changes the comparisons that follow; the coordinates
                        // keep their values, and since no band reaches above the roof height,
                        // higher parts fall outside every band.
                        if (fMaxY > fStructHeight)
                        {
                            sMsg = sMsg + "Geometry max Y-coordinated exceeds structure height." + Constants.vbCrLf;
                            sMsg = sMsg + "Projected area above structure height will be ignored." + Constants.vbCrLf + Constants.vbCrLf;
                            sMsg = sMsg + "Structure Height   = " + fStructHeight.ToString("N2") + Constants.vbCrLf;
                            sMsg = sMsg + "Max Y-Coordinate = " + fMaxY.ToString("N2");
                            MessageBox.Show(sMsg, "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            fMaxY = fStructHeight;
                        }
                        // Warns only when the top of the geometry sits more than 0.01 below the
                        // roof height; sMsg is reset because the previous warning may have filled
                        // it.
                        if (fMaxY < fStructHeight - 0.01)
                        {
                            sMsg = "";
                            sMsg = sMsg + "Geometry Y-Max coordinate is less than structure height." + Constants.vbCrLf;
                            sMsg = sMsg + "Projected area above Y-Max will be set to 0.00 sq. ft." + Constants.vbCrLf + Constants.vbCrLf;
                            sMsg = sMsg + "Structure Height   = " + fStructHeight.ToString("N2") + Constants.vbCrLf;
                            sMsg = sMsg + "Max Y-Coordinate = " + fMaxY.ToString("N2");
                            MessageBox.Show(sMsg, "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }

                        if (fMinY < 0)
                        {
                            sMsg = "";
                            sMsg = sMsg + "Geometry with Y-coordinate less than 0.0" + Constants.vbCrLf;
                            sMsg = sMsg + "Projected area below 0.0 elevation will be ignored." + Constants.vbCrLf + Constants.vbCrLf;
                            MessageBox.Show(sMsg, "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }

                        // A Y-max under 1 stops the calculation after the warning, so every band
                        // stays 0.
                        if (fMaxY < 1)
                        {
                            sMsg = "";
                            sMsg = sMsg + "Maximun Y-coordinate must be greater than 1.00 ft." + Constants.vbCrLf;
                            sMsg = sMsg + "Max Y-Coordinate = " + fMaxY.ToString("N2") + Constants.vbCrLf + Constants.vbCrLf;
                            MessageBox.Show(sMsg, "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                        else
                        {


                            //  Converting List to points (Point based on X,Y coordinates )
                            ptList2 = BuildLineList(XCoordArray, YCoordArray);
                            // BuildLineList has just turned the coordinate sequence into a segment
                            // list; an outline whose chains do not all close stops the calculation
                            // here.
                            if (ClosedLoop(ptList2) == false)
                            {
                                sMsg = "";
                                sMsg = sMsg + "Broken boundaries are not allowed." + Constants.vbCrLf;
                                sMsg = sMsg + "Line path must be continuous" + Constants.vbCrLf + Constants.vbCrLf;
                                sMsg = sMsg + "Interval areas will be set to 0.0 sq. ft.";
                                MessageBox.Show(sMsg, "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            }
                            else
                            {
                                // ptList2 is cleared because it is reused per band as chain
                                // scratch. fBase and fRight reach 1 beyond the X extents so the
                                // cut lines cross the whole outline, e.g. extents 0 to 50 give
                                // lines from -1 to 51.
                                ptList2 = null;
                                fBase = fMinX - 1;
                                fRight = fMaxX + 1;


                                //  ***********************************************
                                //   Starting Main routine
                                //  ***********************************************

                                for (int iCntInt = 0; iCntInt <= pHeight.GetUpperBound(0); iCntInt++)      //'For each interval
                                {

                                    // Both cut lines shift by the same GetRandomNum value, drawn
                                    // anew for each band. The extra -0.01 on the lower line
                                    // cancels the 0.01 gap CalculateHeight leaves between bands,
                                    // so a band listed as 15.01 to 20 is cut at 15 + r and 20 + r.
                                    Single fRanNum = vFun.GetRandomNum();
                                    Single fRanHtLower = pHeight[iCntInt].LowerHt + fRanNum - 0.01f;
                                    Single fRanHtUpper = pHeight[iCntInt].UpperHt + fRanNum;

                                    // A band lying wholly below the outline's lowest point is
                                    // skipped and keeps area 0.
                                    if (!(fMinY > fRanHtUpper))
                                    {
                                        PtLineStart = new PointClass();
                                        PtLineEnd = new PointClass();
                                        PtUpperStart = new PointClass();
                                        PtUpperEnd = new PointClass();
                                        PtTempStart = new PointClass();
                                        // The lower and upper lines run from fBase to fRight at
                                        // the shifted heights. PtTempStart holds the current
                                        // loop's first point so the segment walk can tell where
                                        // that loop ends.
                                        PtLineStart.SetPointXY(fBase, fRanHtLower);
                                        PtLineEnd.SetPointXY(fRight, fRanHtLower);
                                        PtUpperStart.SetPointXY(fBase, fRanHtUpper);
                                        PtUpperEnd.SetPointXY(fRight, fRanHtUpper);
                                        PtTempStart.SetPointXY(XCoordArray[0], YCoordArray[0]);

                                        ptList1 = new Collection();
                                        ptList3 = new Collection();
                                        AddPtList1 = new List<PointClass>();
                                        AddPtList2 = new List<PointClass>();

                                        // Walks consecutive coordinate pairs as segments; the
                                        // index stops one short of the last index, so iXPtCnt + 1
                                        // is always in range.
                                        for (int iXPtCnt = 0; iXPtCnt <= iXArrayLen - 1; iXPtCnt++)
                                        {
                                            PtXYStart = new PointClass();
                                            PtXYEnd = new PointClass();
                                            PtIntercept = new PointClass();
                                            PtIntBk = new PointClass();
                                            NewPt = new PointClass();
                                            NewPtBk = new PointClass();
                                            PtXYStart.SetPointXY(XCoordArray[iXPtCnt], YCoordArray[iXPtCnt]);
                                            PtXYEnd.SetPointXY(XCoordArray[iXPtCnt + 1], YCoordArray[iXPtCnt + 1]);

                                            // SliceLine classifies the segment against the two cut
                                            // lines. Going by what each case keeps: 1 stores the
                                            // whole segment, 2 both crossings, 3 and 4 the lower
                                            // crossing with the start or end point, 5 and 6 the
                                            // upper crossing with the start or end point, and 7
                                            // shows an error; any other code drops the segment.
                                            iRtn = vFun.SliceLine(PtLineStart, PtLineEnd, PtUpperStart, PtUpperEnd, PtXYStart, PtXYEnd);
                                            switch (iRtn)
                                            {
                                                case 1:
                                                    ptList1.Add(PtXYStart);
                                                    ptList1.Add(PtXYEnd);
                                                    break;
                                                // The two crossings become one ptList3 segment up
                                                // the side of the outline. Separate PointClass
                                                // objects filled by Copy go to the per-line lists so
                                                // each cut line can later be closed along its
                                                // length.
                                                case 2:
                                                    PtIntercept = vFun.Intercept(PtLineStart, PtLineEnd, PtXYStart, PtXYEnd, ref Int1);
                                                    PtIntBk = vFun.Intercept(PtUpperStart, PtUpperEnd, PtXYStart, PtXYEnd, ref Int2);
                                                    ptList3.Add(PtIntercept);
                                                    ptList3.Add(PtIntBk);
                                                    NewPtBk.Copy(PtIntBk);
                                                    AddPtList1.Add(NewPtBk);
                                                    NewPt.Copy(PtIntercept);
                                                    AddPtList2.Add(NewPt);
                                                    break;
                                                // Only the lower line is crossed here: the crossing
                                                // pairs with the start point as one ptList3 segment
                                                // and is queued on AddPtList2 for closing along the
                                                // lower line.
                                                case 3:
                                                    PtIntercept = vFun.Intercept(PtLineStart, PtLineEnd, PtXYStart, PtXYEnd, ref Int1);
                                                    ptList3.Add(PtIntercept);
                                                    ptList3.Add(PtXYStart);
                                                    NewPt.Copy(PtIntercept);
                                                    AddPtList2.Add(NewPt);
                                                    break;
                                                case 4:
                                                    PtIntercept = vFun.Intercept(PtLineStart, PtLineEnd, PtXYStart, PtXYEnd, ref Int1);
                                                    ptList3.Add(PtIntercept);
                                                    ptList3.Add(PtXYEnd);
                                                    NewPt.Copy(PtIntercept);
                                                    AddPtList2.Add(NewPt);
                                                    break;
                                                // Only the upper line is crossed: the crossing pairs
                                                // with the start point and is queued on AddPtList1
                                                // for closing along the upper line.
                                                case 5:
                                                    PtIntBk = vFun.Intercept(PtUpperStart, PtUpperEnd, PtXYStart, PtXYEnd, ref Int2);
                                                    ptList3.Add(PtIntBk);
                                                    ptList3.Add(PtXYStart);
                                                    NewPtBk.Copy(PtIntBk);
                                                    AddPtList1.Add(NewPtBk);
                                                    break;
                                                case 6:
                                                    PtIntBk = vFun.Intercept(PtUpperStart, PtUpperEnd, PtXYStart, PtXYEnd, ref Int2);
                                                    ptList3.Add(PtIntBk);
                                                    ptList3.Add(PtXYEnd);
                                                    NewPtBk.Copy(PtIntBk);
                                                    AddPtList1.Add(NewPtBk);
                                                    break;
                                                // The message is the only effect; the segment adds
                                                // nothing and the walk carries on.
                                                case 7:
                                                    MessageBox.Show("Try Again. If error persist contact software vendor.", "Error", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                                    break;
                                            }

                                            // A segment ending on the loop's first point closes
                                            // that loop. The index then steps past the repeated
                                            // point, skipping the joint to the next loop, and
                                            // PtTempStart moves to the next loop's first point.
                                            // For points A B C A D E F D, the walk jumps from C-A
                                            // straight to D-E and never forms A-D.
                                            if (vFun.EqualPoints(PtTempStart, PtXYEnd))
                                            {
                                                iXPtCnt = iXPtCnt + 1;
                                                if (iXPtCnt + 1 < XCoordArray.GetUpperBound(0))
                                                {
                                                    PtTempStart.SetPointXY(XCoordArray[iXPtCnt + 1], YCoordArray[iXPtCnt + 1]);
                                                }
                                            }
                                        }

                                        ptList2 = null;
                                        // Each cut line's crossings are sorted with SortPointList
                                        // mode 0 and appended to ptList3. Since ptList3 is read as
                                        // consecutive pairs, they join two at a time into segments
                                        // along the cut line. For the 50 by 60 rectangle cut at 20
                                        // and 30 (ignoring r), if both sides report case 2 they
                                        // give (0,20)-(0,30) and (50,20)-(50,30), and the
                                        // crossings add (0,30)-(50,30) and (0,20)-(50,20), closing
                                        // a 50 by 10 loop of area 500.
                                        vFun.SortPointList(ref AddPtList1, 0);
                                        vFun.SortPointList(ref AddPtList2, 0);
                                        ptList3 = AddPointList(ptList3, AddPtList1);
                                        ptList3 = AddPointList(ptList3, AddPtList2);
                                        // fTempMinY restarts at 0 for every band, and fTempMaxY is
                                        // always reassigned below.
                                        fTempMinY = 0;

                                        // Drains ptList1: ExtractLines moves every segment chained
                                        // to the first remaining point into ptList2, so the loop
                                        // ends once every inside segment is used. A chain that
                                        // closes is a loop entirely within the band, and its area
                                        // is subtracted; an open chain joins the cut pieces in
                                        // ptList3.
                                        while (ptList1.Count > 0)
                                        {
                                            ptList2 = new Collection();
                                            PtTempStart = (PointClass)ptList1[1];
                                            ExtractLines(PtTempStart, ptList1, ptList2);
                                            if (ClosedLoop(ptList2) == true)
                                            {
                                                fTempMinY = fTempMinY - Area(ptList2);
                                            }
                                            else
                                            {
                                                ptList3 = AddPointList(ptList3, ptList2);
                                            }
                                        }
                                        // ptList3 now holds the band's cut outline. If its
                                        // segments do not all close into loops, the outer area
                                        // counts as 0; otherwise Area adds up every closed loop in
                                        // it.
                                        if (ClosedLoop(ptList3))
                                        {
                                            fTempMaxY = Area(ptList3);
                                        }
                                        else
                                        {
                                            fTempMaxY = 0;
                                        }
                                        // Band area is the outer cut area less the inside loops,
                                        // e.g. 500 less a loop of 4 gives 496.
                                        fTemp1[iCntInt] = fTempMaxY + fTempMinY;
                                    }
                                } // End Main Loop
                            }
                        }
                    }
                  

                        
                    // Both walks visit every band and differ only in direction. SaveXcd finishes
                    // on fTemp1[0] under option 0, on the top band under option 1, and stays 0 for
                    // any other option. The returned array keeps its low-to-high order either way.
                    switch (iUBdInterval)
                    {
                        case 0:
                            iCount = fTemp1.GetUpperBound(0);
                            for (iCount = fTemp1.GetUpperBound(0); iCount >= 0; iCount += -1)
                            {
                                   SaveXcd = (Double)fTemp1[iCount];
                            }
                            break;
                        case 1:
                            iCount = 0;
                            for (iCount = 0; iCount <= fTemp1.GetUpperBound(0); iCount++)
                            {
                                   SaveXcd = (Double)(fTemp1[iCount]);
                            }
                            break;
                            default:break;
                    }


                    oRoundUpDouble = Convert.ToDouble(SaveXcd);

                    sMsg = "";

                    // Only that single band is tested, so a negative area in another band raises
                    // no warning.
                    if (oRoundUpDouble < 0)
                    {
                        sMsg = sMsg + "Calculated Area is negative. Make sure height" + Constants.vbCrLf;
                        sMsg = sMsg + "interval is less than structure height or" + Constants.vbCrLf;
                        sMsg = sMsg + "check for unproperly defined geometry." + Constants.vbCrLf;
                        MessageBox.Show(sMsg, "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }

                    // Also reached after a failed check, returning the zeros set when fTemp1 was
                    // created.
                    return fTemp1;


                }
                else  //'Ignoring Areas
                {

                    // With areas ignored, every band gets 1, and the band count still follows the
                    // current height option.
                    for (int i = 0; i <= fTemp1.GetUpperBound(0); i++)
                    {
                         fTemp1[i] = 1;
                      }

                    return fTemp1;
                }
            }

            catch (Exception ex)
            {
                 // Exceptions from any step, including grid parsing and message boxes, go to the
                 // caller.
                 throw ex;
            }
        }

     /// <summary>
     /// Net area of the whole grid outline without banding; QuickArea does the work and returns 0
     /// after a message when the outline has too few points or does not close.
     /// </summary>
     public float CalculateGeometryArea()
    {
        try
        {
            float[] XCoord;    //  X array with Coordinates
            float[] YCoord;    //  Y array with Coordinates

            XCoord = GetXCoordArray();
            YCoord = GetYCoordArray();
            return QuickArea(XCoord, YCoord);
        }

        catch (Exception ex)
        {
          throw ex;
        }
    }

    /// <summary>
    /// Splits the point sequence into loops, each starting at its first point and ending when that
    /// point recurs, and measures each with PolygonArea. It returns the largest area minus the sum
    /// of all others, treating the largest as the outline and the rest as openings. Example: a 50
    /// by 60 outline (3000) with one 10 by 10 opening (100) gives 2900.
    /// </summary>
    private float QuickArea(float[] XCoord, float[] YCoord)
    {

        try
        {
            float fArea = 0;
            float[] fTempArea = null;
            Collection ListA = new Collection();
            Collection tempCol1 = new Collection();
            PointClass PtStart = new PointClass();
            PointClass PtEnd = new PointClass();
            PointClass PtTemp1 = new PointClass();              //  Temporary variable to hold data
            Single fMinArea = 0;
            Single fMaxArea = 0;
            int iRptTll = 0;
            var vParent1 = new MathFunction();

            tempCol1 = BuildPointList(XCoord, YCoord);
            // BuildPointList gives one point per coordinate pair; fewer than four cannot close
            // even a triangle.
            if (tempCol1.Count < 4)
            {
                MessageBox.Show("Not enough coordinates to start calculations.", "Geometry Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                fArea = 0;
                return fArea;
            }


            // One or two points left after the last closed loop are never measured.
            while (tempCol1.Count > 2)
            {
                ListA = new Collection();
                PtStart = null;
                // Collection indexes from 1, and removing item 1 shifts the rest down, so index 1
                // always holds the next unused point.
                PtStart = (PointClass)tempCol1[1];
                ListA.Add(PtStart);
                tempCol1.Remove(1);

                // Pulls points into ListA until one equals the loop start or the list runs out, so
                // a closed loop has its start point both first and last, as PolygonArea needs.
                do
                {
                    PtEnd = null;
                    PtEnd = (PointClass)tempCol1[1];
                    tempCol1.Remove(1);
                    ListA.Add(PtEnd);
                } while (!(vParent1.EqualPoints(PtStart, PtEnd) | (tempCol1.Count == 0)));

                // Running out of points before the start recurs means an open loop, and the whole
                // result becomes 0.
                if (vParent1.EqualPoints(PtStart, PtEnd) == false)
                {
                    MessageBox.Show("Boundaries are incomplete.", "Geometry Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                    fArea = 0;
                    return fArea;
                }

                // fTempArea starts null; Array.Resize creates it on the first loop and grows it by
                // one slot per loop after that.
                Array.Resize(ref fTempArea, iRptTll + 1);
                fTempArea[iRptTll] = PolygonArea(ListA);
                iRptTll = iRptTll + 1;
            }

            //  Subtract the smaller loop areas from the largest loop area
            Array.Sort(fTempArea);
            // After the ascending sort, every entry but the last is summed as an opening; the
            // last, largest entry is the outline.
            for (iRptTll = 0; iRptTll <= fTempArea.GetUpperBound(0) - 1; iRptTll++)
            {
                fMinArea = fMinArea + fTempArea[iRptTll];
            }
            fMaxArea = fTempArea[fTempArea.GetUpperBound(0)];
            fArea = fMaxArea - fMinArea;

            return fArea;
        }

        catch (Exception ex)
        {
          throw ex;
        }
    }

    /// <summary>
    /// Total area of every closed loop in a segment list. It works on a copy so the caller's
    /// Collection keeps its segments, and it returns 0 for fewer than two points or when any chain
    /// is open. Each loop is chained from the first remaining point, its doubled joint points are
    /// removed, and PolygonArea measures it. Loop areas are added rather than subtracted, so nested
    /// loops all count positively.
    /// </summary>
    private float Area(Collection Lines)
    {
        try
        {
            Collection LineList = new Collection();
            PointClass StartPt = new PointClass();
            float[] fArea = null;
            int iCnt = 0;
            int iUpBd = 0;
            float fTotal = 0;
            Collection SortedList = new Collection();

            SortedList = this.CopyListOfPoints(Lines);

            if (SortedList.Count < 2) return 0;
            //   Check for line continuity
            if (ClosedLoop(SortedList) == false) return 0;


            //   Set new array size
            iUpBd = CountLoops(SortedList) - 1;
            // CountLoops supplies the loop count; a count of 0 makes iUpBd -1, giving an empty
            // array, no passes and a total of 0.
            fArea = new float[iUpBd + 1];

            for (iCnt = 0; iCnt <= iUpBd; iCnt++)
            {
                //   Build LineList
                StartPt = (PointClass)SortedList[1];
                // ExtractLines removes the chained segments from SortedList, so index 1 holds the
                // next loop's first point on the next pass. RemoveEqualPoints turns the chain A B
                // B C C A into A B C A.
                ExtractLines(StartPt, SortedList, LineList);
                RemoveEqualPoints(LineList);

                //   Calculate Area of LineList
                fArea[iCnt] = PolygonArea(LineList);
                // A fresh LineList is needed because ExtractLines appends to whatever collection
                // it is given.
                LineList = new Collection();
            }

            //   Compound Area Calculations
            for (iCnt = 0; iCnt <= iUpBd; iCnt++)
            {
                fTotal = fTotal + fArea[iCnt];
            }

            return fTotal;
        }

        catch (Exception ex)
        {
       throw ex;
        }
    }

    /// <summary>
    /// Same banding as CalculateAreas, but it measures the fixed 50 by 60 rectangle in
    /// XCoordArrayTest and YCoordArrayTest instead of the grid, and returns the band areas as one
    /// string. Each area is formatted with two decimals and followed by a space, in the order the
    /// order option picks. With areas ignored, it returns "1.00 " once per band.
    /// </summary>
    public String CalculateAreasMainFunction()
    {
        String sMsg = string.Empty;
        String sResMsg = string.Empty;

        String StructHeightIntervalAreas = string.Empty;
        int iCount;
        int iCntInt;
        int iXArrayLen;
        int iYArrayLen;
        float[] YCoordArrayOrder = null;
        int iDBdInterval;


        float[] fTemp1;
        float[] XCoordArray;        //  X array with Coordinates
        float[] YCoordArray;        //  Y array with Coordinates

        float fMinX, fMaxX;
        float fMinY, fMaxY;
        float fTempMaxY = 0;
        float fTempMinY = 0;
        float fStructHeight;
        float fBase;
        float fRight;

        Collection ptList1 = new Collection();
        Collection ptList2 = new Collection();
        Collection ptList3 = new Collection();
        List<PointClass> AddPtList1 = new List<PointClass>();
        List<PointClass> AddPtList2 = new List<PointClass>();

        PointClass PtLineStart = new PointClass();
        PointClass PtLineEnd = new PointClass();
        PointClass PtUpperStart = new PointClass();
        PointClass PtUpperEnd = new PointClass();
        PointClass PtXYStart = new PointClass();
        PointClass PtXYEnd = new PointClass();
        PointClass PtTempStart = new PointClass();
        PointClass PtTempEnd = new PointClass();
        PointClass PtIntercept = new PointClass();
        PointClass PtIntBk = new PointClass();
        PointClass NewPt = new PointClass();
        PointClass NewPtBk = new PointClass();
        PointClass PrevPt = new PointClass();

        int iRtn;
        int Int1 = 0;
        int Int2 = 0;
        Double SaveXcd = 0;
        MathFunction math = new MathFunction();

        Single fRanNum;
        Single fRanHtLower;
        Single fRanHtUpper;
        // Corners (0,0), (0,60), (50,60), (50,0) and back to (0,0); the whole rectangle's area is
        // 3000.
        float[] XCoordArrayTest = { 0, 0, 50,50,0 };
        float[] YCoordArrayTest = { 0, 60,60,0,0 };


            try
            {
                fStructHeight = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                iDBdInterval = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optOrders);

                // Bands still come from the current roof height and height option, so the band
                // count varies even though the outline is fixed.
                CalculateHeight();
                fTemp1 = new float[pHeight.GetUpperBound(0) + 1];

                if (WindAnalysis.WAnalysis.GlobalData.AP_GM_Geometry_chkIgnoreArea.IsChecked.Value == false)
                {
                    // These arrays replace the grid input, so grid contents do not change this
                    // method's areas.
                    XCoordArray = XCoordArrayTest;
                    YCoordArray = YCoordArrayTest;

                    // YCoordArrayOrder first holds a sorted copy of X to find the X extents, then
                    // is reused for the Y extents.
                    iXArrayLen = XCoordArray.GetUpperBound(0);
                    YCoordArrayOrder = new float[iXArrayLen + 1];
                    Array.Copy(XCoordArray, YCoordArrayOrder, iXArrayLen + 1);
                    Array.Sort(YCoordArrayOrder);
                    fMinX = YCoordArrayOrder[0];
                    fMaxX = YCoordArrayOrder[YCoordArrayOrder.GetUpperBound(0)];

                    iYArrayLen = YCoordArray.GetUpperBound(0);
                    YCoordArrayOrder = new float[iYArrayLen + 1];
                    Array.Copy(YCoordArray, YCoordArrayOrder, iYArrayLen + 1);
                    Array.Sort(YCoordArrayOrder);
                    fMinY = YCoordArrayOrder[0];
                    fMaxY = YCoordArrayOrder[YCoordArrayOrder.GetUpperBound(0)];

                    // Same validation as CalculateAreas. The rectangle's two upper bounds are both
                    // 4, so only the height checks and the closure test can warn.
                    if (iYArrayLen < 3 || iXArrayLen < 3)
                    {
                        sMsg = sMsg + "At least four (4) X-Y coordinates pairs are" + Constants.vbCrLf;
                        sMsg = sMsg + "required to define a structure geometry." + Constants.vbCrLf + Constants.vbCrLf;
                        sMsg = sMsg + "Interval areas will be set to 0.0 sq. ft.";
                        MessageBox.Show(sMsg, "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    else if (iYArrayLen != iXArrayLen)
                    {
                        sMsg = sMsg + "Number of X-Y coordinates DO NOT match." + Constants.vbCrLf + Constants.vbCrLf;
                        sMsg = sMsg + "Interval areas will be set to 0.0 sq. ft.";
                        MessageBox.Show(sMsg, "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    else
                    {
                        // With a roof height below 60, the rectangle's top is clamped here; above
                        // 60.01, the next check warns instead.
                        if (fMaxY > fStructHeight)
                        {
                            sMsg = sMsg + "Geometry max Y-coordinated exceeds structure height." + Constants.vbCrLf;
                            sMsg = sMsg + "Projected area above structure height will be ignored." + Constants.vbCrLf + Constants.vbCrLf;
                            sMsg = sMsg + "Structure Height   = " + fStructHeight.ToString("N2") + Constants.vbCrLf;
                            sMsg = sMsg + "Max Y-Coordinate = " + fMaxY.ToString("N2");
                            MessageBox.Show(sMsg, "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            fMaxY = fStructHeight;
                        }

                        if (fMaxY < fStructHeight - 0.01)
                        {
                            sMsg = "";
                            sMsg = sMsg + "Geometry Y-Max coordinate is less than structure height." + Constants.vbCrLf;
                            sMsg = sMsg + "Projected area above Y-Max will be set to 0.00 sq. ft." + Constants.vbCrLf + Constants.vbCrLf;
                            sMsg = sMsg + "Structure Height   = " + fStructHeight.ToString("N2") + Constants.vbCrLf;
                            sMsg = sMsg + "Max Y-Coordinate = " + fMaxY.ToString("N2");
                            MessageBox.Show(sMsg, "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }

                        if (fMinY < 0)
                        {
                            sMsg = "";
                            sMsg = sMsg + "Geometry with Y-coordinate less than 0.0" + Constants.vbCrLf;
                            sMsg = sMsg + "Projected area below 0.0 elevation will be ignored." + Constants.vbCrLf + Constants.vbCrLf;
                            MessageBox.Show(sMsg, "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }

                        if (fMaxY < 1)
                        {
                            sMsg = "";
                            sMsg = sMsg + "Maximun Y-coordinate must be greater than 1.00 ft." + Constants.vbCrLf;
                            sMsg = sMsg + "Max Y-Coordinate = " + fMaxY.ToString("N2") + Constants.vbCrLf + Constants.vbCrLf;
                            MessageBox.Show(sMsg, "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                        else
                        {
                            //  Converting List to points (Point based on X,Y coordinates )
                            ptList2 = BuildLineList(XCoordArray, YCoordArray);
                            if (ClosedLoop(ptList2) == false)
                            {
                                sMsg = "";
                                sMsg = sMsg + "Broken boundaries are not allowed." + Constants.vbCrLf;
                                sMsg = sMsg + "Line path must be continuous & vbCrLf & vbCrLf";
                                sMsg = sMsg + "Interval areas will be set to 0.0 sq. ft.";
                                MessageBox.Show(sMsg, "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            }
                            else
                            {
                                // Cut lines span -1 to 51 for the rectangle's X extents of 0 to
                                // 50.
                                ptList2 = null;
                                fBase = fMinX - 1;
                                fRight = fMaxX + 1;

                                //  ***********************************************
                                //   Starting Main routine
                                //  ***********************************************

                                for (iCntInt = 0; iCntInt <= pHeight.GetUpperBound(0); iCntInt++)      //'For each interval
                                {
                                    fRanNum = math.GetRandomNum();
                                    fRanHtLower = pHeight[iCntInt].LowerHt + fRanNum - 0.01f;
                                    fRanHtUpper = pHeight[iCntInt].UpperHt + fRanNum;

                                    // The rectangle's lowest Y is 0, so no band starting at or
                                    // above 0 is skipped here.
                                    if (!(fMinY > fRanHtUpper))
                                    {
                                        PtLineStart = new PointClass();
                                        PtLineEnd = new PointClass();
                                        PtUpperStart = new PointClass();
                                        PtUpperEnd = new PointClass();
                                        PtTempStart = new PointClass();
                                        PtLineStart.SetPointXY(fBase, fRanHtLower);
                                        PtLineEnd.SetPointXY(fRight, fRanHtLower);
                                        PtUpperStart.SetPointXY(fBase, fRanHtUpper);
                                        PtUpperEnd.SetPointXY(fRight, fRanHtUpper);
                                        PtTempStart.SetPointXY(XCoordArray[0], YCoordArray[0]);

                                        ptList1 = new Collection();
                                        ptList3 = new Collection();
                                        AddPtList1 = new List<PointClass>();
                                        AddPtList2 = new List<PointClass>();

                                        for (int iXPtCnt = 0; iXPtCnt <= iXArrayLen - 1; iXPtCnt++)
                                        {
                                            PtXYStart = new PointClass();
                                            PtXYEnd = new PointClass();
                                            PtIntercept = new PointClass();
                                            PtIntBk = new PointClass();
                                            NewPt = new PointClass();
                                            NewPtBk = new PointClass();
                                            PtXYStart.SetPointXY(XCoordArray[iXPtCnt], YCoordArray[iXPtCnt]);
                                            PtXYEnd.SetPointXY(XCoordArray[iXPtCnt + 1], YCoordArray[iXPtCnt + 1]);

                                            // SliceLine codes are handled exactly as in
                                            // CalculateAreas: whole segment, both crossings, one
                                            // crossing with an end point, or an error message.
                                            iRtn = math.SliceLine(PtLineStart, PtLineEnd, PtUpperStart, PtUpperEnd, PtXYStart, PtXYEnd);
                                            switch (iRtn)
                                            {
                                                case 1:
                                                    ptList1.Add(PtXYStart);
                                                    ptList1.Add(PtXYEnd);
                                                    break;
                                                case 2:
                                                    PtIntercept = math.Intercept(PtLineStart, PtLineEnd, PtXYStart, PtXYEnd, ref Int1);
                                                    PtIntBk = math.Intercept(PtUpperStart, PtUpperEnd, PtXYStart, PtXYEnd, ref Int2);
                                                    ptList3.Add(PtIntercept);
                                                    ptList3.Add(PtIntBk);
                                                    NewPtBk.Copy(PtIntBk);
                                                    AddPtList1.Add(NewPtBk);
                                                    NewPt.Copy(PtIntercept);
                                                    AddPtList2.Add(NewPt);
                                                    break;
                                                case 3:
                                                    PtIntercept = math.Intercept(PtLineStart, PtLineEnd, PtXYStart, PtXYEnd, ref Int1);
                                                    ptList3.Add(PtIntercept);
                                                    ptList3.Add(PtXYStart);
                                                    NewPt.Copy(PtIntercept);
                                                    AddPtList2.Add(NewPt);
                                                    break;
                                                case 4:
                                                    PtIntercept = math.Intercept(PtLineStart, PtLineEnd, PtXYStart, PtXYEnd, ref Int1);
                                                    ptList3.Add(PtIntercept);
                                                    ptList3.Add(PtXYEnd);
                                                    NewPt.Copy(PtIntercept);
                                                    AddPtList2.Add(NewPt);
                                                    break;
                                                case 5:
                                                    PtIntBk = math.Intercept(PtUpperStart, PtUpperEnd, PtXYStart, PtXYEnd, ref Int2);
                                                    ptList3.Add(PtIntBk);
                                                    ptList3.Add(PtXYStart);
                                                    NewPtBk.Copy(PtIntBk);
                                                    AddPtList1.Add(NewPtBk);
                                                    break;
                                                case 6:
                                                    PtIntBk = math.Intercept(PtUpperStart, PtUpperEnd, PtXYStart, PtXYEnd, ref Int2);
                                                    ptList3.Add(PtIntBk);
                                                    ptList3.Add(PtXYEnd);
                                                    NewPtBk.Copy(PtIntBk);
                                                    AddPtList1.Add(NewPtBk);
                                                    break;
                                                case 7:
                                                    MessageBox.Show("Try Again. If error persist contact software vendor.", "Error", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                                    break;
                                            }

                                            // Loop-joint skip as in CalculateAreas. For the single
                                            // rectangle, the last segment ends at (0,0), its first
                                            // point, and the index then passes the last index,
                                            // ending the walk.
                                            if (math.EqualPoints(PtTempStart, PtXYEnd))
                                            {
                                                iXPtCnt = iXPtCnt + 1;
                                                if (iXPtCnt + 1 < XCoordArray.GetUpperBound(0))
                                                {
                                                    PtTempStart.SetPointXY(XCoordArray[iXPtCnt + 1], YCoordArray[iXPtCnt + 1]);
                                                }
                                            }
                                        }

                                        ptList2 = null;
                                        // Crossings are sorted and appended as segments along each
                                        // cut line, as in CalculateAreas.
                                        math.SortPointList(ref AddPtList1, 0);
                                        math.SortPointList(ref AddPtList2, 0);
                                        ptList3 = AddPointList(ptList3, AddPtList1);
                                        ptList3 = AddPointList(ptList3, AddPtList2);
                                        fTempMinY = 0;

                                        // Loops wholly inside the band are subtracted, and open
                                        // chains are added to ptList3 for the outer area.
                                        while (ptList1.Count > 0)
                                        {
                                            ptList2 = new Collection();
                                            PtTempStart = (PointClass)ptList1[1];
                                            ExtractLines(PtTempStart, ptList1, ptList2);
                                            if (ClosedLoop(ptList2) == true)
                                            {
                                                fTempMinY = fTempMinY - Area(ptList2);
                                            }
                                            else
                                            {
                                                ptList3 = AddPointList(ptList3, ptList2);
                                            }
                                        }
                                        if (ClosedLoop(ptList3))
                                        {
                                            fTempMaxY = Area(ptList3);
                                        }
                                        else
                                        {
                                            fTempMaxY = 0;
                                        }
                                        // Band area is the outer cut area plus the negated inside
                                        // loops.
                                        fTemp1[iCntInt] = fTempMaxY + fTempMinY;
                                    }
                                } // End Main Loop
                            }
                        }
                    }

                    // Builds the output in the chosen order: option 0 lists the top band first,
                    // option 1 the bottom band first, and any other option gives an empty string.
                    // Example: bottom 500 and top 250 under option 0 give "250.00 500.00 ". N2
                    // uses the current culture, so 1000 or more carries a group separator.
                    switch (iDBdInterval)
                    {
                        case 0:
                            iCount = fTemp1.GetUpperBound(0);
                            for (iCount = fTemp1.GetUpperBound(0); iCount >= 0; iCount += -1)
                            {
                                StructHeightIntervalAreas = StructHeightIntervalAreas + fTemp1[iCount].ToString("N2") + " ";
                                SaveXcd = (Double)fTemp1[iCount];
                            }
                            break;
                        case 1:
                            iCount = 0;
                            for (iCount = 0; iCount <= fTemp1.GetUpperBound(0); iCount++)
                            {
                                StructHeightIntervalAreas = StructHeightIntervalAreas + fTemp1[iCount].ToString("N2") + " ";
                                SaveXcd = (Double)(fTemp1[iCount]);
                            }
                            break;
                            default:break;
                    }

                    // sResMsg keeps the band list before sMsg is reused for the warning text.
                    sMsg = StructHeightIntervalAreas;
                    sResMsg = sMsg;
                    // The negativity check again covers only the last band visited and leaves the
                    // returned string unchanged.
                    double oRoundUpDouble = Convert.ToDouble(SaveXcd);

                    sMsg = "";

                    if (oRoundUpDouble < 0)
                    {
                        sMsg = sMsg + "Calculated Area is negative. Make sure height" + Constants.vbCrLf;
                        sMsg = sMsg + "interval is less than structure height or" + Constants.vbCrLf;
                        sMsg = sMsg + "check for unproperly defined geometry." + Constants.vbCrLf;
                        MessageBox.Show(sMsg, "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }

                    return sResMsg;


                }
                else  //'Ignoring Areas
                {

                    // One "1.00 " per band, so the count follows the current height option.
                    for (iCount = 0; iCount <= fTemp1.GetUpperBound(0); iCount++)
                    {
                        StructHeightIntervalAreas = StructHeightIntervalAreas + "1.00 ";
                    }

                    sResMsg = StructHeightIntervalAreas;

                    return sResMsg;
                }
            }

            catch (Exception ex)
            {
                 throw ex;
            }

    }

   /// <summary>
   /// Shoelace formula over consecutive points from 1 to Count. It sums Y(i)*X(i+1) and X(i)*Y(i+1)
   /// and returns half the absolute difference, so direction does not matter. The last point is
   /// never joined back to the first, so the list must already end on its start point. For
   /// (0,0),(0,60),(50,60),(50,0),(0,0) the sums are 6000 and 0, giving 3000; fewer than two points
   /// give 0.
   /// </summary>
   private Single PolygonArea(Collection c)
    {
        try
        {
            PointClass SPoint = new PointClass();
            PointClass EPoint = new PointClass();
            Single XTotal = 0;
            Single YTotal = 0;
            int iCntpt = 0;

            for (iCntpt = 1; iCntpt <= c.Count - 1; iCntpt++)
            {
                SPoint = (PointClass)c[iCntpt];
                EPoint = (PointClass)c[iCntpt + 1];

                XTotal = XTotal + (SPoint.Y * EPoint.X);
                YTotal = YTotal + (SPoint.X * EPoint.Y);
            }

            return Math.Abs((XTotal - YTotal) / 2);
        }

        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Counts closed loops in a segment list, returning 0 as soon as anything fails: fewer than six
    /// points (three segments), an odd point count, a chain whose ends differ, or one to five
    /// points left after a chain. It works on a copy, so the caller's list is unchanged. Its tests
    /// match ClosedLoop, which is true exactly when this returns more than 0.
    /// </summary>
    private int CountLoops(Collection c)
    {
        try
        {
            int CountLoops = 0;
            Collection LineList = new Collection();
            Collection TempList = new Collection();
            PointClass ptStart = new PointClass();
            PointClass ptEnd = new PointClass();
            bool bReturn = false;

            int iCnt = 0;
            MathFunction vFun = new MathFunction();

            TempList = CopyListOfPoints(c);
            iCnt = 0;
            if (TempList.Count < 6)
            {
                CountLoops = 0;
                return CountLoops;
            }

            if (vFun.Odd(TempList.Count) == true)
            {
                CountLoops = 0;
                return CountLoops;
            }
            while (TempList.Count > 0)
            {
                // StartPt is the first point of the first remaining segment, so ExtractLines
                // removes at least that segment and each pass shrinks TempList.
                ptStart = (PointClass)TempList[1];
                ExtractLines(ptStart, TempList, LineList);
                // The chain runs from LineList[1] to LineList[Count]; equal ends mean it closed.
                ptStart = (PointClass)LineList[1];
                ptEnd = (PointClass)LineList[LineList.Count];
                bReturn = vFun.EqualPoints(ptStart, ptEnd);

                if (bReturn == false)
                {
                    CountLoops = 0;
                    return CountLoops;
                }
                else
                {
                    iCnt = iCnt + 1;
                }

                LineList = new Collection();


                // One to five leftover points cannot make another loop of three segments.
                if (TempList.Count > 0 & TempList.Count < 6)
                {
                    CountLoops = 0;
                    return CountLoops;
                }
            }

            CountLoops = iCnt;
            return CountLoops;
        }

        catch (Exception ex)
        {
            throw ex;
        }
    }

  /// <summary>
  /// Turns an ordered point sequence into a segment list of point pairs. Several loops may follow
  /// one another, each ending on a repeat of its own first point. On reaching that repeat, the
  /// index skips one point, so no segment joins one loop's end to the next loop's start. Example: A
  /// B C A D E F D yields A-B, B-C, C-A, D-E, E-F, F-D, with each point object shared by its two
  /// adjacent segments.
  /// </summary>
  private Collection BuildLineList(float[] XCoord, float[] YCoord)
    {
        try
        {
            int iCount = 0;
            PointClass p1 = new PointClass();
            PointClass p2 = new PointClass();
            PointClass tmpP = new PointClass();
            Collection TempCol = new Collection();
            Collection returnCol = new Collection();
            var vFun = new MathFunction();

            TempCol = BuildPointList(XCoord, YCoord);

            // tmpP tracks the current loop's first point, starting with item 1 of the 1-based
            // Collection.
            tmpP = (PointClass)TempCol[1];
            for (iCount = 1; iCount <= TempCol.Count - 1; iCount++)
            {
                p1 = (PointClass)TempCol[iCount];
                p2 = (PointClass)TempCol[iCount + 1];

                returnCol.Add(p1);
                returnCol.Add(p2);
                if (vFun.EqualPoints(p2, tmpP) == true)
                {
                    iCount = iCount + 1;
                    // Stops when the repeated start point is the final point, since there is no
                    // next loop to begin.
                    if (iCount > TempCol.Count - 1) { break; }
                    tmpP = (PointClass)TempCol[iCount + 1];
                }
                p1 = null;
                p2 = null;
            }
            return returnCol;
        }

        catch (Exception ex)
        {
            throw ex;
        }
    }

   /// <summary>
   /// Creates one new PointClass per coordinate pair in array order; returns null when the two
   /// upper bounds differ.
   /// </summary>
   private Collection BuildPointList(float[] XCoord, float[] YCoord)
    {
        Collection SPointCol = null;
        try
        {
            int iCount = 0;
            PointClass PPoint = null;
            Collection returnCol = new Collection();

            if (XCoord.GetUpperBound(0) != YCoord.GetUpperBound(0))
            {
                return SPointCol;
            }

            for (iCount = XCoord.GetLowerBound(0); iCount <= XCoord.GetUpperBound(0); iCount++)
            {
                PPoint = new PointClass();
                PPoint.SetPointXY(XCoord[iCount], YCoord[iCount]);
                returnCol.Add(PPoint);

                PPoint = null;
            }
            SPointCol = returnCol;
            return SPointCol;
        }

        catch (Exception ex)
        {
            throw ex;
        }
    }

   /// <summary>
   /// Returns a new Collection with List1's points followed by List2's, sharing the point objects
   /// and changing neither input. List1 is a 1-based Collection and List2 a 0-based List, hence the
   /// two index ranges.
   /// </summary>
   private Collection AddPointList(Collection List1, List<PointClass> List2)
    {
        try
        {
            Collection ReturnList = new Collection();
            PointClass TmpPoint = new PointClass();
            int iCount = 0;

            for (iCount = 1; iCount <= List1.Count; iCount++)
            {
                TmpPoint = (PointClass)List1[iCount];
                ReturnList.Add(TmpPoint);
            }


            for (iCount = 0; iCount < List2.Count; iCount++)
            {
                TmpPoint = (PointClass)List2[iCount];
                ReturnList.Add(TmpPoint);
            }

            return ReturnList;
        }

        catch (Exception ex)
        {
            throw ex;
        }
    }
    /// <summary>
    /// Same concatenation for two Collections, both read from index 1.
    /// </summary>
    private Collection AddPointList(Collection List1, Collection List2)
    {
        try
        {
            Collection ReturnList = new Collection();
            PointClass TmpPoint = new PointClass();
            int iCount = 0;

            for (iCount = 1; iCount <= List1.Count; iCount++)
            {
                TmpPoint = (PointClass)List1[iCount];
                ReturnList.Add(TmpPoint);
            }


            for (iCount = 1; iCount <= List2.Count; iCount++)
            {
                TmpPoint = (PointClass)List2[iCount];
                ReturnList.Add(TmpPoint);
            }

            return ReturnList;
        }

        catch (Exception ex)
        {
       throw ex;
        }
    }

   /// <summary>
   /// Rebuilds pHeight from the roof height and the selected height option. Option 0 uses the
   /// tabulated heights, 1 to 4 use fixed steps drawn from {1, 5, 10, 20} through Choose, and 5
   /// uses user-entered band thicknesses. The first band starts at 0 and each later band 0.01 above
   /// the previous top. In options 0 to 4, the last band ends at the roof height.
   /// </summary>
   private void CalculateHeight()
    {
        Single Int1;
        Single fInterval;
        Single fMaxHeight;
        Single fTemp1 = 0;
        Single fTemp2 = 0;
        int iCnt = 0;
        int iTop = 0;
        int iUBd = 0;               //  Selected height interval type
        int iDBd = 0;

        fMaxHeight = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
        iDBd = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optOrders);
        iUBd = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
        Collection AddCol = new Collection();

        try
        {
            // An empty table here means an option outside 0 to 5 leaves no bands.
            pHeight = new RecHeights[0];

            // Ascending band tops for option 0; bands follow these values up to the roof height.
            int[] fTempGivenHeight = { 15, 20, 25, 30, 40, 50, 60, 70, 80, 90, 100,
120, 140, 160, 180, 200, 250, 300, 350, 400, 450,
500, 550, 600, 650, 700, 750, 800, 850, 900, 950,
1000, 1050, 1100, 1150, 1200, 1250, 1300, 1350,
1400, 1450, 1500, 1550, 1600, 1650, 1700, 1750, 1800, 1850, 1900, 1950,
2000
};

            switch (iUBd)
                {
                case 0:    //  Tabulated height intervals
                    // Stops at the first tabulated height at or above the roof height, whose index
                    // becomes the last band's index. A roof height of 35 stops at 40 (index 4),
                    // giving 0-15, 15.01-20, 20.01-25, 25.01-30 and 30.01-35; a roof height of 15
                    // or less gives one band from 0.
                    for (iCnt = 0; iCnt <= 52; iCnt++)
                    {
                        fTemp2 = fTempGivenHeight[iCnt];
                        if (fTemp2 >= fMaxHeight)
                        {
                            break;
                        }
                    }
                    iTop = iCnt;

                    // iTop + 1 bands; the loop fills every band but the last.
                    pHeight = new RecHeights[iTop + 1];
                    for (iCnt = 0; iCnt <= iTop - 1; iCnt++)
                    {
                        fTemp2 = fTempGivenHeight[iCnt];
                        pHeight[iCnt].UpperHt = fTemp2;
                        pHeight[iCnt].LowerHt = fTemp1;
                           fTemp1 = fTempGivenHeight[iCnt] + 0.01f;
                    }

                    // After the loop, iCnt equals iTop, so both lines fill the last band, whose
                    // top is the roof height rather than the tabulated value.
                    pHeight[iTop].UpperHt = fMaxHeight;
                    pHeight[iCnt].LowerHt = fTemp1;
                    break;
                case 1:        //  Fixed-size intervals
                    case 2:
                    case 3:
                    case 4:
                    float [] fInerval = { 1, 5, 10, 20 };
                    // A step larger than the roof height is cut down to it, giving a single band.
                    fInterval = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(iUBd, fInerval);
                        if (fInterval > fMaxHeight)
                            fInterval = fMaxHeight;
                    Int1 = fInterval / 2;
                    // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                    // one. Height 35 with step 10: 3.5 rounds to 4, the remainder of -5 is not
                    // above 5, and iTop becomes 3, giving 0-10, 10.01-20, 20.01-30, 30.01-35.
                    // Height 33 rounds to 3, iTop is 2, and the last band, 20.01-33, takes the
                    // remainder.
                    iTop = Convert.ToInt32(fMaxHeight / fInterval);
                    fTemp2 = fMaxHeight - (iTop * fInterval);
                    if (fTemp2 > Int1)
                    {
                        iTop = iTop + 1;
                    }
                    iTop = iTop - 1;   //  '  Adjusting index by one...
                    // After the adjustment, iTop is the last index, so the table holds iTop + 1
                    // bands.
                    pHeight = new RecHeights[iTop + 1];
                    for (iCnt = 0; iCnt <= iTop - 1; iCnt++)
                    {
                        pHeight[iCnt].UpperHt = (iCnt + 1) * fInterval;
                        pHeight[iCnt].LowerHt = fTemp1;

                        // The next band starts 0.01 above this band's top.
                        fTemp1 = ((iCnt + 1) * fInterval) + 0.01f;
                    }
                    // The top band ends at the roof height, so it can be shorter than a step or up
                    // to half a step longer.
                    pHeight[iTop].UpperHt = fMaxHeight;
                    pHeight[iTop].LowerHt = fTemp1;
                    break;
                case 5:

                    // User band thicknesses arrive as one string split by Parse2, and each entry
                    // adds onto the running top. Entries 10, 15 and 20 give 0-10, 10.01-25 and
                    // 25.01-45; the last top is the entries' sum, not the roof height.
                    String fStr = WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                    StringFunction vStr1 = new StringFunction();
                    AddCol = vStr1.Parse2(fStr);

                    fTemp2 = 0;
                    fTemp1 = 0;

                    pHeight = new RecHeights[AddCol.Count];

                    for (iCnt = 0; iCnt < AddCol.Count; iCnt++)
                    {
                        // AddCol is 1-based, hence iCnt + 1.
                        fTemp2 = fTemp2 + Convert.ToSingle(AddCol[iCnt + 1]);
                        pHeight[iCnt].UpperHt = fTemp2;
                        pHeight[iCnt].LowerHt = fTemp1;
                        fTemp1 = fTemp2 + 0.01f;
                    }
         
              break;
            }
        }
       
        catch (Exception ex)
        {
            throw ex;
        }
    }
   /// <summary>
   /// Moves every segment chained to StartPt from OldCol into NewCol. The forward pass appends
   /// segments leading away from StartPt; the backward pass then inserts at the front those leading
   /// into it, so NewCol reads as one chain of pairs from end to end. For a closed loop, the
   /// forward pass already returns to StartPt, and both ends of NewCol are that point.
   /// </summary>
   private void ExtractLines(PointClass StartPt, Collection OldCol, Collection NewCol)
    {
        try
        {
            ExtractLinesMovingFoward(StartPt, OldCol, NewCol);
            ExtractLinesMovingBackward(StartPt, OldCol, NewCol);

        }

        catch (Exception ex)
        {
            throw ex;
        }
    }

   /// <summary>
   /// Finds the first segment with an end equal to StartPt, appends it turned so StartPt comes
   /// first, removes it, and recurses from its other end. Stops when no segment touches the current
   /// point or fewer than two points remain. Example: OldCol A,B C,B C,D from A gives A B B C C D.
   /// Recursion depth grows with chain length.
   /// </summary>
   private void ExtractLinesMovingFoward(PointClass StartPt, Collection OldCol, Collection NewCol)
    {
        try
        {

            int i;
            PointClass checkpt1 = new PointClass();
            PointClass checkpt2 = new PointClass();

            if (OldCol.Count < 2) { return; }
            MathFunction vFun = new MathFunction();
            // Odd indices are pair starts. OldCol holds whole pairs because every caller fills it
            // two points at a time.
            for (i = 1; i <= OldCol.Count; i += 2)
            {
                checkpt1 = (PointClass)OldCol[i];
                checkpt2 = (PointClass)OldCol[i + 1];

                if (vFun.EqualPoints(checkpt1, StartPt) == true)
                {
                    NewCol.Add(checkpt1);
                    NewCol.Add(checkpt2);
                    // Removing index i twice drops both points of the pair, since the second
                    // shifts into place.
                    OldCol.Remove(i);
                    OldCol.Remove(i);
                    ExtractLinesMovingFoward(checkpt2, OldCol, NewCol);
                    break;
                }
                else if (vFun.EqualPoints(checkpt2, StartPt) == true)
                {
                    NewCol.Add(checkpt2);
                    NewCol.Add(checkpt1);
                    OldCol.Remove(i);
                    OldCol.Remove(i);
                    ExtractLinesMovingFoward(checkpt1, OldCol, NewCol);
                    break;
                }
            }
        }

        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Mirror of the forward pass, but each segment is inserted before index 1 with its far point
    /// ending first, so the chain grows towards its start. Example: NewCol A B with OldCol Z,A from
    /// A inserts A then Z at the front, giving Z A A B.
    /// </summary>
    private void ExtractLinesMovingBackward(PointClass StartPt, Collection OldCol, Collection NewCol)
    {
        try
        {
            int i;
            PointClass checkpt1 = new PointClass();
            PointClass checkpt2 = new PointClass();

            if (OldCol.Count < 2) { return; }
            var vFun = new MathFunction();
            for (i = 1; i <= OldCol.Count; i += 2)
            {
                checkpt1 = (PointClass)OldCol[i];
                checkpt2 = (PointClass)OldCol[i + 1];

                if (vFun.EqualPoints(checkpt1, StartPt) == true)
                {
                    NewCol.Add(checkpt1, null, 1);
                    NewCol.Add(checkpt2, null, 1);
                    OldCol.Remove(i);
                    OldCol.Remove(i);
                    ExtractLinesMovingBackward(checkpt2, OldCol, NewCol);
                    break;
                }
                else if (vFun.EqualPoints(checkpt2, StartPt) == true)
                {
                    NewCol.Add(checkpt2, null, 1);
                    NewCol.Add(checkpt1, null, 1);
                    OldCol.Remove(i);
                    OldCol.Remove(i);
                    ExtractLinesMovingBackward(checkpt1, OldCol, NewCol);
                    break;
                }
            }
        }

        catch (Exception ex)
        {
            throw ex;
        }
    }

   /// <summary>
   /// True only when the segment list splits entirely into closed chains: at least six points, an
   /// even count, each chain's first and last point equal, and never one to five points left over.
   /// It uses a copy, so c keeps its segments.
   /// </summary>
   private bool ClosedLoop(Collection c)
    {
        try
        {
            Collection LineList = new Collection();
            Collection TempList = new Collection();
            PointClass ptStart = new PointClass();
            PointClass ptEnd = new PointClass();
            bool bReturn;
            bool bFinalPass = false;

            var vFun = new MathFunction();

            TempList = this.CopyListOfPoints(c);
            if (TempList.Count < 6) { return false; }

            // An odd count cannot be whole pairs.
            if (vFun.Odd(TempList.Count) == true)
            {
                return false;
            }
            while (TempList.Count > 0)
            {
                ptStart = (PointClass)TempList[1];
                ExtractLines(ptStart, TempList, LineList);
                ptStart = (PointClass)LineList[1];
                ptEnd = (PointClass)LineList[LineList.Count];

                bReturn = vFun.EqualPoints(ptStart, ptEnd);
                bFinalPass = bReturn;

                if (bReturn == false) { return bFinalPass; }

                LineList = new Collection();

                // One to five leftover points are too few for another three-segment loop, so the
                // whole list fails.
                if (TempList.Count > 0 && TempList.Count < 6)
                {
                    bFinalPass = false;
                    return bFinalPass;
                }
            }

            return bFinalPass;
        }

        catch (Exception ex)
        {
          throw ex;
        }
    }

    /// <summary>
    /// New Collection with the same point objects in the same order. Removing items from the copy
    /// leaves the original list intact, but the points themselves are shared.
    /// </summary>
    private Collection CopyListOfPoints(Collection ListToCopy)
    {
        try
        {
            Collection LineList = new Collection();
            PointClass ptLine = new PointClass();

            for (int iCnt = 1; iCnt <= ListToCopy.Count; iCnt++)
            {
                ptLine = (PointClass)ListToCopy[iCnt];
                LineList.Add(ptLine);
            }
            return LineList;
        }

        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Removes each point equal to the one after it, in place, keeping the later one. The index
    /// advances only when neighbours differ, so runs of three or more collapse to one; A B B C C A
    /// becomes A B C A.
    /// </summary>
    private void RemoveEqualPoints(Collection c)
    {
        try
        {
            MathFunction vFun = new MathFunction();
            int iCntRoll = 0;
            PointClass Pt1 = new PointClass();
            PointClass Pt2 = new PointClass();

            iCntRoll = 1;
            while (c.Count > 1 && iCntRoll < c.Count)
            {
                Pt1 = (PointClass)c[iCntRoll];
                Pt2 = (PointClass)c[iCntRoll + 1];

                if (vFun.EqualPoints(Pt1, Pt2))
                {
                    c.Remove(iCntRoll);
                }
                else
                {
                    iCntRoll = iCntRoll + 1;
                }
            }
        }

        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// True when the text parses as a double under the current culture.
    /// </summary>
    private bool IsNumeric(string val)
    {
        double d;
        return double.TryParse(val, out d);
    }
    /// <summary>
    /// X values come from column 0 of the geometry grid, taking rows not marked Deleted whose
    /// column 0 parses as a number. The values are joined with commas, then split again and
    /// converted under the current culture.
    /// </summary>
    private float[] GetXCoordArray()
    {
        try
        {
            int i = 0;
            string strListValue = string.Empty;
            // dtGrid.Table is the view's whole underlying table, so the view's own row filter does
            // not apply; only the Deleted check skips rows.
            DataView dtGrid = (DataView)WindAnalysis.WAnalysis.GlobalData.AP_GM_Geometry_grdGeometry.ItemsSource;
            for (i = 0; i < dtGrid.Table.Rows.Count; i++)
            {
                if ((dtGrid.Table.Rows[i].RowState != DataRowState.Deleted) && (this.IsNumeric(dtGrid.Table.Rows[i][0].ToString())))
                {
                    strListValue = strListValue + dtGrid.Table.Rows[i][0].ToString().Trim() + ",";
                }
            }

            if (strListValue.Length > 0) // Remove last comma
            {
                strListValue = strListValue.Remove(strListValue.Length - 1);
            }

            string[] strList = strListValue.Split(',');
            float[] returnList = new float[strList.Length];

            for (i = 0; i < returnList.Length; i++)
            {
                returnList[i] = Convert.ToSingle(strList[i]);
            }

            return returnList;


        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

   /// <summary>
   /// Y values come from column 1, picking the same rows as GetXCoordArray (tested on column 0), so
   /// index i in both arrays comes from one grid row.
   /// </summary>
   private float[] GetYCoordArray()
    {
        try
        {
            int i = 0;
            string strListValue = string.Empty;
            DataView dtGrid = (DataView)WindAnalysis.WAnalysis.GlobalData.AP_GM_Geometry_grdGeometry.ItemsSource;
            for (i = 0; i < dtGrid.Table.Rows.Count; i++)
            {
                if ((dtGrid.Table.Rows[i].RowState != DataRowState.Deleted) && (this.IsNumeric(dtGrid.Table.Rows[i][0].ToString())))
                {
                    strListValue = strListValue + dtGrid.Table.Rows[i][1].ToString().Trim() + ",";
                }
            }

            if (strListValue.Length > 0) // Remove last comma
            {
                strListValue = strListValue.Remove(strListValue.Length - 1);
            }

            string[] strList = strListValue.Split(',');
            float[] returnList = new float[strList.Length];

            for (i = 0; i < returnList.Length; i++)
            {
                // A Y cell that does not parse leaves 0 in its slot rather than stopping the read.
                if (IsNumeric(Convert.ToString(strList[i])) == true)
                {
                    returnList[i] = Convert.ToSingle(strList[i]);
                }
            }

            return returnList;


        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

 
}
}
