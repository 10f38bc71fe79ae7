/*
 * Writes a command file that holds only a line break, then starts fiscal32.exe on it.
 * NewStreamWriter must be called before PromenaNaDatum, which uses sw without opening it.
 * PromenaNaDatum closes the writer, so each further run needs a new NewStreamWriter call.
 */
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace evveVio.Fiskalizacija
{
    public class CPromenaNaDatum
    {
        #region ConstructorDestructor
        string m_tipFiskalenPrinter;
        string m_pathFiskalenPrinter;
        public CPromenaNaDatum(string tipFiskalenPrinter,string pathFiskalenPrinter)
        {
            m_tipFiskalenPrinter = tipFiskalenPrinter;
            m_pathFiskalenPrinter = pathFiskalenPrinter;
            filePath = m_pathFiskalenPrinter;
        }
        #endregion
        StreamWriter sw;
        BinaryWriter bw;
        int m_Sequenca = 33;
        string filePath = "";
        public void NewStreamWriter(string fiscalFile)
        {   
                sw = new StreamWriter(filePath + fiscalFile, false, Encoding.UTF8);
                bw = new BinaryWriter(sw.BaseStream);
        }

        public void PromenaNaDatum()
        {
            string promenidatum = "";
            
            // An empty string still produces the line terminator.
            sw.WriteLine(promenidatum);
            sw.Flush();
            sw.Close();
            Process prog = new Process();
            prog.StartInfo.FileName = filePath + "\\fiscal32.exe";
            prog.StartInfo.Arguments = "\"" + filePath + "\\pf500.in" + "\"";
            // Started without waiting, so the method returns while the driver may still be
            // running.
            prog.Start();

        }
        /// <summary>
        /// Same wrap as the other classes: 128 becomes 33.
        /// </summary>
        private int Sequenca(int seq)
        {
            seq++;
            if (seq > 127)
            {
                seq = 33;
            }
            return seq;
        }
    }
}
