/*
 * Renders a widget for one visitor record: it fetches the record by id through the record app
 * service, maps the returned DTO onto the check/edit view model, and hands that model with the id
 * to a Razor view given by a full path.
 */
using System;
using Zalvotia.Ics.Visitor.Records;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Zalvotia.Ics.Visitor.Records.Dtos;
using Zalvotia.Ics.Visitor.Web.Pages.Visitor.Records.VisitorRecord.ViewModels;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.Visitor.Web.Components.Visitor.VisitorRecordCheckWidget
{
    /// <summary>
    /// The widget attribute attaches this stylesheet to any page that renders the widget.
    /// </summary>
    [Widget(
        StyleFiles = new [] {"/Components/Visitor/VisitorRecordCheckWidget/index.css"}
    )]
    [ViewComponent(Name = "VisitorRecordCheckWidget")]
    public class VisitorRecordCheckWidgetViewComponent : AbpViewComponent
    {
        private readonly IVisitorRecordAppService _service;

        public VisitorRecordCheckWidgetViewComponent(IVisitorRecordAppService service)
        {
            _service = service;
        }

        public async Task<IViewComponentResult> InvokeAsync(Guid id)
        {
            // The record is loaded on every invocation, so each render makes one service call.
            var info = await _service.GetAsync(id);

            return View("~/Components/Visitor/VisitorRecordCheckWidget/Default.cshtml",
                new VisitorRecordCheckWidgetViewModel
                {
                    Id = id,
                    ViewModel = ObjectMapper.Map<VisitorRecordDto, CheckEditVisitorRecordViewModel>(info)
                });
        }
    }

    /// <summary>
    /// Wraps the mapped record together with the id the widget was invoked with.
    /// </summary>
    public class VisitorRecordCheckWidgetViewModel
    {
        public Guid Id { get; set; }

        public CheckEditVisitorRecordViewModel ViewModel { get; set; }
    }
}
