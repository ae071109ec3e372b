/*
 * Create modal for visitor records. The posted view model is mapped to a CreateVisitorRecordDto
 * and passed to the record service's CreateAsync, and an empty 204 result is returned.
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

public class CreateModalModel : VisitorPageModel
{
    [BindProperty]
    public CreateVisitorRecordViewModel ViewModel { get; set; }

    private readonly IVisitorRecordAppService _service;

    public CreateModalModel(IVisitorRecordAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
                        
        // Depends on a configured CreateVisitorRecordViewModel to CreateVisitorRecordDto mapping
        // in the module's mapping context.
        var input = ObjectMapper.Map<CreateVisitorRecordViewModel, CreateVisitorRecordDto>(ViewModel);
                    await _service.CreateAsync(input);
        return NoContent();
        
    }
}
