/*
 * Adds a batch of items with a single Reset notification instead of one per item.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace FENLAZO;

/// <summary>An ObservableCollection that adds many items with one Reset notification.</summary>
public class RangeObservableCollection<T> : ObservableCollection<T>
{
    public void AddRange(IEnumerable<T> items)
    {
        foreach (var item in items)
        {
            // Writing to the protected Items list adds each item without raising any event.
            Items.Add(item);
        }
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Count)));
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Item[]"));
        // Reset tells bound views to reread the whole list. It is raised even when no items were
        // added.
        OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }
}
