using System.Collections.Generic;
using System.Net;

/// <summary>
/// Reads a CSV table from a file path or an http address. The first line names the columns; each
/// further non-empty line becomes a row that maps a column name to its value.
/// </summary>
public class CSVReader
{
    public static List<Dictionary<string, object>> Read(string file)
    {
        List<Dictionary<string, object>> dicList = new List<Dictionary<string, object>>();
        string strText;
        using (WebClient client = new WebClient())
        {
            strText = client.DownloadString(file);
        }

        string[] strLines = strText.Split('\n');
        string[] strHeader = strLines[0].Split(',');
        for (int i = 1; i < strLines.Length; i++)
        {
            if (strLines[i].Trim().Length == 0)
            {
                continue;
            }
            string[] strValues = strLines[i].Split(',');
            Dictionary<string, object> dicRow = new Dictionary<string, object>();
            for (int j = 0; j < strHeader.Length && j < strValues.Length; j++)
            {
                dicRow[strHeader[j].Trim()] = strValues[j].Trim();
            }
            dicList.Add(dicRow);
        }
        return dicList;
    }
}
