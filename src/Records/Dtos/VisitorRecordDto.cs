/*
 * The visitor record as stored and returned: the shared store holds these objects, and both
 * services edit and return the same instances. Door is the matched configured door object, or null
 * when the DoorId given at creation matched no configured door.
 */
using System;
using Zalvotia.Ics.Visitor.Enums;

namespace Zalvotia.Ics.Visitor.Records.Dtos;

public class VisitorRecordDto
{
    public Guid Id { get; set; }

    public VisitorDoorDto Door { get; set; }

    public DateTime RecordTime { get; set; }

    public string CardNumber { get; set; }

    public string Name { get; set; }

    public string PhoneNumber { get; set; }

    public string RecordContent { get; set; }

    public string WxOpenId { get; set; }

    public VisitorRecordCheckState CheckState { get; set; }

    public DateTime? CheckTime { get; set; }

    public string CheckContent { get; set; }
}

/// <summary>
/// An access door and its area, as the settings name them under Visitor:Doors.
/// </summary>
public class VisitorDoorDto
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public VisitorAreaDto Area { get; set; }
}

public class VisitorAreaDto
{
    public string Name { get; set; }
}
