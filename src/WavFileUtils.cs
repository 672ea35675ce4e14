/*
 * Copies chosen time spans of a WAV file, in order, into a new WAV of the same format. Markers are
 * taken in pairs, BlockPosition turns each one into a block-aligned byte offset, and the bytes
 * between the two offsets are copied a buffer at a time.
 */
using System;
using NAudio.Wave;

namespace MC
{
    public static class WavFileUtils
    {
        /// <summary>
        /// Writes to target a WAV, in the source's format, holding the marked windows one after another.
        /// </summary>
        /// <param name="markers">Start and end of each window, in pairs</param>
        public static void TrimWavFile(string source, string target, TimeSpan[] markers)
        {
            using (WaveFileReader reader = new WaveFileReader(source))
            using (WaveFileWriter writer = new WaveFileWriter(target, reader.WaveFormat))
            {
                int blockAlign = reader.WaveFormat.BlockAlign;
                byte[] buffer = new byte[blockAlign * 1024];
                // An odd trailing marker is ignored, and a pair whose end is not after its start
                // writes nothing.
                for (int i = 0; i + 1 < markers.Length; i += 2)
                {
                    long start = BlockPosition(reader, markers[i]);
                    long end = BlockPosition(reader, markers[i + 1]);
                    reader.Position = start;
                    while (reader.Position < end)
                    {
                        int read = reader.Read(buffer, 0, (int)Math.Min(buffer.Length, end - reader.Position));
                        if (read == 0)
                            break;
                        writer.Write(buffer, 0, read);
                    }
                }
            }
        }

        private static long BlockPosition(WaveFileReader reader, TimeSpan time)
        {
            long position = (long)(time.TotalSeconds * reader.WaveFormat.AverageBytesPerSecond);
            // Rounding down to a whole block keeps every copy on frame boundaries: at 8 kHz 16-bit
            // mono (16000 bytes/s, BlockAlign 2), 0.0001875 s gives 3, then 2. A time past the end
            // gives the data length.
            return Math.Min(position - position % reader.WaveFormat.BlockAlign, reader.Length);
        }
    }
}
