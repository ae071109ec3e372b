/*
 * Fields a checker submits for a visitor record. The check state and check content are required,
 * while the check time may be left empty.
 */
using System;
using Zalvotia.Ics.Visitor.Enums;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Volo.Abp.Timing;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Visitor.Web.Pages.Visitor.Records.VisitorRecord.ViewModels;

public class CheckEditVisitorRecordViewModel
{
    /// <summary>
    /// Typed as the VisitorRecordCheckState enum here, unlike the byte CheckState on the edit and
    /// view models.
    /// </summary>
    [Required]
    [FormControlSize(AbpFormControlSize.Small)]
    [Display(Name = "VisitorRecordCheckState")]
    public VisitorRecordCheckState CheckState { get; set; }

    [FormControlSize(AbpFormControlSize.Small)]
    [Display(Name = "VisitorRecordCheckTime")]
    public DateTime? CheckTime { get; set; }

    [Required]
    [FormControlSize(AbpFormControlSize.Small)]
    [TextArea(Rows = 3)]
    [Display(Name = "VisitorRecordCheckContent")]
    public string CheckContent { get; set; }
}
