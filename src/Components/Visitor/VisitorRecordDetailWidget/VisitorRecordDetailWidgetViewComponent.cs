/*
 * Renders a read-only detail view of one visitor record. InvokeAsync loads the record by id
 * through the injected record service, maps the returned DTO onto ViewVisitorRecordViewModel with
 * the ABP object mapper, and passes it to a fixed Razor view path.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Visitor.Records;
using Zalvotia.Ics.Visitor.Records.Dtos;
using Zalvotia.Ics.Visitor.Web.Pages.Visitor.Records.VisitorRecord.ViewModels;

namespace Zalvotia.Ics.Visitor.Web.Components.Visitor.VisitorRecordDetailWidget
{
    /// <summary>
    /// The Widget attribute makes the framework add the listed stylesheet to pages that use this
    /// component.
    /// </summary>
    [Widget(StyleFiles = new [] {"/Components/Visitor/VisitorRecordDetailWidget/index.css"})]
    [ViewComponent(Name = "VisitorRecordDetailWidget")]
    public class VisitorRecordDetailWidgetViewComponent : AbpViewComponent
    {
        private readonly IVisitorRecordAppService _service;

        public VisitorRecordDetailWidgetViewComponent(IVisitorRecordAppService service)
        {
            _service = service;
        }

        public async Task<IViewComponentResult> InvokeAsync(Guid id)
        {
            var dto = await _service.GetAsync(id);
            // This needs a VisitorRecordDto to ViewVisitorRecordViewModel mapping to be
            // configured, or the call fails at run time.
            var viewModel=  ObjectMapper.Map<VisitorRecordDto, ViewVisitorRecordViewModel>(dto);
            return View("~/Components/Visitor/VisitorRecordDetailWidget/Default.cshtml", viewModel);
        }
    }
}
