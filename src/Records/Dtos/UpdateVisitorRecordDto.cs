/*
 * Full edit of an existing record that replaces every field listed here, review fields included;
 * the door and the phone number cannot change through it.
 */
using System;
using Zalvotia.Ics.Visitor.Enums;

namespace Zalvotia.Ics.Visitor.Records.Dtos;

public class UpdateVisitorRecordDto
{
    public DateTime RecordTime { get; set; }

    public string CardNumber { get; set; }

    public string Name { get; set; }

    public string RecordContent { get; set; }

    public string WxOpenId { get; set; }

    public VisitorRecordCheckState CheckState { get; set; }

    public DateTime? CheckTime { get; set; }

    public string CheckContent { get; set; }
}
