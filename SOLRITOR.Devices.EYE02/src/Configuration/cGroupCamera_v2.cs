/*
 * Wraps the camera INI group, and each property parses or writes one text parameter in groupData.
 * The numeric and flag getters use TryParse: on bad text they mark that parameter Corrupted and
 * return a fixed fallback instead of throwing. Several getters also clamp the parsed value into a
 * range, while the setters write what they are given unchanged. The *_SUPPORTED properties test
 * whether a parameter is present, so callers can check them before using the matching property.
 * The cConfig_v2 passed in is consulted only for pre-snap support.
 */
using System;

using SOLRITOR.Utils.Ini;
using SOLRITOR.Communication.Interfaces;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    public class cGroupCamera_v2 : cGroupBase
    {
        #region CONSTS

        private const string _PRM_QUALITY = "QUALITY";
        private const string _PRM_REC = "REC";
        private const string _PRM_PRE = "PRE";
        private const string _PRM_POST = "POST";
        private const string _PRM_DELAY = "DELAY";
        private const string _PRM_IR = "IR";
        private const string _PRM_TIME = "TIME";
        private const string _PRM_MOTONLY = "MOTONLY";
        private const string _PRM_CAPSLP = "CAPSLP";
        private const string _PRM_FLICK = "FLICK";
        private const string _PRM_EXP = "EXP";
        private const string _PRM_SHUT = "SHUT";
        private const string _PRM_CAPAFT = "CAPAFT";
        private const string _PRM_SENDPIC = "SENDPIC";
        private const string _PRM_ROTATE = "ROTATE";
        private const string _PRM_CONTRAST = "CONTRAST";
        private const string _PRM_GAMMA = "GAMMA";
        private const string _PRM_SATUR = "SATUR";
        private const string _PRM_SHARP = "SHARP";
        private const string _PRM_TRED = "TRED";
        private const string _PRM_TBLUE = "TBLUE";
        private const string _PRM_LOOP = "LOOP";
        #endregion

        /// <summary>
        /// The whole configuration, kept because pre-snap support depends on the INFO group rather
        /// than this one.
        /// </summary>
        cConfig_v2 iniFile;
        public cGroupCamera_v2(cIniGroup _iniGroup, cConfig_v2 _iniFile)
            : base(_iniGroup)
        {
            iniFile = _iniFile;
        }

        public bool PRM_PRE_SNAP_SUPPORTED
        {
            get
            {
                // ExistGroup is checked first so Info is not read when INFO is missing. Any major
                // structure version of 2 or higher enables the feature.
                return iniFile.ExistGroup("INFO") && iniFile.Info.PRM_STRUCT_VERSION_MAJOR >= 2;
            }
        }
        
        //
        // PREVENT SNAP COUNT
        //
        public int PRM_PRE_SNAP
        {
            get { 
                int count;
                // Unparsable text marks PRE as corrupted and yields 0 snaps.
                if (!int.TryParse(groupData[_PRM_PRE].Value, out count))
                {
                    groupData[_PRM_PRE].Corrupted = true;
                    return 0;
                }
                return count;
            }
            set
            {
                groupData[_PRM_PRE].Value = value.ToString();
            }
        }

        
        //
        // ALARM SNAP COUNT
        //
        public int PRM_POST_SNAP
        {
            get
            {
                int count;
                // Same fallback as PRE: corrupted flag and 0.
                if (!int.TryParse(groupData[_PRM_POST].Value, out count))
                {
                    groupData[_PRM_POST].Corrupted = true;
                    return 0;
                }
                return count;
            }
            set
            {
                groupData[_PRM_POST].Value = value.ToString();
            }
        }
        
        //
        // DELAY BETWEEN SNAPS
        //
        public int PRM_SNAP_DELAY
        {
            get
            {
                int delay;
                // Falls back to 1, not 0, when DELAY cannot be parsed.
                if (!int.TryParse(groupData[_PRM_DELAY].Value, out delay))
                {
                    groupData[_PRM_DELAY].Corrupted = true;
                    return 1;
                }
                return delay;
            }
            set
            {
                groupData[_PRM_DELAY].Value = value.ToString();
            }
        }

        //
        // IMAGE RESOLUTION
        //
        public eResolution PRM_IMG_SIZE
        {
            get
            {
                int index;
                // Only unparsable text gives _320_240. A parsed number is cast to eResolution
                // without a range check, so a number outside the enum comes back as that raw
                // value.
                if(!int.TryParse(groupData[_PRM_REC].Value, out index))
                {
                    groupData[_PRM_REC].Corrupted = true;
                    return eResolution._320_240;
                }
                return (eResolution)index;
            }
            set
            {
                // Stores the enum's underlying number as text.
                groupData[_PRM_REC].Value = Convert.ToInt32(value).ToString();
            }
        }

        //
        // IMAGE QUALITY
        //
        public int PRM_IMG_QUALITY
        {
            get
            {
                int quality;
                // Falls back to 1 when QUALITY cannot be parsed.
                if (!int.TryParse(groupData[_PRM_QUALITY].Value, out quality))
                {
                    groupData[_PRM_QUALITY].Corrupted = true;
                    return 1;
                }
                return quality;
            }
            set
            {
                groupData[_PRM_QUALITY].Value = value.ToString();
            }
        }

        //
        // IS IR ENABLED
        //
        public bool PRM_IR
        {
            get
            {
                int ir;
                // Any positive number means on, and zero or a negative number means off.
                // Unparsable text is flagged and reads as on.
                if (!int.TryParse(groupData[_PRM_IR].Value, out ir))
                {
                    groupData[_PRM_IR].Corrupted = true;
                    return true;
                }
                return ir > 0;
            }
            set
            {
                groupData[_PRM_IR].Value = value ? "1" : "0";
            }
        }

        //
        // INSERT_TIME_STAMP
        //
        public bool PRM_INSERT_TIME_STAMP
        {
            get
            {
                int stamp;
                if (!int.TryParse(groupData[_PRM_TIME].Value, out stamp))
                {
                    groupData[_PRM_TIME].Corrupted = true;
                    return true;
                }
                return stamp > 0;
            }
            set
            {
                groupData[_PRM_TIME].Value = value ? "1" : "0";
            }
        }

        //
        // GET ONLY IMAGE WHEN MOTION IS DETECTED
        //
        public bool PRM_MOTION_ONLY
        {
            get
            {
                int motion;
                // Like IR, reads as on when the text cannot be parsed.
                if (!int.TryParse(groupData[_PRM_MOTONLY].Value, out motion))
                {
                    groupData[_PRM_MOTONLY].Corrupted = true;
                    return true;
                }
                return motion > 0;
            }
            set
            {
                groupData[_PRM_MOTONLY].Value = value ? "1" : "0";
            }
        }

        //
        // ENABLE RECORDING AT NIGHT
        //
        public bool PRM_RECORD_VIDEO_DURING_SLEEP
        {
            get
            {
                int iRecSlepe;
                // Same rule: positive means on, and unparsable text is flagged and read as on.
                if (!int.TryParse(groupData[_PRM_CAPSLP].Value, out iRecSlepe))
                {
                    groupData[_PRM_CAPSLP].Corrupted = true;
                    return true;
                }
                return iRecSlepe > 0;
            }
            set
            {
                groupData[_PRM_CAPSLP].Value = value ? "1" : "0";
            }
        }

        //
        // VIDEO SNAP COUNT AFTER ALARM
        //
        public int PRM_CAPTURE_VIDEO_AFTER_ALARM
        {
            get
            {
                int count;
                // Unparsable CAPAFT is flagged and yields 0.
                if (!int.TryParse(groupData[_PRM_CAPAFT].Value, out count))
                {
                    groupData[_PRM_CAPAFT].Corrupted = true;
                    return 0;
                }
                return count;
            }
            set
            {
                groupData[_PRM_CAPAFT].Value = value.ToString();
            }
        }

        //
        // CAMERA SHUTTER SPEED
        //
        public eCameraShuterSpeed PRM_SHUTER_SPEED
        {
            get
            {
                int speed;
                // Unparsable text gives MIDDLE. A parsed number is cast without a range check, as
                // the resolution is.
                if (!int.TryParse(groupData[_PRM_SHUT].Value, out speed))
                {
                    groupData[_PRM_SHUT].Corrupted = true;
                    return eCameraShuterSpeed.MIDDLE;
                }
                return (eCameraShuterSpeed)speed;
            }
            set
            {
                groupData[_PRM_SHUT].Value = Convert.ToInt32(value).ToString();
            }
        }

        //
        // EXPOSITION 
        //
        public int PRM_EXPOSITION_COMPENSATION
        {
            get
            {
                int comp;
                // Falls back to 1 when EXP cannot be parsed.
                if (!int.TryParse(groupData[_PRM_EXP].Value, out comp))
                {
                    groupData[_PRM_EXP].Corrupted = true;
                    return 1;
                }
                return comp;
            }
            set
            {
                groupData[_PRM_EXP].Value = value.ToString();
            }
        }

        //
        // CAMERA FILTER
        // FLICKERING 50Hz
        public eCameraFilter PRM_FILTER
        {
            get
            {
                int filter;
                // Unparsable text gives Hz50, and a parsed number is cast to eCameraFilter
                // unchanged.
                if (!int.TryParse(groupData[_PRM_FLICK].Value, out filter))
                {
                    groupData[_PRM_FLICK].Corrupted = true;
                    return eCameraFilter.Hz50;
                }
                return (eCameraFilter)filter;
            }
            set
            {
                groupData[_PRM_FLICK].Value = Convert.ToInt32(value).ToString();
            }
        }

        public bool SUP_SEND_VIDEO_IN_SEPARATE_PICTURES
        {
            get
            {
                // Tests presence by checking for a null result from the indexer, while the other
                // support checks call ContainsPrm.
                return groupData[_PRM_SENDPIC] != null;
            }
        }

        //
        // SEND VIDEO AS A SEPARATE PICTURES
        //
        public bool PRM_SEND_VIDEO_IN_SEPARATE_PICTURES
        {
            get
            {
                int iSendPicture;
                // Unparsable text is flagged and reads as on.
                if (!int.TryParse(groupData[_PRM_SENDPIC].Value, out iSendPicture))
                {
                    groupData[_PRM_SENDPIC].Corrupted = true;
                    return true;
                }
                return iSendPicture > 0;
            }
            set
            {
                groupData[_PRM_SENDPIC].Value = value ? "1" : "0";
            }
        }

        //
        // CONTRAST
        //
        public bool PRM_CONTRAST_SUPPORTED
        {
            get
            {
                // Each *_SUPPORTED check only asks whether the key exists in this group. It does
                // not validate the stored value.
                return groupData.ContainsPrm(_PRM_CONTRAST);
            }
        }
        public int PRM_CONTRAST
        {
            get
            {
                int quality;
                if (!int.TryParse(groupData[_PRM_CONTRAST].Value, out quality))
                {
                    groupData[_PRM_CONTRAST].Corrupted = true;
                    return 0;
                }
                // Clamped to 0..20 on read, so a stored 25 reads as 20 and -3 reads as 0. The
                // setter does not clamp, so the stored text can differ from what is read back.
                if (quality < 0) quality = 0;
                if (quality > 20) quality = 20; 
                return quality;
            }
            set
            {
                groupData[_PRM_CONTRAST].Value = value.ToString();
            }
        }

        //
        // GAMMA
        //
        public bool PRM_GAMMA_SUPPORTED
        {
            get
            {
                return groupData.ContainsPrm(_PRM_GAMMA);
            }
        }
        public int PRM_GAMMA
        {
            get
            {
                int quality;
                if (!int.TryParse(groupData[_PRM_GAMMA].Value, out quality))
                {
                    groupData[_PRM_GAMMA].Corrupted = true;
                    return 10;
                }
                // Range 10..32, and the fallback is the lower bound 10; a stored 5 reads as 10.
                if (quality < 10) quality = 10;
                if (quality > 32) quality = 32;
                return quality;
            }
            set
            {
                groupData[_PRM_GAMMA].Value = value.ToString();
            }
        }

        //
        // SATURATION
        //
        public bool PRM_SATURATION_SUPPORTED
        {
            get
            {
                return groupData.ContainsPrm(_PRM_SATUR);
            }
        }
        public int PRM_SATURATION
        {
            get
            {
                int quality;
                if (!int.TryParse(groupData[_PRM_SATUR].Value, out quality))
                {
                    groupData[_PRM_SATUR].Corrupted = true;
                    return 0;
                }
                // Range 0..200 with fallback 0; a stored 250 reads as 200.
                if (quality < 0) quality = 0;
                if (quality > 200) quality = 200;
                return quality;
            }
            set
            {
                groupData[_PRM_SATUR].Value = value.ToString();
            }
        }


        //
        // TRED
        //
        public bool PRM_TRED_SUPPORTED
        {
            get
            {
                return groupData.ContainsPrm(_PRM_TRED);
            }
        }
        public int PRM_TRED
        {
            get
            {
                int quality;
                if (!int.TryParse(groupData[_PRM_TRED].Value, out quality))
                {
                    groupData[_PRM_TRED].Corrupted = true;
                    return 0;
                }
                // Same 0..200 clamp and 0 fallback as saturation.
                if (quality < 0) quality = 0;
                if (quality > 200) quality = 200;
                return quality;
            }
            set
            {
                groupData[_PRM_TRED].Value = value.ToString();
            }
        }

        //
        // TBLUE
        //
        public bool PRM_TBLUE_SUPPORTED
        {
            get
            {
                return groupData.ContainsPrm(_PRM_TBLUE);
            }
        }
        public int PRM_TBLUE
        {
            get
            {
                int quality;
                if (!int.TryParse(groupData[_PRM_TBLUE].Value, out quality))
                {
                    groupData[_PRM_TBLUE].Corrupted = true;
                    // Falls back to 10 although the clamp range starts at 0.
                    return 10;
                }
                if (quality < 0) quality = 0;
                if (quality > 200) quality = 200;
                return quality;
            }
            set
            {
                groupData[_PRM_TBLUE].Value = value.ToString();
            }
        }

        //
        // SHARPNESS
        //
        public bool PRM_SHARPNESS_SUPPORTED
        {
            get
            {
                return groupData.ContainsPrm(_PRM_SHARP);
            }
        }
        public int PRM_SHARPNESS
        {
            get
            {
                int quality;
                if (!int.TryParse(groupData[_PRM_SHARP].Value, out quality))
                {
                    groupData[_PRM_SHARP].Corrupted = true;
                    // Falls back to 10 like TBLUE, with the same 0..200 clamp.
                    return 10;
                }
                if (quality < 0) quality = 0;
                if (quality > 200) quality = 200;
                return quality;
            }
            set
            {
                groupData[_PRM_SHARP].Value = value.ToString();
            }
        }

        //
        // LOOP
        //
        public bool PRM_LOOP_SUPPORTED
        {
            get
            {
                return groupData.ContainsPrm(_PRM_LOOP);
            }
        }
        public bool PRM_LOOP
        {
            get
            {
                int loop;
                // Unlike the other flags, an unparsable LOOP reads as off.
                if (!int.TryParse(groupData[_PRM_LOOP].Value, out loop))
                {
                    groupData[_PRM_LOOP].Corrupted = true;
                    return false;
                }
                return loop > 0;
            }
            set
            {
                groupData[_PRM_LOOP].Value = value ? "1" : "0";
            }
        }

    }
}
