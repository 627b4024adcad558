/*
 * Typed wrapper and cache factory for the embedded Crystal Reports layout DiscountSlipCopy2.rpt,
 * built the same way as the DiscountSlip pair but pointing at its own resource. DiscountSlipCopy2
 * names the resource for the engine and exposes five sections by position. CachedDiscountSlipCopy2
 * is the ICachedReport the Crystal cache calls whenever it needs a fresh DiscountSlipCopy2. All
 * setters are empty, so the returned values stay fixed.
 */
namespace eDAL.Reports {
    
    
    /// <summary>
    /// Summary description for DiscountSlipCopy2.
    /// </summary>
    public class DiscountSlipCopy2 : global::CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        /// <summary>
        /// Has no body; loading the layout is left to the base class, using the resource names
        /// below.
        /// </summary>
        public DiscountSlipCopy2() {
        }
        
        /// <summary>
        /// Short resource file name for this copy of the slip; assignments are dropped.
        /// </summary>
        public override string ResourceName {
            get {
                return "DiscountSlipCopy2.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Always true; the setter discards any value.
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
        /// Has to match the embedded resource's full name, including the eDAL.Reports namespace
        /// prefix. Renaming the file or the namespace means updating this string.
        /// </summary>
        public override string FullResourceName {
            get {
                return "eDAL.Reports.DiscountSlipCopy2.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Section1 through Section5 map to Sections[0] through Sections[4] of the loaded
        /// definition and are read again on each access.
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
    /// A component that lets the Crystal cache store this report. CreateReport is the cache's way
    /// to get a new DiscountSlipCopy2.
    /// </summary>
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedDiscountSlipCopy2 : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport {
        
        public CachedDiscountSlipCopy2() {
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            // Cacheable in every case; the setter ignores its value.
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
                // Returns false no matter what is assigned.
                return false;
            }
            set {
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual global::System.TimeSpan CacheTimeOut {
            get {
                // Falls back to the library's default cache timeout, and the empty setter keeps it
                // fixed.
                return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            DiscountSlipCopy2 rpt = new DiscountSlipCopy2();
            // Copies this component's Site onto the new report so both share the same design-time
            // container.
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request) {
            // The request is not used; a null key leaves key generation to the cache.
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
