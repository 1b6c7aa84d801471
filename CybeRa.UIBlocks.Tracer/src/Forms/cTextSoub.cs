using System;
using System.Collections.Generic;
using System.IO;
using SOLRITOR.Communication.Interfaces;
using System.Diagnostics;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Collections;

namespace CybeRa.UIBlocks.Tracer.Forms
{
    //textovy soubor - ukládání eventů, groupů, levelů, tasku....
    public class cTextSoub
    {
        //propojené tabulky
        public static sTextSoub[] aTask = new sTextSoub[64];
        /// <summary>
        /// The tables are static, so every loaded file writes into the same shared tables. Entries
        /// that are not overwritten keep their earlier values.
        /// </summary>
        public static sTextSoub[] aSource = new sTextSoub[32];
        public static sTextSoub[] aLevel = new sTextSoub[8];
        /// <summary>
        /// Indexed by [source number, event number], matching how cZaznamUpr looks events up.
        /// </summary>
        public static sTextSoub[,] aEvent = new sTextSoub[32, 256];

        public int errorLineId;
        public string errorLineText;
        public ArrayList aEventPom = new ArrayList();

        private string filePath = "";
        public string FilePath { get { return filePath; } }

        public cTextSoub()
        {

        }

        //Nacte soubor pro Event a vytvorrelacni tabulky plnici se z tohoto souboru 
        public bool Load(string textSoub)
        {           
   
            try
            {
                StreamReader textSoubReader = new StreamReader(textSoub);
                filePath = textSoub;
                // The reader is never disposed here, so the file stays open until finalization.
                return Load(textSoubReader);
                   
            }
            catch (Exception e)
            {
                // Any open error, including a missing file, returns false and leaves errorLineId
                // unset.
                return false;
            }
           
        }

        //Nacte soubor se vstupnimi parametry pro Event (Trace) (soubor.txt)  a vytvorrelacni tabulky plnici se z tohoto souboru 
        public bool Load(StreamReader textSoubReader)
        {

            errorLineId = -1;
            errorLineText = "";
            
            int index = -1;     //nastaveni indexu pro chybu v souboru
            string fradek = null;     //radek textoveho souboru

            try
            {
                while ((fradek = textSoubReader.ReadLine()) != null)  //nacteni 1. radku souboru*/
                {
                    index++;
                    fradek = fradek.Trim();
                    // Only lines that start with "#define" and contain "DBG_" are parsed;
                    // everything else is skipped. The ending error index therefore counts every
                    // line read.
                    if (fradek.Length > 7 && fradek.Substring(0, 7) == "#define" && fradek.Contains("DBG_"))   // prazdne radky, komentare a #define musi na ne!o poc. /
                    {
                        UlozDoTabulek(fradek);
                    }
                }

            }
            catch (Exception e)
            {
                // The index is zero-based, counting all lines including those that were skipped.
                errorLineId = index;
                errorLineText = fradek;
                return false;

            }
            //ulozeni propojovani group+event
            UlozDoTabulkyEvent(aEventPom);

            //doplneni barev do zaznamu v tabulkach
            DoplnBarvy(aSource);
            DoplnBarvy(aLevel);
            // Colours are assigned by array position, not by the defined number.
            DoplnBarvy(aTask);

            return true;
        }


        public sTextSoub UlozDoTabulek(string fradek)
        {
            // Strips the "#define" prefix.
            fradek = fradek.Remove(0, 7).Trim();  // Berou se prvních sedm char. pryč
            fradek = fradek.Replace('\t', ' ');  //nahrada tabu mezerou - pro poradek v zapisu

            // The first space separates the macro name from its value. Everything below assumes
            // that space exists.
            int posEZ = fradek.IndexOf(' ');     //pozice na seba bezprostredne navazujici mezery
            int posEndID = fradek.IndexOf('+');  //pozice +
            int posEndZ = fradek.IndexOf(',');   //pozice ,

            int posKom = fradek.IndexOf('/');   //pozice prvniho klic. znaku oddelujiciho text na "//"
            if (posKom == -1)                    //pokud neexistuje, tak bude pos = delka radku
            {
                posKom = fradek.Length;
            }

            string s2 = "";
            ArrayList key = new ArrayList();

            sTextSoub fTable;
            fTable = new sTextSoub();

            // With no comma and no plus before the comment, the line is a plain task, group or
            // level definition, for example "DBG_TSK_X 3" or "DBG_TSK_X (3 < ...)".
            if ((posEndZ == -1 && posEndID == -1) || posEndZ > posKom || posEndID > posKom)   //EVENT = 0
            {
                //cast za "//" bude popis pak bude pos = delka radky pro dalsi nacitani hodnot, pokud to soubor obsahuje
                if (posKom != -1 && posKom < fradek.Length)
                {
                    // The description keeps its leading "//" characters.
                    fTable.popis = fradek.Substring(posKom);
                    fradek = fradek.Remove(posKom);
                }
                else
                {
                    fTable.popis = "";
                }

                s2 = fradek.Substring(posEZ).Trim();

                if (s2[0] == '(')   // muze byt i zapsano (n < TASK + 1), kde n je cislo tasku, takze se ignoruje to za levou zavorkou
                {
                    s2 = s2.Substring(1);
                    // With "(3 < X)", the text after "(" up to "<" gives 3.
                    fTable.cislo = Convert.ToInt32(s2.Remove(s2.IndexOf('<')));
                }
                else
                {
                    fTable.cislo = Convert.ToInt32(s2);
                }

                fradek = fradek.Remove(posEZ);
                fTable.nazev = fradek.Trim();

                // The first seven characters of the name choose the table. Names shorter than
                // seven characters throw, and any other prefix is parsed but not stored.
                switch (fradek.ToString().Substring(0, 7))
                {
                    case "DBG_LEV":
                        {
                            fTable.klic = "LEVEL";
                            // The value indexes the table directly, so values outside 0..7 for
                            // levels, 0..31 for groups and 0..63 for tasks throw.
                            aLevel[fTable.cislo] = fTable;
                        }
                        break;

                    case "DBG_GRP":
                        {
                            fTable.klic = "GROUP";
                            aSource[fTable.cislo] = fTable;
                        }
                        break;

                    case "DBG_TSK":
                        {
                            fTable.klic = "TASK";
                            aTask[fTable.cislo] = fTable;
                        }
                        break;

                    default:
                        break;
                }
                key.Reverse();
            }
            // kaskadovy podminkovy vyraz je pro vice moznosti formatu zapisu v souboru
            else if (posEndZ != -1 && posEndID != -1)        //GROUP!E
            {
                fTable.klic = "EVENT";
                if (posKom != -1 && posKom < fradek.Length)
                {
                    fTable.popis = fradek.Substring(posKom);
                    fradek = fradek.Remove(posKom);
                }
                else
                {
                    key.Add("");
                }

                // Parsed from the end backwards, so removing the later parts does not shift the
                // earlier positions, which are counted from the start.
                fTable.cislo = Convert.ToInt32(fradek.Substring(posEndZ + 1).Trim()); // za ","
                fTable.nazev = fradek.Substring(0, posEZ).Trim();
                fradek = fradek.Remove(posEndZ);
                fTable.nazLevel = fradek.Substring(posEndID + 1).Trim(); // za "+"
                fradek = fradek.Remove(posEndID);
                fTable.nazSource = fradek.Substring(posEZ).Trim();
                // Events are stored later by UlozDoTabulkyEvent, once all groups are known.
                aEventPom.Add(fTable);

            }
            return fTable;
        }


