// Stand-in for office2000, the Office 2000 type library: the Mso* enums that the PowerPoint interop (ppt2000) and
// the program name, with the values they use.
namespace office2000
{
    /// <summary>
    /// Empty here, as are the other empty enums in this file; Office defines named values for each
    /// of them.
    /// </summary>
    public enum MsoArrowheadLength
    {
    }

    public enum MsoArrowheadStyle
    {
    }

    public enum MsoArrowheadWidth
    {
    }

    public enum MsoAutoShapeType
    {
    }

    public enum MsoBlackWhiteMode
    {
    }

    public enum MsoCalloutType
    {
    }

    public enum MsoColorType
    {
    }

    public enum MsoConnectorType
    {
    }

    public enum MsoEditingType
    {
    }

    public enum MsoEncoding
    {
    }

    public enum MsoExtraInfoMethod
    {
        msoMethodGet = 0
    }

    public enum MsoExtrusionColorType
    {
    }

    public enum MsoFillType
    {
    }

    public enum MsoFlipCmd
    {
    }

    public enum MsoGradientColorType
    {
    }

    public enum MsoGradientStyle
    {
    }

    public enum MsoHyperlinkType
    {
    }

    public enum MsoLineDashStyle
    {
    }

    public enum MsoLineStyle
    {
    }

    public enum MsoOrientation
    {
    }

    public enum MsoPatternType
    {
    }

    public enum MsoPictureColorType
    {
    }

    public enum MsoPresetExtrusionDirection
    {
    }

    public enum MsoPresetGradientType
    {
    }

    public enum MsoPresetLightingDirection
    {
    }

    public enum MsoPresetLightingSoftness
    {
    }

    public enum MsoPresetMaterial
    {
    }

    public enum MsoPresetTextEffect
    {
    }

    public enum MsoPresetTexture
    {
    }

    public enum MsoPresetThreeDFormat
    {
    }

    /// <summary>
    /// Office also has msoScaleFromMiddle and msoScaleFromBottomRight.
    /// </summary>
    public enum MsoScaleFrom
    {
        msoScaleFromTopLeft = 0
    }

    public enum MsoScreenSize
    {
    }

    public enum MsoSegmentType
    {
    }

    public enum MsoShapeType
    {
    }

    public enum MsoTextOrientation
    {
    }

    public enum MsoTextureType
    {
    }

    /// <summary>
    /// Lacks Office's msoCTrue (1) and msoTriStateToggle (-3).
    /// </summary>
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0,
        msoTriStateMixed = -2
    }

    public enum MsoZOrderCmd
    {
    }
}
