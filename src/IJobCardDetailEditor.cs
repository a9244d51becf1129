/*
 * ShowDetail loads an editor with a detail object, its card and whether editing is allowed;
 * ReadDetail hands the edited object back.
 */
using BralaTia.Data;

namespace BralaTia
{
    /// <summary>
    /// How the item detail page reads and writes its values. Each jobcard type's
    /// detail screen is hand-built, so the page drives them through this shape.
    /// </summary>
    internal interface IJobCardDetailEditor
    {
        void ShowDetail(object detail, JobCardRecord card, bool editable);
        object ReadDetail();
    }
}
