// Stand-in for the Windows Forms chart library (System.Windows.Forms.DataVisualization), which Mono leaves unimplemented.
using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A list that can also be indexed by the elements' Name.</summary>
    public class NamedCollection<T> : Collection<T>
    {
        private readonly Func<T, string> nameOf;

        internal NamedCollection(Func<T, string> nameOf)
        {
            this.nameOf = nameOf;
        }

        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                    if (nameOf(item) == name)
                        return item;
                throw new ArgumentException("No chart element is named '" + name + "'.", nameof(name));
            }
        }
    }
}
