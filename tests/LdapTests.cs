/*
 * The lookups need a directory server running on localhost, at the port in LDAP_PORT or at 3890
 * when it is unset. It must hold the users ada and build(ci) under ou=Users,dc=sellevia,dc=test.
 * Domain parsing and wildcard domain matching are checked without a server.
 */
using System;
using Sellevia.Common.Ldap;
using Xunit;

namespace Sellevia.Tests
{
	public class LdapTests
	{
		private static string LookUp(string userName)
		{
			// GetLdapProcessUser reads both static properties, so they are set before every
			// lookup.
			LdapAuthorizationHelper.ProcessUserDomainName = "localhost:" + (Environment.GetEnvironmentVariable("LDAP_PORT") ?? "3890");
			LdapAuthorizationHelper.ProcessUserName = userName;
			return LdapAuthorizationHelper.GetLdapProcessUser();
		}

		[Fact]
		public void ProcessUserIsReadFromTheDirectory()
		{
			var distinguishedName = LookUp("ada");

			Assert.Equal("cn=Ada Lovelace,ou=Users,dc=sellevia,dc=test", distinguishedName);
			Assert.Equal("sellevia.test", LdapAuthorizationHelper.ParseDomain(distinguishedName));
		}

		[Fact]
		public void UserNameIsEscapedInTheFilter()
		{
			// Parentheses are special in LDAP filters (RFC 4515), so build(ci) only matches if the
			// name is escaped. An unknown user gives null.
			Assert.Equal("cn=Build Service CI,ou=Users,dc=sellevia,dc=test", LookUp("build(ci)"));
			Assert.Null(LookUp("nobody"));
		}

		[Fact]
		public void DomainsMatchWithWildcardsIgnoringCaseAndBlanks()
		{
			Assert.True(LdapAuthorizationHelper.ContainsDomain(new[] { "other.test", " *.Sellevia.TEST " }, "eu.sellevia.test"));
			// A leading wildcard stands for the labels before the given suffix, which must end the
			// name, so sellevia.test.evil does not match. The dot is literal, so sellevia-test
			// does not match sellevia.test.
			Assert.False(LdapAuthorizationHelper.ContainsDomain(new[] { "*.sellevia.test" }, "sellevia.test.evil"));
			Assert.False(LdapAuthorizationHelper.ContainsDomain(new[] { "sellevia.test" }, "sellevia-test"));
		}

		[Fact]
		public void DistinguishedNameWithoutDomainComponentHasNoDomain()
		{
			Assert.Null(LdapAuthorizationHelper.ParseDomain("cn=Ada,ou=Users"));
			Assert.Null(LdapAuthorizationHelper.ParseDomain(null));
			Assert.Equal("sellevia.test", LdapAuthorizationHelper.ParseDomain("LDAP://DC=Sellevia,DC=Test"));
		}
	}
}
