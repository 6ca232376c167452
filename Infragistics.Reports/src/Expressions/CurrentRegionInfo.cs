/*
 * Reports whether the region taken from RegionInfo.CurrentRegion at construction uses the metric
 * system.
 */
using System.Globalization;

namespace Infragistics.Reports.Expressions
{
    internal class CurrentRegionInfo : IRegionInfo
    {
        private readonly RegionInfo _regionInfo;

        public CurrentRegionInfo()
        {
            _regionInfo = RegionInfo.CurrentRegion;
        }

        public bool IsMetric
        {
            get { return _regionInfo.IsMetric; }
        }
    }
}
