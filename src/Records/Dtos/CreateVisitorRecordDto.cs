/*
 * Fields of a new visitor record; DoorId is matched against the configured doors, and the review
 * fields start unset.
 */
using System;

namespace Zalvotia.Ics.Visitor.Records.Dtos;

public class CreateVisitorRecordDto
{
    public Guid DoorId { get; set; }

    public DateTime RecordTime { get; set; }

    public string CardNumber { get; set; }

    public string Name { get; set; }

    public string PhoneNumber { get; set; }

    public string RecordContent { get; set; }

    public string WxOpenId { get; set; }
}
