/*
 * Derives from CommonImporter so the tests can call its identifier and cardinality helpers
 * directly. The base is built with null.
 */
using AlvaTra.Studio.Framework.Importer;
using Xunit;

namespace Tests.Framework
{
	public class CommonImporterTests : CommonImporter
	{
		public CommonImporterTests() : base(null) { }

		[Fact]
		public void IdentifiersKeepLettersDigitsAndUnderscores()
		{
			// The leading digit is dropped, "&" becomes "And", and each word starts upper case:
			// "2nd order & total" gives "NdOrderAndTotal".
			Assert.Equal("NdOrderAndTotal", Identifier("2nd order & total", IdentifierStartCharacter.UpperCase));
			Assert.Equal("orderTotal_2", Identifier("Order total_2", IdentifierStartCharacter.LowerCase));
			Assert.Equal("OTotal", Identifier("OTotal", IdentifierStartCharacter.LowerCase));
			Assert.Equal("_aB", Identifier("_a-b", IdentifierStartCharacter.Unchanged));
			// Nothing but digits and symbols gives an empty identifier.
			Assert.Equal("", Identifier("12 + 3", IdentifierStartCharacter.UpperCase));
		}

		[Fact]
		public void CardinalityFollowsMinimumAndMaximum()
		{
			Assert.Equal("Required", GetCardinality(1, 1));
			Assert.Equal("Optional", GetCardinality(0, 1));
			Assert.Equal("OneOrMore", GetCardinality(1, 5));
			// Maximum -1 with minimum 2 still gives ZeroOrMore.
			Assert.Equal("ZeroOrMore", GetCardinality(2, -1));
		}
	}
}
