/*
 * Checks how the home path is found: from the environment variable when set, otherwise from the
 * application's base directory, either way with exactly one trailing separator.
 */
using System;
using System.IO;
using SelviZa.LansaVel;
using Xunit;

namespace ViewPlex.Tests
{
    public class LansaVelTests
    {
        [Fact]
        public void HomePathFollowsTheSettingAndEndsWithASeparator()
        {
            // The variable is process-wide, so its old value is restored in the finally block.
            string old = Environment.GetEnvironmentVariable("IMAGINE_HOME");
            try
            {
                Environment.SetEnvironmentVariable("IMAGINE_HOME", "/opt/imagine");
                Assert.Equal("/opt/imagine" + Path.DirectorySeparatorChar, new RegistryUtils().GetIMAGINEHomePath());
                Environment.SetEnvironmentVariable("IMAGINE_HOME", null);
                string home = new RegistryUtils().GetIMAGINEHomePath();
                Assert.Equal(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, home);
            }
            finally
            {
                Environment.SetEnvironmentVariable("IMAGINE_HOME", old);
            }
        }
    }
}
