/*
 * Exposes a Crystal Reports layout as a typed report, plus a cache-aware wrapper that produces it.
 * CustomerSlipDomNewQr derives from ReportClass, gives the name of the embedded .rpt resource that
 * holds the layout, and provides typed access to its first six sections by index.
 * CachedCustomerSlipDomNewQr implements ICachedReport: its CreateReport builds a fresh report
 * sharing the wrapper's Site, and its other members return fixed caching settings.
 */
namespace eDAL.test
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;

    public class CustomerSlipDomNewQr : ReportClass
    {
        /// <summary>
        /// NewGenerator and the two resource names are fixed: each getter returns a constant and
        /// each setter discards the value, so assignments have no effect.
        /// </summary>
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
        /// FullResourceName is ResourceName prefixed with eDAL.test, so the two must change
        /// together if the .rpt is renamed or moved.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return @"eDAL.test.CustomerSlipDomNewQr.rpt";
            }
            set
            {
            }
        }

        public override string ResourceName
        {
            get
            {
                return "CustomerSlipDomNewQr.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Each section property returns ReportDefinition.Sections at a fixed index from 0 through
        /// 5, with PageHeaderSection1 at index 2, so reordering sections in the layout changes
        /// which section each name returns. The attributes hide these members from the property
        /// grid and from designer serialization.
        /// </summary>
        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }

        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        [
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
            Browsable(false)
        ]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
            Browsable(false)
        ]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }
    }

    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedCustomerSlipDomNewQr : Component, ICachedReport
    {
        /// <summary>
        /// IsCacheable returns true and ShareDBLogonInfo returns false regardless of any value
        /// assigned, since both setters are empty.
        /// </summary>
        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public virtual System.TimeSpan CacheTimeOut
        {
            // CacheTimeOut always returns the library's default timeout constant.
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        /// <summary>
        /// Each call builds a new CustomerSlipDomNewQr instead of reusing one, and copies this
        /// component's Site onto it.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            CustomerSlipDomNewQr rpt = new CustomerSlipDomNewQr();
            rpt.Site = Site;
            return rpt;
        }

        /// <summary>
        /// Returns null for every request, so no per-request cache key is supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
