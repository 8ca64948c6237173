using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Sellevia.Common.Ldap
{
	/// <summary>
	///     Helper functions for checking domains and reading the process user from the directory.
	/// </summary>
	public static class LdapAuthorizationHelper
	{
		/// <summary>
		///     Domain name of the user running the process.
		/// </summary>
		public static string ProcessUserDomainName = Environment.UserDomainName;

		/// <summary>
		///     Name of the user running the process.
		/// </summary>
		public static string ProcessUserName = Environment.UserName;

		/// <summary>
		///     Checks, if domain matches one of the entries in domainList. Entries may contain "*" as wildcard.
		/// </summary>
		/// <param name="domainList"> Domains or domain patterns. </param>
		/// <param name="domain"> Domain to check. </param>
		/// <returns> true, if one entry matches the domain. </returns>
		public static bool ContainsDomain(IEnumerable<string> domainList, string domain)
		{
			// Both sides are lower-cased and the entry is trimmed, so matching ignores case and
			// surrounding spaces. An empty list returns false. A null domain or entry throws.
			return domainList.Any(entry => Regex.IsMatch(domain.ToLower(), WildCardToRegular(entry.ToLower().Trim())));
		}

		/// <summary>
		///     Reads the distinguished name of the process user from the directory.
		/// </summary>
		/// <returns> Distinguished name of the process user, or null, if the directory has no such user. </returns>
		public static string GetLdapProcessUser()
		{
			// The user name is escaped so that characters with filter meaning, such as * or (,
			// match literally.
			var filter = "(&(objectClass=user)(sAMAccountName=" + EscapeLdapFilterValue(ProcessUserName) + "))";
			var propertyName = "distinguishedname";

			using (var searchRoot = new DirectoryEntry("LDAP://" + ProcessUserDomainName))
			using (var searcher = new DirectorySearcher(searchRoot, filter, new[] { propertyName }))
			{
				searcher.SearchScope = SearchScope.Subtree;
				// FindOne returns null when no user matches, and that gives null here. The
				// distinguished name is single-valued, so index 0 is read.
				return searcher.FindOne()?.Properties[propertyName][0].ToString();
			}
		}

		/// <summary>
		///     Builds the dotted domain name from the domain components of a distinguished name.
		/// </summary>
		/// <param name="distinguishedName"> Distinguished name to parse. </param>
		/// <returns> Domain name, or null, if it contains no domain component. </returns>
		public static string ParseDomain(string distinguishedName)
		{
			if (distinguishedName == null)
			{
				return null;
			}

			// Splits on both the path form and the comma form of a domain component. For example,
			// "CN=a,DC=corp,DC=local" gives "corp.local".
			var parts = distinguishedName.ToLower().Split(new[] { "//dc=", ",dc=" }, StringSplitOptions.None);
			// Without any domain component, the split leaves a single part.
			if (parts.Length <= 1)
			{
				return null;
			}

			var domainParts = parts.Skip(1);
			return string.Join(".", domainParts);
		}

		private static string WildCardToRegular(string value)
		{
			// Regex characters are escaped, then each escaped * becomes .*. The anchors force a
			// whole-string match, so "corp*" becomes ^corp.*$.
			return "^" + Regex.Escape(value).Replace("\\*", ".*") + "$";
		}

		private static string EscapeLdapFilterValue(string value)
		{
			// Null and empty names are returned unchanged.
			if (string.IsNullOrEmpty(value))
			{
				return value;
			}

			var builder = new StringBuilder();
			foreach (var character in value)
			{
				// Filter-reserved characters become a backslash followed by their two-digit hex
				// code.
				switch (character)
				{
					case '\\':
						builder.Append("\\5c");
						break;
					case '*':
						builder.Append("\\2a");
						break;
					case '(':
						builder.Append("\\28");
						break;
					case ')':
						builder.Append("\\29");
						break;
					case '\0':
						builder.Append("\\00");
						break;
					default:
						builder.Append(character);
						break;
				}
			}
			return builder.ToString();
		}
	}
}
