using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;


namespace Infragistics.Reports
{
    /// <summary>
    /// Provides helper methods to be used on <see cref="Report"/> class.
    /// </summary>
    internal static class ReportExtensions
    {
        private const string DetailGroupName = "DetailGroup";

        /// <summary>
        /// Adds a <see cref="Section"/> to the <see cref="Report"/>.
        /// </summary>
        /// <param name="report">The report to add the section to.</param>
        /// <param name="sectionType">The type of section to be added.</param>
        /// <param name="height">The height of the section.</param>
        /// <param name="width">The width of the section.</param>
        /// <param name="sectionIndex">The position of the section in the Sections collection of the report.</param>
        /// <param name="groupName">The name of the group the section belongs to.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Report will never be null")]
        public static void AddSection(this Report report, Type sectionType, Measure height, Measure width, int sectionIndex, string groupName)
        {
            Section section = CreateSection(report, sectionType, height, width, groupName, sectionIndex);

            report.Sections.Insert(sectionIndex, section);
        }

        /// <summary>
        /// Adds a <see cref="Section"/> to the <see cref="Report"/>.
        /// </summary>
        /// <param name="report">The report to add the section to.</param>
        /// <param name="sectionType">The type of section to be added.</param>
        /// <param name="height">The height of the section.</param>
        /// <param name="width">The width of the section.</param>
        /// <param name="sectionIndex">The position of the section in the Sections collection of the report.</param>
        /// <param name="groupName">The name of the group the section belongs to.</param>
        /// <param name="groupByExpressions">The group by expressions of the group the section belongs to.</param>
        /// <param name="sortExpressions">The sort expressions of the group the section belongs to.</param>
        /// <param name="filterExpressions">The filters of the group the section belongs to.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Report will never be null")]
        public static void AddSection(this Report report, Type sectionType, Measure height, Measure width, int sectionIndex, string groupName, IEnumerable<GroupExpression> groupByExpressions, IEnumerable<SortExpression> sortExpressions, IEnumerable<Filter> filterExpressions)
        {
            Section section = CreateSection(report, sectionType, height, width, groupName, sectionIndex);

            report.Sections.Insert(sectionIndex, section);

            Group group = report.GetGroup(groupName);

            if (groupByExpressions != null)
            {
                group.GroupExpressions.AddRange(groupByExpressions);
            }

            if (sortExpressions != null)
            {
                group.SortExpressions.AddRange(sortExpressions);
            }

            if (filterExpressions != null)
            {
                group.Filters.AddRange(filterExpressions);
            }
        }

        /// <summary>
        /// Removes a <see cref="Section"/> from the <see cref="Report"/>.
        /// </summary>
        /// <param name="report">The report with the section to remove.</param>
        /// <param name="section">The section to be removed.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Report will never be null")]
        public static void RemoveSection(this Report report, Section section)
        {
            var headerSection = section as GroupHeaderSection;

            if (headerSection != null)
            {
                Section footerSection = report.Sections.FirstOrDefault(item => item.GetType() == typeof(GroupFooterSection) && ((GroupFooterSection)item).GroupName == headerSection.GroupName);

                report.Sections.Remove(footerSection);

                DeleteGroup(report, headerSection.GroupName);
            }

            report.Sections.Remove(section);
        }

        /// <summary>
        /// Determines whether the report has a page header section or not.
        /// </summary>
        /// <param name="report">The report to check for page header section.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Report will never be null")]
        public static bool HasPageHeader(this Report report)
        {
            return report.Sections.Any(item => item.GetType() == typeof (PageHeaderSection));
        }

        /// <summary>
        /// Determines whether the report has a page footer section or not.
        /// </summary>
        /// <param name="report">The report to check for page footer section.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Report will never be null")]
        public static bool HasPageFooter(this Report report)
        {
            return report.Sections.Any(item => item.GetType() == typeof(PageFooterSection));
        }

        /// <summary>
        /// Determines whether the report has a report footer section or not.
        /// </summary>
        /// <param name="report">The report to check for report footer section.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Report will never be null")]
        public static bool HasReportFooter(this Report report)
        {
            return report.Sections.Any(item => item.GetType() == typeof(ReportFooterSection));
        }

        /// <summary>
        /// Determines whether the report has a report header section or not.
        /// </summary>
        /// <param name="report">The report to check for report header section.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Report will never be null")]
        public static bool HasReportHeader(this Report report)
        {
            return report.Sections.Any(item => item.GetType() == typeof(ReportHeaderSection));
        }

        /// <summary>
        /// Determines whether the report has any group header section or not.
        /// </summary>
        /// <param name="report">The report to check for group header sections.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Report will never be null")]
        public static bool HasAnyGroup(this Report report)
        {
            return report.Sections.Any(item => item.GetType() == typeof(GroupHeaderSection));
        }

        /// <summary>
        /// Determines whether the report has any group footer section or not.
        /// </summary>
        /// <param name="report">The report to check for group footer sections.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Report will never be null")]
        public static bool HasAnyGroupFooter(this Report report)
        {
            return report.Sections.Any(item => item.GetType() == typeof(GroupFooterSection));
        }

