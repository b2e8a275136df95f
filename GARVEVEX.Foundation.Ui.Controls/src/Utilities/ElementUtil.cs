/*
 * Searches a visual tree by reflection for elements of type T. An optional text keeps only those
 * held in a field of the root whose name contains it. Each element is descended through Children,
 * else TemplatedItems, else a single Content view, with ViewCells unwrapped to their View. One
 * list is shared through the recursion.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.Utilities
{
    public static class ElementUtil
    {
        public static List<T> FindVisualChildren<T>(VisualElement parentElement, string containsStringName = null)
        {
            // The root is passed twice: once as the element whose fields are matched by name, once
            // as the first place searched.
            return FindVisualChildren<T>(parentElement, parentElement, containsStringName);
        }

        private static List<T> FindVisualChildren<T>(VisualElement parentElement, VisualElement whereSearch,
            string containsStringName = null, List<T> result = null)
        {
            if (result == null)
                result = new List<T>();

            try
            {
                var props = whereSearch.GetType().GetRuntimeProperties();
                // Properties are found by name at run time, so any type exposing Children,
                // TemplatedItems or Content is searched.
                var contentPropertyInfo = props.FirstOrDefault(w => w.Name == "Content");
                var childreenPropertyInfo = props.FirstOrDefault(w => w.Name == "Children");
                var templatedItemsPropertyInfo = props.FirstOrDefault(w => w.Name == "TemplatedItems");
                if (childreenPropertyInfo == null)
                    childreenPropertyInfo = templatedItemsPropertyInfo;

                if (childreenPropertyInfo == null)
                {
                    if (contentPropertyInfo != null)
                    {
                        var childVisual = contentPropertyInfo.GetValue(whereSearch) as VisualElement;
                        if (childVisual != null)
                            FindVisualChildren(parentElement, childVisual, containsStringName, result);
                    }

                    return result;
                }

                var items = childreenPropertyInfo.GetValue(whereSearch) as IEnumerable;
                if (items == null)
                    return result;

                foreach (var w in items)
                {
                    var cw = w;
                    if (cw is ViewCell)
                    {
                        cw = ((ViewCell) cw).View;
                    }

                    if (cw is VisualElement)
                    {
                        // Descendants are added before the element itself, and every match is
                        // inserted at the front, so an element precedes its descendants and later
                        // siblings precede earlier ones. E.g. children A (containing a1) then B
                        // give [B, A, a1].
                        FindVisualChildren(parentElement, cw as VisualElement, containsStringName, result);
                    }

                    if (cw is T)
                    {
                        if (!string.IsNullOrEmpty(containsStringName))
                        {
                            var ok = false;
                            // Field names are matched case-insensitively, and the field must hold
                            // this exact instance; the root's fields are read again for each
                            // candidate.
                            var fields = parentElement.GetType().GetRuntimeFields()
                                .Where(w_ => w_.Name.ToLower().Contains(containsStringName.ToLower())).ToList();
                            foreach (var field in fields)
                            {
                                var fieldInstance = field.GetValue(parentElement);
                                if (fieldInstance is T && fieldInstance == cw)
                                {
                                    ok = true;
                                    break;
                                }
                            }

                            if (!ok)
                                continue;
                        }

                        result.Insert(0, (T) cw);
                    }
                }

                return result;
            }
            catch
            {
                // An exception ends the search at this level and returns what was found so far.
                return result;
            }
        }
    }
}
