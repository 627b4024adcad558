/*
 * Wraps the embedded Crystal Reports layout DiscountSlip.rpt in a typed report class and a
 * cache-aware factory. DiscountSlip tells the engine which resource to load and exposes its first
 * five sections by position. CachedDiscountSlip lets the Crystal report cache hold the report, and
 * the cache calls its CreateReport whenever it needs a fresh DiscountSlip. The property setters in
 * both classes are empty, so every value returned here is fixed and cannot be changed by
 * assignment.
 */
namespace eDAL.Reports {
    
    
    /// <summary>
    /// Summary description for DiscountSlip.
    /// </summary>
    public class DiscountSlip : global::CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        /// <summary>
        /// Needs no setup; the engine loads the layout from the resource named below.
        /// </summary>
        public DiscountSlip() {
        }
        
        /// <summary>
        /// Short file name of the report resource; assigning a new value has no effect.
        /// </summary>
        public override string ResourceName {
            get {
                return "DiscountSlip.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Fixed at true; the setter discards any value.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Must equal the namespace-qualified name of the embedded .rpt resource. If the file moves
        /// or the namespace changes, this string has to change with it.
        /// </summary>
        public override string FullResourceName {
            get {
                return "eDAL.Reports.DiscountSlip.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Section1 through Section5 map to Sections[0] through Sections[4], and each is read from
        /// the loaded report definition on every access.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
    }
    
    
    /// <summary>
    /// A designer component that implements ICachedReport so the report can be held in the Crystal
    /// cache. Each call to CreateReport yields a new DiscountSlip.
    /// </summary>
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedDiscountSlip : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport {
        
        public CachedDiscountSlip() {
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            // Always reports the report as cacheable; assignments are ignored.
            get {
                return true;
            }
            set {
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                // Always returns false, whatever is assigned.
                return false;
            }
            set {
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual global::System.TimeSpan CacheTimeOut {
            get {
                // Uses the library's default cache timeout, and the empty setter keeps it fixed.
                return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            DiscountSlip rpt = new DiscountSlip();
            // The new report takes this component's Site, so it sits in the same design-time
            // container as its factory.
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request) {
            // The request context is not consulted; returning null leaves key generation to the
            // cache.
            string key = null;
            // The following is the default implementation.  If the key
            //   returned is null, the Cache Key will be generated internally,
            //   by the system.  It uses a generation algorithm that guarantees
            //   uniqueness, based on all of the inputs to a report.  If you
            //   replace the default implementation
            //   you should be careful, as the Cache algorithm expects unique
            //   keys for all reports.
            
            return key;
        }
    }
}
