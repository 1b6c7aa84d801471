/*
 * Parses an event's media descriptor, a line-based file with bracketed sections, into a list of
 * cMedia items. It also records whether the file's [STATE] section says the media set is closed.
 * Each item gets the list's consistency counter, SD card object and local directory, so it can
 * later fetch and cache its own file.
 */
using System;
using System.Collections.Generic;
using SOLRITOR.Communication.Interfaces;
using System.IO;

namespace CybeRa.UIBlocks.Events
{
    public class cMediaList : List<cMedia>
    {
        // sd card object
        private iSDCardNew sdCard;
        // media consistency counter
        private uint consistencyCounter;
        // media closed
        private bool closed;
        //------------------------------------------------------------------------------------
        public cMediaList(uint _consistencyCounter)
        {
            // Gives an empty list without a card object; Closed stays false.
            consistencyCounter = _consistencyCounter;
        }
        //------------------------------------------------------------------------------------
        public cMediaList(uint _consistencyCounter, iSDCardNew _sdCard)
        {
            consistencyCounter = _consistencyCounter;
            sdCard = _sdCard;
        }
        //------------------------------------------------------------------------------------
        public cMediaList(uint _consistencyCounter, String _localDirectory, String _fileName, iSDCardNew _sdCard)
        {
            consistencyCounter = _consistencyCounter;
            sdCard = _sdCard;
            // The list is filled at construction, so a missing or unreadable file makes the
            // constructor throw.
            LoadFile(_localDirectory, _fileName);
        }
        //------------------------------------------------------------------------------------
        public void LoadFile(String _localDirectory, String _fileName)
        {
            if (_fileName == null)
                throw new ArgumentNullException();

            FileInfo fileInfo = new FileInfo(_fileName);
            // GetMediaList reports this exception as a parse error.
            if (!fileInfo.Exists)
                throw new ArgumentException();

            FileStream fileStream = new FileStream(_fileName, FileMode.Open, FileAccess.Read);
            try
            {
                StreamReader reader = new StreamReader(fileStream);
                String line;
                eMediaType mediaType = eMediaType.UNKNOWN;
                bool stateIni = false;
                // Ids count up from 0 across all sections, in file order.
                int id = 0;
                while ((line = reader.ReadLine()) != null)
                {
                    // remove all spaces from both sides
                    String processedLine = line.Trim();
                    switch (processedLine)
                    {
                        // [STATE] turns on CLOSED= parsing but keeps the previous media type, so
                        // SRC= lines there still add items of that type.
                        case "[STATE]": stateIni = true; break;
                        case "[VIDEO]": stateIni = false; mediaType = eMediaType.VIDEO; break;
                        case "[TEXT]": stateIni = false; mediaType = eMediaType.TEXT; break;
                        case "[PICTURE]": stateIni = false; mediaType = eMediaType.PICTURE; break;
                        case "[AUDIO]": stateIni = false; mediaType = eMediaType.AUDIO; break;
                    }
                    // Tested on the untrimmed line and case-insensitively: "CLOSED=1" sets closed,
                    // and any other character after '=' clears it. The line must be at least 8
                    // characters long, so a bare "CLOSED=" is ignored.
                    if (stateIni && line.Length >= 8 && line.Substring(0, 7).ToUpper() == "CLOSED=")
                        closed = line.Substring(7, 1) == "1";

                    // SRC= lines before the first media section are skipped.
                    if (mediaType == eMediaType.UNKNOWN)
                        continue;

                    // SRC=xxxx.jpg
                    if (line.Length > 4 && line.Substring(0, 4).ToUpper() == "SRC=")
                        this.Add(new cMedia(this.consistencyCounter, mediaType, _localDirectory, line.Substring(4, line.Length - 4), this.sdCard, id++));
                }
            }
            finally
            {
                fileStream.Close();
            }
        }
        //------------------------------------------------------------------------------------
        public bool Closed
        {
            get
            {
                // False unless a CLOSED= line in [STATE] set it.
                return closed;
            }
        }
        //------------------------------------------------------------------------------------
    }
}
