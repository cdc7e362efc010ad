// Stands in for the style enums of DevComponents DotNetBar (commercial; no registry serves it). Only the values that
// the program's designer code sets. Most are cosmetic and kept as plain settings; eCheckBoxPosition and eImagePosition
// move the check box and the image, eButtonTextAlignment aligns a button column's text.
namespace DevComponents.DotNetBar
{
    public enum eCornerType { Square, Rounded }

    public enum eDotNetBarStyle { StyleManagerControlled, Metro, OfficeXP }

    public enum eCheckBoxPosition { Left, Right }

    public enum eImagePosition { Left, Right }

    public enum eButtonTextAlignment { Center }

    public enum eButtonColor { Orange, OrangeWithBackground }

    public enum eColorSchemePart { None, PanelBackground, PanelText, PanelBorder, ItemText, BarBackground, ItemPressedBackground, ItemPressedBackground2 }

    public enum eBorderType { SingleLine, RaisedInner }

    public enum eStyleBorderType { Solid, Etched }

    public enum eSplitterStyle { Office2007 }

    public enum eMicroChartType { Pie }

    public enum eGradientType { Radial }
}
