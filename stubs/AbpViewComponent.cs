// Stands in for ABP's AbpViewComponent (Volo.Abp.AspNetCore.Mvc): only the members the widgets call.
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.AspNetCore.Mvc;

namespace Volo.Abp.AspNetCore.Mvc;

public abstract class AbpViewComponent : ViewComponent
{
    protected IMapper ObjectMapper => HttpContext.RequestServices.GetRequiredService<IMapper>();
}
