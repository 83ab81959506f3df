/*
 * Declares the COM interfaces and enums used to drive a DX Atlas window. IAtlas sets the window
 * size and visibility, brings the window forward and hands out its map. ICustomLayers.Add creates
 * a layer of a chosen EnumLayerKind. The returned layer's pen, brush, point size and label
 * transparency are set through ICustomLayer, and SetData supplies its contents. The fixed Guids
 * and TypeIdentifier attributes make these local declarations stand for the server's own types.
 */
namespace DxAtlas
{
    using System.Reflection;
    using System.Runtime.InteropServices;

    [
        ComImport, TypeIdentifier,
        Guid("9805614B-F01A-4904-AD4F-81F99E52082C")
    ]
    public interface IAtlas
    {
        /// <summary>
        /// Each setter reuses its getter's DispId, so one dispatch id serves both reading and
        /// writing the property.
        /// </summary>
        int Width { [DispId(3)] get; [DispId(3)] [param: In] set; }

        int Height { [DispId(4)] get; [DispId(4)] [param: In] set; }

        bool Visible { [DispId(7)] get; [DispId(7)] [param: In] set; }

        [DispId(8)]
        void BringToFront();

        /// <summary>
        /// The map comes back marshalled as a COM interface pointer.
        /// </summary>
        DxMap Map { [DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [
        ComImport, TypeIdentifier,
        Guid("7B7D8E22-FB6F-4669-B2E8-271D103F7C40")
    ]
    public interface ICustomLayer
    {
        EnumColor PenColor { [DispId(2)] get; [DispId(2)] [param: In] set; }

        EnumColor BrushColor { [DispId(3)] get; [DispId(3)] [param: In] set; }

        bool LabelsTransparent { [DispId(7)] get; [DispId(7)] [param: In] set; }

        /// <summary>
        /// Passing object with UnmanagedType.Struct marshals AData as a VARIANT.
        /// </summary>
        [DispId(10)]
        void SetData([In, MarshalAs(UnmanagedType.Struct)] object AData);

        int PointSize { [DispId(6)] get; [DispId(6)] [param: In] set; }
    }

    [
        ComImport, DefaultMember("Layer"), TypeIdentifier,
        Guid("CD699E4E-B1EF-4734-97F7-F7A502C1FD25")
    ]
    public interface ICustomLayers
    {
        /// <summary>
        /// The kind is passed by its numeric value, and the new layer returns as an interface.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CustomLayer Add([In] EnumLayerKind Kind);
    }

    /// <summary>
    /// Red sits in the low byte and blue in the high byte, as clRed 0xFF and clBlue 0xFF0000 show.
    /// clDkGray and clGray share 0x808080, as do clLtGray and clSilver, so turning a value back
    /// into a name is ambiguous.
    /// </summary>
    [Guid("9FCD14B5-E441-4AB6-9A5C-FDB3A7F05DF8"), TypeIdentifier("77b1cbfa-2d59-4c0c-bcd7-6a894b760112", "DxAtlas.EnumColor")]
    public enum EnumColor
    {
        clAqua = 0xFFFF00,
        clBlack = 0,
        clBlue = 0xFF0000,
        clBtnFace = -2147483633,
        clBtnShadow = -2147483632,
        clDkGray = 0x808080,
        clFuchsia = 0xFF00FF,
        clGray = 0x808080,
        clGreen = 0x8000,
        clLime = 0xFF00,
        clLtGray = 0xC0C0C0,
        clMaroon = 0x80,
        clNavy = 0x800000,
        clOlive = 0x8080,
        clPurple = 0x800080,
        clRed = 0xFF,
        clSilver = 0xC0C0C0,
        clTeal = 0x808000,
        clWhite = 0xFFFFFF,
        clYellow = 0xFFFF
    }

    [Guid("B0164F53-7A6B-46B6-B416-2167440D0376"), TypeIdentifier("77b1cbfa-2d59-4c0c-bcd7-6a894b760112", "DxAtlas.EnumLayerKind")]
    public enum EnumLayerKind
    {
        /// <summary>
        /// Members are not declared in value order. The explicit numbers, not their positions, are
        /// what the server receives.
        /// </summary>
        LK_AREAS = 3,
        LK_GLYPHS = 5,
        LK_LABELS = 4,
        LK_LINES = 2,
        LK_POINTS = 1
    }

    [Guid("08EBC354-C6AF-46B0-8B00-9DF7CA7242FA"), TypeIdentifier("77b1cbfa-2d59-4c0c-bcd7-6a894b760112", "DxAtlas.EnumProjection")]
    public enum EnumProjection
    {
        PRJ_RECTANGULAR = 0,
        PRJ_AZIMUTHAL = 1,
        PRJ_GLOBE = 2
    }

    /// <summary>The atlas's map. No COM server here: a plain declaration for IAtlas.Map.</summary>
    public interface DxMap
    {
    }

    /// <summary>A layer that ICustomLayers.Add returns. No COM server here: a plain declaration.</summary>
    public interface CustomLayer : ICustomLayer
    {
    }
}
