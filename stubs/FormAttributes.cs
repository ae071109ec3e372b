// Stands in for ABP's Bootstrap form attributes (Volo.Abp.AspNetCore.Mvc.UI.Bootstrap): the
// views' Field editor template renders each field as these say.
namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

public enum AbpFormControlSize
{
    Small
}

[AttributeUsage(AttributeTargets.Property)]
public class FormControlSizeAttribute(AbpFormControlSize size) : Attribute
{
    public AbpFormControlSize Size { get; } = size;
}

[AttributeUsage(AttributeTargets.Property)]
public class TextAreaAttribute : Attribute
{
    public int Rows { get; set; }
}

[AttributeUsage(AttributeTargets.Property)]
public class ReadOnlyInputAttribute(bool isReadOnly) : Attribute
{
    public bool IsReadOnly { get; } = isReadOnly;
}
