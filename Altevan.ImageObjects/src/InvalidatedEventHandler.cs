/*
 * Delegate for handlers told that an annotation was invalidated, with the annotation passed as the
 * sender.
 */
using System;

namespace Altevan.ImageObjects
{
    public delegate void InvalidatedEventHandler(IAnnotation sender, EventArgs e);
}
