using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using BelriNor.SiP;
using BelriNor.SiP.Client.Jobs;
using BelriNor.SiP.Internals.Pdu;

namespace SipDevice
{
    /// <summary>
    /// Reads the stand-in's data file (the format is described in the header of parameters.txt):
    /// parameter lines hold display text, which the library's own Idn and Attribute turn into the
    /// wire form; keyword lines give the identity.
    /// </summary>
    internal static class DataFile
    {
        internal static void Load(string path, IPAddress listenAddress, out Dictionary<uint, Parameter> parameters,
            out Identity identity, out List<Rule> rules)
        {
            parameters = new Dictionary<uint, Parameter>();
            identity = new Identity();
            identity.DataDirectory = Path.GetDirectoryName(Path.GetFullPath(path));
            rules = new List<Rule>();
            string[] lines = File.ReadAllLines(path);
            // Rules are read in a second pass, so they may name parameters from anywhere in the file.
            for (int pass = 0; pass < 2; pass++)
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal)) continue;
                bool rule = line.StartsWith("when ", StringComparison.Ordinal);
                if (rule != (pass == 1)) continue;
                try
                {
                    if (rule) rules.Add(ParseRule(parameters, line));
                    else if (line.IndexOf('|') >= 0) AddParameter(parameters, line, listenAddress);
                    else SetIdentity(identity, line, listenAddress);
                }
                catch (Exception ex)
                {
                    throw new FormatException(string.Format("{0}:{1}: {2}", path, i + 1, ex.Message), ex);
                }
            }
        }

        /// <summary>IDN | name | attribute | unit | min | max | flags | value</summary>
        private static void AddParameter(Dictionary<uint, Parameter> parameters, string line, IPAddress listenAddress)
        {
            string[] fields = line.Split(new[] { '|' }, 8);
            if (fields.Length != 8) throw new FormatException("8 fields separated by '|' expected");
            for (int i = 0; i < fields.Length; i++) fields[i] = fields[i].Trim();

            var parameter = new Parameter { Name = fields[1], Attribute = ParseHex(fields[2]), Unit = fields[3] };
            var attribute = new BelriNor.SiP.Attribute(parameter.Attribute) { Culture = CultureInfo.InvariantCulture };
            if (fields[4].Length > 0)
            {
                parameter.HasMinMax = true;
                EncodeLimit(attribute, fields[4]).CopyTo(parameter.Min, 0);
                EncodeLimit(attribute, fields[5]).CopyTo(parameter.Max, 0);
            }
            foreach (string flag in fields[6].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (flag == "ro") parameter.ReadOnly = true;
                else if (flag.StartsWith("status=", StringComparison.Ordinal)) parameter.DataStatus = (ushort)ParseHex(flag.Substring(7));
                else if (flag.StartsWith("maxlist=", StringComparison.Ordinal)) parameter.MaxListLength = uint.Parse(flag.Substring(8)) * (uint)attribute.DataLength;
                else throw new FormatException("unknown flag " + flag);
            }
            if (fields[7] == "listen")
                parameter.Data = listenAddress.GetAddressBytes();
            else
                parameter.Data = Encode(parameter, fields[7]);
            parameters.Add(Idn.EncodeDWord(fields[0]), parameter);
        }

        /// <summary>Display text to the parameter's data; a list gives its elements separated by blanks.</summary>
        internal static byte[] Encode(Parameter parameter, string text)
        {
            var attribute = new BelriNor.SiP.Attribute(parameter.Attribute) { Culture = CultureInfo.InvariantCulture };
            byte[] data;
            if (attribute.IsList && attribute.Format != DisplayFormat.String)
                attribute.Encode(text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), out data);
            else
                attribute.Encode(text, out data);
            return data;
        }

        /// <summary>
        /// when IDN = value then IDN = value; status IDN = HEX; ..., where the trigger may also be
        /// IDN ~ 0bPATTERN and an effect IDN ~ 0bPATTERN (those bits set) or IDN = @IDN (that
        /// parameter's data); the parameters named may stand anywhere in the file.
        /// </summary>
        private static Rule ParseRule(Dictionary<uint, Parameter> parameters, string line)
        {
            int then = line.IndexOf(" then ", StringComparison.Ordinal);
            if (then < 0) throw new FormatException("when IDN = value then ... expected");
            string idn, value;
            bool bits = SplitAssignment(line.Substring(5, then - 5), out idn, out value);
            var rule = new Rule { Trigger = Idn.EncodeDWord(idn) };
            if (bits) rule.TriggerBits = new BitPattern(value);
            else rule.TriggerData = Encode(parameters[rule.Trigger], value);
            foreach (string effect in line.Substring(then + 6).Split(';'))
            {
                bits = SplitAssignment(effect, out idn, out value);
                if (idn.StartsWith("status ", StringComparison.Ordinal))
                {
                    Parameter target = parameters[Idn.EncodeDWord(idn.Substring(7).Trim())];
                    var status = (ushort)ParseHex(value);
                    rule.Effects.Add(() => target.DataStatus = status);
                }
                else if (bits)
                {
                    Parameter target = parameters[Idn.EncodeDWord(idn)];
                    var pattern = new BitPattern(value);
                    rule.Effects.Add(() => target.Data = pattern.SetBits(target.Data));
                }
                else if (value.StartsWith("@", StringComparison.Ordinal))
                {
                    Parameter target = parameters[Idn.EncodeDWord(idn)];
                    Parameter source = parameters[Idn.EncodeDWord(value.Substring(1))];
                    rule.Effects.Add(() => target.Data = (byte[])source.Data.Clone());
                }
                else
                {
                    Parameter target = parameters[Idn.EncodeDWord(idn)];
                    byte[] data = Encode(target, value);
                    rule.Effects.Add(() => target.Data = data);
                }
            }
            return rule;
        }

        /// <summary>Splits "IDN = value" or "IDN ~ pattern"; true for the bit pattern.</summary>
        private static bool SplitAssignment(string text, out string left, out string right)
        {
            int equals = text.IndexOfAny(new[] { '=', '~' });
            if (equals < 0) throw new FormatException("IDN = value expected in " + text);
            left = text.Substring(0, equals).Trim();
            right = text.Substring(equals + 1).Trim();
            return text[equals] == '~';
        }

        private static byte[] EncodeLimit(BelriNor.SiP.Attribute attribute, string text)
        {
            byte[] data;
            attribute.Encode(text, out data);
            return data;
        }

        internal static uint ParseHex(string text)
        {
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) text = text.Substring(2);
            return uint.Parse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }

        /// <summary>keyword = value; the word listen stands for the address the device listens on.</summary>
        private static void SetIdentity(Identity identity, string line, IPAddress listenAddress)
        {
            int equals = line.IndexOf('=');
            if (equals < 0) throw new FormatException("a parameter line or 'keyword = value' expected");
            string key = line.Substring(0, equals).Trim();
            string value = line.Substring(equals + 1).Trim();
            string[] words = value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            switch (key)
            {
                case "displayname":
                    identity.DisplayName = value;
                    break;
                case "hostname":
                    identity.HostName = value;
                    break;
                case "mac":
                    identity.Mac = PhysicalAddress.Parse(value.ToUpperInvariant());
                    break;
                case "subnet":
                    identity.Subnet = IPAddress.Parse(value);
                    break;
                case "gateway":
                    identity.Gateway = IPAddress.Parse(value);
                    break;
                case "watchdog":
                    identity.Watchdog = uint.Parse(value);
                    break;
                case "nameplate":
                    var id = (NameplateID)Enum.Parse(typeof(NameplateID), words[0]);
                    identity.Nameplate.Add(new NameplateEntry(id, value.Substring(words[0].Length).Trim()));
                    break;
                case "interface":
                    identity.Interfaces.Add(new SiPNodeInterface(PhysicalAddress.Parse(words[0].ToUpperInvariant()),
                        words[1] == "listen" ? listenAddress : IPAddress.Parse(words[1]), byte.Parse(words[2])));
                    break;
                case "slave":
                    identity.Slaves.Add(new SiPSlaveNode(IPAddress.Parse(words[0]), PhysicalAddress.Parse(words[1].ToUpperInvariant())));
                    break;
                case "firmware":
                    // The TFTP entry "Firmware": four bytes the library skips, then the firmware name.
                    byte[] firmware = Encoding.ASCII.GetBytes(value);
                    identity.Files["Firmware"] = new byte[4 + firmware.Length];
                    firmware.CopyTo(identity.Files["Firmware"], 4);
                    break;
                case "tftp":
                    identity.Files[words[0]] = File.ReadAllBytes(Path.Combine(identity.DataDirectory, words[1]));
                    break;
                case "application":
                    identity.Symbols.Applications.Add(value);
                    break;
                case "symbol":
                    identity.Symbols.Add(value);
                    break;
                default:
                    throw new FormatException("unknown keyword " + key);
            }
        }
    }

    /// <summary>
    /// What the network services answer with: display and host name, addresses, nameplate,
    /// watchdog period, interfaces and slaves.
    /// </summary>
    internal sealed class Identity
    {
        internal string DisplayName = string.Empty;
        internal string HostName = string.Empty;
        internal PhysicalAddress Mac = new PhysicalAddress(new byte[6]);
        internal IPAddress Subnet = IPAddress.Any;
        internal IPAddress Gateway = IPAddress.Any;
        internal uint Watchdog;
        internal readonly List<NameplateEntry> Nameplate = new List<NameplateEntry>();
        internal readonly List<SiPNodeInterface> Interfaces = new List<SiPNodeInterface>();
        internal readonly List<SiPSlaveNode> Slaves = new List<SiPSlaveNode>();

        /// <summary>The folder of the data file, where the files of tftp lines are read from.</summary>
        internal string DataDirectory;

        /// <summary>The files the TFTP responder serves, by name (firmware and tftp lines, written files).</summary>
        internal readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();

        /// <summary>The logic program: its application names and symbols, for the logic messages.</summary>
        internal readonly SymbolTable Symbols = new SymbolTable();
    }
}
