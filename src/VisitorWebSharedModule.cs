using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Visitor.Localization;

namespace Zalvotia.Ics.Visitor.Web;

/// <summary>
/// Registers the pages, their Display texts from VisitorResource and the AutoMapper profile; the
/// services register themselves by their ABP dependency interfaces.
/// </summary>
[DependsOn(typeof(AbpAutoMapperModule))]
public class VisitorWebSharedModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddLocalization();
        context.Services.AddRazorPages().AddDataAnnotationsLocalization(options =>
            options.DataAnnotationLocalizerProvider = (_, factory) => factory.Create(typeof(VisitorResource)));
        Configure<AbpAutoMapperOptions>(options => options.AddMaps<VisitorWebSharedModule>());
    }
}
