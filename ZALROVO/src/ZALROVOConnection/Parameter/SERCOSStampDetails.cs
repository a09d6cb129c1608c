/*
 * Finds each SERCOS-ASCII marker line in a text file and reads the three lines after it as
 * date/time, firmware text and slave address, also keeping the stream position and a zero-based
 * stamp count.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.IO;
using ZALROVO.Exceptions;

namespace ZALROVO.ZALROVOConnection.Parameter
{
public class SERCOSStampDetails
{
internal const string AxisInfoStartStamp = "SERCOS-ASCII";

public long Position { get; set; }

public float SlaveAddress { get; set; }

public string DateTime { get; set; }

public string FirmwareDetails { get; set; }

public int StampIndex { get; set; }

public static SERCOSStampDetails[] GetStampDetails(string filePath)
{
using (StreamReader sr = new StreamReader(filePath))
{
return GetStampDetails(sr);
}
}

public static SERCOSStampDetails[] GetStampDetails(StreamReader textReader)
{
if (textReader == null)
{
throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_NULLREFERENCE_EXP, null);
}

List<SERCOSStampDetails> stampDetails = new List<SERCOSStampDetails>();

string line = textReader.ReadLine();
int bytes = textReader.Peek();

int index = 0;
// A file of one line never enters the loop; lines after the first are compared after Trim.
while (bytes != -1)
{
if (line == AxisInfoStartStamp)
{
// Fewer than three lines after a marker makes ReadLine return null and Trim throw.
string dateTime = textReader.ReadLine().Trim();
string version = textReader.ReadLine().Trim();
string addr = textReader.ReadLine().Trim();

// Invariant culture parses an address like 1.5 the same on any locale.
SERCOSStampDetails sd = new SERCOSStampDetails()
{
DateTime = dateTime,
SlaveAddress = float.Parse(addr, CultureInfo.InvariantCulture),
Position = textReader.BaseStream.Position,
FirmwareDetails = version,
StampIndex = index
};

stampDetails.Add(sd);
index++;
}

// Checking to ensure that we have something to read
bytes = textReader.Peek();
if (bytes != -1)
{
line = textReader.ReadLine().Trim();
}
}


return stampDetails.ToArray();
}
}
}
