/*
 * Grabber ability that exposes a read-only identifier string.
 */
namespace Altevan.ImageObjects
{
    public interface IGrabberID
    {
        string ID { get; }
    }
}