        /// <summary>
        /// Gets a specific group from the specified report.
        /// </summary>
        /// <param name="report">The report that contains the group.</param>
        /// <param name="groupName">The name of the group.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Report will never be null")]
        public static Group GetGroup(this Report report, string groupName)
        {
            if (report.Groups == null || report.Groups.Count == 0)
            {
                return null;
            }

            Group rootGroup = report.Groups[0];

            while (rootGroup != null)
            {
                if (rootGroup.Name == groupName)
                {
                    return rootGroup;
                }

                if (rootGroup.Children != null && rootGroup.Children.Count > 0)
                {
                    rootGroup = rootGroup.Children[0];
                }
                else
                {
                    rootGroup = null;
                }
            }

            return rootGroup;
        }

        private static Section CreateSection(Report report, Type sectionType, Measure height, Measure width, string groupName, int sectionIndex)
        {
            if (sectionType == typeof(PageHeaderSection))
            {
                return new PageHeaderSection
                {
                    Height = height,
                    Width = width
                };
            }

            if (sectionType == typeof(PageFooterSection))
            {
                return new PageFooterSection
                {
                    Height = height,
                    Width = width
                };
            }

            if (sectionType == typeof(ReportHeaderSection))
            {
                return new ReportHeaderSection
                {
                    Height = height,
                    Width = width
                };
            }

            if (sectionType == typeof(ReportFooterSection))
            {
                return new ReportFooterSection
                {
                    Height = height,
                    Width = width
                };
            }

            if (sectionType == typeof(GroupHeaderSection))
            {
                if (!ExistGroup(report, groupName))
                {
                    GroupSection previousSection = null;
                    if (report.Sections.Count > sectionIndex - 1 && sectionIndex > 0)
                    {
                        previousSection = report.Sections[sectionIndex - 1] as GroupHeaderSection;
                    }

                    Group parentGroup = null;
                    if (previousSection != null)
                    {
                        parentGroup = report.GetGroup(previousSection.GroupName);
                    }

                    report.CreateGroup(groupName, parentGroup, null, null, null);
                }

                return new GroupHeaderSection
                {
                    Height = height,
                    Width = width,
                    GroupName = groupName
                };
            }

            if (sectionType == typeof(GroupFooterSection))
            {
                return new GroupFooterSection
                {
                    Height = height,
                    Width = width,
                    GroupName = groupName
                };
            }

            if (sectionType == typeof(DetailSection))
            {
                if (!ExistGroup(report, DetailGroupName))
                {
                    report.CreateGroup(DetailGroupName, null, null, null, null);
                }
                
                return new DetailSection
                {
                    Height = height,
                    Width = width,
                    GroupName = DetailGroupName
                };
            }

            return null;
        }

        private static bool ExistGroup(Report report, string groupName)
        {
            if (report.Groups == null || report.Groups.Count == 0)
            {
                return false;
            }

            Group rootGroup = report.Groups[0];

            while (rootGroup != null)
            {
                if (rootGroup.Name == groupName)
                {
                    return true;
                }

                if (rootGroup.Children != null && rootGroup.Children.Count > 0)
                {
                    rootGroup = rootGroup.Children[0];
                }
                else
                {
                    rootGroup = null;
                }
            }

            return false;
        }

        private static void CreateGroup(this Report report, string groupName, Group parentGroup, IEnumerable<GroupExpression> groupByExpressions, IEnumerable<SortExpression> sortExpressions, IEnumerable<Filter> filterExpressions)
        {
            Group newGroup = new Group { Name = groupName };

            if (filterExpressions != null)
            {
                newGroup.Filters.AddRange(filterExpressions);
            }

            if (groupByExpressions != null)
            {
                newGroup.GroupExpressions.AddRange(groupByExpressions);
            }

            if (sortExpressions != null)
            {
                newGroup.SortExpressions.AddRange(sortExpressions);
            }

            if (report.Groups.Count == 0)
            {
                newGroup.IsDetail = groupName == DetailGroupName;
                report.Groups.Add(newGroup);
                return;
            }

            if (groupName == DetailGroupName)
            {
                newGroup.IsDetail = true;
                Group leafGroup = report.Groups[0];
                while (leafGroup.Children != null && leafGroup.Children.Count > 0)
                {
                    leafGroup = leafGroup.Children[0];
                }

                leafGroup.Children.Add(newGroup);
                return;
            }

            if (parentGroup == null)
            {
                var temp = report.Groups[0];
                newGroup.Children.Add(temp);
                report.Groups.Clear();
                report.Groups.Add(newGroup);
            }
            else
            {
                var temp = parentGroup.Children.FirstOrDefault();
                if (temp != null)
                {
                    parentGroup.Children.Remove(temp);
                    newGroup.Children.Add(temp);
                }

                parentGroup.Children.Add(newGroup);
            }
        }

        private static void DeleteGroup(this Report report, string groupName)
        {
            Group rootGroup = report.Groups[0];

            if (rootGroup.Children == null || rootGroup.Children.Count == 0 || groupName == DetailGroupName)
            {
                return;
            }

            Group previousGroup = null;
            rootGroup = report.Groups[0];
            while (rootGroup.Name != groupName)
            {
                previousGroup = rootGroup;
                rootGroup = rootGroup.Children[0];
            }

            if (rootGroup.Children == null || rootGroup.Children.Count == 0)
            {
                previousGroup.Children.Clear();
                return;
            }

            var temp = rootGroup.Children[0];
            rootGroup.Children.Clear();
            if (previousGroup != null)
            {
                previousGroup.Children.Clear();
                previousGroup.Children.Add(temp);
            }
            else
            {
                report.Groups.Clear();
                report.Groups.Add(temp);
            }
        }
    }
}
