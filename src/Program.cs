using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.Visitor.Records;
using Zalvotia.Ics.Visitor.Web;
using Zalvotia.Ics.Visitor.Web.Pages.Visitor.MyCheck;

var builder = WebApplication.CreateBuilder(args);
var application = builder.Services.AddApplication<VisitorWebSharedModule>();
var app = builder.Build();
application.Initialize(app.Services);

app.UseStaticFiles();
app.MapRazorPages();
// The reviewer service's list over HTTP, where ABP would serve it as an application service.
app.MapGet("/api/app/visitor-my-check",
    ([AsParameters] IndexModel.VisitorRecordFilterInput filter, IVisitorMyCheckAppService service) =>
        service.GetListAsync(filter));

app.Run();
