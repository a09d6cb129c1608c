/*
 * Looks up a diagnostic number in an XML table embedded in the assembly and returns its
 * description text in the requested language. The number is matched as eight uppercase hexadecimal
 * digits against the text inside each Entry element, and the first match wins. The reader then
 * moves forward to the sibling element for the language and reads its text. A number that matches
 * no entry, and each of the listed load or argument exceptions, yields an empty string.
 */
#define CODE_ANALYSIS

using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Diagnostics.CodeAnalysis;
using ZALROVO.ZALROVOConnection;
using ZALROVO.Enums;

namespace ZALROVO.Utils
{
    public static class DiagnosisTableHelper
    {
        /// <summary>
        /// The return value is the description text, or an empty string when nothing matches.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CS3001", Scope = "member", Justification = "Suppressed CLS compliance warning. This needs to updated for in version ZALROVO-SDK-03")]
        public static string GetDiagnosticNumberDescription(UInt32 diagnosticNumber, Language lang)
        {
            try
            {
                // The resource is read from the assembly that defines ZALROVOConnection, so the table
                // must be embedded there under the name below.
                Assembly assembly = typeof(ZALROVOConnection.ZALROVOConnection).Assembly;
                string strXMLResource = @"ZALROVO.Rsc.DiagnosisTable.xml";
                // If no resource has this name, the stream is null and XmlReader.Create throws
                // ArgumentNullException, which the catch below turns into an empty string.
                using (Stream strm = assembly.GetManifestResourceStream(strXMLResource))
                {
                    XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
                    XmlReader xmlReader = XmlReader.Create(strm, xmlReaderSettings);
                    xmlReader.MoveToContent();

                    // Visits each Entry element in document order, whatever whitespace stands
                    // between them; the texts inside an entry hold no Entry.
                    while (xmlReader.ReadToFollowing("Entry"))
                    {
                        string name = xmlReader.Name;
                        if (name == "Entry")
                        {
                            // ReadString returns the text content of the Entry up to its first
                            // child element, which is the number compared below.
                            string strDiagNumber = xmlReader.ReadString();
                            // The X8 format pads to eight uppercase hexadecimal digits, so 0x1A2B
                            // becomes "00001A2B". The string comparison is case-sensitive, so the
                            // table must use the same form.
                            if (strDiagNumber == diagnosticNumber.ToString(@"X8", CultureInfo.InvariantCulture))
                            {
                                // Stays empty for a Language value that no case below handles.
                                string strDescription = "";

                                switch (lang)
                                {
                                    case Language.LANGUAGE_GERMAN:
                                        // Reading the number leaves the reader on the entry's first
                                        // text, which is DE in the table.
                                        if (xmlReader.Name != "DE") xmlReader.ReadToNextSibling("DE");
                                        strDescription = xmlReader.ReadString();
                                        break;
                                    case Language.LANGUAGE_ENGLISH:
                                        xmlReader.ReadToNextSibling("EN");
                                        strDescription = xmlReader.ReadString();
                                        break;
                                    case Language.LANGUAGE_FRENCH:
                                        xmlReader.ReadToNextSibling("FR");
                                        strDescription = xmlReader.ReadString();
                                        break;
                                    case Language.LANGUAGE_SPANISH:
                                        xmlReader.ReadToNextSibling("SP");
                                        strDescription = xmlReader.ReadString();
                                        break;
                                    case Language.LANGUAGE_ITALIAN:
                                        xmlReader.ReadToNextSibling("IT");
                                        strDescription = xmlReader.ReadString();
                                        break;
                                    // The user-defined language reads the English text.
                                    case Language.LANGUAGE_USER_DEFINED:
                                        xmlReader.ReadToNextSibling("EN");
                                        strDescription = xmlReader.ReadString();
                                        break;
                                }

                                // Returns on the first matching entry, so any later entry with the
                                // same number is never read.
                                return strDescription;
                            }
                        }
                    }
                }
                // Reached when the reader runs out of Entry elements without a match.
                return "";
            }
            catch (ArgumentNullException)
            {
                return "";
            }
            catch (ArgumentException)
            {
                return "";
            }
            catch (FileLoadException)
            {
                return "";
            }
            catch (FileNotFoundException)
            {
                return "";
            }
            catch (BadImageFormatException)
            {
                return "";
            }
        }
    }
}
