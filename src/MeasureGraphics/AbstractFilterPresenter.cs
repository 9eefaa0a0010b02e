/*
 * Holds a presenter's plot flags, line width and fixed fallback color. GetFreqColor returns the
 * assigned ColorCtrl's color and falls back to that stored color while no ColorCtrl is set.
 */
using System.Drawing;
using ELREVIK.Measure;

namespace ELREVIK.MeasureGraphics {
unsafe internal abstract class AbstractFilterPresenter
{
    
    public bool fPlot, fBehind;
    public bool fFilterAssigned;
    public int FreqLineWidth;
    public ColorCtrl colorCtrl;

    protected bool fHasNextChannel;
    protected Color color;

    public Color GetFreqColor() {
        ColorCtrl colorCtrl = this.colorCtrl;     // prevents multithread trouble
        if (colorCtrl != null) {   
            return colorCtrl.GetColor();
        }
        else {
            return color;
        }
    }

    public void AssignColorCtrl(ColorCtrl colorCtrlIn) {
        colorCtrl = colorCtrlIn;
    }

    public bool HasNextChannel()
    {
        return fHasNextChannel;
    }

    /// <summary>
    /// Starts unplotted, with no filter assigned, width 3 and dark blue, which GetFreqColor uses
    /// until a ColorCtrl is assigned.
    /// </summary>
    protected AbstractFilterPresenter() {
        fFilterAssigned = false;
        fPlot = false;
        fBehind = false;
        fHasNextChannel = false;
        FreqLineWidth = 3;
        color = Color.DarkBlue;
        colorCtrl = null;
    }

}

}
