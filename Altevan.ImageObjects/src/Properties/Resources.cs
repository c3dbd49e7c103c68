namespace Altevan.ImageObjects.Properties
{
	/// <summary>
	/// Resources of the library (Resources.resx): the default grabber icon, a blank placeholder.
	/// </summary>
	internal class Resources
	{
		private static System.Resources.ResourceManager s_resourceManager;

		internal static System.Drawing.Image DefaultGrabberIcon
		{
			get
			{
				if (s_resourceManager == null)
					s_resourceManager = new System.Resources.ResourceManager(typeof(Resources));
				return (System.Drawing.Image)s_resourceManager.GetObject("DefaultGrabberIcon");
			}
		}
	}
}
