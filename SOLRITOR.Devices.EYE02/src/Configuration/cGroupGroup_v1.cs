/*
 * Maps an ini group's "GRP{id}" value, a comma-separated list of enabled event numbers, onto a
 * list of cGroupEvent built from a text table. Event numbers are 1-based positions in that table.
 * Flag edits live only in the objects until FlushChanges writes the list back as text.
 * cGroupGroupList_v1 flushes all of its groups in one call.
 */
using System;
using System.Collections.Generic;

using SOLRITOR.Utils.Ini;
using SOLRITOR.Communication.Interfaces;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    public class cGroupGroupList_v1 : List<cGroupGroup_v1>
    {
		public void FlushChanges()
		{
			foreach (cGroupGroup_v1 group in this)
			{
				group.FlushChanges();
			}
		}
    }

    public class cGroupGroup_v1 : cGroupBase
    {
        private int id;
        private cGroupEventList eventList;

        public int Id
        {
            get { return id; }
        }

        public cGroupEventList EventList 
        {
            get { return eventList; }
        }

        /// <summary>
        /// Ini key and display name for this group; id 3 gives "GRP3".
        /// </summary>
        private String GROUP_NAME
        {
            get { return String.Format(_PRM_GROUP, id); }
        }

        #region params
        
        private String _PRM_GROUP = "GRP{0}";

        #endregion

        public cGroupGroup_v1(int _id, cIniGroup _iniGroup, cTextGroup _texts)
            : base(_iniGroup)
        {
            id = _id;

            // The key is read once at construction, so later changes to the ini value are not seen
            // by eventList.
            String enabledEvents = _iniGroup[GROUP_NAME].Value;
            eventList = new cGroupEventList(enabledEvents, _texts);
        }

		public override void FlushChanges()
		{
			// Rewrites the key from the current flags. Numbers in the old value that had no event,
			// or that were beyond the first blank text, are lost.
			groupData[GROUP_NAME].Value = eventList.enabledEvents;
		}

        public override string ToString()
        {
            return GROUP_NAME;
        }
    }

    public class cGroupEventList : List<cGroupEvent>
    {
        public cGroupEventList(String _enabledEvents, cTextGroup _texts)
        {
            // Spaces are removed before splitting, so "1, 3" becomes ["1","3"]. Matching is exact
            // string equality, so "01" does not enable event 1.
            String[] tmp_enEvents = _enabledEvents.Replace(" ", "").Split(',');
            int qTexts;
            bool curEvEnabled;

            for (qTexts = 0; qTexts < _texts.Count; qTexts++)
            {
                curEvEnabled = false;

                foreach (String curEvent in tmp_enEvents)
                {
                    if (curEvent == (qTexts + 1).ToString())
                    {
                        curEvEnabled = true;
                        break;
                    }
                }

                // The list stops at the first blank text, and later texts are never added. For
                // example, texts ["Door","Window","","Smoke"] with "1, 3" give Door (enabled) and
                // Window (disabled) only.
                if (_texts[qTexts].Trim().Length == 0)
                {
                    break;
                }

                Add(new cGroupEvent(qTexts + 1, _texts[qTexts], curEvEnabled));
            }
        }

			internal String enabledEvents
		{
			get
			{
				// Joins the ids of enabled events in list order with ", ", for example "1, 3". It
				// returns an empty string when none are enabled.
				String enableds = "";

				foreach (cGroupEvent ev in this)
				{
					if (ev.Enabled)
					{
						enableds += (enableds.Length == 0 ? "" : ", ") + ev.Id.ToString();
					}
				}

				return enableds;
			}
		}

    }

    public class cGroupEvent
    {
        private int id;
        private String text;
        private bool enabled;

        public cGroupEvent(int _id, String _text, bool _enabled)
        {
            id = _id;
            text = _text;
            enabled = _enabled;
        }

        public int Id
        {
            get { return id; }
        }

        public String Text
        {
            get { return text; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
    }
}
