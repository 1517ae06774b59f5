/*
 * Lists the file formats an export can produce, from PDF and STEP to JPEG and VRML.
 */
namespace SWSuite.ExportNeutralComponent.Utility
{
    public enum ExportType_e
    {
        /// <summary>
        /// No member has an explicit value, so numbering runs from PDF = 0 to VRML = 28; inserting
        /// a member shifts every later value.
        /// </summary>
        PDF,
        PDF3D,
        DXF,
        DWG,
        STEP,
        EDRW,
        Parasolid,
        ParasolidBinary,
        IGES,
        IFC,
        STL,
        ACIS,
        Manufacturing3D,
        AdditiveManufacturing,
        Polygon,
        XML3D,
        XAML,
        CatiaGraphics,
        ProE,
        HCG,
        HOOPS,
        Composer,
        Photoshop,
        Illustrator,
        JPEG,
        PNG,
        TIF,
        VDAFS,
        VRML

    }
}
