/*
 * Binds the embedded DayendNoncoreCash.rpt to a typed Crystal Reports ReportClass and names its
 * first five sections. The base class loads the report through the resource-name properties. The
 * section properties index ReportDefinition.Sections by position.
 */
namespace eDAL.Reports {
using CrystalDecisions;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Windows.Forms;
using System.ComponentModel;


public class DayendNoncoreCash : ReportClass
{
  public DayendNoncoreCash()
  {
  }

  public override string ResourceName
  {
    get
    {
      return "DayendNoncoreCash.rpt";
    }
    set
    {
      // do nothing
    }
  }
  
  /// <summary>
  /// Fixed at true. Assignments are dropped, as they are on both resource-name properties.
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
  /// Has to equal the embedded resource's manifest name, namespace plus file name. Otherwise it
  /// names a resource the assembly does not contain.
  /// </summary>
  public override string FullResourceName
  {
    get
    {
      return "eDAL.Reports.DayendNoncoreCash.rpt";
    }
    set
    {
      // do nothing
    }
  }
  
  /// <summary>
  /// SectionN maps to Sections[N-1]. For example, Section5 reads Sections[4], the fifth section in
  /// the .rpt. Reordering sections in the report designer changes what each property returns.
  /// </summary>
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [BrowsableAttribute(false)]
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
  
  [BrowsableAttribute(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.CrystalReports.Engine.Section Section3
  {
    get
    {
      return ReportDefinition.Sections[2];
    }
  }
  
  [BrowsableAttribute(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.CrystalReports.Engine.Section Section4
  {
    get
    {
      return ReportDefinition.Sections[3];
    }
  }
  
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [BrowsableAttribute(false)]
  public CrystalDecisions.CrystalReports.Engine.Section Section5
  {
    get
    {
      return ReportDefinition.Sections[4];
    }
  }
}
}
