/*
 * Wraps one received trace record with the display text needed by the tracer's list box, detail
 * view, HTML log and chart. The constructor numbers the record from a counter shared by all
 * instances, formats its time stamp, and resolves task, source, level and event from the static
 * tables in cTextSoub. Radek, RadekHtml, DataInt and the detail methods read those values. A
 * parameterless instance is a marker row for records that were not shown in time, and only Radek
 * and ZobrazRadekDet test for it.
 */
using System;
using SOLRITOR.Communication.Interfaces;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using CybeRa.UIBlocks.Tracer.Forms;
using System.Collections;
using System.Drawing;

namespace CybeRa.UIBlocks.Tracer.Forms
{
    public delegate void dUniversalCallBack(object _data);

    //vytvorení záznamu dat určených k výpisu včetně pomocných informací pro vykreslení v listboxu
    public class cZaznamUpr
    {
        public cTraceRecord traceRec;  
 
        /// <summary>
        /// Shared by all instances and advanced only by the record constructor.
        /// </summary>
        private static int PocetZaznamu; //aktuální pocet zaznamu
        private bool chBoxChar;          //rezim vypisu str. / hex
        public string pocetZaznamu, casU;
        public sTextSoub taskU, sourceU, levelU, eventU;

        public cZaznamUpr(cTraceRecord fe, bool fbool)
        {
            // The counter runs from 1 up to 1000000: at 999999 it still increments, and the next
            // record resets it to 0.
            if (PocetZaznamu > 999999)
            {
                PocetZaznamu = 0;
            }
            else
            {
                PocetZaznamu++;
            }

            pocetZaznamu = string.Format("{0:D}", PocetZaznamu);

            traceRec = fe;
            // TimeStamp is taken as milliseconds, and multiplying by 10000 gives 100-ns ticks.
            // Example: 3723004 formats as "00 01:02:03:004".
            TimeSpan tsc = new TimeSpan(fe.TimeStamp * 10000);// převod na milisekundy
            casU = string.Format("{0:D2} {1:D2}:{2:D2}:{3:D2}:{4:D3}", tsc.Days, tsc.Hours, tsc.Minutes,
                                   tsc.Seconds, tsc.Milliseconds);

            // Each number indexes a fixed table (64 tasks, 32 sources, 8 levels, 256 events per
            // source). An out-of-range value throws, and an undefined entry gives a default struct
            // with null names.
            taskU = cTextSoub.aTask[Convert.ToInt16(fe.Task)];
            sourceU = cTextSoub.aSource[Convert.ToInt16(fe.Source)];
            levelU = cTextSoub.aLevel[(int)fe.Level];
            eventU = cTextSoub.aEvent[Convert.ToInt16(fe.Source), Convert.ToInt16(fe.Event)];
            chBoxChar = fbool;
        }

        //Pro pozdejsi vlozeni radku v listboxu a napsani hlasky, ze se neco stiha...
        public cZaznamUpr()
        {
            // traceRec stays null here; the ":" name is the marker that Radek and ZobrazRadekDet
            // check for.
            taskU.nazev = ":";    //
        }

        //Pro Bod v grafu
        public double Pocet
        {
            // Returns the shared counter at the time of the call, not this record's pocetZaznamu,
            // so it matches this record only until another one is built.
            get { return PocetZaznamu; }
        }

        public int? DataInt
        {
            get
            {
                //Převod na celočíselné hodnoty
                int? intx;

                // One byte is read as unsigned 0 to 255, and two or four bytes as signed values in
                // the machine's byte order; on little-endian, {01, 02} gives 513. Any other length
                // yields null.
                switch (traceRec.Data.Length)
                {
                    case 1:
                        {
                            intx = traceRec.Data[0];    //8 bitů - 1 byte
                        }
                        break;

                    case 2:
                        {
                            intx = System.BitConverter.ToInt16(traceRec.Data, 0);//16 bitů - 2 byte
                        }
                        break;

                    case 4:
                        {
                            intx = System.BitConverter.ToInt32(traceRec.Data, 0);//32 bitů - 4 byte 
                        }
                        break;

                    default:
                        {
                            intx = null;
                        }
                        break;
                }
               
                return intx;
            }
        }

        public string ZpracujDataHex(byte[] fData)
        {
            string data3 = "";
            // BitConverter gives uppercase byte pairs joined by hyphens, as EF-01-00.
            data3 = System.BitConverter.ToString(fData, 0).ToString();

            return data3;
             
        }


