/*
 * Drives the dialog twice over a temporary folder holding a.txt, b.dat and c.log. The first run
 * picks b.dat and expects OK, title "Pick", two listed files and the combined path. The second,
 * unfiltered, expects three files, OK ignored without a selection, then Cancel. The exit code is
 * the failure count.
 */
using System;
using System.IO;
using System.Windows.Forms;

class Tests
{
  // Acts as the user inside OpenDialog's modal loop.
  static DialogResult Run(NETCFOpenFileDialog.OpenFileDialog d, Action<Form, ListBox, Button> act)
  {
    // A Windows Forms timer ticks on the UI thread, so the tick runs inside the modal loop.
    Timer t = new Timer();
    t.Tick += delegate
    {
      t.Stop();
      Form f = Application.OpenForms[0];
      // Controls 0 and 1 are the list and the OK button, in AddRange order.
      act(f, (ListBox)f.Controls[0], (Button)f.Controls[1]);
    };
    t.Start();
    return d.OpenDialog();
  }

  static int Main()
  {
    string dir = Directory.CreateDirectory(Path.GetTempPath() + Path.GetRandomFileName()).FullName;
    foreach (string n in "a.txt b.dat c.log".Split())
      File.WriteAllText(Path.Combine(dir, n), "");
    var d = new NETCFOpenFileDialog.OpenFileDialog();
    d.Title = "Pick";
    d.Filter = "*.txt;*.dat";
    d.DefaultPath = dir;
    var seen = "";
    bool choose = Run(d, (f, l, ok) =>
    {
      seen = f.Text + l.Items.Count;
      l.SelectedItem = "b.dat";
      ok.PerformClick();
    }) == DialogResult.OK && seen == "Pick2" && d.Filename == Path.Combine(dir, "b.dat");
    d.Filter = "";
    bool cancel = Run(d, (f, l, ok) =>
    {
      ok.PerformClick();
      seen = "" + l.Items.Count + f.DialogResult;
      f.CancelButton.PerformClick();
    }) == DialogResult.Cancel && seen == "3None";
    Directory.Delete(dir, true);
    int failed = (choose ? 0 : 1) + (cancel ? 0 : 1);
    Console.WriteLine("choose " + choose + ", cancel " + cancel + "\n" + (2 - failed) + " passed, " + failed + " failed");
    return failed;
  }
}
