using System;
using System.IO;
using UpdateTool.Library;
using UpdateTool.PackageObjectLibrary;
using Web = UpdateTool.Library.UpdateCentre;
using Xunit;

namespace CybeRa.Tests
{
    public class UpdateToolTests
    {
        // 041: a package file written by the serializer (DES-encoded, padded to whole blocks) reads back.
        [Fact]
        public void PackageFile_WrittenBySerializer_ReadsBack()
        {
            string path = Path.Combine(Path.GetTempPath(), "UpdateToolTests_" + Guid.NewGuid().ToString("N") + ".dat");
            cPackageFile package = new cPackageFile();
            package.Type = ePackageType.FIRMWARE;
            package.Text = "GDP-04 firmware";
            package.Identificators.Add(new cIdentNew(eIdentId.Firmware_Main, "1.72", "", "main", eIdentStatus.write));
            try
            {
                using (Stream s = new FileStream(path, FileMode.Create))
                    cPackageSerializer.Serialize(typeof(cPackageFile), package, s, true);
                Assert.NotEqual("<", File.ReadAllText(path).Substring(0, 1));

                cPackageFile read = (cPackageFile)cPackageSerializer.Deserialize(path, typeof(cPackageFile));
                Assert.Equal(ePackageType.FIRMWARE, read.Type);
                Assert.Equal("GDP-04 firmware", read.Text);
                Assert.Equal("1.72", read.Identificators[eIdentId.Firmware_Main].Value);
            }
            finally
            {
                File.Delete(path);
            }
        }

        // 040: packages from the update centre become local packages; enums go by name, not number.
        [Fact]
        public void WebServiceConversion_PackagesAndIdentsByName()
        {
            Web.cPackageNew web = new Web.cPackageNew { Id = 7, FileName = "fw.dat", Version = "v_3_0_0_3", Type = Web.ePackageType.FIRMWARE, Size = 1024, UpdateCounter = 3 };
            cPackageNew[] local = cWebServiceConversion.PackageNewArray_Web2Base(new Web.cPackageNew[] { web });
            Assert.Equal(ePackageType.FIRMWARE, local[0].Type);
            Assert.Equal(7, local[0].Id);
            Assert.Equal(1024, local[0].Size);
            Assert.Null(cWebServiceConversion.PackageNewArray_Web2Base(null));

            cIdentNew ident = new cIdentNew(eIdentId.Firmware_Build, "42\0\0", ".*", "build", eIdentStatus.keepTheSame);
            cIdentNew[] back = cWebServiceConversion.IdentNewArray_Web2Base(cWebServiceConversion.IdentNewArray_Base2Web(new cIdentNew[] { ident }));
            Assert.Equal(eIdentStatus.keepTheSame, back[0].Status);
            Assert.Equal((int)eIdentId.Firmware_Build, back[0].Id);
            Assert.Equal("42", back[0].Value);   // sent as shown: up to the first NUL

            // a local status the web service does not know cannot be sent
            ident.Status = eIdentStatus.Enabled;
            Assert.Throws<ArgumentException>(() => cWebServiceConversion.IdentNew_Base2Web(ident));
        }
    }
}
