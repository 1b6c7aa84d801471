/*
 * Plots the data values of one chosen trace event as points on a DevExpress chart. NactiDoLB_Event
 * builds the list of defined events from cTextSoub.aEvent and fills a list box with their names in
 * the same order, so a list-box index selects the matching entry of aEventGraf. StartGraf clears
 * the first series and turns plotting on; each matching record then passed to PridejBod adds a
 * point, until StopGraf turns plotting off. All state is static, and the chart reference is set
 * only by the constructor, so an instance must exist before StartGraf is called.
 */
using System;
using System.Collections;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace CybeRa.UIBlocks.Tracer.Forms
{
    public class cGraf
    {
        private static Series s1;
        private static ChartControl chart;
        private static ArrayList aEventGraf = new ArrayList();
        private static int selectedEvent = -1;

        public cGraf(ChartControl fchart)
        {
            chart = fchart;
        }
        // nacteni do listboxu
        public static void NactiDoLB_Event(ListBox LB)
        {
            sEvent eventGraf = new sEvent();
            aEventGraf.Clear();
            LB.Items.Clear();

            for (int i = 0; i <= cTextSoub.aEvent.GetUpperBound(0); i++)
            {
                for (int j = 0; j <= cTextSoub.aEvent.GetUpperBound(1); j++)
                {
                    if (cTextSoub.aEvent[i, j].nazev != null)
                    {
                        // sEvent is a struct, so each Add boxes a copy, and reusing eventGraf on
                        // later iterations does not change entries already added.
                        eventGraf.isrc = i;
                        eventGraf.ievnt = j;
                        eventGraf.nazev = cTextSoub.aEvent[i, j].nazev;

                        aEventGraf.Add(eventGraf);
                        LB.Items.Add(eventGraf.nazev);

                    }
                }
            }
            LB.SelectedIndex = -1;
        }

        public static void StartGraf(int findex)
        {
            selectedEvent = findex;
            chart.Series[0].Points.Clear();
            s1 = chart.Series[0];
            (((XYDiagram)chart.Diagram).AxisY).Title.Text = ((sEvent)aEventGraf[findex]).nazev;
        }

        public static void StopGraf()
        {
            s1 = null;
        }

        public static void PridejBod(cZaznamUpr fZaznam)
        {
            if (s1 == null)
            {
                return;
            }

            sEvent eventGr = (sEvent)aEventGraf[selectedEvent];

            if (fZaznam.sourceU.cislo == eventGr.isrc && fZaznam.eventU.cislo == eventGr.ievnt)
            {
                int? dInt = fZaznam.DataInt;

                if (!dInt.HasValue)
                {
                    // The X value is the shared record counter; a record with no integer value
                    // gets a point with only an argument.
                    s1.Points.Add(new SeriesPoint(fZaznam.Pocet));
                }
                else
                {
                    double dye = Convert.ToDouble(dInt);
                    s1.Points.Add(new SeriesPoint(fZaznam.Pocet, new double[1] { dye }));
                }
            }
        }


        public static void EventChanged(int findex)
        {
            selectedEvent = findex;
        }


    }

}
