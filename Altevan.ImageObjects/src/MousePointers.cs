/*
 * Cursor choices numbered 0 to 15, plus Custom at 99 outside that run, so code must not assume the
 * values are contiguous.
 */
namespace Altevan.ImageObjects
{
    public enum MousePointers
    {
        Default = 0,
        Arrow = 1,
        Cross = 2,
        Ibeam = 3,
        Icon = 4,
        Size = 5,
        SizeNESW = 6,
        SizeNS = 7,
        SizeNWSE = 8,
        SizeWE = 9,
        UpArrow = 10,
        Hourglass = 11,
        NoDrop = 12,
        ArrowHourglass = 13,
        ArrowQuestion = 14,
        SizeAll = 15,
        Custom = 99
    }

}
