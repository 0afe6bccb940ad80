/*
 * Compares two files byte for byte and produces a file's hash, length text and base64 form; the
 * string-returning methods give an empty string or "0" for a missing file.
 */
using System.IO;
using System.Security.Cryptography;

namespace RaltaVik.Extensions
{
    public static class FileInfoExtension
    {
        public static bool EqualsFile(this FileInfo file1, FileInfo file2)
        {
            // Different lengths settle the comparison without opening either file.
            if (file1.Length != file2.Length) return false;
            byte[] f1Bytes = new byte[8096];
            byte[] f2Bytes = new byte[8096];
            using (var f1Stream = file1.OpenRead())
            using (var f2Stream = file2.OpenRead())
            {
                while (true)
                {
                    int r1 = f1Stream.Read(f1Bytes, 0, 8096);
                    int r2 = f2Stream.Read(f2Bytes, 0, 8096);
                    if (r1 != r2) return false;
                    if (0 == r1) return true;
                    // Compares eight bytes at a time: a full 8096-byte chunk takes 1012
                    // comparisons, and a 20-byte tail takes 3.
                    int count = (int)System.Math.Ceiling(r1 / 8.0);
                    for (int i = 0; i < count; ++i)
                    {
                        if (System.BitConverter.ToInt64(f1Bytes, i * 8) != System.BitConverter.ToInt64(f2Bytes, i * 8)) return false;
                    }
                }
            }
        }

        public static string Sha256(this FileInfo file)
        {
            if (file.Exists) return Utilities.FileHash(file.FullName);
            return string.Empty;
        }

        public static string FileLength(this FileInfo file)
        {
            return (file.Exists ? file.Length : 0).ToString();
        }

        public static string ToBase64String(this FileInfo file)
        {
            if (file.Exists) return System.Convert.ToBase64String(System.IO.File.ReadAllBytes(file.FullName));
            return string.Empty;
        }

        public static void ToBase64File(this FileInfo file, string base64FileName)
        {
            // This call comes before the existence check, so it runs on the output name even when
            // the source file is missing.
            Utilities.DeleteFile(base64FileName);
            if (file.Exists)
            {
                using (var base64Stream = System.IO.File.Open(base64FileName, FileMode.Create))
                using (var toBase64Stream = new CryptoStream(base64Stream, new ToBase64Transform(), CryptoStreamMode.Write))
                using (var fileStream = System.IO.File.Open(file.FullName, FileMode.Open))
                {
                    // Disposal runs from inner to outer, so the CryptoStream flushes its final
                    // base64 block before the output file closes.
                    fileStream.CopyTo(toBase64Stream);
                }
            }
        }
    }
}
