using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using ELREVIK.GuiHelper;
using ELREVIK.Measure;
using ELREVIK.MeasureGraphics;

namespace ELREVIK.MeasureGraphics
{
  partial class MeasurementPresentersImExport : IDisposable
  {
    public ImExportOptions options;

    #region implementation

    protected FormMeasImportDialog importDialog;
    protected FormMeasExportDialog exportDialog;
    protected FormMeasListExportDialog exportListDialog;
    protected ControlMeasPresenterPresenter[] presenters;

    unsafe public MeasurementPresentersImExport()
    {
      importDialog = null;
      exportDialog = null;
      exportListDialog = null;
      options = null;

      // It starts empty rather than null, so AddControlPresenter can resize it without a null
      // check.
      presenters = new ControlMeasPresenterPresenter[0];
    }

    private void Finalize(bool fManual)
    {
      if (fManual)
      {
        // Presenters are only dropped, not disposed. Each dialog is disposed only if it was
        // created.
        presenters = null;

        if (exportDialog != null) exportDialog.Dispose();
        if (importDialog != null) importDialog.Dispose();
        if (exportListDialog != null) exportListDialog.Dispose();
      }
    }

    public void AddControlPresenter(ControlMeasPresenterPresenter presenter)
    {
      int N = presenters.Length;
      // The array grows by one per call. Adding the same presenter twice gives a duplicate entry
      // and two Click handlers per button.
      Array.Resize(ref presenters, N + 1);
      presenters[N] = presenter;

      presenter.mForm.importButton.Click += new EventHandler(Action_ImportDialog);
      presenter.mForm.exportButton.Click += new EventHandler(Action_ExportDialog);
    }

    unsafe protected void Action_ImportDialog(object sender, EventArgs e)
    {
      // search for the sender in the list of presenters
      ControlMeasPresenterPresenter cmp = null;
      // Buttons are matched by reference. If none matches, cmp stays null and no dialog is shown.
      foreach (ControlMeasPresenterPresenter _cmp in presenters)
      {
        if (sender == _cmp.mForm.importButton)
          cmp = _cmp;
      }

      // show the import dialog, instantiate a measurement if the dialog returns it
      if (cmp != null && ShowImportDialog(cmp.measPtr))
      {
        // Frequency import wins over impulse, then recorded signal. If no flag is set, the label
        // shows only the prefix.
        string str = "";

        // get all import informations from the dialog
        // set the fucking button text
        if (importDialog.fFreqImport) str = importDialog.freqFilename.Path;
        else if (importDialog.fImpImport) str = importDialog.impFilename.Path;
        else if (importDialog.fSignalRecImport) str = importDialog.recFilename.Path;

        // Only the file name, not the full path, goes into the button text.
        cmp.SetText("Import: " + Path.GetFileName(str));

        // to ensure that the infotext is actually updated
        cmp.InvokeUpdatePlotAndWait();
        // and that an open options window shows the imported measurement
        cmp.UpdateInfo();
      }
    }

    unsafe protected void Action_ExportDialog(object sender, EventArgs e)
    {
      // search for the sender in the list of presenters
      ControlMeasPresenterPresenter cmp = null;
      foreach (ControlMeasPresenterPresenter _cmp in presenters)
      {
        if (sender == _cmp.mForm.exportButton)
          cmp = _cmp;
      }

      // show the export dialog, fill the infos if the dialog returns them
      if (cmp != null)
      {
        // The dialog's result is not used here.
        ShowExportDialog(cmp.measPtr);
      }
    }
    #endregion

    #region IDisposable Members

    /// <summary>
    /// Dispose routine.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      Finalize(disposing);
    }
    
    #endregion

    #region IDisposable Members

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    #endregion
  }
}
