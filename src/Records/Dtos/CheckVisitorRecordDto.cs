/*
 * The reviewer's decision on one record; a null CheckTime makes the service stamp its clock's
 * current time.
 */
using System;
using Zalvotia.Ics.Visitor.Enums;

namespace Zalvotia.Ics.Visitor.Records.Dtos;

public class CheckVisitorRecordDto
{
    public VisitorRecordCheckState CheckState { get; set; }

    public DateTime? CheckTime { get; set; }

    public string CheckContent { get; set; }
}
