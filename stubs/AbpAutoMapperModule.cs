// Stands in for ABP's AutoMapper integration (Volo.Abp.AutoMapper): one AutoMapper mapper built
// from the profiles of the modules that call AddMaps.
using System.Reflection;
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;

namespace Volo.Abp.AutoMapper;

public class AbpAutoMapperOptions
{
    public List<Assembly> Assemblies { get; } = [];

    public void AddMaps<TModule>() => Assemblies.Add(typeof(TModule).Assembly);
}

public class AbpAutoMapperModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddSingleton<IMapper>(services => new MapperConfiguration(configuration =>
            configuration.AddMaps(services.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.Assemblies)
        ).CreateMapper());
    }
}
