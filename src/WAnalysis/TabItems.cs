/*
 * Assigns a fixed integer to each tab that can be selected. Every member has an explicit value
 * from 1 to 15, so the numbers do not change when members are reordered.
 */
namespace WindAnalysis.WAnalysis
{
    /// <summary>
    /// No member has the value 0, so default(TabItems) is 0 and matches no named tab.
    /// </summary>
    internal enum TabItems
    {
        M_File = 1,
        M_Geometry = 2,
        M_Results = 3,
        S_Geometry_DesignEquation_AP = 4,
        S_Geometry_DesignEquation_SP = 5,
        S_Geometry_WindData_AP = 6,
        S_Geometry_WindData_SP = 7,
        S_Geometry_BuildingStructure_AP = 8,
        S_Geometry_BuildingStructure_SP = 9,
        S_Geometry_GustFactor_AP = 10,
        S_Geometry_Topography_AP = 11,
        S_Geometry_Topography_SP = 12,
        S_Geometry_ForcePressureCoefficients_AP = 13,
        S_Geometry_ForcePressureCoefficients_SP = 14,
        S_Geometry_IntPressureCoefficients_AP = 15
    }
}
