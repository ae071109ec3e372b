// Stands in for ABP's widget attribute (Volo.Abp.AspNetCore.Mvc.UI.Widgets): the widget's views
// link the style files it names.
namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets;

[AttributeUsage(AttributeTargets.Class)]
public class WidgetAttribute : Attribute
{
    public string[] StyleFiles { get; set; } = [];
}
