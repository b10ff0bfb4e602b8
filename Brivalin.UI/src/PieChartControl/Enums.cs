/*
 * Pie chart drawing options: no, uniform or gradual shadow, and edge colouring from none through
 * system, surface-based lighter or darker shades, and contrast levels.
 */
namespace Brivalin.UI.PieChartControl
{
    public enum ShadowStyle
    {
        NoShadow = 0,
        UniformShadow = 1,
        GradualShadow = 2,
    }

    public enum EdgeColorType
    {
        NoEdge = 0,
        SystemColor = 1,
        SurfaceColor = 2,
        DarkerThanSurface = 3,
        DarkerDarkerThanSurface = 4,
        LighterThanSurface = 5,
        LighterLighterThanSurface = 6,
        Contrast = 7,
        EnhancedContrast = 8,
        FullContrast = 9
    }
}
