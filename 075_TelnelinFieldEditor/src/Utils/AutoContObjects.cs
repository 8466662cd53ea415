/*
 * Holds intermediate drawing objects in a jagged array with one row per step. A caller sizes it
 * through TotalSteps and fills rows through the indexer. Refresh keeps the objects in viewport
 * coordinates and Draw paints them. Null rows and null entries are skipped in both loops. Clear
 * drops everything, after which TotalSteps reads 0.
 */
using System.Drawing;

namespace Telnelin.FieldEditor.Utils
{
    public class AutoContObjects
    {
        private IntermedObject[][] m_intermedObjects;
        public IntermedObject[][] IntermedObjects { get { return m_intermedObjects; } }
        public int TotalSteps
        {
            get
            {
                if (m_intermedObjects == null)
                    return 0;
                return m_intermedObjects.Length;
            }
            // Setting replaces the whole array with that many null rows, discarding earlier
            // contents; a negative value throws OverflowException.
            set { m_intermedObjects = new IntermedObject[value][]; }
        }

        /// <summary>
        /// Out-of-range indexes read as null and writes to them are ignored, so TotalSteps must be
        /// set before rows are stored.
        /// </summary>
        public IntermedObject[] this[int index]
        {
            get
            {
                if (index >= 0 && index < TotalSteps)
                    return m_intermedObjects[index];
                else return null;
            }
            set
            {
                if (index >= 0 && index < TotalSteps)
                    m_intermedObjects[index] = value;
            }
        }

        public void Clear()
        {
            m_intermedObjects = null;
        }

        public void Draw(Graphics g, ColorTableBase colorTable)
        {
            if (m_intermedObjects == null)
                return;
            // GetColor without a default is used here, so a missing key draws with Color.Empty.
            Pen myPen = new Pen(colorTable.GetColor("AutoContEnvScan"), 1.0f);
            for (int i = 0; i < m_intermedObjects.Length; i++)
            {
                if (m_intermedObjects[i] != null)
                {
                    // Rows 0 and 1 draw in the AutoContEnvScan color. From row 2 on, the pen keeps
                    // the AutoContIntermedObjects color because it is never switched back. If row
                    // 2 is null the switch is skipped, and later rows keep the first color.
                    if (i == 2)
                        myPen.Color = colorTable.GetColor("AutoContIntermedObjects");
                    foreach (IntermedObject ev in m_intermedObjects[i])
                    {
                        if (ev != null)
                            ev.Draw(g, myPen);
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes the viewport points of every stored object, so the next Draw follows the
        /// current transform.
        /// </summary>
        public void Refresh(ITransformVP transformVP)
        {
            if (m_intermedObjects == null)
                return;

            for (int i = 0; i < m_intermedObjects.Length; i++)
            {
                if (m_intermedObjects[i] != null)
                {
                    for(int j = 0; j < m_intermedObjects[i].Length; j++)
                    {
                        if(m_intermedObjects[i][j] != null)
                            m_intermedObjects[i][j].Refresh(transformVP);
                    }
                }
            }
        }
    }
}
