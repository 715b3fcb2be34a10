using System;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests that change the working folder or fill the parser's static light list run here, one
    /// at a time.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class WorkingFolder : IDisposable
    {
        public const string Name = "WorkingFolder";

        private readonly string _previous = Environment.CurrentDirectory;

        public WorkingFolder()
        {
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _previous;
        }
    }
}
