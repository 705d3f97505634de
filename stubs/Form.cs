// Stand-in for the form attributes of ABP's Bootstrap tag helpers, which no registry here serves: metadata only,
// which each view of src/Pages honours.
namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

[AttributeUsage(AttributeTargets.Property)]
public class ReadOnlyInputAttribute : Attribute
{
}

[AttributeUsage(AttributeTargets.Property)]
public class AbpRadioButtonAttribute : Attribute
{
    public bool Inline { get; set; }
}

[AttributeUsage(AttributeTargets.Property)]
public class SelectItemsAttribute(string itemsListPropertyName) : Attribute
{
    public string ItemsListPropertyName { get; } = itemsListPropertyName;
}

[AttributeUsage(AttributeTargets.Property)]
public class TextAreaAttribute : Attribute
{
    public int Rows { get; set; }
}
