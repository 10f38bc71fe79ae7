/*
 * Menu command that opens the room form when executed. It loads its icon from an embedded manifest
 * resource when constructed and exposes a fixed ID and an editable caption to the host menu.
 */
using System;
using System.Drawing;
using evveVio.Base;


namespace evmeTor
{
    public class oXRecepcijaSobi : IMenuCommand
    {
        private Image m_Icon;
        string text = String.Empty;
         #region IMenuCommand Members

        public oXRecepcijaSobi()
        {
            // The name must exactly match the embedded resource's manifest name, including the
            // namespace prefix and spaces. The lookup runs once per instance.
            m_Icon = ResourceHelper.GetManifestResourceImage(this.GetType(), "evmeTor.Azzuriranje na sobi.ico");
        }

        public string ID
        {
            get
            {
                return "pr12p01";
            }
        }

        public string STR_ID
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        /// <summary>
        /// Each call creates a new frmSobi, so repeated executions open separate form instances.
        /// </summary>
        public void Execude()
        {
            frmSobi pidn = new frmSobi();
            pidn.frmSobiShow();
        }

        public Image Icon
        {
            get
            {
                return m_Icon;
            }
        }

        /// <summary>
        /// Starts as an empty string until the host assigns a caption.
        /// </summary>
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
