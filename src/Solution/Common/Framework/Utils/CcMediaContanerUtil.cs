/*
 * Walks sibling atoms, each headed by a big-endian size and a four-character name, or RIFF chunks,
 * starting at the current position. It returns an offset for the named one, or 0 when the walk
 * stops without a match.
 */
using System;
using System.IO;

namespace Milavel.Solution.Common.Framework.Utils
{
	public static class CcMediaContanerUtil
	{		
		//--------------------------------------------------------------
		// Public Methods
		//--------------------------------------------------------------
		public static long GetUDATPos(FileStream fs)
		{
			return GetAtomPos(fs, "udat");
		}

		public static long GetAtomPos(FileStream fs, string atom)
		{
			int prev = 0;
			long start = 0;

			while (fs.Position <= fs.Length)
			{
				start = prev;
				long atomLength = CcFileStreamUtil.ReadUInt32(fs);
				if (atomLength == 0)
				{
					break;
				}
				string atomName = CcFileStreamUtil.ReadString(fs, 4);
				
				if (atomName == atom)
				{
					// Position is now just past the 8-byte header, so this is where the atom's
					// content starts.
					return fs.Position;
				}
				else
				{
					// The header is already read, so size minus 8 reaches the next atom: an atom
					// at 0 with size 32 leads to 32.
					fs.Seek(-8 + (long)atomLength, SeekOrigin.Current);
					prev = (int)fs.Position;
				}
			}

			return 0; // Not found
		}

		public static long GetAtomEndPos(FileStream fs, string atom)
		{
			int prev = 0;
			long start = 0;

			while (fs.Position <= fs.Length)
			{
				start = prev;
				long atomLength = CcFileStreamUtil.ReadUInt32(fs);
				if (atomLength == 0)
				{
					break;
				}
				string atomName = CcFileStreamUtil.ReadString(fs, 4);

				if (atomName == atom)
				{
					fs.Seek(-8 + (long)atomLength, SeekOrigin.Current);
					return fs.Position;
				}
				else
				{
					fs.Seek(-8 + (long)atomLength, SeekOrigin.Current);
					prev = (int)fs.Position;
				}
			}

			return 0; // Not found
		}

		public static long GetRiffEndPos(FileStream fs, string name)
		{
			int prev = (int)fs.Position;
			
			while (fs.Position <= fs.Length)
			{
				string fourc = CcFileStreamUtil.ReadString(fs, 4);

				byte[] size = new byte[4];
				int readSize = fs.Read(size, 0, 4);
				// readでは順番が逆
				long cksize = BitConverter.ToUInt32(size, 0);
				if (fourc == name)
				{
					// Id and size take 8 bytes, so a chunk at 12 with size 100 ends at 120; a pad
					// byte is not included.
					return (long)prev + (long)cksize + (long)4 + (long)4;
				}
				else
				{
					if (cksize == 0)
					{
						break;
					}

					// Odd sizes carry a pad byte, so a size of 5 skips 6.
					fs.Seek(cksize + (cksize & 1), SeekOrigin.Current);
					prev = (int)fs.Position;
				}
			}

			return 0; // Not found
		}
	}
}
