/*
 * Decodes fixed-width symbols one bit at a time by walking a binary tree of adaptive bit models
 * fed by a range decoder. Node m has children 2m and 2m+1, and index 0 is never used.
 */
using System;
using System.Text;

namespace SevenZip.Compression.RangeCoder
{
    struct BitTreeDecoder
    {
	  BitDecoder[] Models;
	  int NumBitLevels;
	  public BitTreeDecoder(int numBitLevels)
	  {
		NumBitLevels = numBitLevels;
		Models = new BitDecoder[1 << numBitLevels];
	  }
	  public void Init()
	  {
		for (uint i = 1; i < (1 << NumBitLevels); i++)
		    Models[i].Init();
	  }
	  public uint Decode(Decoder rangeDecoder)
	  {
		uint m = 1;
		for (int bitIndex = NumBitLevels; bitIndex > 0; bitIndex--)
		    m = (m << 1) + Models[m].Decode(rangeDecoder);
		// For example, with 3 levels, bits 1, 0, 1 take m from 1 to 3, 6 and 13, and subtracting 8
		// leaves 5.
		return m - ((uint)1 << NumBitLevels);
	  }
	  public uint ReverseDecode(Decoder rangeDecoder)
	  {
		uint m = 1;
		uint symbol = 0;
		for (int bitIndex = 0; bitIndex < NumBitLevels; bitIndex++)
		{
		    uint bit = Models[m].Decode(rangeDecoder);
		    m <<= 1;
		    m += bit;
		    // The first bit decoded lands in bit 0, so bits 1, 1, 0 give symbol 3.
		    symbol |= (bit << bitIndex);
		}
		return symbol;
	  }
	  public static uint ReverseDecode(BitDecoder[] Models, UInt32 startIndex,
	      Decoder rangeDecoder, int NumBitLevels)
	  {
		uint m = 1;
		uint symbol = 0;
		for (int bitIndex = 0; bitIndex < NumBitLevels; bitIndex++)
		{
		    uint bit = Models[startIndex + m].Decode(rangeDecoder);
		    m <<= 1;
		    m += bit;
		    symbol |= (bit << bitIndex);
		}
		return symbol;
	  }
    }
}
