/*
 * Exposes DayEndMenifestReport through the Crystal Reports ICachedReport interface so that a
 * report cache can create instances of it. Its three properties return fixed values and ignore
 * assignments. Each CreateReport call builds a new report.
 */
namespace eDAL.Reports {
using System;
using System.Drawing;
using CrystalDecisions;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Windows.Forms;
using System.ComponentModel;


[ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
public class CachedDayEndMenifestReport : Component, ICachedReport
{
  public CachedDayEndMenifestReport()
  {
  }

  [BrowsableAttribute(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public virtual bool IsCacheable
  {
    // Always true. This setter, like the setters of the other two properties, discards whatever
    // value a designer or caller assigns.
    get
    {
      return true;
    }
    set
    {
      // do nothing
    }
  }
  
  [BrowsableAttribute(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public virtual bool ShareDBLogonInfo
  {
    get
    {
      return false;
    }
    set
    {
      // do nothing
    }
  }
  
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [BrowsableAttribute(false)]
  public virtual TimeSpan CacheTimeOut
  {
    get
    {
      // The timeout comes from the library's CachedReportConstants, so this class sets no duration
      // of its own.
      return CachedReportConstants.DEFAULT_TIMEOUT;
    }
    set
    {
      // do nothing
    }
  }

  /// <summary>
  /// Each call makes a separate report and copies this component's Site onto it. The Site is null
  /// when the component is not sited.
  /// </summary>
  public virtual ReportDocument CreateReport()
  {
    DayEndMenifestReport rpt = new DayEndMenifestReport();
    rpt.Site = this.Site;
    return rpt;
  }

  /// <summary>
  /// Always returns null, and the request is never read.
  /// </summary>
  public virtual string GetCustomizedCacheKey(RequestContext request)
  {
    string key = null;
    
    return key;
  }
}
}
