/*
 * Wraps a custom MainWindow dialog: settings stored here are copied onto a new window at each
 * OpenDialog call, and the outcome and chosen file are read back from shared Helper state rather
 * than from the window.
 */
using System.Windows.Forms;

namespace NETCFOpenFileDialog
{
  public class OpenFileDialog
  {
    #region Fields

    /// <summary>
    /// DialogTitle
    /// </summary>
    private string _title = string.Empty;

    /// <summary>
    /// DialogFilter
    /// </summary>
    private string _filter = string.Empty;

    /// <summary>
    /// DialogDefaultPath
    /// </summary>
    private string _defaultpath = string.Empty;

    #endregion

    #region Properties

    /// <summary>
    /// ダイアログタイトルの取得及び設定を行います。
    /// </summary>
    public string Title
    {
      get { return this._title; }
      set { this._title = value; }
    }

    /// <summary>
    /// 選択されたファイルを取得します。
    /// </summary>
    public string Filename
    {
      // Reads shared Helper state, so it reflects the latest dialog shown by any instance; read it
      // after OpenDialog returns.
      get { return Helper.selected_filename; }
    }

    /// <summary>
    /// ダイアログファイルフィルタの取得及び設定を行います。
    /// </summary>
    /// <example>m_openFileDialog.Filter = "*.txt;*.dat";</example>
    public string Filter
    {
      get { return this._filter; }
      set { this._filter = value; }
    }

    /// <summary>
    /// ダイアログデフォルトフォルダの設定を行います。
    /// </summary>
    public string DefaultPath
    {
      set { this._defaultpath = value; }
    }

    #endregion Properties

    #region Methods

    /// <summary>
    /// DialogResult値を戻し、指定されたダイアログ ボックスを表示します。
    /// </summary>
    /// <returns>DialogResult</returns>
    public DialogResult OpenDialog()
    {
      MainWindow _dialog = new MainWindow();

      _dialog.Text = this._title;
      _dialog.Filter = this._filter;
      // Settings are copied before ShowDialogEx so the window has them when it appears.
      _dialog.DefaultPath = this._defaultpath;
      _dialog.ShowDialogEx();

      // Only Helper.isCancel decides the result; any other outcome is reported as OK.
      return (Helper.isCancel ? DialogResult.Cancel : DialogResult.OK);
    }

    #endregion Methods
  }
}
