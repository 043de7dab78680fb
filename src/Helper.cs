namespace NETCFOpenFileDialog
{
  /// <summary>
  /// SharedDialogState
  /// </summary>
  static class Helper
  {
    /// <summary>
    /// SelectedFilename, IsCancel
    /// </summary>
    public static string selected_filename = string.Empty;
    public static bool isCancel;
  }
}
