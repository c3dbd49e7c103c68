/*
 * Internal interaction modes: idle, dragging, or zooming to a region.
 */
namespace Altevan.ImageObjects
{
    internal enum States
    {
        Idle = 0,
        Drag = 1,
        RegionZoom = 2
    }
}
