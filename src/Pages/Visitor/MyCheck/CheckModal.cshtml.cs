/*
 * Modal form for checking a visitor record. It loads and saves through the my-check service the
 * same way as the full check page; only the response after saving differs.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.AutoMapper;
using Zalvotia.Ics.Visitor.Records;
using Zalvotia.Ics.Visitor.Records.Dtos;
using Zalvotia.Ics.Visitor.Web.Pages.Visitor.Records.VisitorRecord.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace Zalvotia.Ics.Visitor.Web.Pages.Visitor.MyCheck;

public class CheckModalModel : VisitorPageModel
{
    /// <summary>
    /// SupportsGet fills Id on the opening request, and the hidden input sends it back with the
    /// post.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CheckEditVisitorRecordViewModel ViewModel { get; set; }
    private readonly IVisitorMyCheckAppService _service;

    public CheckModalModel(IVisitorMyCheckAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {

        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<VisitorRecordDto, CheckEditVisitorRecordViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {

        var input = ObjectMapper.Map<CheckEditVisitorRecordViewModel, CheckVisitorRecordDto>(ViewModel);
        await _service.UpdateAsync(Id, input);
        // Returns an empty 204 result, not a redirect or a rendered page.
        return NoContent();



    }
}
