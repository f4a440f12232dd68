/*
 * Pairs an image with its path; disposing the pair disposes the image, so whoever holds it owns
 * the image's lifetime.
 */
using System;
using System.Drawing;

namespace WelveLio.Common.UI.Controls
{
    internal class ImageInfo : IDisposable
    {
        public ImageInfo(string imagePath, Image image)
        {
            ImagePath = imagePath;
            Image = image;
        }

        public Image Image { get; }
        public string ImagePath { get; }

        public void Dispose()
        {
            Image?.Dispose();
        }
    }
}
