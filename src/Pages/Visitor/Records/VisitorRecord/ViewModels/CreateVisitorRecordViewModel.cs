/*
 * Form fields for creating a visitor record. Card number, name and record content must be filled
 * in, and the door id travels as a hidden field.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Timing;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.Visitor.Web.Pages.Visitor.Records.VisitorRecord.ViewModels;

public class CreateVisitorRecordViewModel
{

    //门禁
    [HiddenInput]
    public Guid DoorId { get; set; }

                
    /// <summary>
    /// Not marked Required, but as a non-nullable DateTime it can never hold null.
    /// </summary>
    [Display(Name = "VisitorRecordRecordTime")]
    public DateTime RecordTime { get; set; }
                
    [Required]
    [Display(Name = "VisitorRecordCardNumber")]
    public string CardNumber { get; set; }
                
    [Required]
    [Display(Name = "VisitorRecordName")]
    public string Name { get; set; }
                
    [Display(Name = "VisitorRecordPhoneNumber")]
    public string PhoneNumber { get; set; }
                
    [Required]
    [TextArea(Rows = 3)]
    [Display(Name = "VisitorRecordRecordContent")]
    public string RecordContent { get; set; }
                
    /// <summary>
    /// Rendered read-only in the generated form, but still bound from the post like the other
    /// fields.
    /// </summary>
    [ReadOnlyInput(true)]
    [Display(Name = "VisitorRecordWxOpenId")]
    public string WxOpenId { get; set; }
}
