/*
 * Reads an OFX bank statement file (version 1, SGML, or version 2, XML) into an OFXEntities.Extract:
 * the sign-on header, the bank account, the statement period and its transactions. The file is
 * turned into an XElement tree first: a tag with text after it and no closing tag (SGML) is closed
 * at the next tag. A file with no <OFX> element, or a header or account that fails the checks the
 * ParserSettings ask for, raises OFXParserException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using NorlaNo.OFXCore;
using NorlaNo.OFXEntities;

namespace NorlaNo.Classes
{
    class clsOFXParser
    {
        public clsOFXParser()
        { }

        /// <summary>
        /// Parses the OFX file at the path into an Extract of the given bank.
        /// </summary>
        public Extract GetExtract(string ofxFile, Extract.BankList bank, ParserSettings settings)
        {
            if (settings == null)
            {
                settings = new ParserSettings();
            }
            string text = File.ReadAllText(ofxFile);
            int start = text.IndexOf("<OFX>", StringComparison.OrdinalIgnoreCase);
            if (start < 0)
            {
                throw new OFXParserException("Invalid OFX file: no <OFX> element found.");
            }
            if (settings.IsValidateHeader && !IsValidHeader(text.Substring(0, start)))
            {
                throw new OFXParserException("Invalid OFX header.");
            }
            XElement ofx = ToXml(text.Substring(start));

            XElement signOn = ofx.Descendants("SONRS").FirstOrDefault();
            HeaderExtract header = new HeaderExtract();
            if (signOn != null)
            {
                header.Status = Value(signOn.Element("STATUS"), "SEVERITY");
                header.Language = Value(signOn, "LANGUAGE");
                header.ServerDate = ToDate(Value(signOn, "DTSERVER"));
                header.BankName = Value(signOn.Element("FI"), "ORG");
            }

            XElement account = ofx.Descendants("BANKACCTFROM").FirstOrDefault() ?? ofx.Descendants("CCACCTFROM").FirstOrDefault();
            BankAccount bankAccount = new BankAccount();
            if (account != null)
            {
                int bankCode;
                int.TryParse(Value(account, "BANKID"), out bankCode);
                bankAccount.Type = Value(account, "ACCTTYPE");
                bankAccount.AgencyCode = Value(account, "BRANCHID");
                bankAccount.Bank = new Bank(bankCode, header.BankName);
                bankAccount.AccountCode = Value(account, "ACCTID");
            }
            if (settings.IsValidateAccountData && string.IsNullOrEmpty(bankAccount.AccountCode))
            {
                throw new OFXParserException("Invalid OFX file: the statement names no account.");
            }

            XElement statement = ofx.Descendants("STMTTRNRS").FirstOrDefault() ?? ofx.Descendants("CCSTMTTRNRS").FirstOrDefault();
            XElement list = ofx.Descendants("BANKTRANLIST").FirstOrDefault();
            Extract extract = new Extract(header, bankAccount, statement == null ? "" : Value(statement.Element("STATUS"), "SEVERITY"),
                list == null ? DateTime.MinValue : ToDate(Value(list, "DTSTART")), list == null ? DateTime.MinValue : ToDate(Value(list, "DTEND")), bank);

            foreach (XElement line in ofx.Descendants("STMTTRN"))
            {
                Transaction transaction = new Transaction();
                transaction.Type = Value(line, "TRNTYPE");
                transaction.Date = ToDate(Value(line, "DTPOSTED"));
                transaction.TransactionValue = double.Parse(Value(line, "TRNAMT"), NumberStyles.Float, CultureInfo.InvariantCulture);
                transaction.Id = Value(line, "FITID");
                // The memo describes the line; a statement without one gives the payee name.
                transaction.Description = Value(line, "MEMO");
                if (string.IsNullOrEmpty(transaction.Description))
                {
                    transaction.Description = Value(line, "NAME");
                }
                extract.AddTransaction(transaction);
            }
            return extract;
        }

        /// <summary>
        /// Version 1 heads the file with KEY:VALUE lines (OFXHEADER:100, DATA:OFXSGML); version 2
        /// with an &lt;?OFX OFXHEADER="200" ...?&gt; instruction.
        /// </summary>
        private static bool IsValidHeader(string header)
        {
            if (Regex.IsMatch(header, "<\\?OFX[^>]*OFXHEADER=\"2\\d\\d\"", RegexOptions.IgnoreCase))
            {
                return true;
            }
            Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in header.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                {
                    fields[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
            }
            string version, data;
            return fields.TryGetValue("OFXHEADER", out version) && version == "100"
                && fields.TryGetValue("DATA", out data) && data.Equals("OFXSGML", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Builds the element tree from the body. A tag followed by text is a value element and
        /// ends there (its closing tag, when the file has one, is skipped); a tag followed by a
        /// tag opens an aggregate, which its closing tag ends.
        /// </summary>
        private static XElement ToXml(string body)
        {
            Stack<XElement> open = new Stack<XElement>();
            XElement root = null;
            XElement lastValue = null;
            foreach (Match tag in Regex.Matches(body, "<(/?)([A-Za-z0-9_.]+)>([^<]*)"))
            {
                string name = tag.Groups[2].Value.ToUpperInvariant();
                string text = tag.Groups[3].Value.Trim();
                if (tag.Groups[1].Value == "/")
                {
                    if (lastValue != null && lastValue.Name.LocalName == name)
                    {
                        lastValue = null;
                        continue;
                    }
                    lastValue = null;
                    if (open.Any(e => e.Name.LocalName == name))
                    {
                        while (open.Pop().Name.LocalName != name) { }
                    }
                    continue;
                }
                XElement element = new XElement(name);
                if (open.Count > 0)
                {
                    open.Peek().Add(element);
                }
                else if (root == null)
                {
                    root = element;
                }
                else
                {
                    break;
                }
                if (text.Length > 0)
                {
                    element.Value = WebUtility.HtmlDecode(text);
                    lastValue = element;
                }
                else
                {
                    open.Push(element);
                    lastValue = null;
                }
            }
            if (root == null)
            {
                throw new OFXParserException("Invalid OFX file: no <OFX> element found.");
            }
            return root;
        }

        private static string Value(XElement parent, string name)
        {
            XElement element = parent == null ? null : parent.Element(name);
            return element == null ? "" : element.Value.Trim();
        }

        /// <summary>
        /// OFX dates are YYYYMMDD[HHMMSS[.XXX][[offset:TZ]]]; the time zone is ignored. An empty
        /// value gives DateTime.MinValue.
        /// </summary>
        private static DateTime ToDate(string ofxDate)
        {
            if (string.IsNullOrEmpty(ofxDate))
            {
                return DateTime.MinValue;
            }
            if (ofxDate.Length < 8)
            {
                throw new OFXParserException("Invalid OFX date: " + ofxDate);
            }
            return new DateTime(GetPartOfOFXDate(ofxDate, PartDateTime.YEAR), GetPartOfOFXDate(ofxDate, PartDateTime.MONTH),
                GetPartOfOFXDate(ofxDate, PartDateTime.DAY), GetPartOfOFXDate(ofxDate, PartDateTime.HOUR),
                GetPartOfOFXDate(ofxDate, PartDateTime.MINUTE), GetPartOfOFXDate(ofxDate, PartDateTime.SECOND));
        }

        /// <summary>
        /// One part of an OFX date; a time part the date does not carry is 0.
        /// </summary>
        private static int GetPartOfOFXDate(string ofxDate, PartDateTime part)
        {
            int start = 0, length = 2;
            switch (part)
            {
                case PartDateTime.YEAR: start = 0; length = 4; break;
                case PartDateTime.MONTH: start = 4; break;
                case PartDateTime.DAY: start = 6; break;
                case PartDateTime.HOUR: start = 8; break;
                case PartDateTime.MINUTE: start = 10; break;
                case PartDateTime.SECOND: start = 12; break;
            }
            int value;
            if (ofxDate.Length < start + length || !int.TryParse(ofxDate.Substring(start, length), out value))
            {
                if (start >= 8)
                {
                    return 0;
                }
                throw new OFXParserException("Invalid OFX date: " + ofxDate);
            }
            return value;
        }
    }
}
