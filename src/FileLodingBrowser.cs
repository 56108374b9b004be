/*
 * Reads CSV data through CSVReader.Read into a static list of rows, each row a dictionary from
 * column name to value. The source is either a file picked in a Windows open dialog or the text of
 * an input field. GetJointData then returns one column across all rows, in row order. The dialog
 * is built in Start, so it must exist before the open button is used.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Ookii.Dialogs;
using UnityEngine.UI;

public class FileLodingBrowser : MonoBehaviour
{
    VistaOpenFileDialog mFileLoadingBrowser;
    static List<Dictionary<string, object>> dicList = new List<Dictionary<string, object>>();    // CSVデータ格納用
    Stream mOpenStream;
    string mstrFilename;
    public InputField mInputURL;

 
    void Start()
    {
        mFileLoadingBrowser = new VistaOpenFileDialog();
        mFileLoadingBrowser.Filter = "csv files (*.csv) |*.csv|All files(*.*)|*.*";
        mFileLoadingBrowser.FilterIndex = 1;
        mFileLoadingBrowser.Title = "File Select";
    }

    public void OnBtnFileOpen()
    {
        if (mFileLoadingBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // The stream only confirms that the file opens; it is closed at once and the file is
            // read again by name.
            if ((mOpenStream = mFileLoadingBrowser.OpenFile()) != null)
            {
                mOpenStream.Close();
                mstrFilename = mFileLoadingBrowser.FileName;
                LoadCSVFile();
            }
        }
    }

    public string GetFilename()
    {
        return mstrFilename;
    }

    public void LoadURL()
    {
        dicList.Clear();
        dicList = CSVReader.Read(mInputURL.text);
    }

    private void LoadCSVFile()
    {
        dicList.Clear();
        dicList = CSVReader.Read(mstrFilename);        // Read()メソッドを使ってリストにデータを格納していく

    }

    /// <summary>
    /// Returns null when there are no rows; a row without the requested column makes the dictionary
    /// indexer throw KeyNotFoundException.
    /// </summary>
    public List<string> GetJointData(string strDataname)
    {
        List<string> strData = new List<string>();

        int iCount = dicList.Count;
        if (iCount <= 0)
            return null;

        for (int i = 0; i < iCount; i++)
        {
            strData.Add(dicList[i][strDataname].ToString());
        }

        return strData;
    }

    public int GetDataCount()
    { 
        return dicList.Count;
    }
}
