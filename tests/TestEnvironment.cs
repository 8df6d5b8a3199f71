using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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

    /// <summary>What several test classes use to start the program and find its controls.</summary>
    internal static class TestHelpers
    {
        /// <summary>Copies the sample project with its images into the folder; returns the copy's project file.</summary>
        public static string CopyOfSample(string folder)
        {
            string sample = Path.Combine("..", "..", "..", "stubs", "sample");
            Directory.CreateDirectory(Path.Combine(folder, "images"));
            foreach (string file in Directory.GetFiles(sample).Concat(Directory.GetFiles(Path.Combine(sample, "images"))))
                File.Copy(file, Path.Combine(folder, file.Substring(sample.Length + 1)), true);
            return Path.Combine(folder, "sample-project.xml");
        }

        /// <summary>The first control of the type below the parent, with the name and text given.</summary>
        public static T Find<T>(Control parent, string name = null, string text = null) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T && (name == null || c.Name == name) && (text == null || c.Text.Replace("&", "") == text))
                    return (T)c;
                T found = Find<T>(c, name, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>A private field of the owner, such as a control of a panel or dialog.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }
}
