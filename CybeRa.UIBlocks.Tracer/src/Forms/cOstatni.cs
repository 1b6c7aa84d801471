/*
 * Helpers for the list-box views. One turns the checked sources into a hex bit mask; the others
 * pad column values into fixed-width text rows so that the header and each record line up.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Collections;

namespace CybeRa.UIBlocks.Tracer.Forms
{
    public static class cOstatni
    {
        public static string VytvorMasku(CheckedListBox cLB)
        {
            char[] pouzite = new char[32];
            string maska = "";

            // naplneni pomocneho pole nulami
            for (int i = 0; i < pouzite.Length; i++)
            {
                pouzite[i] = '0';
            }

            //naplneni pomocneho pole "1" na pozicich polozek
            for (int j = 0; j < pouzite.Length; j++)
            {
                // Each item's text must start with its bit number before ':' (as "5: name"). That
                // number, not the item's position, picks the bit, and it must be 0 to 31. The box
                // needs at least 32 items.
                int idp = cLB.Items[j].ToString().IndexOf(':');
                int cis = Convert.ToInt16(cLB.Items[j].ToString().Substring(0, idp));
                if (cLB.GetItemChecked(j))
                {
                    pouzite[cis] = '1';
                }
                else
                {
                    pouzite[cis] = '0';
                }
            }

            //prevod pole na retezec - v opacnem poradi, protoze se jedna o reprezentaci dvojkove soustavy

            for (int i = pouzite.Length - 1; i >= 0; i--)
            {
                // Example: with items 0 and 3 checked, the string ends in 1001 and the result is
                // 00000009.
                maska = maska + pouzite[i];
            }

            //prevod celeho datoveho typu z dvojkove na hexadecimalni soustavu          
            return string.Format("{0:X8}", Convert.ToUInt32(maska, 2));
        }


        public static string ZobrazZahlavi()
        {
            ArrayList t = new ArrayList();

            t.Add("Row");
            t.Add("Time");
            t.Add("Over");
            t.Add("Task");
            t.Add("Source");
            t.Add("Level");
            t.Add("Event");
            t.Add("Data");
            
            return cOstatni.NastavTabel(t);
        }

        //Trida pro setreni jendotlivych stringu v listboxu
        public static string NastavTabel(ArrayList AL)
        {
            // Widths follow the order Row, Time, Over, Task, Source, Level, Event, Data. PadRight
            // never shortens a value, so a longer value pushes later columns right, and a ninth
            // item runs past the array.
            int[] sloupecStr = { 7, 15, 3, 20, 20, 20, 30, 50 };
             
            int i = 0;
            string radejen = "";

            foreach (string x in AL)
            {
                if (x == null)
                {
                    radejen = radejen + " ".PadRight(sloupecStr[i]) + " ";
                }
                else
                {
                    radejen = radejen + x.PadRight(sloupecStr[i]) + " ";
                }
                i = i + 1;

            }

             return radejen;
        }
    }
}