        /// <summary>
        /// The parameter shadows the field of the same name; Radek and RadekHtml pass the field,
        /// and PripravDet passes true.
        /// </summary>
        public string ZpracujData(byte[] fData, bool chBoxChar)
        {
            string data2 = "";
            if (chBoxChar)  //znaky
            {
                int ch;
                foreach (byte data1 in fData)
                {
                    ch = Convert.ToInt16(data1);
                    // Only bytes 33 to 127 are printed, so space and control bytes show as '.';
                    // for example, {41, 20, 0A} gives "A..".
                    if (ch < 33 || ch > 127) //nezobrazituelne znaky 
                    {
                        data2 += '.'.ToString();
                    }
                    else
                    {
                        data2 += Convert.ToChar(data1).ToString(); //str --- zobrazitelne znaky
                    }
                }

            }
            else   //hex
            {
                data2 = System.BitConverter.ToString(fData, 0).ToString();
            }
            return data2;
        }

        public string RadekHtml()
        // Pr.:     1,  11:37:19:515, false, TWR_DEVICE, RPC, PI, PeerI2cCamera1_tx,ef 01 00 09 07 c9 
        {
            // Tab-separated and unpadded, unlike Radek. It has no marker check, so it needs a
            // record built from a trace record.
            string radek1 = pocetZaznamu + "\t" + casU + "\t" + traceRec.Overflow + "\t"
                          + taskU.nazev + "\t" + sourceU.nazev + "\t" + levelU.nazev
                          + "\t" + eventU.nazev + "\t" + ZpracujData(traceRec.Data, chBoxChar);

            return radek1;
        }

        public string Radek()
        // Pr.:     1,  11:37:19:515, false, TWR_DEVICE, RPC, PI, PeerI2cCamera1_tx,ef 01 00 09 07 c9 
        {

            //jedna se o zaznam ulozeny naposled - pri prodleve se nestihlo zobrazit kompletni radek, dopise se nasledujici iterace
            if (taskU.nazev == ":")
            {
               return taskU.nazev;
            }
            
            ArrayList al = new ArrayList();      
                   
            // The order must match ZobrazZahlavi and the eight widths in cOstatni.NastavTabel.
            al.Add(pocetZaznamu);
            al.Add(casU);
            al.Add(traceRec.Overflow.ToString());
            al.Add(taskU.nazev);
            al.Add(sourceU.nazev);
            al.Add(levelU.nazev);
            al.Add(eventU.nazev);
            al.Add(ZpracujData(traceRec.Data, chBoxChar));
        
            return cOstatni.NastavTabel(al);
        }


        public Brush RadekBarva(string typRadku)
        {           
            Color clrName3;

            // typRadku takes the klic names GROUP, TASK or LEVEL; any other value gives Lime. Each
            // call creates a new brush that the caller owns.
            switch (typRadku)
            {
                case "GROUP":
                    {
                        clrName3 = Color.FromName(sourceU.barva);
                    }
                    break;

                case "TASK":
                    {
                        clrName3 = Color.FromName(taskU.barva);
                    }
                    break;

                case "LEVEL":
                    {
                        clrName3 = Color.FromName(levelU.barva);
                    }
                    break;

                default:
                    {
                        clrName3 = Color.FromName("Lime");
                    }
                    break;
            }

            //vykreslení 
            SolidBrush colorBrush1 = new SolidBrush(clrName3);
            return colorBrush1;
            
        }
        



        //Detail radku
        public string ZobrazRadekDet()
        {
            if (taskU.nazev == ":")
            {
                return "Pro tento zaznam neexistují detail hodnoty";
            }
            
            string radekDet = "";
            foreach (string item in PripravDet())
            {
                radekDet = radekDet + item + "\n";
            }
            return radekDet;
        }

        //Detail radku
        public System.Collections.ArrayList PripravDet()
        {

           System.Collections.ArrayList al = new ArrayList();
            al.Add("Puvodni zaznam : " + traceRec.ToString());
            al.Add(" ");
            al.Add("Overflow : " + traceRec.Overflow.ToString());
            al.Add("Task : " + taskU.nazev + " " + taskU.popis);
            al.Add("Source : " + sourceU.nazev + " " + sourceU.popis);
            al.Add("Level : " + levelU.nazev + " " + levelU.popis);
            al.Add("Event : " + eventU.nazev + " " + eventU.popis);
            al.Add("DataHex : " + ZpracujDataHex(traceRec.Data));
            // Always uses printable-character mode, whatever this record's chBoxChar setting is.
            al.Add("DataChar : " + ZpracujData(traceRec.Data, true));
            return al;
        }

    }
}
