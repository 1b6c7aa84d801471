using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CybeRa.UIBlocks.Tracer.Forms
{
    // trida pro zmenu casovace a zobrazovani doby stihani
    public static class cCetnostVykresleni
    {
        /// <summary>
        /// Counts elapsed time since rows were last written, incremented outside this class; 200 is
        /// the threshold.
        /// </summary>
        public static int prodleva = 0;
        private static bool vlozitProdlRadek = true;

        public static void TimerStart(Timer fTimer)
        {
            fTimer.Enabled = true;
        }

        public static void TimerStop(Timer fTimer)
        {
            fTimer.Enabled = false;
        }

        public static bool Stiham(ListBox fLB)
        {
            // Above the threshold the counter resets and the caller may redraw; the next lag
            // period will again insert one placeholder.
            if (prodleva > 200)
            {
                prodleva = 0;
                vlozitProdlRadek = true;
                return true;
            }
            if (vlozitProdlRadek)
            {
                // Only one placeholder is inserted per lag period, at the top of the list.
                fLB.Items.Insert(0, new cZaznamUpr());       //jiz se nestihlo : vlozeni pomocneho radku       
                vlozitProdlRadek = false;                  // na konec se prida pomocny radek uvedeny ve tride cZaznamUpr 
            }
            return false;
        }
    }
}
