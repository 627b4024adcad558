/*
 * Typed handle on the Crystal Reports layout embedded as DayEndReportAccounts.rpt. The overridden
 * resource names tie it to that layout only, and Section1 to Section5 reach the layout's first
 * five sections.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;

namespace eDAL.Reports
{
  public class DayEndReportAccounts : ReportClass
  {
    public DayEndReportAccounts()
    {
    }

    /// <summary>
    /// The short resource name; the setter ignores values, so every instance loads the same layout.
    /// </summary>
    public override string ResourceName
    {
      get
      {
        return "DayEndReportAccounts.rpt";
      }
      set
      {
        // do nothing
      }
    }

    public override bool NewGenerator
    {
      get
      {
        return true;
      }
      set
      {
      }
    }

    /// <summary>
    /// The namespace-qualified name of the embedded layout, fixed in the same way as ResourceName.
    /// </summary>
    public override string FullResourceName
    {
      get
      {
        return "eDAL.Reports.DayEndReportAccounts.rpt";
      }
      set
      {
        // do nothing
      }
    }

    /// <summary>
    /// Hidden from property grids and designer serialization. Each property reads one section by
    /// position: Section1 is Sections[0] and Section5 is Sections[4].
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Section Section1
    {
      get
      {
        return ReportDefinition.Sections[0];
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Section Section2
    {
      get
      {
        return ReportDefinition.Sections[1];
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Section Section3
    {
      get
      {
        return ReportDefinition.Sections[2];
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Section Section4
    {
      get
      {
        return ReportDefinition.Sections[3];
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Section Section5
    {
      get
      {
        return ReportDefinition.Sections[4];
      }
    }
  }
}
