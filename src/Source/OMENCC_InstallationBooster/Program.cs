/*
 * Launches the first app entry of every installed package whose family name contains a fixed
 * identifier, blocking on each async Windows call. The package lookup is cached by UwpPackages,
 * and a flag file is created before launching when its folder exists.
 */
using System;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Core;
using Windows.Management.Deployment;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace OMENCC_InstallationBooster
{
    class Program
    {
        private static IEnumerable<Package> _uwpPackages;
        /// <summary>
        /// Queries the package manager only on first access and caches the result as an array, so
        /// later enumerations reuse that snapshot.
        /// </summary>
        private static IEnumerable<Package> UwpPackages
        {
            get
            {
                if (_uwpPackages == null)
                {
                    _uwpPackages = new PackageManager().FindPackagesForUser(String.Empty).ToArray();
                }

                return _uwpPackages;
            }
        }

        static void Main(string[] args)
        {
            LaunchOmccUwpByFamilyName();
        }

        private static void LaunchOmccUwpByFamilyName()
        {
            foreach (var uwp in UwpPackages)
            {
                if (uwp.Id.FamilyName.Contains("AD2F1837.OMENCommandCenter"))
                {
                    // Wait blocks here because Main is synchronous and would otherwise return
                    // before the entry list arrives.
                    Task<IReadOnlyList<AppListEntry>> task = Task.Run(async () => await uwp.GetAppListEntriesAsync());
                    task.Wait();
                    AppListEntry[] appListEntries = task.Result.ToArray();

                    // Packages with no app entries are skipped with neither the flag nor a launch.
                    if (appListEntries.Length > 0)
                    {
                        // Create a flag file to disable the splash popup on acquiring the UI focus
                        if (Directory.Exists(@"C:\system.sav\flags"))
                        {
                            File.Create(@"C:\system.sav\flags\OMCC_NO_UI.flg");
                        }
                        Task.Run(async () => await appListEntries.First().LaunchAsync()).Wait();
                    }
                }
            }
        }
    }
}
