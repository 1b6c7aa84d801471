/*
 * Writes captured trace records into an HTML log whose entries expand and collapse on click.
 * VytvorJmeno picks a free numbered file name in the given directory, opens a writer and writes
 * the page header. ZapisHtmlZaznam then appends one entry per record, ZakonciHtmlSoub writes the
 * closing tags and CloseHtmlSoubor closes the writer. ZavriOtevri reopens the same file in append
 * mode, and FileLength and LogDirectory build on that file's path, so all of them need VytvorJmeno
 * to have set it first.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.IO.Compression;

/// <summary>
/// Row kinds whose names match the klic strings TASK, GROUP and LEVEL that cZaznamUpr.RadekBarva
/// switches on.
/// </summary>
public enum eTypRadku
{
    NONE = 0,
    TASK = 1,
    GROUP = 2,
    LEVEL = 3,
}

namespace CybeRa.UIBlocks.Tracer.Forms
{
    //vytvoreni html souboru pro ukladani zachycenych zaznamu

    public class cHtmlSoubor
    {
        private StreamWriter fwx;
        private ArrayList poleHtml;

        private string vers = "";
        private string grafNameFile = "";
        private string jmenoHtmlSoub;
        private bool newHtmlFile;

        /// <summary>
        /// Reads the size on disk, so text still buffered in the writer is not counted until
        /// ZavriOtevri or CloseHtmlSoubor flushes it.
        /// </summary>
        public long FileLength
        {
            get
            {
                FileInfo soubInfo = new FileInfo(jmenoHtmlSoub);
                return soubInfo.Length;
            }
        }

        public DirectoryInfo LogDirectory
        {
            get
            {
                FileInfo soubInfo = new FileInfo(jmenoHtmlSoub);
                return soubInfo.Directory;
            }
        }

        public string GrafNameFile { get { return grafNameFile; } }

        public cHtmlSoubor()
        {
            // The first file named by this instance gets the "o" suffix; every later call to
            // VytvorJmeno drops it.
            newHtmlFile = true;
        }

        public void VytvorJmeno(DirectoryInfo dirinfo)
        {
            string souborHtml = "";
            try
            {

                DateTime dt = DateTime.Now;

                //jmeno html souboru
                souborHtml = "SoubHtml" + dt.ToString("yyMMdd");

                // The count of files with today's prefix sets the next number; numbers that are
                // already taken are skipped, so FileMode.Create does not overwrite an existing log.
                FileInfo[] findSoub = dirinfo.GetFiles();

                int cnt = 0;
                foreach (FileInfo f in findSoub)
                {
                    if (f.Name.Contains(souborHtml))
                    {
                        cnt = cnt + 1;
                    }
                }

                // Example: with two files matching today's prefix, cnt is 2 and both _3.html and
                // _3o.html are checked; if either exists, cnt grows until both names are free.
                while (File.Exists(Path.Combine(dirinfo.FullName, souborHtml + "_" + Convert.ToString(cnt + 1) + ".html"))
                    || File.Exists(Path.Combine(dirinfo.FullName, souborHtml + "_" + Convert.ToString(cnt + 1) + "o.html")))
                {
                    cnt = cnt + 1;
                }

                if (newHtmlFile)
                {
                    vers = "_" + Convert.ToString(cnt + 1) + "o";   //verze normalniho logovani
                    newHtmlFile = false;
                }
                else
                {
                    vers = "_" + Convert.ToString(cnt + 1);   //verze logovani prerusovaneho - s grafem
                }

                // The result is SoubHtml + date + vers + .html, while GrafNameFile gets date +
                // vers without the prefix or extension.
                souborHtml = souborHtml + vers + ".html";
                souborHtml = Path.Combine(dirinfo.FullName, souborHtml);

                //jmeno grafu
                grafNameFile = dt.ToString("yyMMdd") + vers;

                //pripoj se k novemu html souboru

                FileStream fs = new FileStream(souborHtml, FileMode.Create, FileAccess.Write);
                fwx = new StreamWriter(fs);
                // Stored only after the stream has opened; if opening fails, the catch reports it
                // and the previous name and writer stay in place.
                jmenoHtmlSoub = souborHtml;
                ZapisHtmlFci();

            }
            catch (Exception e)
            {
                MessageBox.Show("Nelze vytvorit novy soubor " + souborHtml +"\n\r" + e.Message);

            }


        }


        // Metoda pro vymenu html souboru
        public void ZavriOtevri()
        {
            if (fwx != null)
            {
                // Closing flushes buffered text to disk, and reopening with Append continues the
                // same file, so later writes land after what is already there.
                fwx.Close();
            }
            FileStream fs = new FileStream(jmenoHtmlSoub, FileMode.Append, FileAccess.Write);
            fwx = new StreamWriter(fs);
        }

        //Zapsani hlavicky puvodniho HTML souboru
        public void ZapisHtmlFci()
        {
            poleHtml = new ArrayList();

            poleHtml.Add("<html>");
            poleHtml.Add("\t<head>");
            poleHtml.Add("\t\t<style type=\"text/css\">");
            // Each entry's dd starts hidden; openCloseVersion toggles the dd that directly follows
            // the clicked dt.
            poleHtml.Add("\t\t\tdd{display: none;}");
            poleHtml.Add("\t\t</style>");
            poleHtml.Add("\t\t<script type=\"text/javascript\">");
            poleHtml.Add("\t\t\tfunction openCloseVersion(dt){var dd=dt.nextSibling;var stav=dd.style.display;");
            poleHtml.Add("\t\t\t\tif(stav==\"\"){stav=\"none\";}");
            poleHtml.Add("\t\t\t\tif(stav==\"none\"){dd.style.display=\"block\";}");
            poleHtml.Add("\t\t\t\telse{dd.style.display=\"none\";}}");
            poleHtml.Add("\t\t</script>");
            poleHtml.Add("\t</head>");
            poleHtml.Add("\t<body>");
            poleHtml.Add("\t<dl>");

            foreach (string fradek in poleHtml)
            {
                ZapisDoSouboruHtml(fradek);
            }
        }


        //Zapisu do souboru html
        public void ZapisDoSouboruHtml(string fradek)
        {
            try
            {
                // Once CloseHtmlSoubor has closed the writer, writing throws
                // ObjectDisposedException, which is swallowed here, so the line is silently
                // dropped.
                fwx.WriteLine(fradek);
            }
            catch (ObjectDisposedException)
            {
            }
        }

        //Zapsani zaznamu do HTML
        public void ZapisHtmlZaznam(ArrayList AL, string fZaznam)
        {

            ZapisDoSouboruHtml("<dt onclick=\"openCloseVersion(this)\">");
            // </dt><dd> stay on one line so that no whitespace text node sits between them,
            // because openCloseVersion relies on dt.nextSibling being the dd.
            ZapisDoSouboruHtml("<span style=\"font-weight: bold\">" + fZaznam + "</span></dt><dd>");
            foreach (string text in AL)
            {
                ZapisDoSouboruHtml(text + "<br/>");
            }
            ZapisDoSouboruHtml("</dd>");
        }

        //Zapsani ukoncovaci casti HTML souboru
        public void ZakonciHtmlSoub()
        {
            // Writes only the closing tags and leaves the writer open; CloseHtmlSoubor must follow
            // to flush the text and release the file.
            if (fwx != null)
            {
                poleHtml = new ArrayList();
                poleHtml.Add("\t</dl>");
                poleHtml.Add("\t</body>");
                poleHtml.Add("</html>");

                foreach (string fradek in poleHtml)
                {
                    ZapisDoSouboruHtml(fradek);
                }

            }
        }



        // Zavreni souboru HTML
        public void CloseHtmlSoubor()
        {
            if (fwx != null)
            {
                fwx.Close();
            }
        }



    }

}
