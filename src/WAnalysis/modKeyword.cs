/*
 * Holds the ordered table of setting keys and helpers for the " # " separator that follows a key.
 * SetDefaultKeys must run before GetKey or GetKeyWithSep, because both read the shared static
 * keyList by position, and a key's position in that list is its index. GetKeyWithSep builds a key
 * plus separator, and the two string extensions test text for that separator.
 */
using System.Collections.Generic;

namespace WindAnalysis.WAnalysis
{

    /// <summary>
    /// String extensions that look for the separator written by KeyList.GetKeyWithSep, callable as
    /// keyword.IsHashWithSpaceExists().
    /// </summary>
    public static class WAExtensionMethods
    {

        /// <summary>
        /// Returns true only when the text holds a space, a hash and a space in that order, so
        /// "AP_WD_WindSpeed # 90" gives true and "AP_WD_WindSpeed#90" gives false. A null keyword
        /// throws a NullReferenceException from Contains.
        /// </summary>
        public static bool IsHashWithSpaceExists(this string keyword)
        {
            if (keyword.Contains(" # "))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Performs the same " # " test as IsHashWithSpaceExists, so the two return the same result
        /// for every input, including the throw on null.
        /// </summary>
        public static bool IsHashWithoutSpaceExists(this string keyword)
        {
            if (keyword.Contains(" # "))
                return true;
            else
                return false;
        }

    }


    /// <summary>
    /// Maps integer positions to key strings through one static list shared by the whole program;
    /// every member except Dispose is static, so instances carry no state.
    /// </summary>
    public class KeyList
    {
        /// <summary>
        /// Starts empty with room for 200 entries; the capacity is only a starting size and the
        /// list grows past it. It is public and mutable, so any code can add or reorder keys and
        /// shift every later index.
        /// </summary>
        public static List<string> keyList = new List<string>(200);

        /// <summary>
        /// Returns the key at that position. An index below zero, or at or past Count, throws
        /// ArgumentOutOfRangeException, which is what any index does before SetDefaultKeys has
        /// filled the list. After it runs, GetKey(0) gives the empty placeholder and GetKey(3)
        /// gives "AP_DE_SystemType".
        /// </summary>
        public static string GetKey(int index)
        {
           return keyList[index].ToString();
        }

        /// <summary>
        /// Appends the " # " separator to the key, so index 3 gives "AP_DE_SystemType # "; text
        /// built this way makes IsHashWithSpaceExists return true. Out-of-range indexes throw as in
        /// GetKey.
        /// </summary>
        public static string GetKeyWithSep(int index)
        {
            return keyList[index].ToString() + " # ";
        }

