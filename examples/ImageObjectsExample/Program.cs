using System;
using System.Windows.Forms;
using Altevan.ImageObjects;

namespace ImageObjectsExample
{
    /// <summary>
    /// Example of the ImageObjects display: shows the .tif named on the command line, or an
    /// image it makes, with annotations and a zoom tool.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            Image image;
            if (args.Length > 0)
            {
                image = new Image();
                if (!image.ReadFromFile(args[0]))
                {
                    Console.Error.WriteLine("Cannot read " + args[0]);
                    return 1;
                }
            }
            else
                image = MakeImage(320, 240);

            Application.EnableVisualStyles();
            Application.Run(new MainForm(image));
            return 0;
        }

        /// <summary>
        /// A grey-level pattern of soft blobs.
        /// </summary>
        static Image MakeImage(int width, int height)
        {
            Image image = new Image(width, height);
            for (int y = 0; y < height; ++y)
                for (int x = 0; x < width; ++x)
                    image.set_Pixel(x, y, 128 + 100 * Math.Sin(x / 16.0) * Math.Cos(y / 16.0));
            image.ContentsChanged();
            return image;
        }
    }
}
