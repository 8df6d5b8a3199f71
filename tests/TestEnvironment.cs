using System;
using System.IO;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

// The program keeps its preferences and its window layouts in the user's folders; the tests run
// one at a time against their own folders, so that they neither read nor change the user's files.
[assembly: TestFramework("ViewPlex.Tests.TestEnvironment", "ViewPlex.Tests")]

namespace ViewPlex.Tests
{
    /// <summary>
    /// Points the preference store (the application data folder, XDG_CONFIG_HOME under Mono) and the
    /// per-project layouts (TALMETRA_PREFERENCES_PATH under USERPROFILE) at a temporary folder before
    /// any test runs.
    /// </summary>
    public class TestEnvironment : XunitTestFramework
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "viewplex-tests-" + Guid.NewGuid().ToString("N"));

        public TestEnvironment(IMessageSink messageSink) : base(messageSink)
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Folder, "config"));
            Environment.SetEnvironmentVariable("USERPROFILE", Folder);
            Environment.SetEnvironmentVariable("TALMETRA_PREFERENCES_PATH", "$USERPROFILE");
            AppDomain.CurrentDomain.DomainUnload += delegate
            {
                try { Directory.Delete(Folder, true); } catch (IOException) { }
            };
        }
    }
}
