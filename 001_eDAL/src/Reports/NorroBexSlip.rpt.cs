namespace eDAL.Reports {
    
    
    /// <summary>
    /// Summary description for NorroBexSlip.
    /// </summary>
    public class NorroBexSlip : global::CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        /// <summary>
        /// Typed wrapper over the embedded NorroBexSlip report; the layout itself lives in the .rpt
        /// resource named below.
        /// </summary>
        public NorroBexSlip() {
        }
        
        /// <summary>
        /// Crystal loads the layout from this name, so it must match the embedded .rpt file; the
        /// setter ignores assignments so the name cannot drift.
        /// </summary>
        public override string ResourceName {
            get {
                return "NorroBexSlip.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Fixed to true and the setter discards values, so callers cannot switch the generator
        /// mode.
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
        /// Full manifest name is the default namespace plus folder plus file; renaming the
        /// namespace or moving the .rpt breaks loading.
        /// </summary>
        public override string FullResourceName {
            get {
                return "eDAL.Reports.NorroBexSlip.rpt";
            }
            set {
                // do nothing
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                // Section accessors index by position, so reordering or removing sections in the
                // .rpt changes what each property returns, and fewer than five sections throws.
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
    
    
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedNorroBexSlip : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport {
        
        /// <summary>
        /// Cacheable source for NorroBexSlip; the Crystal cache calls CreateReport to build a fresh
        /// instance when needed.
        /// </summary>
        public CachedNorroBexSlip() {
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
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
                // Logon info is not shared between cached instances, so each report keeps its own
                // database credentials.
                return false;
            }
            set {
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual global::System.TimeSpan CacheTimeOut {
            get {
                return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            NorroBexSlip rpt = new NorroBexSlip();
            // Passing the Site keeps the new report attached to the same designer or container as
            // this component.
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Returning null lets the Crystal engine build the cache key from the report inputs.
        /// </summary>
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request) {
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
