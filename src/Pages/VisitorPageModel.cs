/*
 * Base for this module's pages: localized text resolves from VisitorResource, and ObjectMapper
 * uses the web module's mapping context.
 */
using Zalvotia.Ics.Visitor.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Visitor.Web.Pages;

public abstract class VisitorPageModel : AbpPageModel
{
    protected VisitorPageModel()
    {
        LocalizationResourceType = typeof(VisitorResource);
        ObjectMapperContext = typeof(VisitorWebSharedModule);
    }
}
