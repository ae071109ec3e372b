/*
 * Fields for editing a visitor record, covering both the visit data and the check data in one
 * form. No field is marked Required, so validation accepts any of them left empty.
 */
using System;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Volo.Abp.Timing;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Visitor.Web.Pages.Visitor.Records.VisitorRecord.ViewModels;

public class EditVisitorRecordViewModel
{

    /// <summary>
    /// The door is shown by name and read-only. With no door id field, the door cannot be changed
    /// through this form.
    /// </summary>
    [Display(Name = "VisitorRecordDoorId")]
    [ReadOnlyInput(true)]
    public string DoorName { get; set; }

    [Display(Name = "VisitorRecordRecordTime")]
    public DateTime RecordTime { get; set; }

    [Display(Name = "VisitorRecordCardNumber")]
    public string CardNumber { get; set; }

    [Display(Name = "VisitorRecordName")]
    public string Name { get; set; }

    [TextArea(Rows = 3)]
    [Display(Name = "VisitorRecordRecordContent")]
    public string RecordContent { get; set; }

    /// <summary>
    /// A plain byte here rather than the VisitorRecordCheckState enum used by the check view model.
    /// </summary>
    [Display(Name = "VisitorRecordCheckState")]
    public byte CheckState { get; set; }

    [Display(Name = "VisitorRecordCheckTime")]
    public DateTime? CheckTime { get; set; }

    [Display(Name = "VisitorRecordCheckUserId")]
    public Guid? CheckUserId { get; set; }

    [Display(Name = "VisitorRecordCheckUserName")]
    public string CheckUserName { get; set; }

    [TextArea(Rows = 3)]
    [Display(Name = "VisitorRecordCheckContent")]
    public string CheckContent { get; set; }

    [Display(Name = "VisitorRecordWxOpenId")]
    public string WxOpenId { get; set; }
}
