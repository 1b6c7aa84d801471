/*
 * A list type for cGroupAutoArm entries.
 */
using System.Collections.Generic;
using SOLRITOR.Utils.Ini;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    public class cAutoArmList : List<cGroupAutoArm>
    {
        private cGroupBase group;
    }
}
