/*
 * Menu item names. Each is Prefix plus a dot and a suffix, so VisitorArea reads
 * "Ics.Visitor.VisitorArea", and changing Prefix renames every item.
 */
namespace Zalvotia.Ics.Visitor.Web.Menus;

public class VisitorMenus
{
    public const string Prefix = "Ics.Visitor";
    public const string VisitorArea = Prefix + ".VisitorArea";
    public const string VisitorDoor = Prefix + ".VisitorDoor";
    public const string VisitorAreaManager = Prefix + ".VisitorAreaManager";
    public const string VisitorRecord = Prefix + ".VisitorRecord";
    public const string PublishSubmit = Prefix + ".PublishSubmit";
    public const string MyCheck = Prefix + ".MyCheck";
}
