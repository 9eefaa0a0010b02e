/*
 * The default GetPresenters returns null, so GetPresenterMeas only works once a subclass overrides
 * it to return a populated array.
 */
using ELREVIK.Measure;

namespace ELREVIK.MeasureGraphics
{
    unsafe abstract internal class BasicPresenterContainer
    {
       virtual public BasicMeasurementPresenter[] GetPresenters()
       {
           return null;
       }

       public Measurement* GetPresenterMeas(int index)
       {
           return GetPresenters()[index].measPtr;
       }
    }
}
