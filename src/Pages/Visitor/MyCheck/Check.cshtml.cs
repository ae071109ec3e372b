/*
 * Full-page form for checking a visitor record. OnGetAsync loads the record by Id through the
 * my-check service and maps it into the check view model. OnPostAsync maps the posted view model
 * back to a CheckVisitorRecordDto, saves it under the same Id, and redirects to the my-check list.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.AutoMapper;
using Zalvotia.Ics.Visitor.Records;
using Zalvotia.Ics.Visitor.Records.Dtos;
using Zalvotia.Ics.Visitor.Web.Pages.Visitor.Records.VisitorRecord.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace Zalvotia.Ics.Visitor.Web.Pages.Visitor.MyCheck
{
    public class CheckModel : VisitorPageModel
    {
        /// <summary>
        /// Bound from the GET request and posted back as a hidden field, so the same Id reaches
        /// OnPostAsync.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CheckEditVisitorRecordViewModel ViewModel { get; set; }
        private readonly IVisitorMyCheckAppService _service;

        public CheckModel(IVisitorMyCheckAppService service)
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

            return Redirect("/Visitor/MyCheck");
        }

    }
}
