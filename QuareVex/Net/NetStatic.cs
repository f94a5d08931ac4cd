/*
 * Frames UTF-8 strings on a stream as a 16-byte header followed by the body. The header holds
 * little-endian shorts and single bytes, with the body length at offset 8 and a random short at
 * offset 12. Write builds the whole frame in one buffer and flushes it. Read consumes the same
 * layout field by field and returns null if the stream ends early. Errors in either method are
 * logged and rethrown.
 */
using QuareVex.Logging;
using System;
using System.IO;
using System.Text;
using QuareVex.Ulti;

namespace QuareVex.Net
{
	public static class NetStatic
	{
		public static short GenRandom()
		{
			short s;
			try
			{
				var random = new Random();
				// Next() is non-negative, but the cast keeps only the low 16 bits. For example,
				// 40000 becomes -25536, which the check below turns into 25536.
				s = (short)(random.Next());
			}
			catch (Exception)
			{
				var random = new Random();
				s = (short)(random.Next());
			}
			if (s < 0)
			{
				s = (short)-s;
			}

			return s;
		}

		public static string Read(Stream inStream)
		{
			try
			{
				int header0 = ReadShort(inStream);
				if (header0 == -1)
				{
					return null;
				}

				int header2 = ReadShort(inStream);
				if (header2 == -1)
				{
					return null;
				}

				int header4 = ReadShort(inStream);
				if (header4 == -1)
				{
					return null;
				}

				ReadShort(inStream);
				if (header4 == -1)
				{
					return null;
				}

				// ReadShort builds an int from two bytes, so the length comes back in the range 0
				// to 65535 rather than as a signed short.
				int bodyLength = ReadShort(inStream);
				if (bodyLength == -1)
				{
					return null;
				}

				int header10 = inStream.ReadByte();
				if (header10 == -1)
				{
					return null;
				}

				int header11 = inStream.ReadByte();
				if (header11 == -1)
				{
					return null;
				}

				int random = ReadShort(inStream);
				if (random == -1)
				{
					return null;
				}

				int header14 = inStream.ReadByte();
				if (header14 == -1)
				{
					return null;
				}

				int header15 = inStream.ReadByte();
				if (header15 == -1)
				{
					return null;
				}

				// The body is read one byte at a time, and a stream that ends partway through
				// yields null rather than a partial string.
				byte[] body = new byte[bodyLength];
				for (int i = 0; i < bodyLength; i++)
				{
					int next = inStream.ReadByte();
					if (next != -1)
					{
						body[i] = (byte)next;
						continue;
					}

					return null;
				}

				return Encoding.UTF8.GetString(body, 0, body.Length);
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
			short random = GenRandom();
			try
			{
				byte[] bytes = Encoding.UTF8.GetBytes(str);
				int length = bytes.Length;
				byte[] frame = new byte[length + 16];
				// Offsets 0 to 7, 10 and 11 are zero. Offset 14 is set to 4, and the body starts
				// at offset 16.
				Write(0, frame, 0);
				Write(0, frame, 2);
				Write(0, frame, 4);
				Write(0, frame, 6);
				Write((short)length, frame, 8);
				frame[10] = 0;
				frame[11] = 0;
				Write(random, frame, 12);
				frame[14] = 4;
				frame[15] = 0;
				Array.Copy(bytes, 0, frame, 16, length);
				outStream.Write(frame, 0, length + 16);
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
				int low = inStream.ReadByte();
				int high = inStream.ReadByte();
				if (low == -1 || high == -1)
				{
					return -1;
				}

				// Low byte first. For example, 0x40 then 0x9C gives 0x9C40, which is 40000.
				return low | (high << 8);
			}
			catch (Exception ex)
			{
#pragma warning disable 4014
				ErrorLog.WriteErrorLogAsync(ex);
#pragma warning restore 4014
				// An exception is reported as -1, the same as end of stream, so Read returns null
				// instead of throwing.
				return -1;
			}
		}

		private static void Write(short b, byte[] dest, int start)
		{
			// Writes the low byte first, matching the order that ReadShort expects.
			dest[start] = (byte)(b & 0xFF);
			dest[start + 1] = (byte)((b >> 8) & 0xFF);
		}
	}
}
