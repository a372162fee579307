using torvetec.Services;
using Xunit;

namespace torvetec.Tests
{
    public class VersionValidationServiceTests
    {
        [Fact]
        public async Task StartupCheck_AllowsAnActiveVersion_BlocksAnInactiveOne_AndFailsOpen()
        {
            using (var backend = new TestBackend("""[{ "version": "1.0.4.0", "isActive": true }]"""))
            {
                Assert.True(await new VersionValidationService(backend.BaseUrl).IsVersionSupportedAsync());
            }

            // isActive served as a string
            using (var backend = new TestBackend("""[{ "version": "1.0.4.0", "isActive": "false" }, { "version": "1.0.5.0", "isActive": "true" }]""", "https://downloads.example/new"))
            {
                var versionValidationService = new VersionValidationService(backend.BaseUrl);
                Assert.False(await versionValidationService.IsVersionSupportedAsync());
                Assert.Equal("https://downloads.example/new", versionValidationService.GetDownloadLink());
            }

            Assert.True(await new VersionValidationService(TestBackend.UnusedBaseUrl()).IsVersionSupportedAsync());
        }

        [Fact]
        public async Task SubmissionCheck_AllowsAnActiveVersion_AndFailsClosed()
        {
            using (var backend = new TestBackend("""[{ "version": "1.0.4.0", "isActive": "true" }]"""))
            {
                var versionValidationService = new VersionValidationService(backend.BaseUrl);
                Assert.True(await versionValidationService.IsVersionSupportedForSubmissionAsync());
                Assert.Null(versionValidationService.GetSubmissionBlockedMessageKey());
            }

            var unreachable = new VersionValidationService(TestBackend.UnusedBaseUrl());
            Assert.False(await unreachable.IsVersionSupportedForSubmissionAsync());
            // This key is also in ResourcesTests.CodeKeys, where it is checked to resolve in both
            // cultures.
            Assert.Equal("VersionCheckServerUnavailableError", unreachable.GetSubmissionBlockedMessageKey());
        }
    }
}
