/*
 * ExcelCell tracks a moving row and column and renders them as an A1-style address, remembering
 * its start so either can be reset. BaseExcelApp drives a hidden Excel instance through COM
 * interop. A subclass sets m_BaseExcelDocument; Start then opens that workbook and stores its
 * active sheet in the sheet field, which the print and sheet-switch methods use. Stop closes
 * without saving and quits Excel. Save, SaveToFile and Print use the workbook or application
 * without a null check, so calling them before Start throws NullReferenceException.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;

namespace evveVio.Base.Excel
{
  public class ExcelCell
  {
    private int m_StartRow = 1;
    private int m_StartCollumn = 1;

    private int m_Collumn = 1;
    private int m_Row = 1;

    //Letters
    string[] Letters = {"A","B","C","D","E","F","G","H",
                        "I","J","K","L","M","N","O","P",
                        "Q","R","S","T","U","V","W","X",
                        "Y","Z"};

    public ExcelCell()
    {

    }
    /// <summary>
    /// Sets both current and start positions, so the Reset methods return here; the parameterless
    /// constructor uses row 1, column 1.
    /// </summary>
    public ExcelCell(int row, int collumn)
    {
      m_Row = row;
      m_Collumn = collumn;
      m_StartRow = row;
      m_StartCollumn = collumn;
    }

    private string ColumnToExcelColumn()
    {
      return IntToStr(m_Collumn).Trim();
    }

    public string Cell
    {
      // For example, row 5 and column 28 give "AB5".
      get { return ColumnToExcelColumn() + this.m_Row.ToString(); }
    }

    /// <summary>
    /// Converts a 1-based column number to letters. For 27, val is 1, giving "A" plus IntToStr(1),
    /// so "AA"; 53 gives "BA"; 702 gives "ZZ". From 703 on, val reaches 27 and Letters[26] throws
    /// IndexOutOfRangeException; 0 or less gives an empty string.
    /// </summary>
    private string IntToStr(int i)
    {
      string temp = string.Empty;
      if (i >= 1 && i <= 26)
      {
        return Letters[i - 1];
      }
      else if (i > 26)
      {
        int val = (i - 1) / 26;
        temp = Letters[val - 1];
        return temp + IntToStr(i - (val * 26));
      }
      return string.Empty;
    }

    public void NextRow()
    {
      m_Row++;
    }

    public void NextCollumn()
    {
      m_Collumn++;
    }

    public void ResetRow()
    {
      m_Row = m_StartRow;
    }

    public void ResetCollumn()
    {
      m_Collumn = m_StartCollumn;
    }
  }
  
  public class BaseExcelApp : IDisposable
  {
    protected Excel.ApplicationClass appExcel;
    protected Excel.Workbook workBook;
    protected Excel.Worksheet sheet;
    protected Excel.Range iRange;

    protected string m_BaseExcelDocument;
    protected string m_Password;

    public BaseExcelApp()
    {
      m_BaseExcelDocument = string.Empty;
      m_Password = string.Empty;
    }
    ~BaseExcelApp()
    {
      if (appExcel != null) appExcel.Quit();
      appExcel = null;
      workBook = null;
      sheet = null;
      iRange = null;

      GC.WaitForPendingFinalizers();
      GC.Collect();
    }

    #region IDisposable Members

    public void Dispose()
    {
      if (appExcel != null) appExcel.Quit();
      appExcel = null;

      GC.WaitForPendingFinalizers();
      GC.Collect();
    }

    #endregion

    public virtual void Start()
    {
      if (!File.Exists(m_BaseExcelDocument)) 
        throw new IOException("BaseExcelDocument:" + m_BaseExcelDocument + " could not be found!");

      try
      {
        appExcel = new Excel.ApplicationClass();
        // Excel stays hidden with screen updating and alerts off, so it shows no window and raises
        // no prompts.
        appExcel.Visible = false;
        appExcel.ScreenUpdating = false;
        appExcel.DisplayAlerts = false;

        // Opens with ReadOnly false, passing m_Password as the workbook's open password.
        workBook = appExcel.Workbooks.Open(
            m_BaseExcelDocument, 0, false, 5, m_Password, "",
            false, Excel.XlPlatform.xlWindows, "", true, false,
            0, true, false, false);

        sheet = (Excel.Worksheet)workBook.ActiveSheet;
      }
      catch (Exception e)
      {
        throw e;
      }
    }
    public virtual void Start(string Password)
    {
      m_Password = Password;
      Start();
    }

    public virtual void SaveToFile(string fileName)
    {
      // SaveCopyAs writes a copy to fileName; the open workbook keeps its original path and stays
      // open.
      workBook.SaveCopyAs(fileName);
    }

    public virtual void Save()
    {
      workBook.Save();
    }

    public virtual void Stop()
    {
      iRange = null;
      sheet = null;
      // SaveChanges is false, so unsaved edits are discarded; call Save first to keep them.
      if (workBook != null) workBook.Close(false, "", null);
      workBook = null;
      if (appExcel != null) appExcel.Quit();
      appExcel = null;

      GC.WaitForPendingFinalizers();
      GC.Collect();
    }

    protected virtual void PrintSheet(Excel.Worksheet iWorksheet, bool withPreview)
    {
      if (iWorksheet != null)
      {
        // PrintOut's first three arguments are From, To and Copies, so only page 1 of the sheet
        // prints, once; withPreview shows a preview first.
        iWorksheet.PrintOut(1, 1, 1, withPreview, 
          Type.Missing, Type.Missing, Type.Missing, Type.Missing);
      }
    }
    protected virtual void PrintPreviewSheet(Excel.Worksheet iWorksheet)
    {
      if (iWorksheet != null)
      {
        iWorksheet.PrintPreview(false);
      }
    }

    public virtual void Print(bool  withPreview)
    {

      // Excel becomes visible only when a preview is wanted, so its preview window can be seen,
      // then it is hidden again.
      appExcel.Visible = withPreview;

      if (sheet != null)
      {
        PrintSheet(sheet, withPreview);
      }

      appExcel.Visible = false;
    }
    public virtual void PrintAll(bool withPreviw)
    {
      appExcel.Visible = withPreviw;

      if (workBook != null)
      {
        foreach (Excel.Worksheet iSheet in workBook.Worksheets)
        {
          // A sheet that fails to print is skipped so the remaining sheets still print.
          try
          {
            PrintSheet(iSheet, withPreviw);
          }
          catch { }
        }
      }


      appExcel.Visible = false;
    }

    public virtual void PrintPreview()
    {
      if (sheet != null)
      {
        appExcel.Visible = true;
        PrintPreviewSheet(sheet);
        appExcel.Visible = false;
      }
    }
    public virtual void PrintPreviewAll()
    {
      if (appExcel != null)
        appExcel.Visible = true;

      if (workBook != null)
      {
        foreach (Excel.Worksheet iSheet in workBook.Worksheets)
        {
          try
          {
            PrintPreviewSheet(iSheet);
          }
          catch (Exception) { }
        }
      }

      if (appExcel != null)
        appExcel.Visible = false;
    }

    public virtual Excel.Worksheet CahngeActivSheet(int index)
    {
      Excel.Worksheet val = null;

      if (workBook == null)
      {
        throw new Exception("WorkBook object is null!");
      }

      // Sheets is 1-based, so with three sheets 0 and 4 throw. Only the sheet field changes;
      // Excel's own active sheet stays as it was.
      if (index > workBook.Sheets.Count || index < 1)
      {
        throw new Exception("Invalid index!");
      }

      val = (Excel.Worksheet)workBook.Sheets[index];
      sheet = val;
      return val;
    }
    public virtual Excel.Worksheet CahngeActivSheet(string sheetName)
    {
      Excel.Worksheet val = null;

      if (workBook == null)
      {
        throw new Exception("WorkBook object is null!");
      }

      foreach (Excel.Worksheet iWorkSheet in workBook.Sheets)
      {
        // The == comparison is case-sensitive, and the first matching sheet wins.
        if (iWorkSheet.Name == sheetName)
        {
          val = iWorkSheet;
            break;
        }
      }

      if (val == null)
      {
        throw new Exception(string.Format("Sheet with name: {0} , could not be found!", sheetName));
      }

      sheet = val;
      return val;
    }
  }
}
