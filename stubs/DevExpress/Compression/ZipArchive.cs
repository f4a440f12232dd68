// Stand-in for DevExpress.Compression (DevExpress Office File API, not served): the zip archive members the
// project calls, over System.IO.Compression.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace DevExpress.Compression
{
    /// <summary>
    /// A zip archive held in memory: items are read from a file or added from streams, and saved to a file.
    /// </summary>
    public class ZipArchive : IDisposable, IEnumerable<ZipItem>
    {
        private readonly List<ZipItem> _items = new List<ZipItem>();

        public static ZipArchive Read(string fileName)
        {
            var archive = new ZipArchive();
            using (var zip = ZipFile.OpenRead(fileName))
            {
                foreach (var entry in zip.Entries)
                {
                    using (var source = entry.Open())
                        archive.AddStream(entry.FullName, source);
                }
            }
            return archive;
        }

        public ZipItem AddStream(string name, Stream stream)
        {
            var contents = new MemoryStream();
            stream.CopyTo(contents);
            var item = new ZipItem(name, contents.ToArray());
            _items.Add(item);
            return item;
        }

        public void Save(string fileName)
        {
            using (var file = File.Create(fileName))
            using (var zip = new System.IO.Compression.ZipArchive(file, ZipArchiveMode.Create))
            {
                foreach (var item in _items)
                {
                    using (var target = zip.CreateEntry(item.Name).Open())
                        target.Write(item.Contents, 0, item.Contents.Length);
                }
            }
        }

        public IEnumerator<ZipItem> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose() => _items.Clear();
    }

    /// <summary>
    /// One file of a <see cref="ZipArchive"/>.
    /// </summary>
    public class ZipItem
    {
        internal ZipItem(string name, byte[] contents)
        {
            Name = name;
            Contents = contents;
        }

        public string Name { get; }

        internal byte[] Contents { get; }

        public void Extract(Stream stream) => stream.Write(Contents, 0, Contents.Length);
    }
}
