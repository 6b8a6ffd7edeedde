/*
 * Reassembles length-prefixed packets from data that arrives in pieces. pushByteArray appends each
 * chunk to one buffer, and split cuts out every complete payload, each preceded by a 4-byte
 * length. buffer holds all bytes since the last full drain, afterLength is the read offset into
 * it, and length is the pending payload size, with 0 meaning no prefix has been read yet.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace AssemblyCSharp
{
    class ByteArrayBuffer
    {

        private byte[] buffer;
        private int length;
        private int afterLength;
        private List<byte[]> bag;
        private byte[] tempBag;
        public void pushByteArray(byte[] ba) {
            if (buffer == null)
            {
                buffer = ba;
                readLength(buffer, 0);
            }
            else
            {
                byte[] newBytes = new byte[buffer.Length + ba.Length];
                buffer.CopyTo(newBytes, 0);
                ba.CopyTo(newBytes, buffer.Length);
                buffer = newBytes;
                readLength(buffer, afterLength);
            }
          }

        private bool readLength(byte[] ba,int position)
        {
            // A prefix is only read when none is pending and four bytes are available; a negative
            // length discards all buffered data.
            if (ba.Length - position >= 4 && length == 0 )
            {
                length = BitConverter.ToInt32(ba, position);
                if (length < 0)
                {
                    clear();
                    return false;
                }
                afterLength+=4;
                return ba.Length - position >= length;
            }
           return false;
        }

        public List<byte[]> split()
        {
            try
            {
                // Returns null until the pending payload is complete.
                if (buffer == null || length == 0 || (buffer != null && buffer.Length - afterLength < length))
                {
                    return  null;
                }
                bag = new List<byte[]>();
                while (true)
                {
                    tempBag = new byte[length];

                    Array.Copy(buffer, afterLength, tempBag, 0, length);
                    afterLength += length;
                    length = 0;
                    bag.Add(tempBag);
                    // Example: a prefix of 3 followed by 3 bytes gives length 3 and afterLength 4.
                    // The copy takes bytes 4 to 6 and afterLength becomes 7. Nothing remains, so
                    // the buffer is dropped and the offset reset.
                    if (!readLength(buffer, afterLength) || buffer.Length - afterLength == 0) 
                    {
                        if (buffer != null && buffer.Length - afterLength == 0)
                        {
                            buffer = null;
                            afterLength = 0;
                        }
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }

            return bag;
        }

        public void clear()
        {
            buffer = null;
            length = 0;
            afterLength = 0;
        }

    }
}
