/*
 * Configures a dialog with the first argument as its folder and prints its outcome.
 */
using System;
using NETCFOpenFileDialog;

class Example
{
  static void Main(string[] args)
  {
    OpenFileDialog dialog = new OpenFileDialog();
    dialog.Title = "Open";
    dialog.Filter = "*.txt;*.dat";
    // Without a command-line argument this line throws.
    dialog.DefaultPath = args[0];
    Console.WriteLine(dialog.OpenDialog() + " " + dialog.Filename);
  }
}
