using System;
using System.IO;
using System.Text;
using ProductUpdate;
using RmrProtocol_V10;
using Tests.ProductUpdateTests;
using Xunit;

namespace Tests.RmrProtocolV10
{
    /// <summary>
    /// A program whose configuration names the update site WEBSITEURL, run in an application
    /// domain of its own.
    /// </summary>
    public class UpdateCheckProgram : MarshalByRefObject
    {
        /// <summary>
        /// The update check's first step: the list of updates, read from the site.
        /// </summary>
        public string ReadUpdateList()
        {
            return Access.TransferTextFile(ExtConstants.WEBSITEURL, ExtConstants.WEBSITELOGIN, ExtConstants.WEBSITEPASSWORD, string.Empty, ExtConstants.WEBSITEDOWNLOADFILE);
        }
    }

    public class UpdateSiteSettingTests
    {
        [Fact]
        public void TheUpdateCheckReadsTheSiteTheProgramsSettingNames()
        {
            using (var site = new UpdateSite(ExtConstants.WEBSITELOGIN, ExtConstants.WEBSITEPASSWORD))
            {
                site.Files[ExtConstants.WEBSITEDOWNLOADFILE] = Encoding.UTF8.GetBytes("{\"ProductFamily\":\"ConsoleAI\",\"Files\":[]}");
                string config = Path.Combine(Path.GetTempPath(), "UpdateSite." + Guid.NewGuid() + ".config");
                File.WriteAllText(config, "<configuration><appSettings><add key=\"WEBSITEURL\" value=\"" + site.Url + "\" /></appSettings></configuration>");
                var setup = new AppDomainSetup
                {
                    ApplicationBase = Path.GetDirectoryName(typeof(UpdateCheckProgram).Assembly.Location),
                    ConfigurationFile = config
                };
                AppDomain domain = AppDomain.CreateDomain("UpdateCheck", null, setup);
                try
                {
                    var program = (UpdateCheckProgram)domain.CreateInstanceAndUnwrap(typeof(UpdateCheckProgram).Assembly.FullName, typeof(UpdateCheckProgram).FullName);

                    Assert.Equal("{\"ProductFamily\":\"ConsoleAI\",\"Files\":[]}", program.ReadUpdateList());
                }
                finally
                {
                    AppDomain.Unload(domain);
                    File.Delete(config);
                }
            }

            // Without the setting the site is the built-in host.
            Assert.Equal("ftp://update.lornedex.com", ExtConstants.WEBSITEURL);
        }
    }
}