        public void UlozDoTabulkyEvent(ArrayList fEventPom) // uyakladani event
        {
            foreach (sTextSoub eventPom in fEventPom)
            {
                foreach (sTextSoub sourcePom in aSource)
                {
                    // Default entries have a null nazev and are skipped. The first group whose
                    // name matches wins.
                    if (sourcePom.nazev != null && String.Compare(eventPom.nazSource.Trim(), sourcePom.nazev.Trim()) == 0)
                    {
                        // Event numbers above 255 throw here.
                        aEvent[sourcePom.cislo, eventPom.cislo] = eventPom;
                        break;
                    }

                }
            }

        }


        //prideleni barvy najnadruzenEj uz. trite 
        public void DoplnBarvy(sTextSoub[] fa)   //fa rolle TextSoub
        {
            //pole, nastaveni barvy pro oddeleni : Custom Painting v listboxu
            string[] colors3 = { "Red", "Blue", "Orange", "Yellow", "Green", "Azure", "Lime" };
            int ia = 0;

            for (int i = 0; i < fa.Length; i++)
            {

                // Entries past the seventh all get the last colour, Lime; empty entries get a
                // colour as well.
                fa[i].barva = colors3[ia];
                if (ia < colors3.Length - 1)
                {
                    ia++;
                }
            }
        }
        //pro kontrolu
        public static void VypisTabulky()  // vypis hodnot v TextSoub do pomocneho souboru pro kontrolu
        {
            // Written relative to the current working directory.
            StreamWriter w = new StreamWriter("ID_vytvorene.txt");

            w.WriteLine("TASK : ");
            for (int i = 0; i < aTask.Length; i++)
            {
                if (aTask[i].nazev != null)
                {
                    w.WriteLine(i + " " + aTask[i].cislo + " " + aTask[i].nazev + " " + aTask[i].popis + " " + aTask[i].barva);
                }
            }

            w.WriteLine("LEVEL :");
            for (int i = 0; i < aLevel.Length; i++)
            {
                if (aLevel[i].nazev != null)
                {
                    w.WriteLine(i + " " + aLevel[i].cislo + " " + aLevel[i].nazev + " " + aLevel[i].popis + " " + aLevel[i].barva);
                }
            }

            w.WriteLine("GROUP :");
            for (int i = 0; i < aSource.Length; i++)
            {
                if (aSource[i].nazev != null)
                {
                    w.WriteLine(i + " " + aSource[i].cislo + " " + aSource[i].nazev + " " + aSource[i].popis + " " + aSource[i].barva);
                }
            }

            w.WriteLine("EVENT :");
            for (int i = 0; i < aSource.Length; i++)
            {
                for (int j = 0; j < 256; j++)
                {
                    if (aEvent[i, j].nazev != null)
                    {
                        w.WriteLine(i + ", " + j + " " + aEvent[i, j].nazev + " " + aEvent[i, j].popis);
                    }
                }
            }
            w.Close();
        }


        public void NactiDoLB_Source(CheckedListBox cLB)
        {
            cLB.Items.Clear();

            for (int i = 0; i < aSource.Length; i++)  // z aSource jsou stahovany nazvy modulu
            {
                // Every slot is listed, including undefined ones, so item i always has the prefix
                // "i: ", which VytvorMasku parses.
                cLB.Items.Add(i + ": " + aSource[i].nazev);
            }
        }

    }

    //struktura pro vytvareni tasku, levelu a groupu
    public struct sTextSoub
    {
        public string nazev;
        public int cislo;
        public string popis;
        public string klic;
        public string barva;
        
        public string nazSource; //uloziste pomocnych parametru u EVENTU
        public string nazLevel;
    }

    //pro eventy v grafu
    public struct sEvent
    {
        public int isrc;
        public int ievnt;
        public string nazev;
    }



}
