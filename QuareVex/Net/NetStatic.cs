using QuareVex.Logging;
using System;
using System.IO;
using System.Text;
using QuareVex.Ulti;

namespace QuareVex.Net
{
	/// <summary>
	/// Frames are sixteen header bytes followed by a UTF-8 body, with every short stored low byte
	/// first.
	/// </summary>
	public static class NetStatic
	{
		public static short GenRandom()
		{
			short s;
			try
			{
				var random = new Random();
				s = (short)(random.Next());
			}
			catch (Exception)
			{
				var random = new Random();
				s = (short)(random.Next());
			}
			if (s < 0)
			{
				// The cast keeps only the low 16 bits, so the value can be negative; negating
				// keeps it non-negative except for -32768, which stays negative.
				s = (short)-s;
			}

			return s;
		}

		public static string Read(Stream inStream)
		{
			try
			{
				int num = ReadShort(inStream);
				if (num == -1)
				{
					return null;
				}

				int num2 = ReadShort(inStream);
				if (num2 == -1)
				{
					return null;
				}

				int num3 = ReadShort(inStream);
				if (num3 == -1)
				{
					return null;
				}

				// This short is read and discarded; the check below tests the previous value
				// again.
				ReadShort(inStream);
				if (num3 == -1)
				{
					return null;
				}

				// The fifth short is the body length and sizes the buffer below.
				int num4 = ReadShort(inStream);
				if (num4 == -1)
				{
					return null;
				}

				int num5 = inStream.ReadByte();
				if (num5 == -1)
				{
					return null;
				}

				int num6 = inStream.ReadByte();
				if (num6 == -1)
				{
					return null;
				}

				int num7 = ReadShort(inStream);
				if (num7 == -1)
				{
					return null;
				}

				int num8 = inStream.ReadByte();
				if (num8 == -1)
				{
					return null;
				}

				int num9 = inStream.ReadByte();
				if (num9 == -1)
				{
					return null;
				}

				byte[] array = new byte[num4];
				for (int i = 0; i < num4; i++)
				{
					int num10 = inStream.ReadByte();
					if (num10 != -1)
					{
						array[i] = (byte)num10;
						continue;
					}

					// A stream that ends inside the body yields null rather than a partial string.
					return null;
				}

				string @string = Encoding.UTF8.GetString(array, 0, array.Length);
				return @string;
			}
			catch (Exception ex)
			{
#pragma warning disable 4014
				ErrorLog.WriteErrorLogAsync(ex);
#pragma warning restore 4014
				throw;
			}
		}

		public static void Write(string str, Stream outStream)
		{
			short num = GenRandom();
			try
			{
				byte[] bytes = Encoding.UTF8.GetBytes(str);
				int num2 = bytes.Length;
				byte[] array = new byte[num2 + 16];
				Write(0, array, 0);
				Write(0, array, 2);
				Write(0, array, 4);
				Write(0, array, 6);
				// The length is truncated to a short, so a body over 32767 bytes gets a wrong
				// length field.
				Write((short)num2, array, 8);
				array[10] = 0;
				array[11] = 0;
				// Bytes 12 and 13 hold a random non-negative short, and byte 14 is set to 4.
				Write(num, array, 12);
				array[14] = 4;
				array[15] = 0;
				Array.Copy(bytes, 0, array, 16, num2);
				outStream.Write(array, 0, num2 + 16);
				outStream.Flush();
			}
			catch (Exception ex)
			{
#pragma warning disable 4014
				ErrorLog.WriteErrorLogAsync(ex);
#pragma warning restore 4014
				throw;
			}
		}

		private static int ReadShort(Stream inStream)
		{
			try
			{
				int num = inStream.ReadByte();
				int num2 = inStream.ReadByte();
				if (num == -1 || num2 == -1)
				{
					return -1;
				}

				// Little-endian: bytes 0x34, 0x12 give 0x1234.
				return num | (num2 << 8);
			}
			catch (Exception ex)
			{
#pragma warning disable 4014
				ErrorLog.WriteErrorLogAsync(ex);
#pragma warning restore 4014
				// A failed read counts as end of stream.
				return -1;
			}
		}

		private static void Write(short b, byte[] dest, int start)
		{
			dest[start] = (byte)(b & 0xFF);
			dest[start + 1] = (byte)((b >> 8) & 0xFF);
		}
	}
}
