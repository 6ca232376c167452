/*
 * Collects the Image items reachable from one Page. VisitEnter() empties the list and hands this
 * visitor to a VisitedBase for the page. Each Image passed to VisitEnter(Image) is appended, so
 * FoundImages holds the images of the most recent run.
 */
using System.Collections.Generic;

using Infragistics.Reports;
using Infragistics.Reports.Instance;
using Image = Infragistics.Reports.Instance.Image;
using VisitedBase = Infragistics.Reports.Instance.VisitedBase;

namespace Infragistics.Controls.Reports
{
    internal class ImageFinderVisitor : ReportItemVisitorBase
    {
        private readonly Page _page;
        private readonly IList<Image> _images = new List<Image>();

        public ImageFinderVisitor(Page page)
        {
            DataContract.NotNull(page, "page");
            _page = page;
        }

        public override void VisitEnter()
        {
            // Clearing first keeps images from an earlier run from piling up when the same visitor
            // is entered again.
            _images.Clear();
            VisitedBase visited = new VisitedBase(this);
            if (_page != null)
            {
                visited.Accept(_page);
            }
        }

        public override void VisitEnter(Image image)
        {
            _images.Add(image);
        }

        public IEnumerable<Image> FoundImages
        {
            get { return _images; }
        }
    }
}
