using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace GarlaDor.Dialog.UIControls
{
    internal class Sorting
    {
        #region Construction

        public Sorting()
        {
        }
        #endregion Construction

        #region Classes

        /// <summary>
        /// Sorter for string comparisons (eg. used for listviews).
        /// Acts a bit like Microsoft Visual Studio IDE (capital letters come BEFORE the same letter in small case).
        /// </summary>
        public class TeklaSort : IComparer, IComparable<string>
        {
            /// <summary>
            /// Compares a string with the string acting like in GarlaDor (capital letters come BEFORE the same letter in small case).
            /// </summary>
            /// <param name="x">First string to compare (to Y)</param>
            /// <param name="y">Second string to compare (to X)</param>
            public static int CompareLikeTekla(string x, string y)
            {
                // Only the first differing character decides case order: "Ab" sorts before "ab",
                // but "aB" after "ab". Null x or y is not handled and throws here.
                var x1 = x.ToCharArray();
                var y1 = y.ToCharArray();
                int len = Math.Min(x1.Length, y1.Length);
                for (int i = 0; i < len; i++)
                {
                    // A pair like 'A' and 'b' differs in letter, not only in case, so the
                    // culture comparer decides; upper-before-lower applies only to the same letter.
                    if (x1[i] != y1[i])
                    {
                        if (Char.IsUpper(x1[i]) && Char.IsLower(y1[i]) && Char.ToLower(x1[i]) == Char.ToLower(y1[i]))
                            return -1;

                        if (Char.IsUpper(y1[i]) && Char.IsLower(x1[i]) && Char.ToLower(x1[i]) == Char.ToLower(y1[i]))
                            return 1;

                        // Neither character is an upper/lower pair, so the culture comparer
                        // decides for the whole strings.
                        return new Comparer(System.Threading.Thread.CurrentThread.CurrentCulture).Compare(x, y);
                    }
                }
                // Equal over the shorter length: the culture comparer decides, so a prefix such as
                // "ab" normally sorts before "abc".
                return new Comparer(System.Threading.Thread.CurrentThread.CurrentCulture).Compare(x, y);
            }

            /// <summary>
            /// IComparable.CompareTo
            /// </summary>
            /// <param name="value">The object to compare with (this)</param>
            /// <returns>Returns a signed number indicating the relative values of this instance and value.</returns>
            public int CompareTo(string value)
            {
                // Passes the sorter itself as x, which is not a string, so the case rule is
                // skipped and the culture comparer gets a TeklaSort object.
                return Compare(this, value);
            }

            /// <summary>
            /// IComparer.Compare
            /// </summary>
            /// <param name="x">First object to compare (to Y) </param>
            /// <param name="y">Second object to compare (to X)</param>
            /// <returns>Returns a value indicating the relative order of the objects being compared.</returns>
            public int Compare(object x, object y)
            {
                // The case rule applies only when both values are strings; any other type goes
                // straight to the culture comparer. Null x or y throws on GetType.
                if (x.GetType().Name.ToLower() == "string" && y.GetType().Name.ToLower() == "string")
                {
                    var x1 = ((string)x).ToCharArray();
                    var y1 = ((string)y).ToCharArray();
                    int len = Math.Min(x1.Length, y1.Length);
                    for (int i = 0; i < len; i++)
                    {
                        if (x1[i] != y1[i])
                        {
                            if (Char.IsUpper(x1[i]) && Char.IsLower(y1[i]) && Char.ToLower(x1[i]) == Char.ToLower(y1[i]))
                                return -1;

                            if (Char.IsUpper(y1[i]) && Char.IsLower(x1[i]) && Char.ToLower(x1[i]) == Char.ToLower(y1[i]))
                                return 1;

                            // As in CompareLikeTekla, any other pair leaves the order to the
                            // culture comparer.
                            break;
                        }
                    }
                }

                return new Comparer(System.Threading.Thread.CurrentThread.CurrentCulture).Compare(x, y);
            }
        }


        /// <summary>
        /// Sorter for TreeNode objects for comparing names or node Tags (eg. used for treeview).
        /// It will sort numbers correctly too.
        /// </summary>
        internal class TeklaTreeNodeSorter : IComparer
        {
            /// <summary>
            /// IComparer.Compare
            /// </summary>
            /// <param name="x">First object to compare (to Y) </param>
            /// <param name="y">Second object to compare (to X)</param>
            /// <returns>Returns a value indicating the relative order of the objects being compared.</returns>
            public int Compare(object x, object y)
            {
                // Non-TreeNode arguments become null and the Tag access below throws.
                TreeNode tx = x as TreeNode;
                TreeNode ty = y as TreeNode;

                double valuex = 0;
                double valuey = 0;

                // Compare the node Tags if they are set and of same type
                if (tx.Tag != null && ty.Tag != null && tx.Tag.GetType() == typeof(double) && ty.Tag.GetType() == typeof(double))
                {
                    valuex = (double)tx.Tag;
                    valuey = (double)ty.Tag;

                    return valuex.CompareTo(valuey);
                }
                else
                    // Compare the names
                {
                    // Invariant culture so "2.5" parses the same on every locale. Both texts must
                    // parse, else the texts are compared as strings, so numbers sort as "2" before
                    // "10" only when both nodes are numeric.
                    if (double.TryParse(tx.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out valuex)
                        && double.TryParse(ty.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out valuey))
                    {
                        return valuex.CompareTo(valuey);
                    }
                    else
                        return string.Compare(tx.Text, ty.Text);
                }
            }
        }

        #endregion Classes
    }
}
