/*
 * Form that lists the files in DefaultPath matching the semicolon-separated Filter patterns, with
 * OK and Cancel buttons below the list. Filter and DefaultPath must be set before ShowDialogEx,
 * which fills the list, shows the form modally and records in Helper.isCancel whether it closed
 * with anything but OK. OK stores the combined full path of the selected entry in
 * Helper.selected_filename.
 */
using System.IO;
using System.Windows.Forms;

namespace NETCFOpenFileDialog
{
  /// <summary>
  /// FileSelectWindow
  /// </summary>
  class MainWindow : Form
  {
    #region Fields

    /// <summary>
    /// DialogFilter, DialogDefaultPath
    /// </summary>
    public string Filter, DefaultPath;

    /// <summary>
    /// FileList
    /// </summary>
    private ListBox _list = new ListBox();

    #endregion

    #region Methods

    /// <summary>
    /// 一覧とボタンを配置します。
    /// </summary>
    public MainWindow()
    {
      Button ok = new Button(), cancel = new Button();
      ok.Text = "OK";
      cancel.Text = "Cancel";
      ok.Dock = cancel.Dock = DockStyle.Bottom;
      ok.Click += delegate
      {
        // With nothing selected, OK does nothing and the form stays open.
        if (this._list.SelectedItem == null) return;
        Helper.selected_filename = Path.Combine(this.DefaultPath, (string)this._list.SelectedItem);
        // Setting DialogResult ends the modal ShowDialog loop.
        this.DialogResult = DialogResult.OK;
      };
      this._list.Dock = DockStyle.Fill;
      this.Controls.AddRange(new Control[] { this._list, ok, cancel });
      this.CancelButton = cancel;
    }

    /// <summary>
    /// 一致するファイルを一覧にし、表示します。
    /// </summary>
    public DialogResult ShowDialogEx()
    {
      // An empty path falls back to the root, and GetFullPath makes the stored path absolute.
      this.DefaultPath = Path.GetFullPath(this.DefaultPath == string.Empty ? "/" : this.DefaultPath);
      // Each pattern is searched separately, so "*.txt;*.dat" lists a.txt then b.dat; a file
      // matching two patterns is listed twice.
      foreach (string pattern in (this.Filter == string.Empty ? "*" : this.Filter).Split(';'))
        foreach (string file in Directory.GetFiles(this.DefaultPath, pattern))
          this._list.Items.Add(Path.GetFileName(file));
      Helper.isCancel = this.ShowDialog() != DialogResult.OK;
      return this.DialogResult;
    }

    #endregion Methods
  }
}
