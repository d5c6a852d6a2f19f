using System;

namespace SharpDSP2._1
{
	//  RingBuffer
	//  A float FIFO of a fixed capacity, for one writer thread and one reader thread.

	public class RingBuffer
	{
		private float[] buffer;
		private int head;		//index of the oldest item
		private int count;		//items held

		public RingBuffer(int capacity)
		{
			buffer = new float[capacity];
		}

		/// <summary>
		/// Copies up to n items in; what does not fit is dropped. Returns the count written.
		/// </summary>
		public int Write(float[] src, int n)
		{
			lock(buffer)
			{
				n = Math.Min(n, buffer.Length - count);
				for(int i=0; i<n; i++)
					buffer[(head + count + i) % buffer.Length] = src[i];
				count += n;
				return n;
			}
		}

		/// <summary>
		/// Copies up to n items out; the rest of dst is left as it was. Returns the count read.
		/// </summary>
		public int Read(float[] dst, int n)
		{
			lock(buffer)
			{
				n = Math.Min(n, count);
				for(int i=0; i<n; i++)
					dst[i] = buffer[(head + i) % buffer.Length];
				head = (head + n) % buffer.Length;
				count -= n;
				return n;
			}
		}

		public int ReadSpace()
		{
			lock(buffer)
				return count;
		}

		public void Reset()
		{
			lock(buffer)
			{
				head = 0;
				count = 0;
			}
		}
	}
}
