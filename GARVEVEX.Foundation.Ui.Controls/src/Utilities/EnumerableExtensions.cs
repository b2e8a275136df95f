/*
 * Finds the zero-based position of the first element equal to obj by walking the enumerator,
 * returning -1 when none matches; e.g. ["a", "b"] and "b" give 1.
 */
using System.Collections;

namespace GARVEVEX.Foundation.Ui.Controls.Utilities
{
    public static class EnumerableExtensions
    {
        public static int IndexOf(this IEnumerable self, object obj)
        {
            var result = -1;
            var enumerator = self.GetEnumerator();
            enumerator.Reset();
            var ctr = 0;
            while (enumerator.MoveNext())
            {
                if (enumerator.Current.Equals(obj))
                {
                    result = ctr;
                    break;
                }

                ctr++;
            }

            return result;
        }
    }
}
