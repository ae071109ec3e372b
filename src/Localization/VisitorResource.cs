namespace Zalvotia.Ics.Visitor.Localization;

/// <summary>
/// The texts of the visitor module, in VisitorResource.resx beside this class.
/// </summary>
public class VisitorResource
{
}
