/*
 * Lets a whole list be swapped in with one change notification instead of one per item. It
 * bypasses the per-item events and then raises a single reset that tells bound views to reread
 * everything.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace GarlaDor.Dialog.UIControls
{
  public class CustomObservableCollection<T> : ObservableCollection<T>
  {
    public CustomObservableCollection()
    {
    }

    public CustomObservableCollection(IEnumerable<T> collection)
      : base(collection)
    {
    }

    public CustomObservableCollection(List<T> list)
      : base(list)
    {
    }

    public void Repopulate(IEnumerable<T> collection)
    {
      // Items is the inner list, so clearing and adding here raise no per-item CollectionChanged
      // events. The Count and "Item[]" property changes plus one Reset event are what make
      // bindings refresh afterwards.
      this.Items.Clear();
      foreach (T obj in collection)
        this.Items.Add(obj);
      this.OnPropertyChanged(new PropertyChangedEventArgs("Count"));
      this.OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
      this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }
  }
}
