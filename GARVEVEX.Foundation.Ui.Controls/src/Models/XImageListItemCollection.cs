/*
 * An observable collection of list items whose Add drops nulls and whose AddIfEnabled also drops
 * disabled items.
 */
using GARVEVEX.Foundation.Core.Collections;

namespace GARVEVEX.Foundation.Ui.Controls.Models
{
    public class XImageListItemCollection : CustomObservableCollection<XImageListItem>
    {
        public void Add(XImageListItem item)
        {
            if (item != null)
                base.Add(item);
        }

        public void AddIfEnabled(XImageListItem item)
        {
            if (item != null && item.ItemEnabled)
                base.Add(item);
        }
    }
}
