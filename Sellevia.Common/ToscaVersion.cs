using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace Sellevia.Common {
    public static class ToscaVersion {
        /// <summary>
        /// These are cache fields. Null means not yet computed, and so does empty for the last two.
        /// A result that comes back null is looked up again on the next read.
        /// </summary>
        private static string copyright;
        private static string productName;
        private static string publicVersion;
        private static string fullVersion;
        private static string revisionVersion;
        private static string minorRevision;

        public static string FullVersion {
            get {
                if (fullVersion != null) {
                    return fullVersion;
                }

                fullVersion = FullVersionForAssembly(Assembly.GetEntryAssembly()
                                                     ?? Assembly.GetExecutingAssembly());

                return fullVersion;
            }
        }

        public static string ToscaCommanderProcessMajorMinor {
            get {
                Process[] processes = null;
                try {
                    // GetProcessesByName can match several processes, but only the first is used.
                    // Reading MainModule may throw, for example when access is denied, and any
                    // exception yields an empty string.
                    processes = Process.GetProcessesByName("ToscaCommander");
                    return processes.FirstOrDefault()?.MainModule?.FileVersionInfo.ProductVersion ?? string.Empty;
                } catch {
                    return string.Empty;
                } finally {
                    foreach (var process in processes ?? new Process[0]) {
                        process.Dispose();
                    }
                }
            }
        }

        public static string FullVersionForAssembly(Assembly thisAssembly) {
            var build = BuildForAssembly(thisAssembly);
            var minorRevision = MinorRevisionForAssembly(thisAssembly);

            return build + " (" + minorRevision + ")";
        }

        public static string FullVersionForSelleviaAssemblyIfAvailable(Assembly thisAssembly) {
            try {
                // A missing company attribute makes FirstOrDefault return null, and the exception
                // that follows is caught below. So both that case and a company name without the
                // expected text return null.
                if (!thisAssembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), true)
                                 .Cast<AssemblyCompanyAttribute>().FirstOrDefault().Company.Contains("Sellevia")) {
                    return null;
                }
            } catch {
                return null;
            }

            return FullVersionForAssembly(thisAssembly);
        }

        public static string Build => BuildForAssembly(Assembly.GetEntryAssembly()
                                                       ?? Assembly.GetExecutingAssembly());

        public static string BuildForAssembly(Assembly thisAssembly) {
            var attribute = thisAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), true)
                                        .Cast<AssemblyFileVersionAttribute>().FirstOrDefault();

            return attribute != null ? attribute.Version : "5.x";
        }

        public static string Copyright {
            get {
                if (copyright != null) {
                    return copyright;
                }

                var attribute = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly())
                                .GetCustomAttributes(typeof(AssemblyCopyrightAttribute), true)
                                .Cast<AssemblyCopyrightAttribute>().FirstOrDefault();
                // Cached only when the attribute exists; otherwise null is returned and the lookup
                // is repeated on the next read.
                if (attribute != null) {
                    copyright = attribute.Copyright;
                }

                return copyright;
            }
        }

        public static string CopyRightShort {
            get {
                // Removes the first dash together with the four characters just before it, so "ab
                // WXYZ-rest" becomes "ab rest". A dash within the first four characters makes
                // Substring throw.
                if (Copyright != null && Copyright.Contains("-")) {
                    var indexOf = Copyright.IndexOf("-");
                    var start = Copyright.Substring(0, indexOf - 4);
                    var end = Copyright.Substring(indexOf + 1, Copyright.Length - (indexOf + 1));
                    return start + end;
                }

                return Copyright;
            }
        }

        /// <summary>
        /// The first four characters of Build (six for MajorMinor); a shorter Build, such as the "5.x"
        /// fallback, is returned whole.
        /// </summary>
        public static string Major => string.Concat(Build.Take(4));

        public static string MajorMinor => string.Concat(Build.Take(6));

        public static string ProductName {
            get {
                if (productName != null) {
                    return productName;
                }

                var attribute = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly())
                                .GetCustomAttributes(typeof(AssemblyProductAttribute), true)
                                .Cast<AssemblyProductAttribute>().FirstOrDefault();
                if (attribute == null) {
                    return productName;
                }

                productName = attribute.Product;
                // A trademark sign is appended, and the combined text is what gets cached.
                productName += "™";

                return productName;
            }
        }

        public static string Public {
            get {
                if (publicVersion != null) {
                    return publicVersion;
                }

                var attribute = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly())
                                .GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), true)
                                .Cast<AssemblyInformationalVersionAttribute>().FirstOrDefault();
                // The "5.x" fallback is returned without caching, so the attribute is looked up
                // again on the next read.
                if (attribute == null) {
                    return "5.x";
                }

                publicVersion = attribute.InformationalVersion;

                return publicVersion;
            }
        }

        public static string Technical {
            get {
                if (!string.IsNullOrEmpty(revisionVersion)) {
                    return revisionVersion;
                }

                revisionVersion = (Assembly.GetEntryAssembly()
                                   ?? Assembly.GetExecutingAssembly()).GetName().Version.ToString();

                return revisionVersion;
            }
        }

        public static string MinorRevision {
            get {
                if (!string.IsNullOrEmpty(minorRevision)) {
                    return minorRevision;
                }

                return minorRevision = MinorRevisionForAssembly(Assembly.GetEntryAssembly()
                                                                ?? Assembly.GetExecutingAssembly());
            }
        }

        public static string MinorRevisionForAssembly(Assembly thisAssembly) {
            return thisAssembly.GetName().Version?.Revision.ToString();
        }
    }
}
