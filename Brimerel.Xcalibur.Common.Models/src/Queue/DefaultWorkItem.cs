/*
 * Adds nothing to WorkItemBase, so WorkItemType stays null.
 */
namespace Brimerel.Xcalibur.Common.Models.Queue
{
    public class DefaultWorkItem : WorkItemBase
    {
        public DefaultWorkItem()
        {
            
        }
    }
}
