/*
 * Loads a semicolon-separated text table into a map from integer ids to short strings, taken from
 * two caller-chosen zero-based columns, and serves lookups through the indexer. Both constructors
 * run loadData once. The file-based constructor opens and closes the file itself; the stream-based
 * one reads the caller's stream and never closes it.
 */
using System;
using System.Collections;
using System.IO;

namespace SOLRITOR.Communication.Interfaces
{
    public class cEventTextTableParser
    {
        protected int idColumnId;
        protected int shortcutColumnId;
        protected Hashtable table = new Hashtable();

        public cEventTextTableParser(string _fileName, int _idColumnId, int _shortcutColumnId)
        {
            idColumnId = _idColumnId;
            shortcutColumnId = _shortcutColumnId;

            FileInfo fi = new FileInfo(_fileName);
            Stream stream = fi.OpenRead();
            try
            {
                if (!this.loadData(stream))
                    throw new ArgumentException("Wrong format of csv file");
            }
            finally
            {
                stream.Close();
            }
        }


        public cEventTextTableParser(Stream _source, int _idColumnId, int _shortcutColumnId)
        {
            idColumnId = _idColumnId;
            shortcutColumnId = _shortcutColumnId;

            if (!this.loadData(_source))
                throw new ArgumentException("Wrong format of csv file");
        }

        /// <summary>
        /// Returns null for ids that were never stored, including rows skipped because their
        /// shortcut was empty.
        /// </summary>
        public string this[int _index]
        {
            get
            {
                if (!table.ContainsKey(_index))
                    return null;

                return table[_index].ToString();
            }
        }


        protected virtual bool loadData(Stream _source)
        {
            StreamReader sr = new StreamReader(_source);
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                string[] lineData = line.Split(';');
                
                int index;
                if (lineData.Length >= (this.idColumnId+1) && lineData.Length >= (this.shortcutColumnId+1) && Int32.TryParse(lineData[idColumnId], out index))
                    if (!table.ContainsKey(index))
                    {
                        string shortcut = lineData[shortcutColumnId].Trim().Replace("'", "");
                        if (shortcut.Length != 0)
                        { 
                            table.Add(index, shortcut);
                        }
                    }
            }

            return true;
        }

    }
}
