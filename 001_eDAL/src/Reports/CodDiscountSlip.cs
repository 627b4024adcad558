/*
 * Typed handle on the Crystal Reports layout embedded as CodDiscountSlip.rpt. Its resource-name
 * overrides tie it to that layout alone, and Section1 to Section5 expose the layout's first five
 * sections by name.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;

namespace eDAL.Reports
{
  public class CodDiscountSlip : ReportClass
  {
    public CodDiscountSlip()
    {
    }

    /// <summary>
    /// Assignments are ignored, so the short resource name stays fixed.
    /// </summary>
    public override string ResourceName
    {
      get
      {
        return "CodDiscountSlip.rpt";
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
    /// The namespace-qualified name under which the layout is embedded; its setter discards values
    /// too.
    /// </summary>
    public override string FullResourceName
    {
      get
      {
        return "eDAL.Reports.CodDiscountSlip.rpt";
      }
      set
      {
        // do nothing
      }
    }

    /// <summary>
    /// Hidden from property grids and designer serialization; SectionN returns the section at index
    /// N-1, so Section1 is Sections[0] and Section5 is Sections[4].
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
