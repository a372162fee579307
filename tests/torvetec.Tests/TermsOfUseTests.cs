/*
 * Checks that the English and Serbian terms parse as JSON with non-empty section texts and at
 * least one section title. It also checks that GetTermsOfUseForCulture picks Serbian for sr in any
 * letter case and English otherwise, including for an empty name.
 */
using System.Text.Json;
using torvetec.Resources;
using torvetec.Services;
using Xunit;

namespace torvetec.Tests
{
    public class TermsOfUseTests
    {
        [Fact]
        public void BothTermsParse_AndSerbianIsPickedForSrInAnyCase()
        {
            var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };

            foreach (var terms in new[] { TermsOfUseResources.TermsOfUseEn, TermsOfUseResources.TermsOfUseSr })
            {
                var document = JsonSerializer.Deserialize<TermsDocument>(terms, options);
                Assert.NotEmpty(document.Sections);
                Assert.All(document.Sections, section => Assert.False(string.IsNullOrEmpty(section.Text)));
                Assert.Contains(document.Sections, section => section.Type == "sectionTitle");
            }

            // Assert.Same compares references, so the method must return the stored string itself,
            // not an equal copy.
            Assert.Same(TermsOfUseResources.TermsOfUseSr, TermsOfUseResources.GetTermsOfUseForCulture("sr"));
            Assert.Same(TermsOfUseResources.TermsOfUseSr, TermsOfUseResources.GetTermsOfUseForCulture("SR"));
            Assert.Same(TermsOfUseResources.TermsOfUseEn, TermsOfUseResources.GetTermsOfUseForCulture("en"));
            Assert.Same(TermsOfUseResources.TermsOfUseEn, TermsOfUseResources.GetTermsOfUseForCulture(""));
        }
    }
}
