using System;
using System.Windows.Forms;
using ELREVIK.Measure;

namespace ELREVIK.MeasureGraphics
{
  partial class ListMeasurementContainer
  {
    const string FileFilter = "Measurements (wav-zip-archive) (*.zip)|*.zip|All files (*.*)|*.*";

    /// <summary>
    /// Owns the list of 100 slots and the one-slot basic list of the excitation signal. Form
    /// presenters A, B, C start on slots 0, 1, 2; the signal presenter follows them.
    /// </summary>
    unsafe public ListMeasurementContainer()
    {
      list = Module1.MeasurementList_New(Module1.MeasurementListSize);
      basiclist = Module1.MeasurementList_New(1);
      fListConstructedHere = true;
      formpresenter = new ControlMeasPresenterPresenter[3];
      presenter = new BasicMeasurementPresenter[formpresenter.Length + Module1.MeasurementList_Size(basiclist)];
      for (int i = 0; i < formpresenter.Length; i++)
      {
        formpresenter[i] = new ControlMeasPresenterPresenter(list);
        formpresenter[i].SetSlotNumber(i);
        formpresenter[i].ComboBoxUpdateEvent += new EventHandler(Action_ComboBoxUpdate);
        presenter[i] = formpresenter[i];
      }
      for (int i = formpresenter.Length; i < presenter.Length; i++)
      {
        presenter[i] = new BasicMeasurementPresenter();
        presenter[i].measPtr = Module1.MeasurementList_Get(basiclist, i - formpresenter.Length);
        presenter[i].fDataAssigned = true;
      }
      foreach (var p in presenter)
        p.UpdatePlotEvent += new EventHandler(Action_UpdatePlot);
    }

    /// <summary>
    /// True when a file was chosen: the list is cleared and the file read into it.
    /// </summary>
    public bool OpenDialog()
    {
      string fileName = FileDialog(new OpenFileDialog());
      if (fileName == null)
        return false;
      Clear();
      OpenFile(fileName);
      return true;
    }

    public void OpenAppendDialog()
    {
      string fileName = FileDialog(new OpenFileDialog());
      if (fileName != null)
        OpenFile(fileName);
    }

    unsafe public void SaveDialog()
    {
      string fileName = FileDialog(new SaveFileDialog());
      if (fileName == null)
        return;
      StandardLibrary.NativeString* name = Module1.NativeString_New(fileName);
      Save(name);
      Module1.NativeString_Delete(name);
    }

    /// <summary>
    /// Names, order and clearing of the list's measurements; the form presenters re-read their
    /// slots afterwards.
    /// </summary>
    unsafe public void OrganizeDialog()
    {
      using (FormOrganizeMeasurements form = new FormOrganizeMeasurements(list))
        form.ShowDialog();
      foreach (var p in formpresenter)
        p.UpdateInfo();
    }

    // the chosen file name, null when cancelled
    static string FileDialog(FileDialog dialog)
    {
      using (dialog)
      {
        dialog.Filter = FileFilter;
        dialog.DefaultExt = "zip";
        return (dialog.ShowDialog() == DialogResult.OK) ? dialog.FileName : null;
      }
    }

    unsafe void OpenFile(string fileName)
    {
      StandardLibrary.NativeString* name = Module1.NativeString_New(fileName);
      OpenAppend(name);
      Module1.NativeString_Delete(name);
    }
  }
}
