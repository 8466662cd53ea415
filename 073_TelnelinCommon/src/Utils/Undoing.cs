using System.Collections.Generic;
using Telnelin.Common.Collection;

namespace Telnelin.Common.Utils
{
    /// <summary>
    /// What listeners see of an undo history.
    /// </summary>
    public interface IUndoing
    {
        bool CanUndo();
        bool CanRedo();
        bool InProgress();
        int Count();
        void Begin();
        void End();
        void Reset();
    }

    /// <summary>
    /// Undo history of states. Do records a new state after the current one (dropping the states
    /// that could be redone); Undo steps back and returns the state to restore, Redo steps
    /// forward. The oldest states are dropped beyond the capacity. Begin/End bracket the
    /// restoring of a state so that the Do it triggers can be recognized through InProgress.
    /// </summary>
    public class Undoing<T> : IUndoing where T : IIdentifyable
    {
        private readonly int m_Capacity;
        private readonly List<T> m_States = new List<T>();
        private int m_Current = -1;
        private int m_InProgress;

        public Undoing(int capacity)
        {
            m_Capacity = capacity < 2 ? 2 : capacity;
        }

        public void Do(T state)
        {
            if (m_Current < m_States.Count - 1)
                m_States.RemoveRange(m_Current + 1, m_States.Count - m_Current - 1);

            m_States.Add(state);
            if (m_States.Count > m_Capacity)
                m_States.RemoveAt(0);
            m_Current = m_States.Count - 1;
        }

        public bool CanUndo()
        {
            return m_Current > 0;
        }

        public bool CanRedo()
        {
            return m_Current >= 0 && m_Current < m_States.Count - 1;
        }

        /// <summary>
        /// The state before the current one; default(T) when there is none.
        /// </summary>
        public T Undo()
        {
            if (!CanUndo())
                return default(T);
            return m_States[--m_Current];
        }

        public T Redo()
        {
            if (!CanRedo())
                return default(T);
            return m_States[++m_Current];
        }

        public void Begin()
        {
            m_InProgress++;
        }

        public void End()
        {
            if (m_InProgress > 0)
                m_InProgress--;
        }

        public bool InProgress()
        {
            return m_InProgress > 0;
        }

        public int Count()
        {
            return m_States.Count;
        }

        public void Reset()
        {
            m_States.Clear();
            m_Current = -1;
        }
    }
}
