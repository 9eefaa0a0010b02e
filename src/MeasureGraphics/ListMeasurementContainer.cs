/*
 * Keeps two native measurement lists, a working list and a basic list, in step with the plot
 * presenters and form presenters that show them. After each list operation (sort, append-load,
 * clear, replace), each form presenter is refreshed, and plot redraws are requested through
 * UpdatePlotEvent. fListConstructedHere decides ownership: when set, both lists are freed on
 * manual disposal or on replacement. NewLists clears it, so lists passed in are never freed here.
 * Dispose(true) runs the native cleanup; with disposing false nothing is released.
 */
using System;
using System.Windows.Forms;
using ELREVIK.MeasureGraphics;
using ELREVIK.GuiHelper;
using ELREVIK.Measure;
using Form = System.Windows.Forms.Form;

namespace ELREVIK.MeasureGraphics
{
  partial class ListMeasurementContainer : BasicPresenterContainer, IDisposable
  {
    /// <summary>
    /// list is the one sorted, saved, appended, cleared and indexed; basiclist feeds the plot
    /// presenters placed after the form presenters in NewLists.
    /// </summary>
    unsafe public MeasurementList* list, basiclist;
    protected bool fListConstructedHere;

    unsafe private void Finalize(bool fManual)
    {
      if (fManual)
      {
        Module1.DeleteCliArray(presenter);
        Module1.DeleteCliArray(formpresenter);
        // Each owned list has its elements deleted with DeleteArray before the list object itself;
        // nulling the pointers stops a second pass from freeing them again.
        if (fListConstructedHere)
        {
          if (basiclist != null)
          {
            Module1.MeasurementList_DeleteArray(basiclist);
            Module1.delete(basiclist);
            basiclist = null;
          }
          if (list != null)
          {
            Module1.MeasurementList_DeleteArray(list);
            Module1.delete(list);
            list = null;
          }
        }
        else  // only the corrected lists have been allocated here, so store pointer, so it its not deleted by accident
        {
          // Lists not owned here are only forgotten, never deleted.
          basiclist = null;
          list = null;
        }
      }
    }

    unsafe public void Rearange()
    {
      Module1.MeasurementList_SortByHardwareSlot(list);
      foreach (var p in formpresenter)
        p.UpdateInfo();
    }

    virtual unsafe public void Save(StandardLibrary.NativeString* filename)
    {
      ELREVIK.GuiHelper.WaitingCtrl.Wait("ListMeasurementContainer::Save", "Saving measurements");
      Module1.MeasurementList_Save(list, filename);
      ELREVIK.GuiHelper.WaitingCtrl.DoNotWait("ListMeasurementContainer::Save");
    }

    unsafe public void OpenAppend(StandardLibrary.NativeString* filename)
    {
      if (Module1.MeasurementList_OpenAppend(list, filename))
      {
        foreach (var p in formpresenter)
          p.UpdateInfo();
      }
    }

    virtual unsafe public void Clear()
    {
      Module1.MeasurementList_Clear(list);
      for (int i = 0; i < formpresenter.Length; i++)
      {
        // Form presenter i is given slot i; when SetSlotNumber returns false, UpdateInfo is called
        // instead.
        if (!formpresenter[i].SetSlotNumber(i))
          formpresenter[i].UpdateInfo();
      }
    }

    public void SetLineWidth(int w)
    {
      for (int i = 0; i < presenter.Length; i++)
      {
        presenter[i].FreqLineWidth = w;
        presenter[i].PhaseLineWidth = w;
        presenter[i].ImpulseLineWidth = w;
        // Target lines get 60% of the width, truncated toward zero: w=3 gives 1, w=1 gives 0.
        presenter[i].TargetLineWidth = (int)(w * 0.6);
      }
    }

    public event EventHandler UpdatePlotEvent;

    // implement some virtual inlines
    override public BasicMeasurementPresenter[] GetPresenters()
    {
      return presenter;
    }

    public BasicMeasurementPresenter[] presenter;
    public ControlMeasPresenterPresenter [] formpresenter;

    unsafe public void NewLists(MeasurementList* listIn, MeasurementList* basiclistIn)
    {
      // get rid of old list pointers
      if(fListConstructedHere)
      {
        // The old pointers are deleted but not nulled, because they are overwritten right after.
        if (basiclist != null)
        {
          Module1.MeasurementList_DeleteArray(basiclist);
          Module1.delete(basiclist);
        }
        if (list != null)
        {
          Module1.MeasurementList_DeleteArray(list);
          Module1.delete(list);
        }
      }

      // set the new list pointers
      fListConstructedHere = false;
      basiclist = basiclistIn;
      list = listIn;

      // update the data in the presenters
      int Nold = formpresenter.Length;
      // Plot presenters for the basic list start after the Nold form presenters: with 4 form
      // presenters and 3 basic measurements, presenter[4] to presenter[6] are filled.
      for(int i = 0; i < Module1.MeasurementList_Size(basiclistIn); i++)
      {
        presenter[i + Nold].measPtr = Module1.MeasurementList_Get(basiclist, i);
        presenter[i + Nold].fDataAssigned = true;
      }

      for(int i=0;i<Nold;i++)
        formpresenter[i].NewListPtr(list);

      if (UpdatePlotEvent != null) UpdatePlotEvent(this, null);
    }

    unsafe public Measurement* this[int pos]
    {
      get{ return Module1.MeasurementList_Get(list, pos);}
    }

    public void InvokeUpdatePlotEvent()
    {
      if (UpdatePlotEvent != null) UpdatePlotEvent(this, null);
    }

    protected void Action_ComboBoxUpdate(Object sender, EventArgs e)
    {
      foreach (var p in formpresenter)
      {
        // The sender is skipped, so only the other presenters rebuild their combo boxes.
        if (sender != p) p.UpdateComboBox();
      }

    }

    protected void Action_UpdatePlot(Object sender, EventArgs e)
    {
      if (UpdatePlotEvent != null) UpdatePlotEvent(this, null);
    }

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
