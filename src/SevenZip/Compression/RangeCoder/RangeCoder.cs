using System;

namespace SevenZip.Compression.RangeCoder
{
	/// <summary>
	/// The range decoder: Code holds the bytes read so far against the current Range.
	/// </summary>
	class Decoder
	{
		public const uint kTopValue = (1 << 24);
		public uint Range;
		public uint Code;
		public System.IO.Stream Stream;

		/// <summary>
		/// Takes the stream and reads its first five bytes into Code.
		/// </summary>
		public void Init(System.IO.Stream stream)
		{
			Stream = stream;
			Code = 0;
			Range = 0xFFFFFFFF;
			for (int i = 0; i < 5; i++)
				Code = (Code << 8) | (byte)Stream.ReadByte();
		}
	}
}
