/*
 * Checks the range decoder and the bit-tree decoders against a small encoder defined here. Symbols
 * coded with matching tree layouts must decode back in the same order, and hand-made leading bytes
 * must give known symbols.
 */
using System;
using System.IO;
using SevenZip.Compression.RangeCoder;
using Xunit;

public class RangeCoderTests
{
	/// <summary>
	/// The LZMA range encoder with the same adaptive bit model, to make the bytes apart from the
	/// decoder.
	/// </summary>
	class Encoder
	{
		public readonly MemoryStream Stream = new MemoryStream();
		ulong low;
		/// <summary>
		/// Range stays in [2^24, 2^32). cache, together with cacheSize - 1 bytes of 0xFF behind it,
		/// waits for a possible carry out of low.
		/// </summary>
		uint range = 0xFFFFFFFF;
		byte cache;
		long cacheSize = 1;

		public void Encode(ref uint prob, uint bit)
		{
			// Probabilities are 11-bit, so 1024 is one half. With the starting range, bound =
			// 0x1FFFFF * 1024 = 0x7FFFFC00, and a 0 moves prob to 1056 while a 1 moves it to 992.
			uint bound = (range >> 11) * prob;
			if (bit == 0)
			{
				range = bound;
				prob += (2048 - prob) >> 5;
			}
			else
			{
				low += bound;
				range -= bound;
				prob -= prob >> 5;
			}
			for (; range < (1u << 24); range <<= 8)
				ShiftLow();
		}

		public void Tree(uint[] probs, uint start, int bits, uint symbol, bool reverse)
		{
			// m walks the tree from node 1, shifting in each coded bit, so 3 bits use nodes 1 to 7
			// after start.
			uint m = 1;
			for (int i = 0; i < bits; i++)
			{
				uint bit = (symbol >> (reverse ? i : bits - 1 - i)) & 1;
				Encode(ref probs[start + m], bit);
				m = (m << 1) | bit;
			}
		}

		public byte[] Finish()
		{
			// Five shifts flush the cached byte and all four bytes of low.
			for (int i = 0; i < 5; i++)
				ShiftLow();
			return Stream.ToArray();
		}

		void ShiftLow()
		{
			// Bytes go out once the top byte of low is below 0xFF or a carry has arrived.
			// Otherwise a 0xFF, which a carry could still turn into 0x00, is held back by growing
			// cacheSize.
			if ((uint)low < 0xFF000000 || (low >> 32) == 1)
			{
				byte carry = (byte)(low >> 32), temp = cache;
				for (; cacheSize > 0; cacheSize--, temp = 0xFF)
					Stream.WriteByte((byte)(temp + carry));
				cache = (byte)((uint)low >> 24);
			}
			cacheSize++;
			low = (uint)low << 8;
		}
	}

	static uint[] Probs(int count)
	{
		uint[] probs = new uint[count];
		Array.Fill(probs, 1024u);
		return probs;
	}

	[Fact]
	public void BitTreesGiveBackTheSymbolsThatWereCoded()
	{
		System.Random random = new System.Random(7);
		uint[,] symbols = new uint[300, 3];
		// The sizes fit the nodes used: 8 for 3 bits, 16 for 4 bits, and nodes 11 to 13 after
		// offset 10 in the shared array.
		uint[] forward = Probs(8), reverse = Probs(16), shared = Probs(10 + 4);
		Encoder encoder = new Encoder();
		for (int i = 0; i < 300; i++)
		{
			// Skewed symbols move the models far from one half, and the range renormalises often.
			symbols[i, 0] = (uint)(random.Next(4) == 0 ? random.Next(8) : 5);
			symbols[i, 1] = (uint)random.Next(16);
			symbols[i, 2] = (uint)(random.Next(8) == 0 ? 1 : 2);
			encoder.Tree(forward, 0, 3, symbols[i, 0], false);
			encoder.Tree(reverse, 0, 4, symbols[i, 1], true);
			encoder.Tree(shared, 10, 2, symbols[i, 2], true);
		}

		Decoder decoder = new Decoder();
		decoder.Init(new MemoryStream(encoder.Finish()));
		BitTreeDecoder forwardTree = new BitTreeDecoder(3), reverseTree = new BitTreeDecoder(4);
		forwardTree.Init();
		reverseTree.Init();
		BitDecoder[] models = new BitDecoder[14];
		for (int i = 0; i < models.Length; i++)
			models[i].Init();
		for (int i = 0; i < 300; i++)
		{
			Assert.Equal(symbols[i, 0], forwardTree.Decode(decoder));
			Assert.Equal(symbols[i, 1], reverseTree.ReverseDecode(decoder));
			Assert.Equal(symbols[i, 2], BitTreeDecoder.ReverseDecode(models, 10, decoder, 2));
		}
	}

	[Fact]
	public void DecoderStartsFromTheFirstFiveBytes()
	{
		// By hand: code 0x00000001 is far below the first split, (2^32 >> 11) * 1024 = 2^31, so
		// three bits 0 give symbol 0; code 0xFFFFFFFE is above it each time, so bits 1, 1, 1.
		Decoder decoder = new Decoder();
		BitTreeDecoder tree = new BitTreeDecoder(3);
		tree.Init();
		decoder.Init(new MemoryStream(new byte[] { 0, 0, 0, 0, 1, 0, 0 }));
		Assert.Equal(0u, tree.Decode(decoder));
		tree.Init();
		decoder.Init(new MemoryStream(new byte[] { 0, 0xFF, 0xFF, 0xFF, 0xFE, 0, 0 }));
		Assert.Equal(7u, tree.Decode(decoder));
	}
}
