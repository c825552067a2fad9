/*
 * Kinds of value an option can be registered as, from scalars and arrays to colors, fonts, margins
 * and paper sizes; PersistentConfigData registers its path as String.
 */
namespace IxvaTor.Shared.Config.Data.Types
{
    public enum ConfigValueType
    {
        Int,
        Float,
        Double,
        String,
        Bool,
        RGBString,
        ColorNameString,
        Point,
        Size,
        Font,
        DoubleArray,
        Int32Array,
        BoolArray,
        StringArray,
        Margins,
        PaperSize
    }
}
