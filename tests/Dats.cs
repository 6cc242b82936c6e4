using System;
using System.IO;
using System.Reflection;
using Xunit;

// The forms share one Mono WinForms driver, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MassDatEditor.Tests
{
    /// <summary>
    /// A temp folder to write .dat files into, and the private controls of a form.
    /// </summary>
    public sealed class Dats : IDisposable
    {
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public Dats()
        {
            Directory.CreateDirectory(Folder);
        }

        public string Write(string name, params string[] lines)
        {
            var file = Path.Combine(Folder, name);
            File.WriteAllLines(file, lines);
            return file;
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
