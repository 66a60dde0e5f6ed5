/*
 * Declares the enumerations used to pick report layouts and figure images. EnumReportClasses names
 * each report variant, and EnumImageClasses names each main image. Each EnumF…ImageClasses or
 * other …ImageClasses enum lists the image variants for one figure. Only the report enum sets its
 * values explicitly; the others are numbered by declaration order, so their member order is part
 * of their meaning.
 */
using System;

[Flags]
internal enum EnumReportClasses
{
    Fig610_D = 0,
    Fig66A_D = 1,
    Fig66C_F = 2,
    Fig68A_D = 3,
    Fig68C_F = 4,
    Fig67A_G = 5,
    Fig67C_G = 6,
    Fig66B_D = 7,
    Fig68B_B = 8,
    Fig67B_G = 9,
    Fig611_D = 10,
    Fig613_D = 11,
    Fig614_D = 12,
    Fig615_D = 13,
    Fig617_D = 14,
    Fig68B_F = 15,
    Fig616A_G = 16,
    Fig618A_A = 17,
    Fig618B_A = 18,
    Fig618C_A = 19,
    Fig618D_A = 20,
    Fig618A_F = 21,
    Fig618B_F = 22,
    Fig618C_F = 23,
    Fig618D_F = 24,
    Fig618A_B = 25,
    Fig618B_B = 26,
    Fig618C_B = 27,
    Fig618D_B = 28,
    Fig619A_A = 29,
    Fig619B_A = 30,
    Fig619C_A = 31,
    Fig619A_F = 32,
    Fig619B_F = 33,
    Fig619C_F = 34,
    Fig619A_B = 35,
    Fig619B_B = 36,
    Fig619C_B = 37,
    Fig620_A = 38,
    Fig620_F = 39,
    Fig620_B = 40,
    Fig621_A = 41,
    Fig621_F = 42,
    Fig621_B = 43,
    Fig622_A = 44,
    Fig622_F = 45,
    Fig622_B = 46,
    Fig623_A = 47,
    Fig623_F = 48,
    Fig623_B = 49,
    TableSpecial_D = 50,
    TableSpecialD_F = 51,
    TableSpecialB_D = 52,
    SimplifiedMWFS = 53,
    SimplifiedCAC = 54,
    FigImage = 55
}

/// <summary>
/// No explicit values, so members count up from 0 in the order written: F6_10 is 0, F6_6 is 1,
/// Special is 21, F6_2 is 22 and F6_3 is 23. Inserting or moving a member shifts the values of
/// every member after it.
/// </summary>
internal enum EnumImageClasses
{
    F6_10,
    F6_6,
    F6_7,
    F6_8,
    F6_11a,
    F6_13,
    F6_14a,
    F6_15,
    F6_16,
    F6_17,
    F6_18a,
    F6_18b,
    F6_18c,
    F6_18d,
    F6_19a,
    F6_19b,
    F6_19c,
    F6_20,
    F6_21,
    F6_22,
    F6_23,
    Special,
    F6_2,
    F6_3
}

/// <summary>
/// In these two-member enums the first member is 0 and the second is 1.
/// </summary>
internal enum EnumF613ImageClasses
{
    F6_13,
    F6_11a
}
internal enum EnumF68ImageClasses
{
    F6_8,
    F6_6b
}
internal enum EnumF615C1ImageClasses
{
    F6_11c,
    F6_11a
}

internal enum EnumF615C2ImageClasses
{
    F6_11b,
    F6_11a
}

internal enum EnumF615C3ImageClasses
{
    F6_15,
    F6_11a
}
/// <summary>
/// Each of these single-member enums has only the value 0.
/// </summary>
internal enum EnumF617C1ImageClasses
{
    F6_17
}
internal enum EnumF617C2ImageClasses
{
    F6_11c
}
internal enum EnumF617C3ImageClasses
{
    F6_11d
}

internal enum EnumF67ImageClasses
{
    F6_7,
    F6_6b
}
internal enum EnumF66ImageClasses
{
    F6_6,
    F6_6b
}
internal enum EnumF610ImageClasses
{
    F6_10,
    F6_10b
}
internal enum EnumF614C1ImageClasses
{
    F6_14a,
    F6_11a
}
internal enum EnumF614C2ImageClasses
{
    F6_14b,
    F6_11a
}
internal enum EnumF611C1ImageClasses
{
    F6_11b,
    F6_11a
}
internal enum EnumF611C2ImageClasses
{
    F6_11c,
    F6_11a
}
internal enum EnumF611C3ImageClasses
{
    F6_11d,
    F6_11a
}
internal enum EnumF68CC1ImageClasses
{
    F6_8,
    F6_11b
}
internal enum EnumF68CC2ImageClasses
{
    F6_8,
    F6_11C
}
internal enum EnumF68CC3ImageClasses
{
    F6_8,
    F6_11d
}
/// <summary>
/// Four members numbered 0 to 3 in the order written; EnumF63ImageClasses below follows the same
/// layout.
/// </summary>
internal enum EnumF62ImageClasses
{
    F6_2,
    F6_2b,
    F6_2c,
    F6_2d
}
internal enum EnumF63ImageClasses
{
    F6_3,
    F6_3b,
    F6_3c,
    F6_3d
}
internal enum EnumIPCImageClasses
{
    /// <summary>
    /// The trailing comma is allowed in C# and adds no member, so F6_5 is the only value, 0.
    /// </summary>
    F6_5,
}

internal enum EnumTPImageClasses
{
    F6_4,
    F6_4b
}

internal enum EnumWDImageClasses
{
    F6_1p2,
    F6_1p1,
    F6_1b,
    F6_1c,
    F6_1d
}
