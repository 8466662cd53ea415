namespace Alrotra.MC6040
{
  using System.Collections.Generic;

  /// <summary>
  /// EventList for internal data storing.
  /// </summary>
  /// <typeparam name="T">The value type.</typeparam>
  public class EventList<T> : Dictionary<int, T>
  {
    #region instance variables

    /// <summary>
    /// -1 means no entry has been added yet.
    /// </summary>
    private int m_CurrentCount = -1;

    #endregion

    #region events

    /// <summary>
    /// Fired when all event entries are received;
    /// </summary>
    public event EventReceivedHandler EventReceived;

    /// <summary>
    /// Fires the event received event.
    /// </summary>
    public void FireEventReceived()
    {
      var event_ = this.EventReceived;
      if (event_ != null)
        event_(this);
    }

    #endregion

    #region Dictionary<TKey, TValue> Members

    /// <summary>
    /// Adds the specified key.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="value">The value.</param>
    public new void Add(int key, T value)
    {
      // Comparing Count before and after tells whether a new key was added or an existing key was
      // overwritten.
      var oldCount = this.Count;
      base.Add(key, value);

      CheckCount(oldCount);
    }

    /// <summary>
    /// Gets or sets the <typeparamref name="T">value</typeparamref> at the specified <paramref name="key"/>.
    /// </summary>
    /// <value></value>
    public new T this[int key]
    {
      get { return base[key]; }
      set
      {
        var oldCount = this.Count;
        base[key] = value;
        CheckCount(oldCount);
      }
    }


    private void CheckCount(int oldCount)
    {
      // An existing key was written again: the counter advances but never past Count.
      if (oldCount == this.Count) //Fix Bug, if there are twice entries, insert it only once
      {
        if (this.m_CurrentCount < this.Count)
          this.m_CurrentCount++;
      }
      else
      {
        // A new key restarts the count, and only this path fires EventReceived.
        this.m_CurrentCount = 0;
        this.FireEventReceived(); //Fire only when a new value was added
      }
    }

    /// <summary>
    /// Determines whether [is complete].
    /// </summary>
    /// <returns></returns>
    public bool IsComplete()
    {
      // True once, after the last new key, as many repeated writes have been counted as there are
      // entries.
      return this.m_CurrentCount == this.Count;
    }
    
    #endregion
  }
}
