/*
 * Gives each test instance a new, uniquely named folder under the system temp path and writes
 * small files into it on request. Dispose deletes the folder and everything in it. It also holds
 * one schema and one style sheet that tests write to files.
 */
using System;
using System.IO;

namespace Seldenor.XmlEditor.Tests
{
    /// <summary>
    /// A new folder for each test, with small files written into it.
    /// </summary>
    public abstract class TempFolder : IDisposable
    {
        /// <summary>
        /// Accepts a root a that contains one or more b elements, each holding an xs:int.
        /// </summary>
        public const string Schema =
            "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='a'><xs:complexType><xs:sequence>" +
            "<xs:element name='b' type='xs:int' maxOccurs='unbounded'/></xs:sequence></xs:complexType></xs:element></xs:schema>";

        /// <summary>
        /// For each b under the root a, writes a p containing the b's text, with no XML
        /// declaration, so "&lt;a&gt;&lt;b&gt;x&lt;/b&gt;&lt;/a&gt;" becomes
        /// "&lt;p&gt;x&lt;/p&gt;".
        /// </summary>
        public const string Style =
            "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'><xsl:output method='xml' omit-xml-declaration='yes'/>" +
            "<xsl:template match='/a'><xsl:for-each select='b'><p><xsl:value-of select='.'/></p></xsl:for-each></xsl:template></xsl:stylesheet>";

        /// <summary>
        /// A new GUID each time keeps the folders of different instances apart.
        /// </summary>
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        protected TempFolder()
        {
            Directory.CreateDirectory(Folder);
        }

        /// <summary>
        /// Overwrites any existing file with the same name and returns its full path.
        /// </summary>
        protected string Write(string name, string text)
        {
            string path = Path.Combine(Folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        public virtual void Dispose()
        {
            // The recursive delete also removes any files the code under test wrote into the
            // folder.
            Directory.Delete(Folder, true);
        }
    }
}
