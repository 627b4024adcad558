/*
 * Wraps the MtdRefundRecipt.rpt Crystal report embedded in the assembly, plus a cacheable factory
 * for it. The report class points at its embedded resource and exposes five sections by position.
 * The cached class reports itself as cacheable with the default timeout and does not share
 * database logon information. It creates a new report instance per request and passes its own Site
 * to it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace eDAL.Reports
{
  public class MtdRefundRecipt : ReportClass
  {
    public MtdRefundRecipt()
    {
    }

    public override string ResourceName
    {
      get
      {
        return "MtdRefundRecipt.rpt";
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
    /// The namespace-qualified name of the embedded .rpt, which must match how the file is embedded
    /// in the assembly.
    /// </summary>
    public override string FullResourceName
    {
      get
      {
        return "eDAL.Reports.MtdRefundRecipt.rpt";
      }
      set
      {
        // do nothing
      }
    }
  
    /// <summary>
    /// Section1 to Section5 map in order to ReportDefinition.Sections indexes 0 to 4, so reordering
    /// sections in the .rpt shifts what each property returns.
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

  [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
  public class CachedMtdRefundRecipt : Component, ICachedReport
  {
    public CachedMtdRefundRecipt()
    {
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual bool IsCacheable
    {
      get
      {
        return true;
      }
      set
      {
        // do nothing
      }
    }

    /// <summary>
    /// False, so database logon information is not shared, and the setter ignores assignments.
    /// </summary>
    [Browsable(false)]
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

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual TimeSpan CacheTimeOut
    {
      get
      {
        return CachedReportConstants.DEFAULT_TIMEOUT;
      }
      set
      {
        // do nothing
      }
    }

    public virtual ReportDocument CreateReport()
    {
      // Returns a new report on each call and gives it this component's Site.
      return new eDAL.Reports.MtdRefundRecipt() { Site = Site };
    }

    /// <summary>
    /// Always returns null, so no customized cache key is supplied.
    /// </summary>
    public virtual string GetCustomizedCacheKey(RequestContext request)
    {
      string key = null;

      return key;
    }
  }
}
