/*
 * Reads VEXCEPTION records from a text stream into objects holding an id, time, type, task and
 * saved register values. cVExceptionArray keeps calling GetVExceptionFromStream on one shared
 * StreamReader, so each record starts where the previous one ended, and stops at the first null. A
 * null comes only from an ArgumentException raised while a record is being constructed. The
 * constructor reads property lines until its END line or end of input, converting each known value
 * and substituting a fallback for most malformed ones.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SOLRITOR.Utils;

namespace SOLRITOR.Communication.OBEX
{
    /// <summary>
    /// List of cVException records read from a stream.
    /// </summary>
    public class cVExceptionArray : List<cVException>
    {
        /// <summary>
        /// Creates the list from a stream.
        /// </summary>
        public cVExceptionArray(Stream value)
        {
            this.createVExceptionArray(value);
        }

        private void createVExceptionArray(Stream value)
        {
            // The reader is never disposed, so the source stream is left open for the caller.
            StreamReader sr = new StreamReader(value);
            while (true)
            {
                cVException vexception = cVException.GetVExceptionFromStream(sr);
                if (vexception == null)
                    break;

                this.Add(vexception);
            }
        }
    }

    /// <summary>
    /// cVException is a child class from cVBase.
    /// </summary>
    public class cVException : cVBase
    {
        /// <summary>
        /// Exception type DATA_ABORT=0x1, PROGRAM_ABORT=0x2, UNDEFINED_ABORT=0x3, WATCHDOG=0x4
        /// </summary>
        public enum eExceptionType
        {
            DATA_ABORT = 0x1,
            PROGRAM_ABORT = 0x2,
            UNDEFINED_ABORT = 0x3,
            WATCHDOG = 0x4
        }

        public cVException(StreamReader _reader, bool _beginConsumed)
            : base(_reader, _beginConsumed)
        {
            string line;
            while ((line = _reader.ReadLine()) != null)
            {
                cVPropertyParser p = new cVPropertyParser(line);
                if (p.Name == "END" && p.Value == NAME)
                    break;

                // Each recognised property overwrites its field, so a repeated property keeps the
                // last value; unrecognised names go to the default branch.
                switch (p.Name)
                {
                    case "ID":
                        {
                            try
                            {
                                this.id = Convert.ToInt64(p.Value);
                            }
                            catch
                            {
                                this.id = 0x00;
                            }
                            break;
                        }

                    case "TIME":
                        {
                            try
                            {
                                // Any exception from cVDateTime.ParseDateTime leaves
                                // DateTime.MinValue as the marker of an unreadable time.
                                this.dateTime = cVDateTime.ParseDateTime(p.Value);
                            }
                            catch
                            {
                                this.dateTime = DateTime.MinValue;
                            }
                            break;
                        }

                    case "MSTIMER":
                        {
                            try
                            {
                                this.msTimer = Convert.ToUInt32(p.Value);
                            }
                            catch
                            {
                                this.msTimer = 0;
                            }
                            break;
                        }

                    case "TYPE":
                        {
                            try
                            {
                                // The number is cast without checking it against the defined
                                // members, so for example 7 is kept as (eExceptionType)7. Only
                                // unparsable input becomes 0xFF, which matches no member.
                                this.type = (eExceptionType)Convert.ToUInt32(p.Value);
                            }
                            catch
                            {
                                this.type = (eExceptionType)0xFF;
                            }
                            break;
                        }

                    case "TASK":
                        {
                            try
                            {
                                this.task = Convert.ToInt64(p.Value);
                            }
                            catch
                            {
                                // -1 marks an unreadable task, distinct from the 0 used as the
                                // fallback for the id and register values.
                                this.task = -1;
                            }
                            break;
                        }

                    case "ACTIVELINK":
                        {
                            try
                            {
                                this.activeLink = Convert.ToUInt32(p.Value);
                            }
                            catch
                            {
                                this.activeLink = 0;
                            }
                            break;
                        }

                    case "ACTIVESTACK":
                        {
                            try
                            {
                                this.activeStack = Convert.ToUInt32(p.Value);
                            }
                            catch
                            {
                                this.activeStack = 0;
                            }
                            break;
                        }

                    // Handles indexed registers such as LINK3 or STACK7, with the prefix matched
                    // case-insensitively. The single character after the prefix is the index, so
                    // only 0 to 9 can address the ten-slot arrays. These conversions have no
                    // fallback: a non-digit index or a bad value throws. GetVExceptionFromStream
                    // absorbs only ArgumentException, so such errors reach whoever is reading the
                    // list.
                    default:
                        if (p.Name.Length == 5 && p.Name.Substring(0, 4).ToUpper() == "LINK")
                        {
                            byte i = Convert.ToByte(p.Name.Substring(4));
                            this.link[i] = Convert.ToUInt32(p.Value);
                        }
                        if (p.Name.Length == 6 && p.Name.Substring(0, 5).ToUpper() == "STACK")
                        {
                            byte i = Convert.ToByte(p.Name.Substring(5));
                            this.stack[i] = Convert.ToUInt32(p.Value);
                        }
                        break;
                }

            }
        }

        protected override string NAME
        {
            get { return "VEXCEPTION"; }
        }

        long id;
        DateTime dateTime;
        uint msTimer;
        eExceptionType type;
        long task;
        uint activeLink;
        uint activeStack;
        /// <summary>
        /// Ten slots each, indexed by the digit in LINKn and STACKn properties; slots with no
        /// matching property stay 0.
        /// </summary>
        uint[] link = new uint[10];
        uint[] stack = new uint[10];

        /// <summary>
        /// Exception id
        /// </summary>
        public long ID
        {
            get { return this.id; }
        }

        /// <summary>
        /// Time of abort
        /// </summary>
        public DateTime DateTime
        {
            get { return this.dateTime; }
        }

        /// <summary>
        /// Time of abort measured in ms timer (relative time)
        /// </summary>
        public uint MSTimer
        {
            get { return this.msTimer; }
        }

        /// <summary>
        /// Exception type DATA_ABORT=0x1, PROGRAM_ABORT=0x2, UNDEFINED_ABORT=0x3, WATCHDOG=0x4
        /// </summary>
        public eExceptionType Type
        {
            get { return this.type; }
        }

        /// <summary>
        /// Task index
        /// </summary>
        public long Task
        {
            get { return this.task; }
        }

        /// <summary>
        /// Link register array
        /// </summary>
        public uint[] Link
        {
            // Returns the internal array itself, so changes made by the caller show up in this
            // record.
            get { return this.link; }
        }

        /// <summary>
        /// Stack pointer array
        /// </summary>
        public uint[] Stack
        {
            get { return this.stack; }
        }

        /// <summary>
        /// Link register of a task which is not running
        /// </summary>
        public uint ActiveLink
        {
            get { return this.activeLink; }
        }

        /// <summary>
        /// Stack pointer of a task which is not running
        /// </summary>
        public uint ActiveStack
        {
            get { return this.activeStack; }
        }

        /// <summary>
        /// Prints only the id; the other fields are left out.
        /// </summary>
        public override string ToString()
        {
            return string.Format("id {0}", this.id);
        }

        /// <summary>
        /// Returns null when constructing the record throws ArgumentException, which the array
        /// class treats as the end of the stream; other exceptions propagate.
        /// </summary>
        public static cVException GetVExceptionFromStream(StreamReader _reader)
        {
            cVException exc;
            try
            {
                exc = new cVException(_reader, false);
            }
            catch (System.ArgumentException)
            {
                return null;
            }
            return exc;
        }
    }
}
