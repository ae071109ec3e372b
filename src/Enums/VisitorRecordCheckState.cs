/*
 * Review outcome of a visitor record; zero, the enum default, means unreviewed.
 */
namespace Zalvotia.Ics.Visitor.Enums;

public enum VisitorRecordCheckState : byte
{
    NotChecked = 0,
    Passed = 1,
    Rejected = 2
}