        /// <summary>
        /// Fills keyList with the default keys in a fixed order. The list is appended to, not
        /// cleared, so a second call adds a second copy after the first; GetKey still returns the
        /// first copy for low indexes while Count doubles.
        /// </summary>
        public static void SetDefaultKeys()
        {
            // Order matters: each key's array position becomes its index, so inserting or removing
            // an entry shifts every key after it. Entry 0 is an empty string, which puts the first
            // real key at index 1. The trailing numbers note positions; counting from 0 puts
            // AP_DE_SystemType at 3, AP_FPC_SelectedIndex at 25 and SP_DE_SystemType at 30.
            string[] list = new string[] {"", "WA_ProdureType", "WA_UseMinimumPressure", // 0
        //DE_
        "AP_DE_SystemType", // 3
                "AP_DE_StructureType", // 4
                "AP_DE_Equation", // 5
                "AP_DE_TableorFigure",

                //WD_
                "AP_WD_WindSpeed",
                "AP_WD_ImportanceFactor",
                "AP_WD_HurrcaneProneRegion",
                "AP_WD_Constant",
                "AP_WD_Airdensity",
                "AP_WD_Elevation",
                "AP_WD_ExposureCategory",
                "AP_WD_IncludeWindDirectionFactor",

                //BS_
                "AP_BS_Height",
                "AP_BS_Width",
                "AP_BS_Depth",
                "AP_BS_NaturalFrequency",
                "AP_BS_DampingRatio",

                //GF_
                "AP_GF_GustEffectFactorCategory",

                //TG_
                "AP_TG_HillorEscarpmentType",
                "AP_TG_HeightofHillorEscarpmentH",
                "AP_TG_DistanceUpwindofCrestLh",
                "AP_TG_DistanceUpwindorDownwindCrestX",

                // FPC CF
                "AP_FPC_SelectedIndex", // 25

                //IPC_
                "AP_IPC_EnclosureClassification",
                "AP_IPC_ReductionFactorForLargeVolBuild",
                "AP_IPC_Aog",
                "AP_IPC_Vi",

                // SP_Setup
                "SP_DE_SystemType", // 30
                "SP_WD_WindSpeed",
                "SP_WD_ImportanceFactor",
                "SP_WD_HurrcaneProneRegion",
                "SP_WD_ExposureCategory",
                "SP_WD_BS_MeanRoofHeight",
                "SP_TG_HillorEscarpmentType",
                "SP_TG_HeightofHillorEscarpmentH",
                "SP_TG_DistanceUpwindofCrestLh",
                "SP_TG_DistanceUpwindorDownwindCrestX",
                "SP_FPC_RoofAngle",

                //GMT
                "AP_GM_IntervalsHeights",
                "AP_GM_IntervalsOrder",
                "AP_GM_UserDefinedIntCol1",
                "AP_GM_UserDefinedIntCol2",
                "AP_GM_UserDefinedIntCol3",
                "AP_GM_GeometryXCoordCol1",
                "AP_GM_GeometryYCoordCol2",
                "AP_GM_Area",
                "AP_GM_IgnoreAreaCalculatingWindForces",

                //FIGURE 6-18(A)
                "Fig618A_RoofAngle",
                "Fig618A_RoofType",
                "Fig618A_Note5Applies",

            //FIGURE 6-19(A)
                "Fig619A_RoofAngle",
                "Fig619A_Dimension", 
                "Fig619A_ZoneArea1",
                "Fig619A_ZoneArea2",
                "Fig619A_ZoneArea3",
                "Fig619A_RoofType",

                //FIGURE 6-20(B)
                "Fig620B_HorizontalDimensionB",
                "Fig620B_VerticalDimension",
                "Fig620B_HeightToToph", 
                "Fig620B_RatioSolidToGrossAreaEpsilon",
                "Fig620B_HorizontalDimensionReturnCornerLr",

                //FIG 621
                "Fig621_CrossSection",
                "Fig621_Use",
                "Fig621_AfBh",
                "Fig621_From",
                "Fig621_To",
                "Fig621_HRZDIM",
                "Fig621_RatioSolidToGrossArea",
                "Fig621_Diameter",
                "Fig621_MemberType",


                //FIG 622
                "Fig622_TowerCrossSection",
                "Fig622_MemberShape",
                "Fig622_WindDirection",
                "Fig622_From",
                "Fig622_To",
                "Fig622_Ratio",

                //FIG 623
                "SpecialCase_From",
                "SpecialCase_To",
                "SpecialCase_Af",
                "SpecialCase_Cf",
                "SpecialCase_WindDirectionalFactorKd",


            //FIG 6_10
                "Fig610_RoofAngle",
                "Fig610_IncludeCombinedNetPressureParapet",
                "Fig610_ParapetElevation",

            //FIG 6_11
                "Fig611_RoofAngle",
                "Fig611_REWAZone1Area",
                "Fig611_REWAZone2Area",
                "Fig611_REWAZone3Area",
                "Fig611_REWAZone2_Area",
                "Fig611_REWAZone3_Area",
                "Fig611_WEWAZone4Area",
                "Fig611_WEWAZone5Area",
                "Fig611_RoofType",
                "Fig611_WindPressureParapet",
                "Fig611_ParapetElevation",
                "Fig611_InternalPressure",

                "Fig613_RoofAngle",
                "Fig613_REWAZone1Area",
                "Fig613_REWAZone2Area",
                "Fig613_REWAZone3Area",
                "Fig613_REWAZone2_Area",
                "Fig613_REWAZone3_Area",
                "Fig613_WEWAZone4Area",
                "Fig613_WEWAZone5Area",
                "Fig613_RoofType",
                "Fig613_WindPressureParapet",
                "Fig613_ParapetElevation",
                "Fig613_InternalPressure",

                "Fig614_RoofAngle",
                "Fig614_REWAZone1Area",
                "Fig614_REWAZone2Area",
                "Fig614_REWAZone3Area",
                "Fig614_REWAZone2_Area",
                "Fig614_REWAZone3_Area",
                "Fig614_WEWAZone4Area",
                "Fig614_WEWAZone5Area",
                "Fig614_RoofType",
                "Fig614_WindPressureParapet",
                "Fig614_ParapetElevation",
                "Fig614_InternalPressure",

                "Fig615_RoofAngle",
                "Fig615_REWAZone1Area",
                "Fig615_REWAZone2Area",
                "Fig615_REWAZone3Area",
                "Fig615_REWAZone2_Area",
                "Fig615_REWAZone3_Area",
                "Fig615_WEWAZone4Area",
                "Fig615_WEWAZone5Area",
                "Fig615_RoofType",
                "Fig615_WindPressureParapet",
                "Fig615_ParapetElevation",
                "Fig615_InternalPressure",

                "Fig617_RoofAngle",
                "Fig617_REWAZone1Area",
                "Fig617_REWAZone2Area",
                "Fig617_REWAZone3Area",
                "Fig617_WEWAZone4Area",
                "Fig617_WEWAZone5Area",
                "Fig617_VelocityPressure",
                "Fig617_z",
                "Fig617_IncludeWindPressureParapet",
                "Fig617_ParapetHeight",
                "Fig617_ParapetElevation",
                "Fig617_InternalPressure",

                "Fig68Comp_RiseSpanRatio",
                "Fig68Comp_Condition",
                "Fig68Comp_VelocityPressure",
                "Fig68Comp_z",
                "Fig68Comp_RoofAngle",
                "Fig68Comp_REWAZone1Area",
                "Fig68Comp_REWAZone2Area",
                "Fig68Comp_REWAZone3Area",

                "Fig616_Dimensionsf",
                "Fig616_Dimensionshd",
                "Fig616_DimensionsD",

                "Fig66_LeewardWall",
                "Fig66_VelocityPressure",
                "Fig66_z",
                "Fig66_CombinedNetPressureParapet",
                "Fig66_ParapetElevation",
                "Fig66_Windward",
                "Fig66_Leeward",
                "Fig66_hL",
                "Fig66_Area",

                "Fig67_Dimensionsf",
                "Fig67_Dimensionshd",
                "Fig67_DimensionsD",
                "Fig67_VelocityPressure",
                "Fig67_z",


                "Fig68_RiseSpanRatio",
                "Fig68_Condition",
                "Fig68_LeewardWall",
                "Fig68_hL",
                "Fig68_Area",
                "Fig68_VelocityPressure",
                "Fig68_z",


            // ENCLOSED BUILDINGS WITH PITCHED ROOFS
                "DefineAreas_Zone1",// 179
                "DefineAreas_Zone2",
                "DefineAreas_Zone3",
                "DefineAreas_Zone4",
                "DefineAreas_Zone5",

                // Unit
                "Unit_Pressure",
                "Unit_Force",
                "Unit_Moment",
                // Report
                "WA_ReportName",

                // HEADINGS
                "Headings_CompanyName",
                "Headings_FileNo",
                "Headings_Project",
                "Headings_Date",
                "Headings_Location",
                "Headings_EngineerInitial",
                "Headings_Subject"
            };
            // AddRange copies the array entries onto the end of keyList, after anything already
            // there.
            keyList.AddRange(list);

        }

        /// <summary>
        /// Has an empty body and is an instance method on a class used through static members, so
        /// calling it changes nothing, including the shared keyList.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
