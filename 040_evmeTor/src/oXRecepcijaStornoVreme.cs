/*
 * Menu command that opens the form for editing the storno time. The constructor loads its icon
 * from an embedded resource once, and ID returns a fixed identifier. Execude builds a new
 * frmTaksaIStornoVreme and calls frmtaksaIStornoShow on every invocation. Text is a plain settable
 * caption that starts empty.
 */
using System;

using evveVio.Base;

namespace evmeTor
{
    public class oXRecepcijaStornoVreme : IMenuCommand
    {
        private System.Drawing.Image m_Icon = null;
        private string text = String.Empty;

        /// <summary>
        /// The icon is looked up through this type with the exact resource name, spaces included,
        /// so that name must match the embedded file.
        /// </summary>
        public oXRecepcijaStornoVreme()
        {
            // get icon
            m_Icon = evveVio.Base.ResourceHelper.GetManifestResourceImage(this.GetType(), "evmeTor.storno vreme za  rezervacija.ico");
        }

        #region IMenuCommand Members

        public string ID
        {
            get
            {
                return "pr12p06";
            }
        }

        public string STR_ID
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public void Execude()
        {
            // A fresh form instance is created on each call, so nothing from an earlier run is
            // reused here.
            frmTaksaIStornoVreme f = new frmTaksaIStornoVreme();
            f.frmtaksaIStornoShow();
        }

        public System.Drawing.Image Icon
        {
            get
            {
                return m_Icon;
            }
        }

        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }

        #endregion
    }
}
