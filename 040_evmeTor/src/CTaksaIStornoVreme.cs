/*
 * Plain holder for a tax amount (Taksa, float) and a storno time (StornoVreme, int), both starting
 * at 0. It is exposed through ITaksaIStornoVreme so callers can depend on the interface and not
 * the class.
 */
using System;

namespace evmeTor
{
    public interface ITaksaIStornoVreme
    {
        float Taksa
        {
            get;
            set;
        }

        int  StornoVreme
        {
            get;
            set;
        }
    }


    public class CTaksaIStornoVreme : ITaksaIStornoVreme , IDisposable
    {
        private float m_Taksa = 0;
        private int m_StornoVreme = 0;
        
        public CTaksaIStornoVreme()
        {

        }

        #region ITaksaIStornoVreme Members

        public float Taksa
        {
            get { return m_Taksa; }
            set { m_Taksa = value; }
        }

        public int StornoVreme
        {
            get { return m_StornoVreme; }
            set { m_StornoVreme = value; }
        }

        

        #endregion

        #region IDisposable Members


        /// <summary>
        /// Dispose does nothing, because the class holds no resources, so wrapping it in using has
        /// no effect.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
