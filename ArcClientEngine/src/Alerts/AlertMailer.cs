/*
 * Emails an alert when the newest row in the Dx cache passes a configured filter. The constructor
 * stores the object manager in a context. ApplyEmailFilter turns the configured filter text into
 * an in-between SQL filter. SendAlertEmail tests that filter, sends only when alerting is enabled
 * and the row matches, and logs any failure instead of throwing.
 */
using System;
using System.Net.Mail;
using System.Security;
using log4net;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcObjs;
using ArcShared.ArcUtils;
using static ArcClientEngine.ArcCfg.MultimediaCfg;
using ArcClientEngine.ArcCfg.Filters;
using ArcClientEngine.ArcCfg.OldHighlightCode;
using ArcClientEngine.ArcForms;

namespace Alerts
{
  internal sealed class AlertMailer
  {
    private static readonly ILog log;
    private string filter;
    private ClientContext context = new ClientContext();

    internal AlertMailer(ArcClientObjMgr objMgr)
    {
      this.context.ObjectManager = objMgr;
    }

    internal void ApplyEmailFilter()
    {
      this.filter = this.context.ObjectManager.Cfg.DxEmail.Filter;
      // The filter is re-read from configuration on each call, so a changed setting takes effect
      // the next time this runs.
      this.filter = WxFilters.BuildSqlFilter<string>(this.filter, SqlFilterType.InBetween, 836, '͍');
    }

    internal void SendAlertEmail(string body)
    {
      try
      {
        // The match is evaluated before the enabled flag is checked, so the cache lookup runs even
        // when alerts are off.
        bool matched = this.context.ObjectManager.Caches.Dx.NewestRowPasses(this.filter);
        if (!this.context.ObjectManager.Cfg.DxEmail.DxAlertEnabled || !matched)
          return;
        MailMessage message = new MailMessage(this.context.ObjectManager.Cfg.DxEmail.MailFrom, this.context.ObjectManager.Cfg.DxEmail.MailTo, WxFilters.DecodeString(4, typeof (ArcClientEngine.ArcCfg.OldHighlightCode.HighlightCfg.HighlightSettings), 1134377849), body);
        SmtpClient client = new SmtpClient(this.context.ObjectManager.Cfg.DxEmail.MailServer, this.context.ObjectManager.Cfg.DxEmail.MailPort);
        ReportHelpers.SetUseDefaultCredentials<SmtpClient>(client, true, 567, 534);
        // Both objects are disposed after sending, even if sending throws.
        using (message)
        using (client)
          HighlightItuZoneCfg.SendMail<MailMessage, SmtpClient>(client, message, 499, 468);
      }
      catch (Exception ex)
      {
        // Only the message is logged, and the caller is never told the email failed.
        AlertMailer.log.Error(ex.Message);
      }
    }

    [SecuritySafeCritical]
    static AlertMailer()
    {
      ConnectSettings.RegisterResourceResolver();
      AlertMailer.log = DxSpotRates.GetLogger<string>(HighlightCtyCfg.DecodeString(typeof (DxSpotRateGraph), 1414815888, 8), 846, 856);
    }
  }
}
