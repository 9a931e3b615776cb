/*
 * Kinds of text value, each pinned to an explicit integer 0 to 6.
 */
namespace ValraNex
{
    public enum enTextType
    {
        typText = 0,
        typSingedInt = 1,
        typUnsingedInt = 2,
        typSingedReal = 3,
        typUnsingedReal = 4,
        typDate = 5,
        typIntString = 6,
    }
}
