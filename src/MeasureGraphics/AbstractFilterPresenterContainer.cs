/*
 * Base for filter presenter containers; the default returns no presenters.
 */
namespace ELREVIK.MeasureGraphics {
internal abstract class AbstractFilterPresenterContainer
{
    virtual public AbstractFilterPresenter[] GetPresenters()
    {
        return null;
    }
}

}
