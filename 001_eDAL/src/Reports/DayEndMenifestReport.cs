/*
 * Binds the embedded DayEndMenifestReport.rpt to a typed Crystal Reports ReportClass and exposes
 * seven of its sections as named properties. The resource-name properties tell the base class
 * which embedded report to load. Each section property reads ReportDefinition.Sections at a fixed
 * position, so the names stay correct only while the .rpt keeps the same section order.
 */
namespace eDAL.Reports {
using CrystalDecisions;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Windows.Forms;
using System.ComponentModel;


public class DayEndMenifestReport : ReportClass
{
  public DayEndMenifestReport()
  {
  }

  public override string ResourceName
  {
    get
    {
      return "DayEndMenifestReport.rpt";
    }
    set
    {
      // do nothing
    }
  }
  
  /// <summary>
  /// Fixed at true, and assignments are ignored like those on the resource-name properties.
  /// </summary>
  public override bool NewGenerator
	{
    get
    {
      return true;
    }
    set
    {
      // do nothing..
    }
  }
  
  /// <summary>
  /// Has to equal the embedded resource's manifest name, which is the namespace plus the file name.
  /// If the .rpt file or the namespace is renamed, this string must change with it.
  /// </summary>
  public override string FullResourceName
  {
    get
    {
      return "eDAL.Reports.DayEndMenifestReport.rpt";
    }
    set
    {
      // do nothing
    }
  }
  
  [BrowsableAttribute(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.CrystalReports.Engine.Section Section1
  {
    get
    {
      return ReportDefinition.Sections[0];
    }
  }
  
  [BrowsableAttribute(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.CrystalReports.Engine.Section Section2
  {
    get
    {
      return ReportDefinition.Sections[1];
    }
  }
  
  /// <summary>
  /// The names do not follow the indexes. GroupHeaderSection1 is Sections[2], which makes Section3
  /// the fourth section, Sections[3], and Section4 the sixth, Sections[5].
  /// </summary>
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [BrowsableAttribute(false)]
  public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
  {
    get
    {
      return ReportDefinition.Sections[2];
    }
  }
  
  [BrowsableAttribute(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.CrystalReports.Engine.Section Section3
  {
    get
    {
      return ReportDefinition.Sections[3];
    }
  }
  
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [BrowsableAttribute(false)]
  public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
  {
    get
    {
      return ReportDefinition.Sections[4];
    }
  }
  
  [BrowsableAttribute(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.CrystalReports.Engine.Section Section4
  {
    get
    {
      return ReportDefinition.Sections[5];
    }
  }
  
  /// <summary>
  /// Sections[6] is the highest index used, so the .rpt is assumed to define at least seven
  /// sections.
  /// </summary>
  [BrowsableAttribute(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection2
  {
    get
    {
      return ReportDefinition.Sections[6];
    }
  }
}
}
