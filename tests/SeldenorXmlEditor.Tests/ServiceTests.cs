/*
 * Tests the business services on their own, with no window involved: loading and saving documents,
 * checking well-formedness and validating against a schema, and running XSLT transforms. Files
 * come from TempFolder's per-test folder, and the schema and style texts are its shared constants.
 */
using System.IO;
using Seldenor.XmlEditor.Business.Concrete;
using Seldenor.XmlEditor.Model;
using Xunit;

namespace Seldenor.XmlEditor.Tests
{
    public class ServiceTests : TempFolder
    {
        [Fact]
        public void LoadAndSaveKeepTextNamePathAndDirtyFlag()
        {
            var service = new DocumentService();
            Document document = service.Create();
            service.Load(document, Write("a.xml", "<a/>"));
            // After loading, Name holds only the file name and Path holds the folder that contains
            // it.
            Assert.Equal(new[] { "<a/>", "a.xml", Folder }, new[] { document.Text, document.Name, document.Path });
            Assert.False(document.IsDirty);

            document.Text = "<b/>";
            document.IsDirty = true;
            // Saving to a new path renames the document and clears its dirty flag.
            service.Save(document, Path.Combine(Folder, "b.xml"));
            Assert.Equal("<b/>", File.ReadAllText(Path.Combine(Folder, "b.xml")));
            Assert.Equal(new[] { "b.xml", Path.Combine(Folder, "b.xml") }, new[] { document.Name, document.FullPath });
            Assert.False(document.IsDirty);
        }

        [Fact]
        public void FailedSaveLeavesTheDocumentDirtyUnderItsName()
        {
            var document = DocumentDescriptor.Instance;
            document.Open(Write("a.xml", "<a/>"));
            document.IsDirty = true;

            // The "missing" folder does not exist, so the write fails; ThrowsAny also accepts
            // derived exceptions such as DirectoryNotFoundException.
            Assert.ThrowsAny<IOException>(() => document.Save(Path.Combine(Folder, "missing", "b.xml")));
            // The failed save leaves the path and the dirty flag as they were before it.
            Assert.Equal(Path.Combine(Folder, "a.xml"), document.FullPath);
            Assert.True(document.IsDirty);
        }

        [Fact]
        public void WellFormednessIsCheckedWithoutSchema()
        {
            var service = new ValidationService();
            // Without a schema argument, only well-formedness is checked.
            Assert.True(service.Validate("<a><b/></a>").Succeeded);

            var broken = service.Validate("<a><b></a>");
            Assert.False(broken.Succeeded);
            // The unclosed b is reported with its line number.
            Assert.Contains("Line 1", broken.Message);
        }

        [Fact]
        public void DocumentIsValidatedAgainstSchema()
        {
            var service = new ValidationService();
            string schema = Write("a.xsd", Schema);
            var valid = service.Validate("<a><b>1</b></a>", schema);
            Assert.True(valid.Succeeded, valid.Message);

            // The schema allows only b children under a, so c is rejected.
            var invalid = service.Validate("<a><c/></a>", schema);
            Assert.False(invalid.Succeeded);
            Assert.Contains("'c'", invalid.Message);
        }

        [Fact]
        public void TransformWritesOutputToTheFileInMessage()
        {
            var result = new TransformationService().Transform("<a><b>x</b><b>y</b></a>", Write("a.xslt", Style));
            Assert.True(result.Succeeded, result.Message);
            // On success, Message holds the path of the output file and not the output text
            // itself.
            Assert.Equal("<p>x</p><p>y</p>", File.ReadAllText(result.Message));
        }

        [Fact]
        public void BrokenStyleSheetFailsWithTheError()
        {
            // "@@" is not a valid XPath expression, so the style sheet fails to load.
            var result = new TransformationService().Transform("<a/>", Write("bad.xslt", Style.Replace("select='.'", "select='@@'")));
            Assert.False(result.Succeeded);
            Assert.Contains("node test", result.Message);
        }
    }
}
