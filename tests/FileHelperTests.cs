/*
 * Builds a throwaway folder tree under the temp directory for each test and runs the picture
 * search on it with a 100-byte minimum and two extensions. It then compares the found paths, made
 * relative and sorted, with the expected names. xUnit calls the constructor before each test and
 * Dispose after it, so each test gets a tree of its own.
 */
using System;
using System.IO;
using System.Linq;
using cyneVex.Tools.SlideShow.Model.Collection;
using cyneVex.Tools.SlideShow.Utility;
using Xunit;

namespace cyneVex.Tools.SlideShow.Tests
{
    /// <summary>
    /// The picture search that fills the play list (MainViewModel.LoadImageList's search thread).
    /// </summary>
    public class FileHelperTests : IDisposable
    {
        private static readonly string[] Extensions = { ".jpg", ".png" };
        /// <summary>
        /// A random name keeps each test's tree apart from the others and from earlier runs.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public FileHelperTests()
        {
            Directory.CreateDirectory(Path.Combine(this.root, "sub", "deeper"));
            this.Write("big.jpg", 200);
            this.Write("upper.PNG", 200);
            this.Write("small.jpg", 50);
            this.Write("notes.txt", 200);
            // A file named only jpg has no extension, so it must not match even though its name
            // equals one.
            this.Write("jpg", 200);
            this.Write(Path.Combine("sub", "deeper", "nested.jpg"), 200);
        }

        public void Dispose()
        {
            Directory.Delete(this.root, true);
        }

        private void Write(string name, int length)
        {
            File.WriteAllBytes(Path.Combine(this.root, name), new byte[length]);
        }

        private string[] Search(bool recursive)
        {
            var files = new FileCollection();
            FileHelper.TraverseDirectories(this.root, recursive, files, 100, Extensions);
            // Cutting off the root and its separator and turning backslashes into slashes gives
            // the same text on any platform; sorting removes the search's order.
            return files.Select(x => x.Path.Substring(this.root.Length + 1).Replace('\\', '/')).OrderBy(x => x).ToArray();
        }

        [Fact]
        public void RecursiveSearchFindsPicturesOfAnyCaseAtLeastTheMinimumSizeInSubfolders()
        {
            Assert.Equal(new[] { "big.jpg", "sub/deeper/nested.jpg", "upper.PNG" }, this.Search(true));
        }

        [Fact]
        public void SearchWithoutRecursionLeavesSubfoldersOut()
        {
            Assert.Equal(new[] { "big.jpg", "upper.PNG" }, this.Search(false));
        }
    }
}
