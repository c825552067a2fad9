/*
 * Reads lines with look-ahead: PeekReadLine reads a line from the stream and queues it, and
 * ReadLine returns queued lines first, in order, before reading new ones. LinesRead counts lines
 * consumed through ReadLine, SkipLine and FlushPeekedLine, not peeks.
 */
namespace IxvaTor.Shared.IO.Text
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    public sealed class PeekableStreamReader
    {
        private readonly StreamReader mReader;
        private readonly Queue<string> mQueue;
        private int mLinesRead;

        public PeekableStreamReader(StreamReader reader)
        {
            this.mReader = reader;
            this.mQueue = new Queue<string>();
        }

        public void SkipLine(int lines = 1)
        {
            for (int i = 0; i < lines; i++)
            {
                this.ReadLine();
            }
        }

        /// <summary>
        /// Tracks only the underlying stream, so it can be true while peeked lines are still
        /// queued.
        /// </summary>
        public bool IsEndOfStream => this.mReader.EndOfStream;

        public int LinesRead => this.mLinesRead;

        public string ReadLine()
        {
            var result = this.mQueue.Any() ? this.mQueue.Dequeue() : this.mReader.ReadLine();
            // Counted even when the stream is exhausted and null is returned.
            this.mLinesRead++;
            return result;
        }

        /// <summary>
        /// Discards the oldest peeked line as consumed; does nothing when nothing was peeked.
        /// </summary>
        public void FlushPeekedLine()
        {
            if (!this.mQueue.Any())
            {
                return;
            }

            this.mQueue.Dequeue();
            this.mLinesRead++;
        }

        /// <summary>
        /// Each call reads a further line; two peeks in a row return lines n and n+1, not the same
        /// line twice.
        /// </summary>
        public string PeekReadLine()
        {
            var content = this.mReader.ReadLine();
            this.mQueue.Enqueue(content);

            return content;
        }
    }
}
