/*
 * Edit modal for visitor records. OnGetAsync loads the record by Id and maps it into
 * EditVisitorRecordViewModel. OnPostAsync maps the posted fields to an UpdateVisitorRecordDto,
 * sends it with the same Id to UpdateAsync, and returns an empty 204 result.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.AutoMapper;
using Zalvotia.Ics.Visitor.Records;
using Zalvotia.Ics.Visitor.Records.Dtos;
using Zalvotia.Ics.Visitor.Web.Pages.Visitor.Records.VisitorRecord.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace Zalvotia.Ics.Visitor.Web.Pages.Visitor.Records.VisitorRecord;

public class EditModalModel : VisitorPageModel
{
    /// <summary>
    /// SupportsGet lets Id arrive on the GET request, and the hidden input posts it back for the
    /// update.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public EditVisitorRecordViewModel ViewModel { get; set; }
    private readonly IVisitorRecordAppService _service;

    public EditModalModel(IVisitorRecordAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
                    
        var dto = await _service.GetAsync(Id);
                ViewModel = ObjectMapper.Map<VisitorRecordDto, EditVisitorRecordViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
                        
        var input = ObjectMapper.Map<EditVisitorRecordViewModel, UpdateVisitorRecordDto>(ViewModel);
                        await _service.UpdateAsync(Id, input);
        return NoContent();
        
        
            }
}
