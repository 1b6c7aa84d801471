using System;

namespace SOLRITOR.Communication.Interfaces
    {
    ///////////////////////////////////////////////////////////////////////////
    // INTERFACE CLASS iVideoSharpnessInterface
    ///////////////////////////////////////////////////////////////////////////
    public interface iVideoSharpnessInterface
        {
        /// <summary>
        /// FQA - IF sensitivity edit
        /// </summary>
        double Sensitivity { get; set; }
        /// <summary>
        /// FQA - IF Sensitivity edit (center)
        /// </summary>
        Int32 Center { set; }
        /// <summary>
        /// FQA - IF Sensitivity edit (treshold)
        /// </summary>
        Int32 Treshold { set; }
        /// <summary>
        /// FQA - IF Sensitivity edit (zone)
        /// </summary>
        Int32 Zone { set; }
        /// <summary>
        /// FQA - IF Sensitivity edit (zone size)
        /// </summary>
        Int32 ZoneSize { set; }

        /// <summary>
        /// Call this before GetVideoSharpness or GetVideoSharpnessData so the test starts from the
        /// Sensitivity, Center, Treshold, Zone and ZoneSize values set above.
        /// </summary>
        void InitSharpnessTest();
        /// <summary>
        /// Gets video sample and calculates sharpness
        /// </summary>
        /// <param name="_param">
        /// Frequency of the center zone (INTERNAL CAMERA ONLY) -- From 7000000 to 150000000</param>
        /// <param name="_lensError">
        /// out CAMERA LENS ERROR
        /// </param>
        /// <param name="_imageSharpness2">
        /// out image sharpness 2
        /// </param>
        /// <returns>
        /// Image sharpness
        /// 0 -> internal error
        /// </returns>
        int GetVideoSharpness(UInt32 _param, out bool _lensError, out int _imageSharpness2);

        /// <summary>
        /// Returns the raw sharpness data for the same _param range as GetVideoSharpness, which is
        /// 7000000 to 150000000 for the internal camera.
        /// </summary>
        Byte[] GetVideoSharpnessData(UInt32 _param);
        }
    }
