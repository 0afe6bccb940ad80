/*
 * Hash runs RC4: it builds a 256-byte permutation from the key, then XORs each byte of the array
 * in place with the generated keystream, so a second call with the same key restores the input.
 */
namespace EvlaNia.PdfLib
{
    public class RC4
    {
        public static void Hash(ref byte[] bytes, byte[] key)
        {
            byte[] m = new byte[256];
            byte[] mp = new byte[256];
            // The key must not be empty, because each index is taken modulo its length.
            int keyLength = key.GetLength(0);

            int i, j;

            for (i = 0; i < 256; i++)
            {
                m[i] = (byte) i;
                mp[i] = key[i%keyLength];
            }

            byte x;

            for (i = j = 0; i < 256; i++)
            {
                x = m[i];
                j = (j + x + mp[i])%256;
                m[i] = m[j];
                m[j] = x;
            }

            int length = bytes.GetLength(0);

            for (int n = i = j = 0; n < length; n++)
            {
                i = (i + 1)%256;
                j = (j + m[i])%256;
                x = m[i];
                m[i] = m[j];
                m[j] = x;
                int k = (m[i] + m[j])%256;
                bytes[n] ^= m[k];
            }
        }
    }
}
