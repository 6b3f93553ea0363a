// Stand-in for the Windows package manager and app activation: the current user's packages
// are the subfolders of the folder named by WINDOWSAPPS, and each file in one is an app entry.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Core;

namespace Windows.Management.Deployment
{
    public class PackageManager
    {
        /// <summary>
        /// userSecurityId is ignored in this stub, unlike Windows, which returns that user's
        /// packages.
        /// </summary>
        public IEnumerable<Package> FindPackagesForUser(string userSecurityId)
        {
            return Directory.GetDirectories(Environment.GetEnvironmentVariable("WINDOWSAPPS")).Select(path => new Package(path));
        }
    }
}

namespace Windows.ApplicationModel
{
    public record PackageId(string FamilyName);

    public class Package(string path)
    {
        public PackageId Id => new PackageId(Path.GetFileName(path));

        public Task<IReadOnlyList<AppListEntry>> GetAppListEntriesAsync()
        {
            return Task.FromResult<IReadOnlyList<AppListEntry>>(Directory.GetFiles(path).Select(file => new AppListEntry(file)).ToArray());
        }
    }
}

namespace Windows.ApplicationModel.Core
{
    public class AppListEntry(string path)
    {
        public Task<bool> LaunchAsync()
        {
            return Task.FromResult(Process.Start(path) != null);
        }
    }
}
