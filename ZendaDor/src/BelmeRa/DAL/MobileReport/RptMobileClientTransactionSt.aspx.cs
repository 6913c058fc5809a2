/*
 * Prepares a DevExpress report for printing: before printing, a flag parameter and a table cell's
 * text decide whether an assist title and info label appear, with their text filled from localized
 * strings; disposal releases the designer component container.
 */
namespace BelmeRa.DAL.MobileReport
{
    using System;
    using System.Drawing.Printing;
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// 交易查询协查报告类
    /// </summary>
    public partial class RptMobileClientTransactionSt : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// 处理打印报表前的事件，如果查询的账号是协查账号，让协查提示可见，否则让协查提示不可见
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">参数</param>
        private void RptMobileClientTransactionSt_BeforePrint(object sender, PrintEventArgs e)
        {
            // The parameter is looked up by a localized name; a null value converts to 0 and a
            // non-numeric string throws.
            if (Convert.ToInt32(this.Parameters[Core.GetLanguageInfo(68706)].Value) == 1)
            {
                // Blank or whitespace-only cell text hides both labels, so no empty notice prints.
                if (string.IsNullOrWhiteSpace(this.XrTableCellShowReportAssist.Text))
                {
                    this.ShowReportAssistInfo.Visible = false;
                    this.ShowReportAssistTitle.Visible = false;
                }
                else
                {
                    // The cell text fills the localized format string's placeholder.
                    this.ShowReportAssistInfo.Text = string.Format(Core.GetLanguageInfo(66587), this.XrTableCellShowReportAssist.Text);
                    this.ShowReportAssistTitle.Text = Core.GetLanguageInfo(66799);
                    this.ShowReportAssistInfo.Visible = true;
                    this.ShowReportAssistTitle.Visible = true;
                }
            }
        }

        /// <summary>
        /// 销毁容器
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
