/*
 * Read-only display of one visitor record, filled by the detail widget. Every property is marked
 * read-only and rendered at small size. Unlike the edit model, it carries the area name and leaves
 * out WxOpenId. RecordTime is held as text, so its format is set by the mapping from
 * VisitorRecordDto, not by the form.
 */
using System;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Volo.Abp.Timing;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Visitor.Web.Pages.Visitor.Records.VisitorRecord.ViewModels;

public class ViewVisitorRecordViewModel
{
    /// <summary>
    /// Area and door are shown by their names, not their ids.
    /// </summary>
    [Display(Name = "VisitorRecordArea")]
    [ReadOnlyInput(true)]
    [FormControlSize(AbpFormControlSize.Small)]
    public string AreaName { get; set; }

    [Display(Name = "VisitorRecordDoorId")]
    [ReadOnlyInput(true)]
    [FormControlSize(AbpFormControlSize.Small)]
    public string DoorName { get; set; }

    /// <summary>
    /// A string here, unlike the DateTime in the create and edit models, so whatever text the
    /// mapping produces is shown as is.
    /// </summary>
    [ReadOnlyInput(true)]
    [Display(Name = "VisitorRecordRecordTime")]
    [FormControlSize(AbpFormControlSize.Small)]
    public string RecordTime { get; set; }

    [ReadOnlyInput(true)]
    [Display(Name = "VisitorRecordCardNumber")]
    [FormControlSize(AbpFormControlSize.Small)]
    public string CardNumber { get; set; }

    [ReadOnlyInput(true)]
    [Display(Name = "VisitorRecordName")]
    [FormControlSize(AbpFormControlSize.Small)]
    public string Name { get; set; }

    [ReadOnlyInput(true)]
    [TextArea(Rows = 3)]
    [Display(Name = "VisitorRecordRecordContent")]
    [FormControlSize(AbpFormControlSize.Small)]
    public string RecordContent { get; set; }

    /// <summary>
    /// Kept as a byte like the edit model, not as the check-state enum.
    /// </summary>
    [ReadOnlyInput(true)]
    [Display(Name = "VisitorRecordCheckState")]
    [FormControlSize(AbpFormControlSize.Small)]
    public byte CheckState { get; set; }

    [Display(Name = "VisitorRecordCheckTime")]
    [ReadOnlyInput(true)]
    [FormControlSize(AbpFormControlSize.Small)]
    public DateTime? CheckTime { get; set; }

    [Display(Name = "VisitorRecordCheckUserId")]
    [ReadOnlyInput(true)]
    [FormControlSize(AbpFormControlSize.Small)]
    public Guid? CheckUserId { get; set; }

    [Display(Name = "VisitorRecordCheckUserName")]
    [ReadOnlyInput(true)]
    [FormControlSize(AbpFormControlSize.Small)]
    public string CheckUserName { get; set; }

    [ReadOnlyInput(true)]
    [TextArea(Rows = 3)]
    [Display(Name = "VisitorRecordCheckContent")]
    [FormControlSize(AbpFormControlSize.Small)]
    public string CheckContent { get; set; }
}
