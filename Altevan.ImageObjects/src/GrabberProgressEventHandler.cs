/*
 * Progress callbacks receive the reporting grabber and its progress arguments.
 */
namespace Altevan.ImageObjects
{
	public delegate void GrabberProgressEventHandler(IGrabber sender, GrabberProgressEventArgs args);
}
