/*
 * Event data for image upload progress: copies of the header and image bytes, either of which may
 * be null, plus the progress value.
 */
using System;

namespace Wrapper.CodeUtil2
{
	public delegate int ImageUploadHandler(object sender, ImageUploadHandlerArgs args);

	public class ImageUploadHandlerArgs : EventArgs
	{
		public ImageUploadHandlerArgs(byte[] header, byte[] image, int progress)
		{
			Header = header;
			Image = image;
			Progress = progress;
		}

		public byte[] Header { get; private set; }
		public byte[] Image { get; private set; }
		public int Progress { get; private set; }
	}
}
