namespace ToolSet.ColorPicker.Renderers
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;

    using ToolSet.ColorPicker.Structs;

    public class FastBitmapRgb32 : IDisposable
    {
        /// <summary>
        /// The _bitmap
        /// </summary>
        private readonly Bitmap _bitmap;

        /// <summary>
        /// The _bitmap data
        /// </summary>
        private BitmapData _bitmapData;

        /// <summary>
        /// The data pointer
        /// </summary>
        public readonly unsafe ColorRgb32* DataPointer;

        /// <summary>
        /// The size
        /// </summary>
        public readonly Size Size;

        /// <summary>
        /// Initializes a new instance of the <see cref="FastBitmapRgb32"/> class.
        /// </summary>
        /// <param name="bitmap">The bitmap.</param>
        public unsafe FastBitmapRgb32(Bitmap bitmap)
        {
            this._bitmap = bitmap;

            var rectangle = new Rectangle(Point.Empty, this._bitmap.Size);

            this.Size = rectangle.Size;

            // Locks the whole bitmap as 32 bits per pixel for writing only. It stays locked until
            // Dispose, so finish writing before using the bitmap elsewhere.
            this._bitmapData = this._bitmap.LockBits(rectangle, ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            // Valid only while the lock is held. It points to the first row, and rows are Stride
            // bytes apart.
            this.DataPointer = (ColorRgb32*)this._bitmapData.Scan0.ToPointer();
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            if (this._bitmapData != null)
            {
                this._bitmap.UnlockBits(this._bitmapData);
                // Clearing the field makes repeat calls do nothing. An instance left undisposed has no
                // finalizer: its bitmap may be finalized first, and freeing the bitmap ends the lock.
                this._bitmapData = null;
            }
        }
    }
}
